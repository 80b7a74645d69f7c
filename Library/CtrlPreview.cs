using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>The print preview pane: the pages drawn by Canvas, one under the other, each under its title.</summary>
	public class CtrlPreview : UserControl
	{
		private const int Gap = 8;
		private List<Image> Pages = new List<Image>();
		private Font titleFont;

		public CtrlPreview()
		{
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Gray;
			this.DoubleBuffered = true;
			this.titleFont = this.Font;
		}

		public Font TitleFont
		{
			get { return titleFont; }
			set
			{
				titleFont = value;
				Arrange();
			}
		}

		// The drawing resolution that fits a page of the given width (inches) across the pane.
		public int PixelPerInch(decimal PageWidth)
		{
			int room = this.ClientSize.Width - 2 * Gap - SystemInformation.VerticalScrollBarWidth;
			if (PageWidth <= 0)
				return 96;
			return Math.Max(8, (int)(room / PageWidth));
		}

		// Removes every page.
		public void Reset()
		{
			foreach (Image im in Pages)
				im.Dispose();
			Pages.Clear();
			Arrange();
		}

		// The picture of a page (0-based); setting one past the end adds it.
		public Image this[int Index]
		{
			get { return Pages[Index]; }
			set
			{
				while (Pages.Count <= Index)
					Pages.Add(null);
				if (Pages[Index] != null)
					Pages[Index].Dispose();
				Pages[Index] = value;
				Arrange();
			}
		}

		private int TitleHeight
		{
			get { return titleFont.Height + Gap; }
		}

		private void Arrange()
		{
			int w = 0, h = Gap;
			foreach (Image im in Pages)
			{
				if (im == null)
					continue;
				w = Math.Max(w, im.Width + 2 * Gap);
				h += TitleHeight + im.Height + Gap;
			}
			this.AutoScrollMinSize = new Size(w, h);
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int y = Gap + this.AutoScrollPosition.Y;
			int x0 = Gap + this.AutoScrollPosition.X;
			for (int i = 0; i < Pages.Count; i++)
			{
				Image im = Pages[i];
				if (im == null)
					continue;
				g.DrawString("Page " + (i + 1).ToString() + " of " + Pages.Count.ToString(), titleFont, Brushes.White, x0, y);
				y += TitleHeight;
				g.DrawImage(im, x0, y, im.Width, im.Height);
				g.DrawRectangle(Pens.Black, x0, y, im.Width - 1, im.Height - 1);
				y += im.Height + Gap;
			}
		}
	}
}
