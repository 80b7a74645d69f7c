/*
 * Resets a Canvas with the printer name and reads its pages from CanvasFile. It shows them in a
 * CtrlPreview that fills the window, and offers printing and PDF export. ShowPages draws the
 * preview on Load and again each time the pane's size changes, but redraws only when the fitting
 * resolution differs. Print and PDF do nothing for a canvas with no pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>A window that previews a canvas saved by Canvas.FileOut and prints it or exports it as PDF.</summary>
	public class FormOutput : Form
	{
		public InitFile Init = new InitFile();
		private Canvas TheCanvas;
		private CtrlPreview PreviewPrint;
		private Button PushPrint;
		private Button PushPDF;
		private Button PushClose;

		public FormOutput(string Printer, string CanvasFile)
		{
			TheCanvas = new Canvas();
			TheCanvas.Reset(Printer);
			TheCanvas.FileIn(CanvasFile);

			Name = "FormOutput";
			Text = "Preview";
			ClientSize = new Size(680, 600);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;

			PreviewPrint = new CtrlPreview();
			PreviewPrint.Dock = DockStyle.Fill;
			PreviewPrint.TitleFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			PreviewPrint.SizeChanged += delegate { ShowPages(); };

			Panel bar = new Panel();
			bar.Dock = DockStyle.Bottom;
			bar.Height = 36;
			PushPrint = new Button();
			PushPrint.Text = "Print";
			PushPrint.SetBounds(8, 6, 88, 24);
			PushPrint.Click += new EventHandler(PushPrint_Click);
			PushPDF = new Button();
			PushPDF.Text = "PDF";
			PushPDF.SetBounds(104, 6, 88, 24);
			PushPDF.Click += new EventHandler(PushPDF_Click);
			PushClose = new Button();
			PushClose.Text = "Close";
			PushClose.DialogResult = DialogResult.OK;
			PushClose.SetBounds(bar.Width - 96, 6, 88, 24);
			PushClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bar.Controls.Add(PushPrint);
			bar.Controls.Add(PushPDF);
			bar.Controls.Add(PushClose);
			// Keeps Close 8 pixels from the bar's right edge, since its first placement used the
			// bar's default width.
			bar.Resize += delegate { PushClose.Left = bar.Width - PushClose.Width - 8; };

			Controls.Add(PreviewPrint);
			Controls.Add(bar);
			CancelButton = PushClose;
			Load += delegate { Init.FormLoad(this); ShowPages(); };
			FormClosing += delegate { Init.FormSave(this); };
		}

		// Draws the pages to fit the pane's width.
		private void ShowPages()
		{
			// A pane under 16 pixels wide is not drawn, and the last drawing stays.
			if (PreviewPrint.Width < 16)
				return;
			// The resolution fits the widest page, converted from twips to inches, across the
			// pane's width.
			int res = PreviewPrint.PixelPerInch((decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH);
			// The redraw is skipped only when the resolution is unchanged and the preview already
			// has content. A zero AutoScrollMinSize height means nothing has been drawn, so the
			// first call always draws.
			if (res == TheCanvas.DrawResolution && PreviewPrint.AutoScrollMinSize.Height > 0)
				return;
			TheCanvas.DrawResolution = res;
			TheCanvas.ToPreview(PreviewPrint);
		}

		private void PushPrint_Click(object sender, EventArgs e)
		{
			if (TheCanvas.PageTotal == 0)
				return;
			// Status returns true when the printer is not ready, and printing is then refused with
			// a warning.
			if (TheCanvas.Status())
			{
				MessageBox.Show(this, "The printer is not ready.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			TheCanvas.Print(Text);
		}

		private void PushPDF_Click(object sender, EventArgs e)
		{
			if (TheCanvas.PageTotal == 0)
				return;
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Adobe PDF Files (*.PDF)|*.PDF";
			dlg.DefaultExt = "PDF";
			if (dlg.ShowDialog(this) == DialogResult.OK)
				TheCanvas.ExportToPDF(dlg.FileName);
		}
	}
}
