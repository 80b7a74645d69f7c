using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// The Internet update check. The time of the last update (ticks) is kept per user for each gate and build;
	/// UpdateTest says when the next check is due, UpdateAsk asks the user, Invoke asks the web service.
	/// Status values: -1 no Internet update for this build (beta), 0 the count starts now, otherwise ticks.
	/// </summary>
	public class AppUpdate
	{
		private const string Token = "UpdateLast";

		private static string StoreFile(string Gate, string Build)
		{
			return WorkPath.FolderBuild(WorkPathType.User, Gate, Build) + "Update.Init";
		}

		private static InitFile Store(string Gate, string Build)
		{
			InitFile store = new InitFile();
			store.FileLoad(StoreFile(Gate, Build));
			return store;
		}

		/// <summary>Moves a last-update time kept in the program's settings by an older version into the per-user store.</summary>
		public static void LastMove(string Gate, string Build, InitFile Init)
		{
			if (Init == null || Init.GetString(Token).Length == 0)
				return;
			if (!Store(Gate, Build).Exists(Token))
				LastSet(Gate, Build, Convert.ToInt64(Init.GetDecimal(Token)));
			Init.TokenClear(Token);
		}

		/// <summary>The last update time; with none stored, or 0, the count starts now (a fresh install is not due).</summary>
		public static long LastGet(string Gate, string Build)
		{
			long last = Convert.ToInt64(Store(Gate, Build).GetDecimal(Token));
			if (last == 0)
			{
				last = DateTime.Now.Ticks;
				LastSet(Gate, Build, last);
			}
			return last;
		}

		public static void LastSet(string Gate, string Build, long Last)
		{
			InitFile store = Store(Gate, Build);
			store.TokenSet(Token, Last);
			store.FileSave(StoreFile(Gate, Build));
		}

		/// <summary>
		/// Whether an update check is due: Delay ("DayCount=30") after Last, or at Lapse (ticks of the licence's end)
		/// when that comes first. Next gets the due date (MM/dd/yyyy), or "" when there is no Internet update.
		/// </summary>
		public static UpdateAction UpdateTest(string Delay, long Last, out string Next, long Lapse)
		{
			Next = "";
			if (Last < 0)
				return UpdateAction.Error;
			DateTime now = DateTime.Now;
			InitFile delay = new InitFile();
			delay.FileText(Delay.Replace(';', '\n').Replace(',', '\n'));
			if (!delay.Exists("DayCount") && Lapse <= 0)
				return UpdateAction.Wait;
			DateTime due = DateTime.MaxValue;
			if (delay.Exists("DayCount"))
				due = (Last == 0 ? now : new DateTime(Last)).AddDays(delay.GetInt32("DayCount"));
			if (Lapse > 0 && new DateTime(Lapse) < due)
				due = new DateTime(Lapse);
			Next = due.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
			return now >= due ? UpdateAction.ASK : UpdateAction.Wait;
		}

		/// <summary>Asks whether to look for an update now (at start-up, because one is due).</summary>
		public static DialogResult UpdateAsk(Form Parent, float Factor, ProxySetup Setup, bool AtStartup)
		{
			if (Setup == null)
				Setup = new ProxySetup();
			string text = AtStartup ? "An update check is due.\r\n\r\n" : "";
			text += "Look for an update of this program on the Internet now?";
			if (Setup.ServiceURL.Length == 0)
				text += "\r\n\r\n(No service address is set: ServiceURL in " + ProxySetup.FileName + ".)";
			return MessageBox.Show(Parent, text, "Internet Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static string Invoke(Form Parent, ProxySetup Setup, string URL, int Timeout, string Gate, string Key, string Build, string RPath)
		{
			return Invoke(Parent, Setup, URL, Timeout, Gate, Key, Build, RPath, "");
		}

		/// <summary>
		/// Asks the web service for an update of the build. The service's message is shown; when an update is
		/// available its download link is opened. Returns the renewed activation record's markup, or "".
		/// </summary>
		public static string Invoke(Form Parent, ProxySetup Setup, string URL, int Timeout, string Gate, string Key, string Build, string RPath, string Guid)
		{
			Packet request = ServiceCall.Request("Update", Gate, Key);
			request["Build"] = Build;
			request["Guid"] = Guid;
			request["Version"] = new AssemblyInfo(typeof(AppUpdate).Assembly).Version.ToString();
			Packet answer = ServiceCall.Post(Setup, URL, Timeout, request);
			if (Parent != null && answer.GetString("Message").Length > 0)
				MessageBox.Show(Parent, answer.GetString("Message"), "Internet Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
			if (answer.GetBoolean("Available") && answer.GetString("Link").Length > 0)
				Process.Start(answer.GetString("Link"));
			return answer.GetString("Credential");
		}
	}
}
