using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Xml;

namespace Library
{
	/// <summary>
	/// Pages of text and images laid out in twips (1440 to the inch). The cursor writes lines between the margins,
	/// breaks lines and pages, and the pages are then drawn for the preview, printed or exported as PDF.
	/// </summary>
	public class Canvas
	{
		// One piece placed on a page: text, or an image when Picture is set. On the waiting line X and Y are offsets.
		internal class Item
		{
			internal int X, Y, Width, Height;
			internal string Text;
			internal string FontName;
			internal float FontSize;
			internal bool Bold, Italic;
			internal byte[] Picture;
		}

		internal class Page
		{
			internal Size Size;
			internal List<Item> Items = new List<Item>();
		}

		public int TWIPS_PER_INCH
		{
			get { return 1440; }
		}

		private static readonly Size Letter = new Size(12240, 15840);

		internal List<Page> Pages = new List<Page>();
		private List<Item> Line = new List<Item>();
		private int LineWidth;
		private bool LineFirst = true;
		private int Current;
		private string Printer = "";

		public int MarginTop, MarginBottom, MarginLeft, MarginRight, MarginIndent;
		public int CursorY;
		public int Justify;
		public string FontName;
		public float FontSize;
		public bool FontBold, FontItalic;
		public int DrawResolution = 96;
		public string ImageType = "PNG";

		public Canvas()
		{
			Reset("");
		}

		// Clears the pages and chooses the printer ("" = the default).
		public void Reset(string PrinterName)
		{
			Printer = PrinterName == null ? "" : PrinterName;
			Pages.Clear();
			Line.Clear();
			LineWidth = 0;
			LineFirst = true;
			Current = 0;
			MarginTop = MarginBottom = MarginLeft = MarginRight = 1440;
			MarginIndent = 0;
			CursorY = 0;
			Justify = CanvasAlign.Left;
			FontName = "Times New Roman";
			FontSize = 12;
			FontBold = FontItalic = false;
		}

		public void Reset()
		{
			Reset("");
		}

		// The installed printers, or null when there are none.
		public string[] Printers
		{
			get
			{
				try
				{
					PrinterSettings.StringCollection list = PrinterSettings.InstalledPrinters;
					if (list.Count == 0)
						return null;
					// Mono's StringCollection leaves CopyTo unimplemented: copied one by one.
					string[] names = new string[list.Count];
					for (int i = 0; i < names.Length; i++)
						names[i] = list[i];
					return names;
				}
				catch
				{
					return null;
				}
			}
		}

		public string DefaultPrinter
		{
			get
			{
				try
				{
					return new PrinterSettings().PrinterName;
				}
				catch
				{
					return "";
				}
			}
		}

		// True when the chosen printer cannot print.
		public bool Status()
		{
			try
			{
				PrinterSettings ps = new PrinterSettings();
				if (Printer.Length > 0)
					ps.PrinterName = Printer;
				return !ps.IsValid;
			}
			catch
			{
				return true;
			}
		}

		public int PageTotal
		{
			get { return Pages.Count; }
		}

		// The current page (1-based); pages up to it are made as needed.
		public int PageNumber
		{
			get { return Current; }
			set
			{
				FlushLine();
				Current = value;
				MakePages(value);
			}
		}

		// Adds pages up to Count, each the size of the one before.
		private void MakePages(int Count)
		{
			while (Pages.Count < Count)
			{
				Page p = new Page();
				p.Size = Pages.Count > 0 ? Pages[Pages.Count - 1].Size : Letter;
				Pages.Add(p);
			}
		}

		public void SetPageSize(int Number, Size PageSize)
		{
			MakePages(Number);
			Pages[Number - 1].Size = PageSize;
		}

		// The width of the widest page, in twips.
		public int PageMaxWidth
		{
			get
			{
				int w = 0;
				foreach (Page p in Pages)
					w = Math.Max(w, p.Size.Width);
				return w == 0 ? Letter.Width : w;
			}
		}

		// Adds copies of the pages of another canvas.
		public void Import(Canvas From)
		{
			foreach (Page p in From.Pages)
			{
				Page n = new Page();
				n.Size = p.Size;
				n.Items.AddRange(p.Items);
				Pages.Add(n);
			}
		}

		// Whether anything has been placed on the current page.
		internal bool PageEmpty
		{
			get { return Current < 1 || Current > Pages.Count || (Pages[Current - 1].Items.Count == 0 && Line.Count == 0); }
		}

		internal int PageWidth
		{
			get { return CurrentPage.Size.Width; }
		}

