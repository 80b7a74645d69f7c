using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>The picture of a graph in FormGraph and FormGraphView: fills the window and is drawn again to its size.</summary>
	internal class GraphBox : PictureBox
	{
		public Graph TheGraph;

		public GraphBox()
		{
			Dock = DockStyle.Fill;
			BackColor = Color.White;
			SizeChanged += delegate { ShowGraph(); };
		}

		public void ShowGraph()
		{
			if (TheGraph == null || Width < 16 || Height < 16)
				return;
			Image old = Image;
			Image = TheGraph.Draw(Width, Height);
			if (old != null)
				old.Dispose();
		}
	}
}
