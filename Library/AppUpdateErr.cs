using System;
using System.Windows.Forms;

namespace Library
{
	/// <summary>The message shown when an Internet update fails: the program's "disabled" heading and text, the error and the record's code.</summary>
	public class AppUpdateErr
	{
		private string head;
		private string body;
		private string code;

		public AppUpdateErr()
		{
		}

		public AppUpdateErr(string DisabledHead, string DisabledBody, string Code)
		{
			head = DisabledHead;
			body = DisabledBody;
			code = Code;
		}

		/// <summary>Shows the error; the user may register anew or close.</summary>
		public AppUpdateErrFix Message(Form Parent, string Error)
		{
			if (ErrorBox.Show(Parent, "Internet Update", head, body, Error, code, new string[] { "Register Again", "Close" }) == 0)
				return AppUpdateErrFix.REREGISTER;
			return AppUpdateErrFix.Close;
		}
	}
}
