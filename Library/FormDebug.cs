/*
 * A read-only, monospaced text box that does not wrap fills the form. FileLoad replaces its text,
 * and Load and Closing hand the form to Init.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Library
{
	/// <summary>Shows a calculator's trace file.</summary>
	public class FormDebug : Form
	{
		public InitFile Init = new InitFile();
		private TextBox TextTrace = new TextBox();

		public FormDebug()
		{
			Name = "FormDebug";
			Text = "Debug";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(640, 480);
			TextTrace.Multiline = true;
			TextTrace.ReadOnly = true;
			TextTrace.WordWrap = false;
			TextTrace.ScrollBars = ScrollBars.Both;
			TextTrace.Font = new Font(FontFamily.GenericMonospace, 9);
			TextTrace.Dock = DockStyle.Fill;
			Controls.Add(TextTrace);
			Load += delegate { Init.FormLoad(this); };
			Closing += delegate { Init.FormSave(this); };
		}

		/// <summary>Shows the file's text; a missing file shows nothing.</summary>
		public void FileLoad(string FileName)
		{
			// Each call replaces the earlier text; it can be called before the form is shown.
			TextTrace.Text = File.Exists(FileName) ? File.ReadAllText(FileName) : "";
		}
	}
}
