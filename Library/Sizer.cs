using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// Scales a form and its controls by a font factor over their designed size. The designed fonts and the
	/// form's designed size are recorded when the sizer is made; Reset records them again.
	/// </summary>
	public class Sizer
	{
		private Form form;
		private float factor = 1;
		private Size min;
		private Size size;
		private Size frame;
		private Dictionary<Control, Font> fonts = new Dictionary<Control, Font>();

		public Sizer(Form TheForm)
		{
			form = TheForm;
			// Mono keeps the outer size when the window gets its real frame, so the inside is kept as the outer size
			// less the frame the form had when it was made.
			frame = form.Size - form.ClientSize;
			Reset();
		}

		/// <summary>Records the form and all its controls at the current factor.</summary>
		public void Reset()
		{
			min = Unscale(form.MinimumSize);
			size = Unscale(form.Size - frame);
			fonts.Clear();
			Record(form);
		}

		/// <summary>Records a control the code has moved or changed.</summary>
		public void Reset(Control TheControl)
		{
			Record(TheControl);
		}

		private void Record(Control c)
		{
			fonts[c] = new Font(c.Font.FontFamily, c.Font.SizeInPoints / factor, c.Font.Style, GraphicsUnit.Point);
			foreach (Control child in c.Controls)
				Record(child);
		}

		private Size Unscale(Size s)
		{
			return new Size((int)Math.Round(s.Width / factor), (int)Math.Round(s.Height / factor));
		}

		private Size Scale(Size s, float f)
		{
			return new Size((int)Math.Round(s.Width * f), (int)Math.Round(s.Height * f));
		}

		/// <summary>Scales the controls' fonts, places and sizes to the factor.</summary>
		public void Update(float Factor)
		{
			if (Factor <= 0)
				return;
			float ratio = Factor / factor;
			form.SuspendLayout();
			if (ratio <= 1)
				form.MinimumSize = Size.Empty;
			foreach (KeyValuePair<Control, Font> k in fonts)
			{
				if (!k.Key.IsDisposed)
					k.Key.Font = new Font(k.Value.FontFamily, k.Value.SizeInPoints * Factor, k.Value.Style, GraphicsUnit.Point);
			}
			if (ratio != 1)
			{
				Hold(form, true);
				form.Scale(new SizeF(ratio, ratio));
				Hold(form, false);
			}
			factor = Factor;
			// Mono draws a button's caption only when it fits 4 px inside the button's edges.
			foreach (Control c in fonts.Keys)
			{
				if (c is Button && !c.IsDisposed && c.Text.Length > 0)
					c.Height = Math.Max(c.Height, TextRenderer.MeasureText(c.Text, c.Font).Height + 8);
			}
			form.ResumeLayout(true);
			// Raised only once the form is laid out at its new size, or its controls keep the margin it grew by.
			if (ratio > 1)
				form.MinimumSize = Scale(min, Factor);
		}

		/// <summary>
		/// Suspends or resumes the layout of every control inside a form while it is scaled: mono lays out a tab page
		/// the scaling has resized before it scales the page's controls, so a control anchored on all four sides
		/// would grow twice.
		/// </summary>
		internal static void Hold(Control TheControl, bool Suspend)
		{
			foreach (Control c in TheControl.Controls)
			{
				if (Suspend)
					c.SuspendLayout();
				Hold(c, Suspend);
				if (!Suspend)
					c.ResumeLayout(true);
			}
		}

		/// <summary>The form's minimum size at the factor.</summary>
		public void FormMin(float Factor)
		{
			form.MinimumSize = Scale(min, Factor);
		}

		/// <summary>The form's designed inside size at the factor.</summary>
		public void FormSize(float Factor)
		{
			form.ClientSize = Scale(size, Factor);
		}
	}
}