		internal int PageHeight
		{
			get { return CurrentPage.Size.Height; }
		}

		// Starts the next page at the top margin.
		internal void NewPage()
		{
			FlushLine();
			PageNumber = Current + 1;
			CursorY = MarginTop;
		}

		private Page CurrentPage
		{
			get
			{
				if (Current < 1)
					PageNumber = 1;
				return Pages[Current - 1];
			}
		}

		// Writes text at the cursor, breaking lines at the right margin; {Image,...} sequences place images.
		public void PutText(string Text)
		{
			int i = 0;
			StringBuilder plain = new StringBuilder();
			while (i < Text.Length)
			{
				char c = Text[i];
				if (c == '{')
				{
					int end = i + 1;
					while (end < Text.Length && Text[end] != '}')
						end += Text[end] == '\\' ? 2 : 1;
					PutWords(plain.ToString());
					plain.Length = 0;
					PutEscape(Text.Substring(i + 1, Math.Min(end, Text.Length) - i - 1));
					i = end + 1;
					continue;
				}
				if (c == '\\' && i + 1 < Text.Length)
					c = Text[++i];
				plain.Append(c);
				i++;
			}
			PutWords(plain.ToString());
		}

		// Ends the line; an empty line still takes the height of the font.
		public void NewParagraph()
		{
			if (Line.Count == 0)
				Line.Add(NewRun(""));
			FlushLine();
		}

		// A run of text of one font for the current line.
		private Item NewRun(string Text)
		{
			Item r = new Item();
			r.Text = Text;
			r.FontName = FontName;
			r.FontSize = FontSize;
			r.Bold = FontBold;
			r.Italic = FontItalic;
			r.Width = Measure(Text, FontName, FontSize, FontBold, FontItalic);
			r.Height = LineHeight(FontSize);
			return r;
		}

		private int Room
		{
			get { return CurrentPage.Size.Width - MarginRight - MarginLeft - (LineFirst ? MarginIndent : 0); }
		}

		// Adds words (each with the spaces after it) to the line, wrapping before a word that passes the right margin.
		private void PutWords(string Text)
		{
			int i = 0;
			while (i < Text.Length)
			{
				int j = i;
				while (j < Text.Length && Text[j] != ' ')
					j++;
				while (j < Text.Length && Text[j] == ' ')
					j++;
				string word = Text.Substring(i, j - i);
				i = j;
				if (Line.Count == 0 && !LineFirst && word.Trim().Length == 0)
					continue;
				Item r = NewRun(word);
				if (Line.Count > 0 && LineWidth + Measure(word.TrimEnd(' '), FontName, FontSize, FontBold, FontItalic) > Room && word.Trim().Length > 0)
				{
					FlushLine();
					LineFirst = false;
				}
				Line.Add(r);
				LineWidth += r.Width;
			}
		}

		private void PutEscape(string Text)
		{
			string[] a = CanvasEscape.Split(Text);
			if (a.Length < 6 || a[0].Trim().ToUpper() != "IMAGE")
				return;
			Item r = new Item();
			r.X = Convert.ToInt32(a[1]);
			r.Y = Convert.ToInt32(a[2]);
			r.Width = Convert.ToInt32(a[3]);
			r.Height = Convert.ToInt32(a[4]);
			r.Picture = File.ReadAllBytes(a[5]);
			bool overlay = a.Length < 7 || a[6].Trim().ToUpper() == "TRUE";
			if (overlay)
			{
				// Placed at the cursor behind what follows; the cursor stays.
				r.X += MarginLeft + LineWidth;
				r.Y += CursorY;
				CurrentPage.Items.Add(r);
				return;
			}
			FlushLine();
			if (CursorY + r.Height > CurrentPage.Size.Height - MarginBottom && MarginBottom > 0 && !PageEmpty)
				NewPage();
			Line.Add(r);
			LineWidth = r.Width;
			FlushLine();
		}

		// Places the line at the cursor by Justify and moves the cursor below it, on a new page when it would pass the bottom margin.
		private void FlushLine()
		{
			if (Line.Count == 0)
				return;
			int height = 0;
			foreach (Item r in Line)
				height = Math.Max(height, r.Height + r.Y);
			if (MarginBottom > 0 && CursorY + height > CurrentPage.Size.Height - MarginBottom && CurrentPage.Items.Count > 0)
			{
				MakePages(++Current);
				CursorY = MarginTop;
			}
			int room = Room;
			int x = MarginLeft + (LineFirst ? MarginIndent : 0);
			int w = LineWidth;
			if (Justify == CanvasAlign.Center)
				x += (room - w) / 2;
			else if (Justify == CanvasAlign.Right)
				x += room - w;
			Page p = CurrentPage;
			foreach (Item r in Line)
			{
				r.X += x;
				r.Y += CursorY;
				if (r.Picture != null || r.Text.Length > 0)
					p.Items.Add(r);
				x += r.Width;
			}
			CursorY += height;
			Line.Clear();
			LineWidth = 0;
			LineFirst = true;
		}

