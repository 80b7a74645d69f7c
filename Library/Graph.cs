/*
 * Holds a chart's data and layout and paints it into a new Bitmap. Callers add series with
 * DataAdd, fill them with SetValue, and add or generate column and row labels before Draw. Series
 * order matters: stacking looks back to the series before, and the legend lists series in reverse.
 * Scale and Range derive the value span and index span from all series and labels, and both
 * drawing and AutoRow rely on them. Reset restores the defaults; the constructor runs it, and
 * FileIn runs it before loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;

namespace Library
{
	/// <summary>
	/// A chart of named series over integer x-indices: bars (style 2) or lines (style 1), a series with
	/// OptionStack sitting on the total of the series before it. Positions (TitleX, LegendY, ...) are
	/// fractions of the picture; ViewX/ViewY the depth of the 3-D look. ColorOfMask is kept with the graph
	/// for a user of the picture that keys a colour out; Draw paints nothing in it (the prints save BMPs,
	/// where transparency is lost). FileOut/FileIn keep the whole graph as a packet's markup under a Graph element.
	/// </summary>
	public class Graph
	{
		/// <summary>
		/// A bit in a series' Options: the series is drawn from the top of the series added before
		/// it.
		/// </summary>
		public const int OptionStack = 1;

		public float TitleX, TitleY, LegendX, LegendY, ViewX, ViewY;
		public int ModeLabel, ModeTitle, ModeLegend;
		public Color ColorOfMask, ColorOfLabel, ColorOfLegend, ColorOfTitle, ColorOfBase;
		public string Description;

		private Color fadeFrom, fadeTo;
		private string[] title;
		private float titleSize;
		/// <summary>
		/// Order matters here: stacking and bar grouping look at the previous series, and the
		/// legend lists the last one first.
		/// </summary>
		private List<Series> series = new List<Series>();
		/// <summary>
		/// Column labels are keyed by x-index and row labels by value, both kept sorted; a second
		/// label at the same key replaces the first.
		/// </summary>
		private SortedDictionary<int, string> columns = new SortedDictionary<int, string>();
		private SortedDictionary<double, string> rows = new SortedDictionary<double, string>();

		private class Series
		{
			public string Name;
			public int First, Last, Style, Options;
			public Color Color;
			public double[] Values;
		}

		public Graph()
		{
			Reset();
		}

		public void Reset()
		{
			TitleX = 0.5f;
			TitleY = 0.1f;
			LegendX = 0.85f;
			LegendY = 0.15f;
			ViewX = 0.02f;
			ViewY = 0.02f;
			ModeLabel = 1;
			ModeTitle = 1;
			ModeLegend = 1;
			ColorOfMask = Color.Empty;
			ColorOfLabel = Color.FromArgb(64, 64, 64);
			ColorOfLegend = Color.FromArgb(64, 64, 64);
			ColorOfTitle = Color.FromArgb(0, 0, 128);
			ColorOfBase = Color.Silver;
			fadeFrom = Color.White;
			fadeTo = Color.White;
			Description = "";
			title = new string[0];
			titleSize = 0.05f;
			series.Clear();
			columns.Clear();
			rows.Clear();
		}

		/// <summary>The placement the user may change (positions, depth, what is shown) as "Name=value;..." text.</summary>
		public string Layout
		{
			get
			{
				// Invariant culture keeps a dot as the decimal mark, matching the parsing in set.
				return string.Format(CultureInfo.InvariantCulture,
					"TitleX={0};TitleY={1};LegendX={2};LegendY={3};ViewX={4};ViewY={5};ModeLabel={6};ModeTitle={7};ModeLegend={8}",
					TitleX, TitleY, LegendX, LegendY, ViewX, ViewY, ModeLabel, ModeTitle, ModeLegend);
			}
			set
			{
				if (value == null)
					return;
				// Names match without regard to case. Unknown names, and items lacking a name or a
				// number, are skipped. Mode values are truncated: "viewx=0.05;ModeTitle=1.9" sets
				// ViewX to 0.05 and ModeTitle to 1 and leaves the rest.
				foreach (string item in value.Split(';'))
				{
					int eq = item.IndexOf('=');
					if (eq <= 0)
						continue;
					float f;
					if (!float.TryParse(item.Substring(eq + 1).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
						continue;
					switch (item.Substring(0, eq).Trim().ToUpper())
					{
						case "TITLEX": TitleX = f; break;
						case "TITLEY": TitleY = f; break;
						case "LEGENDX": LegendX = f; break;
						case "LEGENDY": LegendY = f; break;
						case "VIEWX": ViewX = f; break;
						case "VIEWY": ViewY = f; break;
						case "MODELABEL": ModeLabel = (int)f; break;
						case "MODETITLE": ModeTitle = (int)f; break;
						case "MODELEGEND": ModeLegend = (int)f; break;
					}
				}
			}
		}

		/// <summary>Backdrop shaded from the top colour to the bottom one.</summary>
		public void BackdropFade(Color From, Color To)
		{
			fadeFrom = From;
			fadeTo = To;
		}

		/// <summary>Title lines (null lines are left out); Size is the text height as a fraction of the picture's.</summary>
		public void TitleText(string[] Lines, float Size)
		{
			List<string> list = new List<string>();
			if (Lines != null)
				foreach (string s in Lines)
					if (s != null)
						list.Add(s);
			title = list.ToArray();
			titleSize = Size;
		}

		public void DataAdd(string Name, int First, int Last, Color TheColor, int Style)
		{
			DataAdd(Name, First, Last, TheColor, Style, 0);
		}

		/// <summary>Adds a series over the x-indices First..Last inclusive, all values 0.</summary>
		public void DataAdd(string Name, int First, int Last, Color TheColor, int Style, int Options)
		{
			Series s = new Series();
			s.Name = Name;
			s.First = First;
			// A Last below First is raised to First - 1, giving an empty series instead of a
			// negative array length: First 5 with Last 2 gives no values.
			s.Last = Math.Max(First - 1, Last);
			s.Color = TheColor;
			s.Style = Style;
			s.Options = Options;
			s.Values = new double[s.Last - s.First + 1];
			series.Add(s);
		}

		public void SetValue(string Name, int Index, double Value)
		{
			Series s = Find(Name);
			if (s == null)
				throw new Exception("Graph series \"" + Name + "\" not found");
			if (Index < s.First || Index > s.Last)
				throw new Exception("Graph series \"" + Name + "\" has no index " + Index);
			s.Values[Index - s.First] = Value;
		}

		/// <summary>The series last added under the name (two tax tiers may share a rate).</summary>
		private Series Find(string Name)
		{
			for (int i = series.Count - 1; i >= 0; i--)
				if (series[i].Name == Name)
					return series[i];
			return null;
		}

		/// <summary>Label under an x-index ("" for none).</summary>
		public void ColumnAdd(int Index, string Label)
		{
			columns[Index] = Label ?? "";
		}

		/// <summary>Grid line and label at a value.</summary>
		public void RowAdd(double Value, string Label)
		{
			rows[Value] = Label ?? "";
		}

		/// <summary>Labels the x-indices at a round step, about eight labels at most.</summary>
		public void AutoColumn()
		{
			int first, last;
			// Range runs before the clear, so existing column labels still widen the span; with no
			// series and no labels, nothing changes.
			if (!Range(out first, out last))
				return;
			columns.Clear();
			int step = Math.Max(1, (int)NiceStep((double)(last - first + 1), 8));
			// Labels fall on multiples of step, not on offsets from first. For indices 3 to 40
			// there are 38 columns and NiceStep(38, 8) is 5, so 5, 10, ..., 40 are labelled.
			for (int i = first; i <= last; i++)
				if (i % step == 0)
					columns[i] = i.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>Grid lines in dollars at a round step from 0 to past the highest total.</summary>
		public void AutoRow()
		{
			double low, high;
			// Scale counts the existing rows before they are cleared, and always includes 0.
			Scale(out low, out high);
			rows.Clear();
			if (high <= low)
				high = low + 1;
			double step = NiceStep(high - low, 6);
			double start = Math.Floor(low / step) * step;
			for (int k = 0; start + (k - 1) * step < high; k++)
				rows[start + k * step] = TextForm.SetDollar(start + k * step, 0);
		}

		/// <summary>
		/// Returns the smallest of 1, 2, 5 or 10 times a power of ten that is at least span / most.
		/// A span of 23000 over 6 gives 3833, so the step is 5000. A span of zero or less gives 1.
		/// </summary>
		private static double NiceStep(double span, int most)
		{
			double raw = span / most;
			if (raw <= 0)
				return 1;
			double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			foreach (double m in new double[] { 1, 2, 5, 10 })
				if (mag * m >= raw)
					return mag * m;
			return mag * 10;
		}

		/// <summary>
		/// Finds the lowest and highest x-index over all series bounds and column labels, and
		/// returns false when there are none.
		/// </summary>
		private bool Range(out int first, out int last)
		{
			first = int.MaxValue;
			last = int.MinValue;
			foreach (Series s in series)
			{
				first = Math.Min(first, s.First);
				last = Math.Max(last, s.Last);
			}
			foreach (int k in columns.Keys)
			{
				first = Math.Min(first, k);
				last = Math.Max(last, k);
			}
			return first <= last;
		}

		/// <summary>Bottom of a series' value at an index: the top of the series it stacks on.</summary>
		private double Base(int s, int index)
		{
			double b = 0;
			// Walks back while each series is stacked, adding the value of the series before it.
			// With A plain and B and C stacked, C's base is B + A; if B were plain, C's base would
			// be B alone.
			for (int k = s; k > 0 && (series[k].Options & OptionStack) != 0; k--)
				b += ValueAt(series[k - 1], index);
			return b;
		}

		private static double ValueAt(Series s, int index)
		{
			// Indices outside the series count as 0, so stacks over series of different lengths
			// still add up.
			return index < s.First || index > s.Last ? 0 : s.Values[index - s.First];
		}

		private void Scale(out double low, out double high)
		{
			// Starting at 0 keeps 0 inside the range, so the zero axis always lies on the plot.
			low = 0;
			high = 0;
			for (int s = 0; s < series.Count; s++)
				for (int i = series[s].First; i <= series[s].Last; i++)
				{
					// Both bottoms and tops count, so negative values and full stack heights widen
					// the range.
					double b = Base(s, i);
					double t = b + ValueAt(series[s], i);
					low = Math.Min(low, Math.Min(b, t));
					high = Math.Max(high, Math.Max(b, t));
				}
			foreach (double r in rows.Keys)
			{
				low = Math.Min(low, r);
				high = Math.Max(high, r);
			}
		}

		// ---- drawing ----

		/// <summary>The graph as a picture of the given size.</summary>
		public Bitmap Draw(int w, int h)
		{
			// The picture is at least 16 by 16, and the caller owns the returned bitmap.
			w = Math.Max(w, 16);
			h = Math.Max(h, 16);
			Bitmap bmp = new Bitmap(w, h);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				DrawOn(g, w, h);
			}
			return bmp;
		}

		private void DrawOn(Graphics g, int w, int h)
		{
			// Backdrop, shaded when BackdropFade was given.
			Rectangle all = new Rectangle(0, 0, w, h);
			using (LinearGradientBrush back = new LinearGradientBrush(all, fadeFrom, fadeTo, LinearGradientMode.Vertical))
				g.FillRectangle(back, all);

			// This is the 3-D offset in pixels, later taken off the plot's right and top so the
			// back plane still fits.
			float dx = ViewX * w, dy = ViewY * h;
			float left = w * 0.04f, right = w * 0.96f, top = h * 0.06f, bottom = h * 0.94f;
			using (Font fontTitle = new Font("Arial", Math.Max(6f, titleSize * h), FontStyle.Bold, GraphicsUnit.Pixel))
			using (Font fontText = new Font("Arial", Math.Max(6f, h * 0.032f), FontStyle.Regular, GraphicsUnit.Pixel))
			{
				// Title, centred on (TitleX, TitleY).
				if (ModeTitle != 0 && title.Length > 0)
				{
					float lineH = fontTitle.GetHeight(g);
					// The block of lines is centred vertically on TitleY, and each line
					// horizontally on TitleX.
					float y = TitleY * h - lineH * title.Length / 2;
					using (Brush b = new SolidBrush(ColorOfTitle))
						foreach (string line in title)
						{
							SizeF sz = g.MeasureString(line, fontTitle);
							g.DrawString(line, fontTitle, b, TitleX * w - sz.Width / 2, y);
							y += lineH;
						}
					// The plot starts 3% of the height below the title.
					top = Math.Max(top, y + h * 0.03f);
				}

				// Legend, its top centred on (LegendX, LegendY); the plot keeps to its left.
				if (ModeLegend != 0 && series.Count > 0)
				{
					float lineH = fontText.GetHeight(g) * 1.3f;
					float box = fontText.GetHeight(g) * 0.8f;
					float widest = 0;
					foreach (Series s in series)
						widest = Math.Max(widest, g.MeasureString(s.Name, fontText).Width);
					float lw = box * 1.6f + widest;
					float lx = Math.Max(0, Math.Min(LegendX * w - lw / 2, w - lw));
					float ly = LegendY * h;
					// Series are listed from the last down, so stacked series read in the order
					// they are piled.
					using (Brush b = new SolidBrush(ColorOfLegend))
						for (int i = series.Count - 1, k = 0; i >= 0; i--, k++)
						{
							using (Brush sb = new SolidBrush(series[i].Color))
								g.FillRectangle(sb, lx, ly + k * lineH + (lineH - box) / 2, box, box);
							g.DrawRectangle(Pens.Gray, lx, ly + k * lineH + (lineH - box) / 2, box, box);
							g.DrawString(series[i].Name, fontText, b, lx + box * 1.6f, ly + k * lineH + (lineH - fontText.GetHeight(g)) / 2);
						}
					// Only a legend right of 40% of the width narrows the plot; a legend further
					// left overlaps it.
					if (lx > w * 0.4f)
						right = Math.Min(right, lx - w * 0.03f);
				}

				// Room for the labels.
				float rowLabelW = 0;
				if (ModeLabel != 0)
				{
					foreach (string r in rows.Values)
						rowLabelW = Math.Max(rowLabelW, g.MeasureString(r, fontText).Width);
					left += rowLabelW + w * 0.01f;
					bottom -= fontText.GetHeight(g) * 1.5f;
				}
				right -= dx;
				top += dy;
				// A plot this small leaves only the backdrop, title and legend.
				if (right - left < 8 || bottom - top < 8)
					return;

				double low, high;
				Scale(out low, out high);
				if (high <= low)
					high = low + 1;
				// Maps a value linearly from low at the bottom to high at the top: with low 0,
				// high 25000, top 50 and bottom 450, the value 10000 lands at 450 - 0.4 * 400 =
				// 290.
				Func<double, float> Y = delegate(double v) { return (float)(bottom - (v - low) / (high - low) * (bottom - top)); };
				int first, last;
				// With no series and no columns, the x-range falls back to one slot at index 0.
				if (!Range(out first, out last))
				{
					first = 0;
					last = 0;
				}
				float slot = (right - left) / (last - first + 1);
				// Each index gets an equal slot and is centred in it: left 100, right 500 and
				// indices 1 to 4 give slot 100, so index 3 sits at 350.
				Func<int, float> X = delegate(int i) { return left + (i - first + 0.5f) * slot; };

				// Base under the plot and the grid.
				using (Brush bb = new SolidBrush(ColorOfBase))
				{
					PointF[] floor = { new PointF(left, bottom), new PointF(right, bottom), new PointF(right + dx, bottom - dy), new PointF(left + dx, bottom - dy) };
					// The floor is a parallelogram back to the 3-D plane, or without depth a strip
					// at least 2 pixels high under the plot.
					if (dx > 0 || dy > 0)
						g.FillPolygon(bb, floor);
					else
						g.FillRectangle(bb, left, bottom, right - left, Math.Max(2f, h * 0.006f));
				}
				using (Pen grid = new Pen(Color.FromArgb(160, 160, 160)))
				using (Brush lb = new SolidBrush(ColorOfLabel))
				{
					grid.DashStyle = DashStyle.Dot;
					foreach (KeyValuePair<double, string> r in rows)
					{
						float y = Y(r.Key);
						// Each grid line runs up the left wall to the back plane, then across it.
						g.DrawLine(grid, left, y, left + dx, y - dy);
						g.DrawLine(grid, left + dx, y - dy, right + dx, y - dy);
						if (ModeLabel != 0)
						{
							SizeF sz = g.MeasureString(r.Value, fontText);
							g.DrawString(r.Value, fontText, lb, left - sz.Width - w * 0.005f, y - sz.Height / 2);
						}
					}
					if (ModeLabel != 0)
						foreach (KeyValuePair<int, string> c in columns)
						{
							if (c.Key < first || c.Key > last || c.Value.Length == 0)
								continue;
							SizeF sz = g.MeasureString(c.Value, fontText);
							// The label is centred under its slot but kept inside the picture.
							float x = Math.Max(0, Math.Min(X(c.Key) - sz.Width / 2, w - sz.Width));
							g.DrawString(c.Value, fontText, lb, x, bottom + h * 0.01f);
						}
				}

				// Bar groups: a series that does not stack starts a new group side by side.
				List<int> group = new List<int>();
				int groups = 0;
				for (int s = 0; s < series.Count; s++)
				{
					// The first series and each unstacked one start a new group, and stacked ones
					// join the group before: A plain, B stacked, C plain give groups 0, 0, 1, so
					// two bars per slot.
					if (s == 0 || (series[s].Options & OptionStack) == 0)
						groups++;
					group.Add(groups - 1);
				}
				// A slot's bars share its middle 70%, split evenly between groups.
				float barW = slot * 0.7f / Math.Max(1, groups);
				// Depth is capped at 60% of the bar's width, and depthY is scaled to keep the
				// slope of dx to dy.
				float depthX = Math.Min(dx, barW * 0.6f), depthY = dx > 0 ? dy * depthX / dx : dy;
				for (int s = 0; s < series.Count; s++)
				{
					Series se = series[s];
					// Style 2 draws bars; every other style draws a line through the slot centres.
					if (se.Style == 2)
					{
						using (Brush face = new SolidBrush(se.Color))
						using (Brush side = new SolidBrush(Shade(se.Color, 0.7)))
						using (Brush topFace = new SolidBrush(Shade(se.Color, 0.85)))
							for (int i = se.First; i <= se.Last; i++)
							{
								float y0 = Y(Base(s, i)), y1 = Y(Base(s, i) + ValueAt(se, i));
								float x0 = X(i) - slot * 0.35f + group[s] * barW;
								// Min and Max let a negative value hang below its base.
								RectangleF r = RectangleF.FromLTRB(x0, Math.Min(y0, y1), x0 + barW, Math.Max(y0, y1));
								// The side and top faces go first so the front face covers their
								// edges; they use the series colour darkened to 70% and 85%.
								if (depthX > 0 || depthY > 0)
								{
									g.FillPolygon(side, new PointF[] { new PointF(r.Right, r.Top), new PointF(r.Right + depthX, r.Top - depthY), new PointF(r.Right + depthX, r.Bottom - depthY), new PointF(r.Right, r.Bottom) });
									g.FillPolygon(topFace, new PointF[] { new PointF(r.Left, r.Top), new PointF(r.Left + depthX, r.Top - depthY), new PointF(r.Right + depthX, r.Top - depthY), new PointF(r.Right, r.Top) });
								}
								g.FillRectangle(face, r);
							}
					}
					else
					{
						List<PointF> pts = new List<PointF>();
						for (int i = se.First; i <= se.Last; i++)
							pts.Add(new PointF(X(i), Y(Base(s, i) + ValueAt(se, i))));
						using (Pen p = new Pen(se.Color, Math.Max(2f, h * 0.008f)))
						{
							// A one-point series is drawn as a level stroke 60% of a slot wide.
							if (pts.Count > 1)
								g.DrawLines(p, pts.ToArray());
							else if (pts.Count == 1)
								g.DrawLine(p, pts[0].X - slot * 0.3f, pts[0].Y, pts[0].X + slot * 0.3f, pts[0].Y);
						}
					}
				}
				using (Pen axis = new Pen(ColorOfLabel))
				{
					g.DrawLine(axis, left, top, left, bottom);
					// The horizontal axis sits at value 0, which Scale keeps inside the plot.
					g.DrawLine(axis, left, Y(0), right, Y(0));
				}
			}
		}

		private static Color Shade(Color c, double f)
		{
			// Scales red, green and blue by f and keeps alpha.
			return Color.FromArgb(c.A, (int)(c.R * f), (int)(c.G * f), (int)(c.B * f));
		}

		// ---- file ----

		/// <summary>Writes the graph as "&lt;Graph&gt;" packet markup (see Packet.MarkupOut).</summary>
		public void FileOut(string FileName)
		{
			Packet p = new Packet();
			p["Layout"] = Layout;
			// Color.Empty is written as "" because its ARGB value would read back as an ordinary
			// colour.
			p["ColorOfMask"] = ColorOfMask.IsEmpty ? "" : ColorOfMask.ToArgb().ToString(CultureInfo.InvariantCulture);
			p["ColorOfLabel"] = ColorOfLabel.ToArgb();
			p["ColorOfLegend"] = ColorOfLegend.ToArgb();
			p["ColorOfTitle"] = ColorOfTitle.ToArgb();
			p["ColorOfBase"] = ColorOfBase.ToArgb();
			p["FadeFrom"] = fadeFrom.ToArgb();
			p["FadeTo"] = fadeTo.ToArgb();
			p["TitleSize"] = (decimal)titleSize;
			p["Description"] = Description ?? "";
			for (int i = 0; i < title.Length; i++)
				p["Title", i] = title[i];
			// Series are written in list order as nested packets, so stacking and legend order
			// return on reload.
			for (int i = 0; i < series.Count; i++)
			{
				Series s = series[i];
				Packet q = new Packet();
				q["Name"] = s.Name;
				q["First"] = s.First;
				q["Last"] = s.Last;
				q["Color"] = s.Color.ToArgb();
				q["Style"] = s.Style;
				q["Options"] = s.Options;
				for (int k = 0; k < s.Values.Length; k++)
					q["Value", k] = s.Values[k];
				p["Series", i] = q;
			}
			int n = 0;
			// Columns and rows are written as parallel arrays in key order, where index n pairs a
			// key with its label.
			foreach (KeyValuePair<int, string> c in columns)
			{
				p["ColumnIndex", n] = c.Key;
				p["ColumnLabel", n++] = c.Value;
			}
			n = 0;
			foreach (KeyValuePair<double, string> r in rows)
			{
				p["RowValue", n] = r.Key;
				p["RowLabel", n++] = r.Value;
			}
			File.WriteAllText(FileName, "<Graph>\r\n" + p.MarkupOut(true) + "</Graph>\r\n", Encoding.UTF8);
		}

		/// <summary>Reads a graph written by FileOut.</summary>
		public void FileIn(string FileName)
		{
			Packet p = new Packet();
			// The check runs before Reset, so a file that is not a graph leaves this graph
			// unchanged.
			if (!p.MarkupIn(File.ReadAllText(FileName), "Graph"))
				throw new Exception("Not a graph file: " + FileName);
			Reset();
			Layout = p.GetString("Layout");
			string mask = p.GetString("ColorOfMask");
			ColorOfMask = mask.Length == 0 ? Color.Empty : Color.FromArgb(p.GetInt32("ColorOfMask"));
			ColorOfLabel = Color.FromArgb(p.GetInt32("ColorOfLabel"));
			ColorOfLegend = Color.FromArgb(p.GetInt32("ColorOfLegend"));
			ColorOfTitle = Color.FromArgb(p.GetInt32("ColorOfTitle"));
			ColorOfBase = Color.FromArgb(p.GetInt32("ColorOfBase"));
			fadeFrom = Color.FromArgb(p.GetInt32("FadeFrom"));
			fadeTo = Color.FromArgb(p.GetInt32("FadeTo"));
			Description = p.GetString("Description");
			string[] t = new string[p.SizeArray("Title")];
			for (int i = 0; i < t.Length; i++)
				t[i] = p.GetString("Title", i);
			TitleText(t, (float)p.GetDecimal("TitleSize"));
			for (int i = 0; i < p.SizeArray("Series"); i++)
			{
				Packet q = p.GetPacket("Series", i);
				// DataAdd sizes Values from First and Last, and the stored values then fill it by
				// position.
				DataAdd(q.GetString("Name"), q.GetInt32("First"), q.GetInt32("Last"), Color.FromArgb(q.GetInt32("Color")), q.GetInt32("Style"), q.GetInt32("Options"));
				Series s = series[series.Count - 1];
				for (int k = 0; k < s.Values.Length; k++)
					s.Values[k] = q.GetDouble("Value", k);
			}
			for (int i = 0; i < p.SizeArray("ColumnIndex"); i++)
				ColumnAdd(p.GetInt32("ColumnIndex", i), p.GetString("ColumnLabel", i));
			for (int i = 0; i < p.SizeArray("RowValue"); i++)
				RowAdd(p.GetDouble("RowValue", i), p.GetString("RowLabel", i));
		}
	}
}
