/*
 * Creates a form plug-in from RPath through PlugIn.Create, either to read its Info settings or to
 * run it as a dialog, and disposes it afterwards in both cases.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Library
{
	/// <summary>Loads a form plug-in by name from RPath (&lt;RPath&gt;&lt;name&gt;.dll, class &lt;name&gt;.&lt;name&gt;).</summary>
	public class BaseFormLoad
	{
		/// <summary>The product settings of a form, without showing it.</summary>
		public static Packet GetInfo(string RPath, string Name)
		{
			using (BaseForm form = (BaseForm)PlugIn.Create(RPath, Name))
			{
				Packet info = new Packet();
				// Info is copied into a fresh packet before the form is disposed.
				info.Import(form.Info);
				return info;
			}
		}

		public static DialogResult Invoke(string RPath, string Name, Form Parent, BaseFormMode Mode, Packet DataDescribe, Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOptPrint, Canvas MyCanvas, ArrayList MyGraphs, InitFile InitParent, ProxySetup Setup, StateList States, CallbackBaseFormAction Action)
		{
			using (BaseForm form = (BaseForm)PlugIn.Create(RPath, Name))
			{
				// DoAction is set before DoForm so the form can call back while it runs.
				form.DoAction = Action;
				return form.DoForm(Parent, Mode, DataDescribe, DataPerson, DataIn, DataOut, DataOptPrint, MyCanvas, MyGraphs, InitParent, Setup, States);
			}
		}
	}
}
