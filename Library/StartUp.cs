using System;
using System.Windows.Forms;

namespace Library
{
	/// <summary>First run of a product build for this user: the settings file then has no StartUp record yet.</summary>
	public class StartUp
	{
		/// <summary>True on the first run (recorded in the settings with the build named in Info).</summary>
		public static bool Run(Form Parent, string RPath, Packet Info, InitFile Settings)
		{
			string build = Info.GetString("UpdateBuild");
			if (string.Compare(Settings.GetString("StartUp"), build, true) == 0 && Settings.Exists("StartUp"))
				return false;
			Settings.TokenSet("StartUp", build);
			return true;
		}
	}
}
