/*
 * Shows a single Graph in a GraphBox with its Description in a label along the bottom and one
 * Close button. InitFile.FormLoad runs on Load before the graph is first drawn, and
 * InitFile.FormSave runs when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>A window that shows one graph and its description, redrawn to the window's size.</summary>
	public class FormGraph : Form
	{
		public InitFile Init = new InitFile();
		private GraphBox PictureGraph;
		private Label LabelText;
		private Button PushClose;

		public FormGraph(Graph G)
		{
			Name = "FormGraph";
			Text = "Graph";
			ClientSize = new Size(640, 560);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;

			PictureGraph = new GraphBox();
			PictureGraph.TheGraph = G;

			LabelText = new Label();
			LabelText.Dock = DockStyle.Bottom;
			LabelText.Height = 80;
			LabelText.Padding = new Padding(8);
			LabelText.Text = G.Description;

			PushClose = new Button();
			PushClose.Text = "Close";
			PushClose.DialogResult = DialogResult.OK;
			Panel bar = new Panel();
			bar.Dock = DockStyle.Bottom;
			bar.Height = 36;
			PushClose.SetBounds(8, 6, 88, 24);
			PushClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bar.Controls.Add(PushClose);
			// The bar is not docked yet, so this uses its default width; the right anchor then
			// keeps the 8-pixel gap as docking and resizing widen the bar.
			PushClose.Left = bar.Width - PushClose.Width - 8;

			Controls.Add(PictureGraph);
			Controls.Add(LabelText);
			Controls.Add(bar);
			// Close is both the accept and the cancel button, so Enter and Esc each close the
			// dialog with OK.
			AcceptButton = PushClose;
			CancelButton = PushClose;
			// The graph is drawn only after FormLoad, so the first drawing sees whatever size
			// FormLoad leaves the window at.
			Load += delegate { Init.FormLoad(this); PictureGraph.ShowGraph(); };
			FormClosing += delegate { Init.FormSave(this); };
		}
	}
}
