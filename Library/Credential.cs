using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Library
{
	/// <summary>
	/// Registration of a copy with the web service. The record the service gives is kept per user for each gate and
	/// build (Activate.xml in the WorkPath folder); every registration asks the service again, which may refuse.
	/// </summary>
	public class Credential
	{
		private static string RecordFile(string Gate, string Build)
		{
			return WorkPath.FolderBuild(WorkPathType.User, Gate, Build) + "Activate.xml";
		}

		/// <summary>Moves a record an older version kept in the registry (value "Credential" of HKCU\Software\RegPath) to the per-user store.</summary>
		public static void MoveRecord(WorkRegType Type, string RegPath, string Gate, string Build)
		{
			try
			{
				string markup;
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + RegPath))
				{
					if (key == null)
						return;
					markup = Convert.ToString(key.GetValue("Credential"));
				}
				CredRecord record = new CredRecord();
				if (!File.Exists(RecordFile(Gate, Build)) && record.MarkupIn(markup))
					RegistryPut(Gate, Build, record);
				Registry.CurrentUser.DeleteSubKeyTree("Software\\" + RegPath);
			}
			catch (Exception)
			{
				// An unreadable old record is left where it is.
			}
		}

		/// <summary>
		/// Asks the service to register this copy (with the guid and code of the record kept, if any) and fills the record
		/// from its answer: OK. A refusal, or no answer, throws with the reason.
		/// </summary>
		public static DialogResult Register(string URL, int Timeout, string Gate, string Key, string Build, string NameDatabase, string NameTable, bool Validate, string RPath, string FormName, Form Parent, CredRecord Record, int Trial, InitFile Init, ProxySetup Setup, StateList States, CallbackCredFormAction Action)
		{
			CredRecord kept = new CredRecord();
			string file = RecordFile(Gate, Build);
			if (File.Exists(file))
				kept.MarkupIn(File.ReadAllText(file));
			Packet request = ServiceCall.Request("Register", Gate, Key);
			request["Build"] = Build;
			request["Database"] = NameDatabase;
			request["Table"] = NameTable;
			request["Fields"] = string.Join(",", (string[])Record.fields.ToArray(typeof(string)));
			request["Validate"] = Validate;
			request["Trial"] = Trial;
			request["Form"] = FormName;
			request["Guid"] = kept.guid;
			request["Code"] = kept.code;
			Packet answer = ServiceCall.Post(Setup, URL, Timeout, request);
			if (!Record.MarkupIn(answer.GetString("Credential")))
				throw new Exception("The service sent no activation record.");
			RegistryPut(Gate, Build, Record);
			return DialogResult.OK;
		}

		public static void RegistryPut(string Gate, string Build, CredRecord Record)
		{
			File.WriteAllText(RecordFile(Gate, Build), Record.MarkupOut());
		}

		public static void Unregister(string Gate, string Build)
		{
			string file = RecordFile(Gate, Build);
			if (File.Exists(file))
				File.Delete(file);
		}
	}
}