		private static int LineHeight(float Size)
		{
			return (int)(Size * 20 * 1.2f);
		}

		private static Graphics Meter;
		private static readonly object MeterLock = new object();

		// A font whose size is in world units, Scale of them to the twip.
		internal static Font MakeFont(string Name, float Size, bool Bold, bool Italic, float Scale)
		{
			FontStyle s = (Bold ? FontStyle.Bold : FontStyle.Regular) | (Italic ? FontStyle.Italic : FontStyle.Regular);
			return new Font(Name, Size * 20 * Scale, s, GraphicsUnit.World);
		}

		private static StringFormat Format()
		{
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
			sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
			return sf;
		}

		// The width of text in twips.
		private static int Measure(string Text, string Name, float Size, bool Bold, bool Italic)
		{
			if (Text.Length == 0)
				return 0;
			lock (MeterLock)
			{
				if (Meter == null)
				{
					Bitmap b = new Bitmap(1, 1);
					b.SetResolution(1440, 1440);
					Meter = Graphics.FromImage(b);
					Meter.PageUnit = GraphicsUnit.Pixel;
				}
				// Spaces at the ends are counted apart: text measures without them.
				string core = Text.Trim(' ');
				using (Font f = MakeFont(Name, Size, Bold, Italic, 1))
				{
					float space = Meter.MeasureString("x x", f, 1000000, Format()).Width - Meter.MeasureString("xx", f, 1000000, Format()).Width;
					float w = core.Length == 0 ? 0 : Meter.MeasureString(core, f, 1000000, Format()).Width;
					return (int)Math.Ceiling(w + space * (Text.Length - core.Length));
				}
			}
		}

		// Draws a page (1-based) at Scale world units to the twip.
		private void DrawPage(Graphics g, int Number, float Scale)
		{
			StringFormat sf = Format();
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			foreach (Item it in Pages[Number - 1].Items)
			{
				if (it.Picture != null)
				{
					using (Image im = Image.FromStream(new MemoryStream(it.Picture)))
						g.DrawImage(im, it.X * Scale, it.Y * Scale, it.Width * Scale, it.Height * Scale);
				}
				else
				{
					using (Font f = MakeFont(it.FontName, it.FontSize, it.Bold, it.Italic, Scale))
						g.DrawString(it.Text, f, Brushes.Black, it.X * Scale, it.Y * Scale, sf);
				}
			}
		}

