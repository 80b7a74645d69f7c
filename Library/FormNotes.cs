/*
 * A resizable notes editor: the caller fills the public TextNotes and reads it back, and OK or
 * Cancel set the dialog result. On Load, a Sizer built on the form is given Factor through Update
 * and then FormMin before InitFile.FormLoad runs. InitFile.FormSave runs on Closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>Edits the client's notes: the caller fills TextNotes and reads it back on OK.</summary>
	public class FormNotes : Form
	{
		public InitFile Init = new InitFile();
		public TextBox TextNotes = new TextBox();
		private Button PushOK = new Button();
		private Button PushCancel = new Button();
		private Sizer TheSizer;

		public FormNotes(float Factor)
		{
			Name = "FormNotes";
			Text = "Notes";
			ShowInTaskbar = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(400, 280);
			MinimumSize = new Size(240, 160);
			TextNotes.Multiline = true;
			// Enter adds a new line to the notes rather than confirming, and the form sets no
			// AcceptButton.
			TextNotes.AcceptsReturn = true;
			TextNotes.ScrollBars = ScrollBars.Vertical;
			TextNotes.Bounds = new Rectangle(8, 8, 384, 232);
			// Anchored on all sides, the text grows with the window, while the buttons, anchored
			// bottom-right, stay in the corner.
			TextNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			PushOK.Text = "OK";
			PushOK.DialogResult = DialogResult.OK;
			PushOK.Bounds = new Rectangle(236, 248, 75, 24);
			PushOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			PushCancel.Text = "Cancel";
			PushCancel.DialogResult = DialogResult.Cancel;
			PushCancel.Bounds = new Rectangle(317, 248, 75, 24);
			PushCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.AddRange(new Control[] { TextNotes, PushOK, PushCancel });
			CancelButton = PushCancel;
			TheSizer = new Sizer(this);
			Load += delegate { TheSizer.Update(Factor); TheSizer.FormMin(Factor); Init.FormLoad(this); };
			Closing += delegate { Init.FormSave(this); };
		}
	}
}
