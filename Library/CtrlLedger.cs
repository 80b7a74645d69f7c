/*
 * Keeps only the cells that have been written, in a dictionary keyed by 1-based (column, row), and
 * rebuilds the layout from it whenever needed: stored or default column widths and row heights are
 * summed left to right and top to bottom. Every change to cells, sizes or scroll settings goes
 * through Measure, which sets the scroll area and asks for a repaint. OnPaint, CellAt and the
 * mouse handlers walk the same accumulated offsets, so drawing and hit-testing agree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// A grid of text cells and tick boxes. Columns and rows count from 1, the heading rows
	/// (HeadingSize) first; a cell takes the font and alignment set at the time it is written.
	/// SelectedY counts the body rows under the headings from 0 (-1 for none); with AutoSelect Row
	/// a click on a body row selects it. A click on a tick box turns it and raises CheckChange.
	/// </summary>
	public class CtrlLedger : Panel
	{
		/// <summary>
		/// AlignX 0 is left, 1 centre and 2 right; AlignY 0 is top and 1 centre. Check marks a
		/// tick-box cell and Checked holds its state.
		/// </summary>
		private class Cell
		{
			public string Text = "";
			public Font TheFont;
			public FontStyle Style;
			public int AlignX;
			public int AlignY;
			public bool Check;
			public bool Checked;
		}

		public LedgerAutoSelect AutoSelect = LedgerAutoSelect.None;
		public LedgerGridLines GridLines = LedgerGridLines.None;
		public int CellAlignX;
		public int CellAlignY;
		public bool Effects;
		public bool HotTracking;
		public int FootnoteSize;
		public int HeadingSize;
		public int SelectedX = -1;
		public string FontName = "Microsoft Sans Serif";
		public int FontSize = 12;
		public bool FontBold;
		public bool FontItalic;
		public bool FontUnder;
		public event EventLedgerCheckChange CheckChange;

		/// <summary>
		/// Columns and Rows take the largest keys, so a single cell at (5,3) makes a 5-column,
		/// 3-row grid whose other cells draw empty.
		/// </summary>
		private Dictionary<Point, Cell> cells = new Dictionary<Point, Cell>();
		private Dictionary<int, int> widths = new Dictionary<int, int>();
		private Dictionary<int, int> heights = new Dictionary<int, int>();
		private int selected_y = -1;
		private bool scroll_h;
		private bool scroll_v = true;
		private bool tip_active;
		private ToolTip tip = new ToolTip();
		/// <summary>
		/// Holds the text last handed to the tip, so SetToolTip runs only when the text under the
		/// mouse changes.
		/// </summary>
		private string tip_text = "";

		public CtrlLedger()
		{
			DoubleBuffered = true;
			// ResizeRedraw repaints the whole control on a resize, which the selection band needs
			// because it reaches at least ClientSize.Width.
			ResizeRedraw = true;
			BackColor = SystemColors.Window;
		}

		public bool CanScrollH
		{
			get { return scroll_h; }
			set { scroll_h = value; Measure(); }
		}

		public bool CanScrollV
		{
			get { return scroll_v; }
			set { scroll_v = value; Measure(); }
		}

		/// <summary>Shows a cell's whole text in a tip while the mouse is over it.</summary>
		public bool TipActive
		{
			get { return tip_active; }
			set { tip_active = value; if (!value) tip.SetToolTip(this, ""); }
		}

		public int SelectedY
		{
			get { return selected_y; }
			set { selected_y = value; Invalidate(); }
		}

		public string this[int x, int y]
		{
			get { Cell c; return cells.TryGetValue(new Point(x, y), out c) ? c.Text : ""; }
			// Rewriting an existing cell also goes through Put, so its font and alignment are
			// taken again from the current settings; null is stored as "".
			set { Cell c = Put(x, y); c.Text = value == null ? "" : value; Measure(); }
		}

		/// <summary>Empties the grid: cells, sizes and selection.</summary>
		public void Reset()
		{
			cells.Clear();
			widths.Clear();
			heights.Clear();
			selected_y = -1;
			SelectedX = -1;
			Measure();
		}

		public void XSize(int x, int width)
		{
			widths[x] = width;
			Measure();
		}

		public void YSize(int y, int height)
		{
			heights[y] = height;
			Measure();
		}

		/// <summary>The width the widest cell of a column needs.</summary>
		public int XAuto(int x)
		{
			// Measures each non-empty text in its own cell font and adds the row height for a tick
			// box. For example, 50 px of text in a tick cell on a 20 px row needs 70. The result
			// is not applied; pass it to XSize.
			int w = 0;
			foreach (KeyValuePair<Point, Cell> kv in cells)
			{
				if (kv.Key.X != x)
					continue;
				int cw = kv.Value.Text.Length > 0 ? TextRenderer.MeasureText(kv.Value.Text, kv.Value.TheFont).Width : 0;
				if (kv.Value.Check)
					cw += RowHeight(kv.Key.Y);
				w = Math.Max(w, cw);
			}
			return w;
		}

		public void HasCheck(int x, int y, bool check)
		{
			Cell c = Put(x, y);
			c.Check = check;
			Measure();
		}

		public bool GetCheck(int x, int y)
		{
			Cell c;
			return cells.TryGetValue(new Point(x, y), out c) && c.Checked;
		}

		// The cell at (x,y), made with the font and alignment now set when it is new.
		private Cell Put(int x, int y)
		{
			Point k = new Point(x, y);
			Cell c;
			if (!cells.TryGetValue(k, out c))
			{
				c = new Cell();
				cells[k] = c;
			}
			c.Style = (FontBold ? FontStyle.Bold : 0) | (FontItalic ? FontStyle.Italic : 0) | (FontUnder ? FontStyle.Underline : 0);
			c.TheFont = new Font(FontName, Math.Max(1, FontSize), c.Style, GraphicsUnit.Pixel);
			c.AlignX = CellAlignX;
			c.AlignY = CellAlignY;
			return c;
		}

		private int Columns()
		{
			int n = 0;
			foreach (Point p in cells.Keys)
				n = Math.Max(n, p.X);
			return n;
		}

		private int Rows()
		{
			int n = 0;
			foreach (Point p in cells.Keys)
				n = Math.Max(n, p.Y);
			return n;
		}

		private int ColumnWidth(int x)
		{
			int w;
			return widths.TryGetValue(x, out w) ? w : 64;
		}

		private int RowHeight(int y)
		{
			int h;
			// A row with no stored height takes the control's Font.Height rather than its cells'
			// fonts, so larger cell fonts need YSize.
			return heights.TryGetValue(y, out h) ? h : Font.Height;
		}

		private void Measure()
		{
			int w = 0, h = 0;
			// Columns and rows below the largest key that hold no cell still add their width or
			// height.
			for (int x = 1, n = Columns(); x <= n; x++)
				w += ColumnWidth(x);
			for (int y = 1, n = Rows(); y <= n; y++)
				h += RowHeight(y);
			AutoScroll = scroll_h || scroll_v;
			AutoScrollMinSize = new Size(scroll_h ? w : 0, scroll_v ? h : 0);
			Invalidate();
		}

		// The cell under a point of the control, or (0,0) when there is none.
		private Point CellAt(Point pt)
		{
			// AutoScrollPosition is negative when scrolled, so this turns control coordinates into
			// grid coordinates. Scrolled down 40, a click at y 10 lands at grid y 50.
			pt.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			Point k = Point.Empty;
			for (int x = 1, n = Columns(), left = 0; x <= n; left += ColumnWidth(x), x++)
				if (pt.X >= left && pt.X < left + ColumnWidth(x))
					k.X = x;
			for (int y = 1, n = Rows(), top = 0; y <= n; top += RowHeight(y), y++)
				if (pt.Y >= top && pt.Y < top + RowHeight(y))
					k.Y = y;
			// A point right of the last column or below the last row leaves a coordinate at 0 and
			// gives Empty. A point inside the grid gives its key even where no cell is stored.
			return k.X > 0 && k.Y > 0 ? k : Point.Empty;
		}

		private Rectangle CheckBox(Cell c, Rectangle r)
		{
			// The box side is the cell's smaller side less 4, never under 4, so a 64x20 cell gets
			// a 16 px box. It is inset 2 px for AlignX 0, centred for 1, and right-inset
			// otherwise.
			int s = Math.Max(4, Math.Min(r.Width, r.Height) - 4);
			int left = c.AlignX == 0 ? r.Left + 2 : c.AlignX == 1 ? r.Left + (r.Width - s) / 2 : r.Right - s - 2;
			int top = c.AlignY == 0 ? r.Top + 2 : r.Top + (r.Height - s) / 2;
			return new Rectangle(left, top, s, s);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			Point k = CellAt(e.Location);
			if (k.IsEmpty)
				return;
			Cell c;
			// A click anywhere in a tick-box cell turns it, not only a click on the box itself.
			if (cells.TryGetValue(k, out c) && c.Check)
			{
				c.Checked = !c.Checked;
				Invalidate();
				if (CheckChange != null)
					CheckChange(k.X, k.Y);
			}
			// With HeadingSize 2, a click on row 5 selects body row 2. A click on a heading row
			// leaves the selection alone.
			if (AutoSelect == LedgerAutoSelect.Row && k.Y > HeadingSize)
				SelectedY = k.Y - HeadingSize - 1;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!tip_active)
				return;
			Point k = CellAt(e.Location);
			string t = k.IsEmpty ? "" : this[k.X, k.Y];
			if (t != tip_text)
			{
				tip_text = t;
				tip.SetToolTip(this, t);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			int rows = Rows(), cols = Columns();
			int width = 0;
			for (int x = 1; x <= cols; x++)
				width += ColumnWidth(x);
			for (int y = 1, top = 0; y <= rows; top += RowHeight(y), y++)
			{
				// Uses the same row mapping as OnMouseDown, so selected_y 0 is the first row after
				// the headings.
				bool sel = y > HeadingSize && y - HeadingSize - 1 == selected_y;
				if (sel)
					g.FillRectangle(SystemBrushes.Highlight, 0, top, Math.Max(width, ClientSize.Width), RowHeight(y));
				for (int x = 1, left = 0; x <= cols; left += ColumnWidth(x), x++)
				{
					Cell c;
					if (!cells.TryGetValue(new Point(x, y), out c))
						continue;
					Rectangle r = new Rectangle(left, top, ColumnWidth(x), RowHeight(y));
					if (c.Check)
						ControlPaint.DrawCheckBox(g, CheckBox(c, r), c.Checked ? ButtonState.Checked : ButtonState.Normal);
					if (c.Text.Length == 0)
						continue;
					// EndEllipsis cuts long text with an ellipsis, while TipActive can show the
					// whole text. NoPrefix draws an ampersand as itself.
					TextFormatFlags f = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsTranslateTransform |
						(c.AlignX == 1 ? TextFormatFlags.HorizontalCenter : c.AlignX == 2 ? TextFormatFlags.Right : TextFormatFlags.Left) |
						(c.AlignY == 1 ? TextFormatFlags.VerticalCenter : TextFormatFlags.Top);
					r.Inflate(-2, 0);
					TextRenderer.DrawText(g, c.Text, c.TheFont, r, sel ? SystemColors.HighlightText : ForeColor, f);
				}
			}
		}
	}
}
