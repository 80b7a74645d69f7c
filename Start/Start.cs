using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Library;

namespace Start
{
	/// <summary>
	/// Starts a form plug-in by name (Start Tax1040Form): a splash parent tagged "Splash" is shown, and the form,
	/// loaded from this program's folder, runs in its standalone mode with case files.
	/// </summary>
	public class Start
	{
		[STAThread]
		public static int Main(string[] args)
		{
			// A form restarts the program without an argument (Register Again): the restart opens the same form.
			if (args.Length == 0 && Environment.GetEnvironmentVariable("START_FORM") != null)
				args = new string[] { Environment.GetEnvironmentVariable("START_FORM") };
			if (args.Length != 1)
			{
				Console.Error.WriteLine("Usage: Start <FormName>");
				return 2;
			}
			Environment.SetEnvironmentVariable("START_FORM", args[0]);
			// An error a form's handler lets through is shown, and the form goes on, as .NET's default does.
			Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
			{
				MessageBox.Show(e.Exception.Message, args[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
			// The forms start helper programs (the help viewer) by file name from the current folder.
			string rpath = new AssemblyInfo().RPath;
			Environment.CurrentDirectory = rpath;
			Form splash = new Form();
			splash.Tag = "Splash";
			splash.Text = args[0];
			splash.FormBorderStyle = FormBorderStyle.FixedDialog;
			splash.StartPosition = FormStartPosition.CenterScreen;
			splash.ClientSize = new Size(300, 60);
			Label text = new Label();
			text.Text = "Loading " + args[0] + "...";
			text.Dock = DockStyle.Fill;
			text.TextAlign = ContentAlignment.MiddleCenter;
			splash.Controls.Add(text);
			splash.Show();
			Application.DoEvents();
			BaseFormLoad.Invoke(rpath, args[0], splash, BaseFormMode.STANDALONE,
				new Packet(), new Packet(), new Packet(), new Packet(), new Packet(), new Canvas(), new ArrayList(),
				new InitFile(), null, null, null);
			splash.Close();
			return 0;
		}
	}
}