		// A page (1-based) drawn at DrawResolution pixels to the inch.
		public Image Draw(int Number)
		{
			Size s = Pages[Number - 1].Size;
			// Small sizes are drawn larger and scaled down, so that letters keep the widths they were laid out with.
			int k = Math.Max(1, (int)Math.Ceiling(240.0 / DrawResolution));
			int res = DrawResolution * k;
			Bitmap b = new Bitmap(Math.Max(1, s.Width * res / TWIPS_PER_INCH), Math.Max(1, s.Height * res / TWIPS_PER_INCH));
			b.SetResolution(res, res);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.Clear(System.Drawing.Color.White);
				g.PageUnit = GraphicsUnit.Pixel;
				DrawPage(g, Number, res / 1440f);
			}
			if (k == 1)
				return b;
			Bitmap d = new Bitmap(Math.Max(1, s.Width * DrawResolution / TWIPS_PER_INCH), Math.Max(1, s.Height * DrawResolution / TWIPS_PER_INCH));
			d.SetResolution(DrawResolution, DrawResolution);
			using (Graphics g = Graphics.FromImage(d))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(b, 0, 0, d.Width, d.Height);
			}
			b.Dispose();
			return d;
		}

		// Shows every page in the preview.
		public void ToPreview(CtrlPreview Preview)
		{
			Preview.Reset();
			for (int i = 0; i < Pages.Count; i++)
				Preview[i] = Draw(i + 1);
		}

		// Prints every page on the chosen printer.
		public void Print(string Title)
		{
			PrintDocument doc = new PrintDocument();
			doc.DocumentName = Title;
			if (Printer.Length > 0)
				doc.PrinterSettings.PrinterName = Printer;
			int next = 1;
			doc.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
			{
				Size s = Pages[next - 1].Size;
				e.PageSettings.PaperSize = new PaperSize("Page", s.Width * 100 / TWIPS_PER_INCH, s.Height * 100 / TWIPS_PER_INCH);
			};
			doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				// In points: libgdiplus leaves text unscaled in Display units on a printer.
				e.Graphics.PageUnit = GraphicsUnit.Point;
				DrawPage(e.Graphics, next, 1f / 20);
				next++;
				e.HasMorePages = next <= Pages.Count;
			};
			if (Pages.Count > 0)
			{
				// Mono takes the paper from the default settings alone.
				doc.DefaultPageSettings.PaperSize = new PaperSize("Page", Pages[0].Size.Width * 100 / TWIPS_PER_INCH, Pages[0].Size.Height * 100 / TWIPS_PER_INCH);
				doc.Print();
			}
		}

		// Writes the pages to a PDF file.
		public void ExportToPDF(string FileName)
		{
			CanvasPdf.Export(this, FileName);
		}

		// Saves the pages to a file, images in ImageType (JPEG, PNG, GIF, BMP or TIFF).
		public void FileOut(string FileName)
		{
			ImageFormat format = ImageFormat.Png;
			switch (ImageType.ToUpper())
			{
				case "JPEG":
				case "JPG":
					format = ImageFormat.Jpeg;
					break;
				case "GIF":
					format = ImageFormat.Gif;
					break;
				case "BMP":
					format = ImageFormat.Bmp;
					break;
				case "TIFF":
				case "TIF":
					format = ImageFormat.Tiff;
					break;
			}
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("Canvas");
			doc.AppendChild(root);
			foreach (Page p in Pages)
			{
				XmlElement pe = doc.CreateElement("Page");
				pe.SetAttribute("Width", p.Size.Width.ToString());
				pe.SetAttribute("Height", p.Size.Height.ToString());
				root.AppendChild(pe);
				foreach (Item it in p.Items)
				{
					XmlElement ie = doc.CreateElement(it.Picture != null ? "Image" : "Text");
					ie.SetAttribute("X", it.X.ToString());
					ie.SetAttribute("Y", it.Y.ToString());
					ie.SetAttribute("Width", it.Width.ToString());
					ie.SetAttribute("Height", it.Height.ToString());
					if (it.Picture != null)
					{
						MemoryStream ms = new MemoryStream();
						using (Image im = Image.FromStream(new MemoryStream(it.Picture)))
							im.Save(ms, format);
						ie.InnerText = System.Convert.ToBase64String(ms.ToArray());
					}
					else
					{
						ie.SetAttribute("Font", it.FontName);
						ie.SetAttribute("Size", it.FontSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
						ie.SetAttribute("Bold", it.Bold.ToString());
						ie.SetAttribute("Italic", it.Italic.ToString());
						ie.InnerText = it.Text;
					}
					pe.AppendChild(ie);
				}
			}
			doc.Save(FileName);
		}

		// Replaces the pages with those of a file written by FileOut.
		public void FileIn(string FileName)
		{
			Reset(Printer);
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.Load(FileName);
			foreach (XmlElement pe in doc.DocumentElement.GetElementsByTagName("Page"))
			{
				Page p = new Page();
				p.Size = new Size(int.Parse(pe.GetAttribute("Width")), int.Parse(pe.GetAttribute("Height")));
				foreach (XmlNode n in pe.ChildNodes)
				{
					XmlElement ie = n as XmlElement;
					if (ie == null)
						continue;
					Item it = new Item();
					it.X = int.Parse(ie.GetAttribute("X"));
					it.Y = int.Parse(ie.GetAttribute("Y"));
					it.Width = int.Parse(ie.GetAttribute("Width"));
					it.Height = int.Parse(ie.GetAttribute("Height"));
					if (ie.Name == "Image")
					{
						it.Picture = System.Convert.FromBase64String(ie.InnerText);
					}
					else
					{
						it.Text = ie.InnerText;
						it.FontName = ie.GetAttribute("Font");
						it.FontSize = float.Parse(ie.GetAttribute("Size"), System.Globalization.CultureInfo.InvariantCulture);
						it.Bold = ie.GetAttribute("Bold") == "True";
						it.Italic = ie.GetAttribute("Italic") == "True";
					}
					p.Items.Add(it);
				}
				Pages.Add(p);
			}
			Current = Pages.Count;
		}
	}
}
