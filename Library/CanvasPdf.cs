/*
 * Writes each Canvas page as a PDF page, converting twips to points and drawing pictures and text
 * at their stored top-left positions. The same class is PDFsharp's font resolver: ResolveTypeface
 * maps a family and style to a TrueType file name, and GetFont returns that file's bytes. Font
 * files are found by scanning several folders once, and the result is kept for later exports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Library
{
	/// <summary>Writes the pages of a Canvas to a PDF file through PDFsharp.</summary>
	internal class CanvasPdf : IFontResolver
	{
		internal static void Export(Canvas C, string FileName)
		{
			// The resolver is set once per process; the lock keeps two exports that start together
			// from both setting it.
			lock (typeof(CanvasPdf))
			{
				if (GlobalFontSettings.FontResolver == null)
					GlobalFontSettings.FontResolver = new CanvasPdf();
			}
			PdfDocument doc = new PdfDocument();
			XStringFormat top = XStringFormats.TopLeft;
			foreach (Canvas.Page p in C.Pages)
			{
				PdfPage page = doc.AddPage();
				// Twips to points: a Letter page of 12240 by 15840 twips becomes 612 by 792
				// points.
				page.Width = XUnit.FromPoint(p.Size.Width / 20.0);
				page.Height = XUnit.FromPoint(p.Size.Height / 20.0);
				using (XGraphics g = XGraphics.FromPdfPage(page))
				{
					foreach (Canvas.Item it in p.Items)
					{
						if (it.Picture != null)
						{
							// PNG keeps every picture in a form PDFsharp reads.
							MemoryStream png = new MemoryStream();
							using (System.Drawing.Image im = System.Drawing.Image.FromStream(new MemoryStream(it.Picture)))
								im.Save(png, System.Drawing.Imaging.ImageFormat.Png);
							// Rewound so XImage reads the PNG from its start.
							png.Position = 0;
							using (XImage xi = XImage.FromStream(png))
								g.DrawImage(xi, it.X / 20.0, it.Y / 20.0, it.Width / 20.0, it.Height / 20.0);
						}
						else
						{
							XFontStyleEx s = (it.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (it.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
							// The size stays in points as the Canvas stored it, so it needs no
							// scaling here.
							XFont f = new XFont(it.FontName, it.FontSize, s);
							g.DrawString(it.Text, f, XBrushes.Black, it.X / 20.0, it.Y / 20.0, top);
						}
					}
				}
			}
			doc.Save(FileName);
		}

		// The machine's TrueType files: the system font folder, then the usual Unix ones.
		private static string[] FontFolders()
		{
			List<string> d = new List<string>();
			// Empty where the system has no font folder, and then skipped.
			string sys = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
			if (sys.Length > 0)
				d.Add(sys);
			d.Add("/usr/share/fonts");
			d.Add("/usr/local/share/fonts");
			d.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".fonts"));
			return d.ToArray();
		}

		private static Dictionary<string, string> Files;

		// File names (without extension, lower case) to paths.
		private static Dictionary<string, string> FontFiles()
		{
			if (Files == null)
			{
				Files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (string dir in FontFolders())
				{
					if (!Directory.Exists(dir))
						continue;
					foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
					{
						// Keys ignore case and the first file found for a name wins, so the system
						// folder is preferred over the Unix ones.
						if (f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) && !Files.ContainsKey(Path.GetFileNameWithoutExtension(f)))
							Files[Path.GetFileNameWithoutExtension(f)] = f;
					}
				}
			}
			return Files;
		}

		// Candidate file names for a family: the Windows files, then metric-compatible free ones.
		private static string[] Candidates(string Family, bool Bold, bool Italic)
		{
			string f = Family.ToLower();
			string k = Bold ? (Italic ? "bi" : "b") : (Italic ? "i" : "");
			string lib = Bold ? (Italic ? "BoldItalic" : "Bold") : (Italic ? "Italic" : "Regular");
			string dv = Bold ? (Italic ? "-BoldOblique" : "-Bold") : (Italic ? "-Oblique" : "");
			string dvs = Bold ? (Italic ? "-BoldItalic" : "-Bold") : (Italic ? "-Italic" : "");
			if (f.Contains("courier") || f.Contains("mono"))
				return new string[] { "cour" + k, "LiberationMono-" + lib, "DejaVuSansMono" + dv };
			// Since && binds tighter than ||, a name with serif but not sans counts as serif. For
			// example, Times New Roman bold italic gives timesbi, LiberationSerif-BoldItalic and
			// DejaVuSerif-BoldItalic; any other family falls to the sans list.
			if (f.Contains("times") || f.Contains("serif") && !f.Contains("sans") || f.Contains("roman") || f.Contains("georgia"))
				return new string[] { "times" + k, "LiberationSerif-" + lib, "DejaVuSerif" + dvs };
			return new string[] { "arial" + k, "LiberationSans-" + lib, "DejaVuSans" + dv };
		}

		public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
		{
			Dictionary<string, string> files = FontFiles();
			foreach (string c in Candidates(familyName, isBold, isItalic))
			{
				// The face name is the file-name key that GetFont later looks up.
				if (files.ContainsKey(c))
					return new FontResolverInfo(c);
			}
			// No styled face: the regular one, slanted or emboldened by PDFsharp.
			foreach (string c in Candidates(familyName, false, false))
			{
				if (files.ContainsKey(c))
					return new FontResolverInfo(c, isBold, isItalic);
			}
			// Null when no candidate file is installed for the family.
			return null;
		}

		public byte[] GetFont(string faceName)
		{
			return File.ReadAllBytes(FontFiles()[faceName]);
		}
	}
}
