using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// Asks for the names and the activation code of a copy and has the web service (ProxySetup's ServiceURL) check them.
	/// OK only when the service accepts; Expire is then the end it grants (days after 2000-01-01, 0 = no end).
	/// </summary>
	public class FormActivate : Form
	{
		private TextBox TextNameFirst = new TextBox();
		private TextBox TextNameMiddle = new TextBox();
		private TextBox TextNameLast = new TextBox();
		private TextBox TextCode = new TextBox();
		private Label LabelProduct = new Label();
		private int expire;

		public FormActivate()
		{
			Text = "Activation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 200);
			LabelProduct.SetBounds(12, 10, 336, 20);
			Controls.Add(LabelProduct);
			AddField("First name", TextNameFirst, 40);
			AddField("Middle name", TextNameMiddle, 70);
			AddField("Last name", TextNameLast, 100);
			AddField("Activation code", TextCode, 130);
			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(176, 166, 80, 26);
			ok.Click += new EventHandler(PushOK_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(268, 166, 80, 26);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private void AddField(string Caption, TextBox Box, int Top)
		{
			Label l = new Label();
			l.Text = Caption;
			l.SetBounds(12, Top + 3, 110, 20);
			Box.SetBounds(128, Top, 220, 20);
			Controls.Add(l);
			Controls.Add(Box);
		}

		public string NameFirst
		{
			get { return TextNameFirst.Text.Trim(); }
			set { TextNameFirst.Text = value; }
		}

		public string NameMiddle
		{
			get { return TextNameMiddle.Text.Trim(); }
			set { TextNameMiddle.Text = value; }
		}

		public string NameLast
		{
			get { return TextNameLast.Text.Trim(); }
			set { TextNameLast.Text = value; }
		}

		public string Product
		{
			set { LabelProduct.Text = value; }
		}

		public int Expire
		{
			get { return expire; }
		}

		private void PushOK_Click(object sender, EventArgs e)
		{
			Packet request = ServiceCall.Request("Activate", "", "");
			request["Product"] = LabelProduct.Text;
			request["NameFirst"] = NameFirst;
			request["NameMiddle"] = NameMiddle;
			request["NameLast"] = NameLast;
			request["Code"] = TextCode.Text.Trim();
			try
			{
				Cursor = Cursors.WaitCursor;
				Packet answer = ServiceCall.Post(new ProxySetup(), "", 15000, request);
				if (!answer.TestValue("Expire"))
					throw new Exception("The service did not activate this copy.");
				expire = answer.GetInt32("Expire");
				DialogResult = DialogResult.OK;
			}
			catch (Exception x)
			{
				MessageBox.Show(this, x.Message, "Activation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
	}
}
