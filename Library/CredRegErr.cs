using System;
using System.Windows.Forms;

namespace Library
{
	/// <summary>The message shown when registration fails: the program's "disabled" heading and text, the error and the record's code.</summary>
	public class CredRegErr
	{
		private string head;
		private string body;
		private string code;

		public CredRegErr(string DisabledHead, string DisabledBody, string Code)
		{
			head = DisabledHead;
			body = DisabledBody;
			code = Code;
		}

		/// <summary>Shows the error; the user may register anew, look for an update, or close.</summary>
		public CredRegErrFix Message(Form Parent, string Error)
		{
			switch (ErrorBox.Show(Parent, "Registration", head, body, Error, code, new string[] { "Register Again", "Update", "Close" }))
			{
				case 0:
					return CredRegErrFix.REREGISTER;
				case 1:
					return CredRegErrFix.UPDATE;
			}
			return CredRegErrFix.Close;
		}
	}
}
