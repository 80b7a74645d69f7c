using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// Opens an installed illustration system: loads &lt;dir&gt;&lt;name&gt;.dll, creates its class &lt;name&gt;.&lt;name&gt;
	/// and hands the case to that class's DoForm, which takes the same arguments in the same order.
	/// </summary>
	public class ProdFormLoad
	{
		public static DialogResult Invoke(string RPath, string Name, Form Parent, ProdFormMode Mode, Packet DataCanvas, Packet DataPresent, Packet DataPerson, Packet DataValues, Packet WuiActions, Packet WuiControl, Canvas TheCanvas, ArrayList Graphs, InitFile Init, ProxySetup Proxy, StateList States, CallbackProdFormAction DoAction)
		{
			object form = PlugIn.Create(RPath, Name);
			MethodInfo doForm = form.GetType().GetMethod("DoForm");
			if (doForm == null)
				throw new Exception("Illustration system has no DoForm: " + RPath + Name + ".dll");
			try
			{
				return (DialogResult)doForm.Invoke(form, new object[] { Parent, Mode, DataCanvas, DataPresent, DataPerson, DataValues, WuiActions, WuiControl, TheCanvas, Graphs, Init, Proxy, States, DoAction });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}
