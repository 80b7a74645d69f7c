// Stand-in for the host shell (DataNetModule): the tile on which a module draws a record (MakeTheDraw), with the
// areas (links) that send a command to the module when clicked.
using System;
using System.Collections;
using System.Drawing;

namespace DataNetModule
{
	public class ModuleDraw
	{
		private class Link
		{
			public Rectangle Area;
			public string Tip;
			public string Command;
		}

		public string FontHead = "Arial";
		public string FontText = "Arial";
		public Bitmap Image;
		private ArrayList links = new ArrayList();

		/// <summary>The size a text takes in a font face, with the size given in pixels.</summary>
		public Size GetSize(string Text, string Face, int FontSize, FontStyle Style)
		{
			using (Font f = new Font(Face, FontSize, Style, GraphicsUnit.Pixel))
			using (Bitmap b = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(b))
			{
				return Size.Ceiling(g.MeasureString(Text, f));
			}
		}

		/// <summary>A blank tile of the given size; the links go.</summary>
		public void Reset(Size TheSize)
		{
			if (Image != null)
				Image.Dispose();
			Image = new Bitmap(Math.Max(1, TheSize.Width), Math.Max(1, TheSize.Height));
			using (Graphics g = Graphics.FromImage(Image))
				g.Clear(Color.White);
			links.Clear();
		}

		public void PutHead(string Text, Point At, DrawTextXAlign AlignX, DrawTextYAlign AlignY, int FontSize, FontStyle Style)
		{
			Put(Text, FontHead, At, FontSize, Style, Color.Navy);
		}

		public void PutText(string Text, Point At, DrawTextXAlign AlignX, DrawTextYAlign AlignY, int FontSize, FontStyle Style)
		{
			Put(Text, FontText, At, FontSize, Style, Color.Black);
		}

		// Only Left/Top alignment exists: the text starts at the point.
		private void Put(string Text, string Face, Point At, int FontSize, FontStyle Style, Color TheColor)
		{
			using (Graphics g = Graphics.FromImage(Image))
			using (Font f = new Font(Face, FontSize, Style, GraphicsUnit.Pixel))
			using (Brush b = new SolidBrush(TheColor))
			{
				g.DrawString(Text, f, b, At);
			}
		}

		/// <summary>Draws an image into an area: scaled to fit it (keeping its shape) or at its own size, with or without a frame.</summary>
		public void PutImage(Image Picture, bool Fit, bool Frame, Rectangle Area)
		{
			Rectangle r = Area;
			if (Fit)
			{
				float s = Math.Min((float)Area.Width / Picture.Width, (float)Area.Height / Picture.Height);
				r.Size = new Size((int)(Picture.Width * s), (int)(Picture.Height * s));
				r.Offset((Area.Width - r.Width) / 2, (Area.Height - r.Height) / 2);
			}
			else
				r.Size = Picture.Size;
			using (Graphics g = Graphics.FromImage(Image))
			{
				g.SetClip(Area);
				g.DrawImage(Picture, r);
				if (Frame)
					g.DrawRectangle(Pens.Gray, Area.X, Area.Y, Area.Width - 1, Area.Height - 1);
			}
		}

		public void LinkAdd(Rectangle Area, string Tip, string Command)
		{
			Link k = new Link();
			k.Area = Area;
			k.Tip = Tip;
			k.Command = Command;
			links.Add(k);
		}

		/// <summary>The command of the link under a point of the tile, or null.</summary>
		public string LinkCommand(Point At)
		{
			foreach (Link k in links)
				if (k.Area.Contains(At))
					return k.Command;
			return null;
		}

		/// <summary>The tip of the link under a point of the tile, or null.</summary>
		public string LinkTip(Point At)
		{
			foreach (Link k in links)
				if (k.Area.Contains(At))
					return k.Tip;
			return null;
		}
	}
}
