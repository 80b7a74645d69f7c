using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// Settings as "Key=Value" lines (blank lines and lines starting with ';' or '#' are passed over).
	/// A key not held here is looked up in Parent.
	/// </summary>
	public class InitFile
	{
		public InitFile Parent;
		private Dictionary<string, string> tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private List<string> order = new List<string>();

		public InitFile()
		{
		}

		public void FileText(string Text)
		{
			foreach (string raw in Text.Replace("\r\n", "\n").Split('\n'))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == ';' || line[0] == '#' || line[0] == '[')
					continue;
				int eq = line.IndexOf('=');
				if (eq <= 0)
					continue;
				TokenSet(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
			}
		}

		/// <summary>Adds the settings of a file; a missing or unreadable file adds nothing.</summary>
		public void FileLoad(string FileName)
		{
			try
			{
				if (File.Exists(FileName))
					FileText(File.ReadAllText(FileName));
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		public void FileSave(string FileName)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string key in order)
				sb.Append(key).Append('=').Append(tokens[key]).Append("\r\n");
			try
			{
				File.WriteAllText(FileName, sb.ToString());
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		/// <summary>Moves a settings file shipped in one folder to another, unless one is already there.</summary>
		public void FileMove(string From, string To)
		{
			try
			{
				if (File.Exists(From) && !File.Exists(To) &&
					string.Compare(Path.GetFullPath(From), Path.GetFullPath(To), true) != 0)
					File.Move(From, To);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		public bool Exists(string Key)
		{
			return tokens.ContainsKey(Key) || (Parent != null && Parent.Exists(Key));
		}

		/// <summary>The key itself, when it is set; else an exception that names it.</summary>
		public string TokenAssert(string Key)
		{
			if (!Exists(Key))
				throw new Exception("Setting \"" + Key + "\" is missing.");
			return Key;
		}

		public string GetString(string Key)
		{
			string v;
			if (tokens.TryGetValue(Key, out v))
				return v;
			return Parent != null ? Parent.GetString(Key) : "";
		}

		public int GetInt32(string Key)
		{
			return TextForm.GetInt32(GetString(Key));
		}

		public decimal GetDecimal(string Key)
		{
			return TextForm.GetDecimal(GetString(Key));
		}

		public bool GetBoolean(string Key)
		{
			return Packet.ToBoolean(GetString(Key));
		}

		public void TokenSet(string Key, object Value)
		{
			if (!tokens.ContainsKey(Key))
				order.Add(Key);
			tokens[Key] = Packet.ToText(Value);
		}

		public void TokenClear(string Key)
		{
			if (tokens.Remove(Key))
				order.RemoveAll(delegate(string k) { return string.Compare(k, Key, true) == 0; });
		}

		/// <summary>Puts a form back where FormSave left it, when that place is on a screen. A fixed-border window gets
		/// back its place only: its size is the one its sizer gave it at the font size.</summary>
		public void FormLoad(Form TheForm)
		{
			string key = "Form" + TheForm.Name;
			if (!Exists(key + "Left"))
				return;
			Rectangle r = new Rectangle(GetInt32(key + "Left"), GetInt32(key + "Top"), GetInt32(key + "Width"), GetInt32(key + "Height"));
			if (r.Width <= 0 || r.Height <= 0 || !Screen.GetWorkingArea(r).IntersectsWith(r))
				return;
			TheForm.StartPosition = FormStartPosition.Manual;
			if (TheForm.FormBorderStyle == FormBorderStyle.Sizable)
				TheForm.Bounds = r;
			else
				TheForm.Location = r.Location;
			if (GetBoolean(key + "Maximized"))
				TheForm.WindowState = FormWindowState.Maximized;
		}

		/// <summary>As FormLoad(Form), which puts the saved size back too.</summary>
		public void FormLoad(Form TheForm, FormSize Sizes)
		{
			FormLoad(TheForm);
		}

		public void FormSave(Form TheForm)
		{
			string key = "Form" + TheForm.Name;
			Rectangle r = TheForm.WindowState == FormWindowState.Normal ? TheForm.Bounds : TheForm.RestoreBounds;
			TokenSet(key + "Left", r.Left);
			TokenSet(key + "Top", r.Top);
			TokenSet(key + "Width", r.Width);
			TokenSet(key + "Height", r.Height);
			TokenSet(key + "Maximized", TheForm.WindowState == FormWindowState.Maximized);
		}
	}
}
