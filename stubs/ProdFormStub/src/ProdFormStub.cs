// Stand-in for an installed annuity-illustration system, another program that is not part of this project.
// ProdFormLoad opens it with a case; it shows every value it received and closes with OK or Cancel.
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Library;

namespace ProdFormStub
{
	/// <summary>
	/// Lists the mode and each received packet's markup (just its header when the packet is null)
	/// in a read-only box of a modal dialog, and returns the button chosen; the canvas, graphs,
	/// init, proxy, states and callback go unused.
	/// </summary>
	public class ProdFormStub : Form
	{
		private TextBox TextReceived = new TextBox();

		public ProdFormStub()
		{
			Name = "ProdFormStub";
			Text = "Annuity Illustration (stand-in)";
			ClientSize = new Size(520, 440);
			ShowInTaskbar = false;
			TextReceived.Name = "TextReceived";
			TextReceived.Multiline = true;
			TextReceived.ReadOnly = true;
			TextReceived.ScrollBars = ScrollBars.Vertical;
			TextReceived.Bounds = new Rectangle(8, 8, 504, 384);
			TextReceived.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Bounds = new Rectangle(344, 404, 80, 28);
			ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Bounds = new Rectangle(432, 404, 80, 28);
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.AddRange(new Control[] { TextReceived, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public DialogResult DoForm(Form Parent, ProdFormMode Mode, Packet DataCanvas, Packet DataPresent, Packet DataPerson, Packet DataValues, Packet WuiActions, Packet WuiControl, Canvas TheCanvas, ArrayList Graphs, InitFile Init, ProxySetup Proxy, StateList States, CallbackProdFormAction DoAction)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Mode: " + Mode + "\r\n");
			Show(sb, "Canvas", DataCanvas);
			Show(sb, "Present", DataPresent);
			Show(sb, "Person", DataPerson);
			Show(sb, "Values", DataValues);
			Show(sb, "Actions", WuiActions);
			Show(sb, "Control", WuiControl);
			TextReceived.Text = sb.ToString();
			return ShowDialog(Parent);
		}

		private static void Show(StringBuilder sb, string name, Packet p)
		{
			sb.Append("\r\n[" + name + "]\r\n");
			if (p != null)
				sb.Append(p.MarkupOut(true));
		}
	}
}
