// Stand-in for the Windows web browser the forms start for their help ("IExplore.exe <file>[#anchor]"):
// it shows the help page's text in a window. Start runs with its own folder (bin/) as the current folder,
// where mono finds this program by that name.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IExplore
{
	public class IExplore
	{
		[STAThread]
		public static int Main(string[] args)
		{
			string file = args.Length > 0 ? args[0].Split('#')[0] : "";
			if (!File.Exists(file))
				return 1;
			string html = File.ReadAllText(file);
			string text = Regex.Replace(html, @"<(head|script|style)[\s\S]*?</\1>", "", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<(br|/p|/h\d|/li|/tr|/title)[^>]*>", "\r\n", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
			text = Regex.Replace(text, @"[ \t]*(\r?\n)[ \t]*", "\r\n");
			text = Regex.Replace(text, @"(\r\n){3,}", "\r\n\r\n").Trim();
			Form f = new Form();
			Match title = Regex.Match(html, "<title>(.*?)</title>", RegexOptions.IgnoreCase);
			f.Text = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value) : Path.GetFileName(file);
			f.ClientSize = new Size(640, 480);
			TextBox box = new TextBox();
			box.Multiline = true;
			box.ReadOnly = true;
			box.ScrollBars = ScrollBars.Vertical;
			box.Dock = DockStyle.Fill;
			box.Text = text;
			f.Controls.Add(box);
			Application.Run(f);
			return 0;
		}
	}
}
