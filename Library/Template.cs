using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Library
{
	/// <summary>
	/// An RTF report template. Tokens registered with SubToken are replaced in the RTF source as they stand;
	/// "$#if token ... $#else ... $#endif" keeps the first part when the token was registered;
	/// "$#table name ... $#entry row $#endentry ... $#endtable" repeats the row once a TableEntry, its "~" marks
	/// taking the entry's "~"-separated fields in turn. ToCanvas then lays the RTF out on a Canvas.
	/// </summary>
	public class Template
	{
		public string LogicIf = "$#if";
		public string LogicElse = "$#else";
		public string LogicEnd = "$#endif";
		public string TableStart = "$#table";
		public string TableStop = "$#endtable";
		public string EntryStart = "$#entry";
		public string EntryStop = "$#endentry";

		private string Text = "";
		private Dictionary<string, string> Tokens = new Dictionary<string, string>(StringComparer.Ordinal);
		private List<string> Entries = new List<string>();

		public Template()
		{
		}

		// Reads the template; its page size and the key=value lines of its document comment come back.
		public TemplateInfo FileRead(string FileName)
		{
			Text = File.ReadAllText(FileName, Encoding.GetEncoding(28591));
			TemplateInfo info = new TemplateInfo();
			Match m = Regex.Match(Text, @"\\paperw(\d+)");
			if (m.Success)
				info.PageXSize = int.Parse(m.Groups[1].Value);
			m = Regex.Match(Text, @"\\paperh(\d+)");
			if (m.Success)
				info.PageYSize = int.Parse(m.Groups[1].Value);
			m = Regex.Match(Text, @"\{\\doccomm\s?([^}]*)\}");
			if (m.Success)
			{
				foreach (string line in m.Groups[1].Value.Split(new char[] { ';', '\r', '\n' }))
				{
					int eq = line.IndexOf('=');
					if (eq > 0)
						info.Comments[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
				}
			}
			return info;
		}

		// Registers a token and the RTF text that replaces it; the last value wins.
		public void SubToken(string Token, string Value)
		{
			Tokens[Token] = Value;
		}

		// The token that follows a directive: up to a space, a control word or a brace.
		private int ReadName(int At, out string Name)
		{
			while (At < Text.Length && Text[At] == ' ')
				At++;
			int end = At;
			while (end < Text.Length && " \\{}\r\n".IndexOf(Text[end]) < 0)
				end++;
			Name = Text.Substring(At, end - At);
			if (end < Text.Length && Text[end] == ' ')
				end++;
			return end;
		}

		// Keeps the parts of the conditionals whose tokens were registered.
		public void DoLogic()
		{
			StringBuilder b = new StringBuilder();
			// Each open conditional: whether its current part is kept.
			Stack<bool> keep = new Stack<bool>();
			Stack<bool> test = new Stack<bool>();
			bool on = true;
			int i = 0;
			while (i < Text.Length)
			{
				if (string.CompareOrdinal(Text, i, LogicIf, 0, LogicIf.Length) == 0)
				{
					string name;
					i = ReadName(i + LogicIf.Length, out name);
					bool t = Tokens.ContainsKey(name);
					keep.Push(on);
					test.Push(t);
					on = on && t;
					continue;
				}
				if (keep.Count > 0 && string.CompareOrdinal(Text, i, LogicElse, 0, LogicElse.Length) == 0)
				{
					i += LogicElse.Length;
					on = keep.Peek() && !test.Peek();
					continue;
				}
				if (keep.Count > 0 && string.CompareOrdinal(Text, i, LogicEnd, 0, LogicEnd.Length) == 0)
				{
					i += LogicEnd.Length;
					on = keep.Pop();
					test.Pop();
					continue;
				}
				if (on)
					b.Append(Text[i]);
				i++;
			}
			Text = b.ToString();
		}

		// Replaces the tokens in one pass, the longest first where several match; replaced text is not searched again.
		public void DoSub()
		{
			List<string> order = new List<string>(Tokens.Keys);
			order.Sort(delegate(string x, string y) { return y.Length.CompareTo(x.Length); });
			StringBuilder b = new StringBuilder();
			int i = 0;
			while (i < Text.Length)
			{
				string hit = null;
				foreach (string t in order)
				{
					if (t.Length > 0 && t[0] == Text[i] && string.CompareOrdinal(Text, i, t, 0, t.Length) == 0)
					{
						hit = t;
						break;
					}
				}
				if (hit == null)
				{
					b.Append(Text[i]);
					i++;
				}
				else
				{
					b.Append(Tokens[hit]);
					i += hit.Length;
				}
			}
			Text = b.ToString();
		}

		public void TableClear()
		{
			Entries.Clear();
		}

		// Adds a row of "~"-separated fields; "" is an empty row.
		public void TableEntry(string Row)
		{
			Entries.Add(Row);
		}

		// Repeats the row of the named table once for each entry.
		public void DoTable(string Name)
		{
			int at = 0;
			while ((at = Text.IndexOf(TableStart, at, StringComparison.Ordinal)) >= 0)
			{
				string name;
				int body = ReadName(at + TableStart.Length, out name);
				int stop = Text.IndexOf(TableStop, body, StringComparison.Ordinal);
				if (name != Name || stop < 0)
				{
					at = body;
					continue;
				}
				string block = Text.Substring(body, stop - body);
				StringBuilder b = new StringBuilder();
				int es = block.IndexOf(EntryStart, StringComparison.Ordinal);
				int ee = es < 0 ? -1 : block.IndexOf(EntryStop, es, StringComparison.Ordinal);
				if (ee < 0)
				{
					b.Append(block);
				}
				else
				{
					string row = block.Substring(es + EntryStart.Length, ee - es - EntryStart.Length);
					b.Append(block.Substring(0, es));
					foreach (string entry in Entries)
					{
						string[] field = entry.Split('~');
						int n = 0;
						foreach (char c in row)
						{
							if (c == '~')
							{
								if (n < field.Length)
									b.Append(field[n]);
								n++;
							}
							else
							{
								b.Append(c);
							}
						}
					}
					b.Append(block.Substring(ee + EntryStop.Length));
				}
				Text = Text.Substring(0, at) + b.ToString() + Text.Substring(stop + TableStop.Length);
				at += b.Length;
			}
		}

		// Character formats, kept per RTF group.
		private class Format
		{
			internal int Font, Size = 24;
			internal bool Bold, Italic;
			internal int Align, LeftIndent, RightIndent, Before, After;

			internal Format Copy()
			{
				return (Format)MemberwiseClone();
			}
		}

		private static readonly string[] Skip = { "fonttbl", "colortbl", "stylesheet", "info", "header", "footer", "headerl", "headerr", "footerl", "footerr", "pict", "object", "listtable", "listoverridetable", "generator" };

		// Lays the RTF out on the canvas from its current page, adding pages as needed.
		public void ToCanvas(Canvas C)
		{
			Dictionary<int, string> fonts = new Dictionary<int, string>();
			foreach (Match fm in Regex.Matches(Text, @"\{\\f(\d+)(?:\\[a-z]+-?\d*)*\s?([^;\\{}]+);"))
				fonts[int.Parse(fm.Groups[1].Value)] = fm.Groups[2].Value.Trim();
			int deff = 0;
			Match dm = Regex.Match(Text, @"\\deff(\d+)");
			if (dm.Success)
				deff = int.Parse(dm.Groups[1].Value);

			int left = C.MarginLeft, right = C.MarginRight;
			Stack<Format> stack = new Stack<Format>();
			Format f = new Format();
			f.Font = deff;
			StringBuilder run = new StringBuilder();
			bool started = false;
			// Table row: cell edges from the left margin, the row's top and its lowest line.
			List<int> cells = new List<int>();
			int cell = 0, rowY = -1, rowPage = 0, rowBottom = 0;
			bool cellOpen = false;
			C.CursorY = C.MarginTop;
			if (C.PageNumber < 1)
				C.PageNumber = 1;

			// A page break waits for what comes after it, so the last one adds no page.
			bool broken = false;
			Action breakNow = delegate()
			{
				if (broken)
					C.NewPage();
				broken = false;
			};
			// Each cell is a paragraph between its edges, all starting at the row's top.
			Action beginCell = delegate()
			{
				if (cells.Count == 0 || cellOpen)
					return;
				breakNow();
				if (rowY < 0)
				{
					if (C.CursorY + f.Size * 12 > C.PageHeight - C.MarginBottom && !C.PageEmpty)
						C.NewPage();
					rowY = C.CursorY;
					rowPage = C.PageNumber;
					rowBottom = rowY;
				}
				int from = cell == 0 ? 0 : cells[Math.Min(cell, cells.Count) - 1];
				int to = cells[Math.Min(cell, cells.Count - 1)];
				C.MarginLeft = left + from + 60;
				C.MarginRight = C.PageWidth - left - to + 60;
				C.CursorY = rowY;
				cellOpen = true;
			};
			// Writes the waiting text in the format it was written in.
			Action flush = delegate()
			{
				if (run.Length == 0)
					return;
				beginCell();
				breakNow();
				if (!started)
				{
					C.CursorY += f.Before;
					started = true;
				}
				string name;
				C.FontName = fonts.TryGetValue(f.Font, out name) ? name : "Times New Roman";
				C.FontSize = f.Size / 2f;
				C.FontBold = f.Bold;
				C.FontItalic = f.Italic;
				C.Justify = f.Align;
				if (cells.Count == 0)
				{
					C.MarginLeft = left + f.LeftIndent;
					C.MarginRight = right + f.RightIndent;
				}
				C.PutText(run.ToString());
				run.Length = 0;
			};
			Action paragraph = delegate()
			{
				breakNow();
				flush();
				C.Justify = f.Align;
				C.NewParagraph();
				C.CursorY += f.After;
				started = false;
			};

			int i = 0;
			while (i < Text.Length)
			{
				char c = Text[i];
				if (c == '{')
				{
					Match w = Regex.Match(Text.Substring(i + 1, Math.Min(24, Text.Length - i - 1)), @"^\\(\*|[a-z]+)");
					if (w.Success && (w.Groups[1].Value == "*" || Array.IndexOf(Skip, w.Groups[1].Value) >= 0))
					{
						// A destination that is not text: skip the group.
						int depth = 0;
						for (; i < Text.Length; i++)
						{
							if (Text[i] == '\\')
								i++;
							else if (Text[i] == '{')
								depth++;
							else if (Text[i] == '}' && --depth == 0)
								break;
						}
						i++;
						continue;
					}
					flush();
					stack.Push(f.Copy());
					i++;
					continue;
				}
				if (c == '}')
				{
					flush();
					if (stack.Count > 0)
						f = stack.Pop();
					i++;
					continue;
				}
				if (c == '\r' || c == '\n')
				{
					i++;
					continue;
				}
				if (c != '\\')
				{
					run.Append(c);
					i++;
					continue;
				}
				// A control symbol or word.
				if (i + 1 >= Text.Length)
					break;
				char s = Text[i + 1];
				if (!char.IsLetter(s))
				{
					i += 2;
					if (s == '\'' && i + 2 <= Text.Length)
					{
						run.Append((char)Convert.ToInt32(Text.Substring(i, 2), 16));
						i += 2;
					}
					else if (s == '~')
						run.Append(' ');
					else if (s == '_')
						run.Append('-');
					else if (s == '{' || s == '}' || s == '\\')
						run.Append(s);
					continue;
				}
				int j = i + 1;
				while (j < Text.Length && char.IsLetter(Text[j]))
					j++;
				string word = Text.Substring(i + 1, j - i - 1);
				int k = j;
				if (k < Text.Length && Text[k] == '-')
					k++;
				while (k < Text.Length && char.IsDigit(Text[k]))
					k++;
				bool has = k > j;
				int arg = has ? int.Parse(Text.Substring(j, k - j)) : 1;
				if (k < Text.Length && Text[k] == ' ')
					k++;
				i = k;
				switch (word)
				{
					case "par":
					case "line":
						paragraph();
						break;
					case "page":
						// A page break on an empty page is dropped, so that sections left out leave no blank pages.
						flush();
						broken = broken || !C.PageEmpty;
						started = false;
						break;
					case "tab":
						run.Append("    ");
						break;
					case "u":
						run.Append((char)(arg < 0 ? arg + 65536 : arg));
						if (i < Text.Length && Text[i] != '\\' && Text[i] != '{' && Text[i] != '}')
							i++;
						break;
					case "emdash":
						run.Append('\u2014');
						break;
					case "endash":
						run.Append('\u2013');
						break;
					case "bullet":
						run.Append('\u2022');
						break;
					case "lquote":
					case "rquote":
						run.Append('\'');
						break;
					case "ldblquote":
					case "rdblquote":
						run.Append('"');
						break;
					case "b":
					case "i":
					case "f":
					case "fs":
					case "plain":
					case "ql":
					case "qc":
					case "qr":
					case "qj":
					case "pard":
					case "li":
					case "ri":
					case "sb":
					case "sa":
						flush();
						switch (word)
						{
							case "b": f.Bold = arg != 0; break;
							case "i": f.Italic = arg != 0; break;
							case "f": f.Font = arg; break;
							case "fs": f.Size = arg; break;
							case "plain": f.Bold = f.Italic = false; f.Size = 24; f.Font = deff; break;
							case "ql": case "qj": f.Align = CanvasAlign.Left; break;
							case "qc": f.Align = CanvasAlign.Center; break;
							case "qr": f.Align = CanvasAlign.Right; break;
							case "pard": f.Align = CanvasAlign.Left; f.LeftIndent = f.RightIndent = f.Before = f.After = 0; break;
							case "li": f.LeftIndent = arg; break;
							case "ri": f.RightIndent = arg; break;
							case "sb": f.Before = arg; break;
							case "sa": f.After = arg; break;
						}
						break;
					case "trowd":
						cells.Clear();
						cell = 0;
						rowY = -1;
						break;
					case "cellx":
						cells.Add(arg);
						break;
					case "cell":
						flush();
						if (cellOpen)
						{
							C.NewParagraph();
							if (C.PageNumber != rowPage)
							{
								rowPage = C.PageNumber;
								rowY = C.MarginTop;
							}
							rowBottom = Math.Max(rowBottom, C.CursorY);
						}
						cellOpen = false;
						cell++;
						break;
					case "row":
						C.MarginLeft = left;
						C.MarginRight = right;
						if (rowY >= 0)
							C.CursorY = Math.Max(rowBottom, rowY + f.Size * 12);
						else if (cells.Count > 0)
							C.CursorY += f.Size * 12;
						cells.Clear();
						cell = 0;
						rowY = -1;
						started = false;
						break;
				}
			}
			flush();
			C.MarginLeft = left;
			C.MarginRight = right;
		}
	}
}
