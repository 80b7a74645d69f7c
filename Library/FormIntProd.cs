/*
 * A modal list of the items the caller passes, with its font and client size scaled by Factor. OK
 * or a double-click copies the selected row's index to SelectIndex and closes with OK. With
 * nothing selected, as with an empty list, both do nothing. Cancel closes without touching
 * SelectIndex.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>Lists the products of the installed illustration systems; OK gives the chosen one in SelectIndex.</summary>
	public class FormIntProd : Form
	{
		public InitFile Init = new InitFile();
		/// <summary>
		/// This stays -1 until a row is confirmed. Rows are added in the order of Items, so the
		/// index also points into the caller's list.
		/// </summary>
		public int SelectIndex = -1;
		private ListBox ListProduct = new ListBox();

		public FormIntProd(float Factor, ArrayList Items)
		{
			Name = "FormIntProd";
			Text = "Illustration";
			Font = new System.Drawing.Font(Font.FontFamily, Font.Size * Factor);
			ClientSize = new Size((int)(420 * Factor), (int)(220 * Factor));
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			Label label = new Label();
			label.Text = "Select the product to illustrate:";
			label.AutoSize = true;
			label.Location = new Point(8, 8);

			// The list fills the space between the label and the button row, whose buttons sit 36
			// pixels above the bottom edge. Its four anchors then stretch it with the window.
			ListProduct.Bounds = new Rectangle(8, label.Bottom + 8, ClientSize.Width - 16, ClientSize.Height - label.Bottom - 56);
			ListProduct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			foreach (object item in Items)
				ListProduct.Items.Add(item);
			if (ListProduct.Items.Count > 0)
				ListProduct.SelectedIndex = 0;
			ListProduct.DoubleClick += new EventHandler(PushOK_Click);

			// OK has no DialogResult of its own, so the form closes only when PushOK_Click sets
			// one.
			Button ok = new Button();
			ok.Text = "OK";
			ok.Bounds = new Rectangle(ClientSize.Width - 176, ClientSize.Height - 36, 80, 28);
			ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ok.Click += new EventHandler(PushOK_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.Bounds = new Rectangle(ClientSize.Width - 88, ClientSize.Height - 36, 80, 28);
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancel.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { label, ListProduct, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
			Load += new EventHandler(FormIntProd_Load);
		}

		private void FormIntProd_Load(object sender, EventArgs e)
		{
			Init.FormLoad(this);
		}

		private void PushOK_Click(object sender, EventArgs e)
		{
			if (ListProduct.SelectedIndex < 0)
				return;
			SelectIndex = ListProduct.SelectedIndex;
			DialogResult = DialogResult.OK;
		}
	}
}
