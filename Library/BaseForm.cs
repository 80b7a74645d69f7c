using System;
using System.Collections;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// Base of the form plug-ins. The loader creates the form, sets DoAction and calls DoForm,
	/// which shows the form in the given mode and copies the case back to the caller's packets.
	/// </summary>
	public class BaseForm : Form
	{
		public string VNum = "";
		public string Comment = "";
		public string RPath = "";
		/// <summary>Product settings the host reads through BaseFormLoad.GetInfo.</summary>
		public Packet Info = new Packet();
		public CallbackBaseFormAction DoAction;

		public BaseForm()
		{
		}

		/// <summary>Mono scales the form to its own font (AutoScaleBaseSize) here; its controls are held from layout meanwhile, as in Sizer.Update.</summary>
		protected override void ScaleCore(float x, float y)
		{
			Sizer.Hold(this, true);
			base.ScaleCore(x, y);
			Sizer.Hold(this, false);
		}

		public virtual DialogResult DoForm(Form the_parent, BaseFormMode the_mode, Packet data_describe, Packet data_person, Packet data_in, Packet data_out, Packet data_optprint, Canvas my_canvas, ArrayList my_graphs, InitFile init_parent, ProxySetup proxy_setup, StateList the_states)
		{
			return ShowDialog(the_parent);
		}

		/// <summary>Enter and Esc leave alone an OK or Cancel button the form has removed (its standalone mode).</summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			if (e.Control == AcceptButton)
				AcceptButton = null;
			if (e.Control == CancelButton)
				CancelButton = null;
			base.OnControlRemoved(e);
		}
	}
}
