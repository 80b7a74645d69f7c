/*
 * Lets the user change a Graph's layout while watching it. Each box change or picture click writes
 * straight into TheGraph and redraws the GraphBox. The caller must set TheGraph before the form
 * loads. Load copies the graph's state into the boxes and keeps its Layout text in original, which
 * also switches Apply on. Any close other than OK writes that text back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// The layout dialog for a graph: a click on the picture puts the title or the legend there; boxes
	/// show or hide the title, legend and labels and the 3-D depth. OK keeps the changes in TheGraph
	/// (read back through TheGraph.Layout); Cancel puts the layout back.
	/// </summary>
	public class FormGraphView : Form
	{
		public InitFile Init = new InitFile();
		public Graph TheGraph;
		/// <summary>
		/// This is null until Load, and Apply tests it so that it ignores the CheckedChanged events
		/// raised while Load itself sets the boxes.
		/// </summary>
		private string original;
		private GraphBox PictureGraph;
		private RadioButton RadioTitle, RadioLegend;
		private CheckBox CheckTitle, CheckLegend, CheckLabel, CheckDepth;

		public FormGraphView()
		{
			Name = "FormGraphView";
			Text = "Graph Layout";
			ClientSize = new Size(760, 480);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;

			PictureGraph = new GraphBox();
			PictureGraph.Cursor = Cursors.Cross;
			PictureGraph.MouseDown += PictureGraph_MouseDown;

			Panel side = new Panel();
			side.Dock = DockStyle.Right;
			side.Width = 170;
			Label hint = new Label();
			hint.Text = "Click the graph to place:";
			hint.SetBounds(8, 8, 160, 18);
			RadioTitle = Radio("Title", 28, true);
			RadioLegend = Radio("Legend", 50, false);
			CheckTitle = Check("Show title", 84);
			CheckLegend = Check("Show legend", 106);
			CheckLabel = Check("Show labels", 128);
			CheckDepth = Check("3-D", 150);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(8, 190, 74, 24);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(88, 190, 74, 24);
			side.Controls.AddRange(new Control[] { hint, RadioTitle, RadioLegend, CheckTitle, CheckLegend, CheckLabel, CheckDepth, ok, cancel });
			Controls.Add(PictureGraph);
			Controls.Add(side);
			AcceptButton = ok;
			CancelButton = cancel;

			Load += FormGraphView_Load;
			FormClosing += FormGraphView_FormClosing;
		}

		private RadioButton Radio(string text, int y, bool on)
		{
			RadioButton r = new RadioButton();
			r.Text = text;
			r.Checked = on;
			r.SetBounds(16, y, 150, 20);
			return r;
		}

		private CheckBox Check(string text, int y)
		{
			CheckBox c = new CheckBox();
			c.Text = text;
			c.SetBounds(8, y, 160, 20);
			c.CheckedChanged += delegate { Apply(); };
			return c;
		}

		private void FormGraphView_Load(object sender, EventArgs e)
		{
			Init.FormLoad(this);
			CheckTitle.Checked = TheGraph.ModeTitle != 0;
			CheckLegend.Checked = TheGraph.ModeLegend != 0;
			CheckLabel.Checked = TheGraph.ModeLabel != 0;
			CheckDepth.Checked = TheGraph.ViewX != 0 || TheGraph.ViewY != 0;
			// The snapshot is taken after the boxes are set. Their CheckedChanged calls ran while
			// original was still null, so Apply skipped them and the graph is still unchanged
			// here.
			original = TheGraph.Layout;
			PictureGraph.TheGraph = TheGraph;
			PictureGraph.ShowGraph();
		}

		private void FormGraphView_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel, Esc and the window's close box all leave DialogResult other than OK, so
			// every box change and every click is undone, title and legend positions included.
			if (DialogResult != DialogResult.OK)
				TheGraph.Layout = original;
			Init.FormSave(this);
		}

		private void Apply()
		{
			if (original == null)
				return;
			TheGraph.ModeTitle = CheckTitle.Checked ? 1 : 0;
			TheGraph.ModeLegend = CheckLegend.Checked ? 1 : 0;
			TheGraph.ModeLabel = CheckLabel.Checked ? 1 : 0;
			// Depth is written only when the box disagrees with the graph, so a custom depth such
			// as ViewX 0.05 survives changes to the other boxes. Turning 3-D on always gives 0.02
			// on both axes, and turning it off gives 0.
			bool depth = TheGraph.ViewX != 0 || TheGraph.ViewY != 0;
			if (CheckDepth.Checked != depth)
			{
				TheGraph.ViewX = CheckDepth.Checked ? 0.02f : 0f;
				TheGraph.ViewY = TheGraph.ViewX;
			}
			PictureGraph.ShowGraph();
		}

		private void PictureGraph_MouseDown(object sender, MouseEventArgs e)
		{
			// The click becomes a fraction of the picture, the unit of TitleX and LegendX: a click
			// at (320, 120) in a 640 by 480 box gives (0.5, 0.25).
			float x = (float)e.X / PictureGraph.Width, y = (float)e.Y / PictureGraph.Height;
			if (RadioTitle.Checked)
			{
				TheGraph.TitleX = x;
				TheGraph.TitleY = y;
			}
			else
			{
				TheGraph.LegendX = x;
				TheGraph.LegendY = y;
			}
			PictureGraph.ShowGraph();
		}
	}
}
