using System;
using System.Drawing;
using System.Windows.Forms;

namespace Library
{
	/// <summary>The message of a failed registration or update: heading, text, the error and the record code (each may be null), with a row of choices.</summary>
	internal class ErrorBox
	{
		/// <summary>Shows the message and returns the index of the button chosen (closing the window chooses the last).</summary>
		internal static int Show(Form Parent, string Caption, string Head, string Body, string Message, string Code, string[] Buttons)
		{
			using (Form box = new Form())
			{
				box.Text = Caption;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.StartPosition = Parent != null && Parent.Visible ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
				box.MinimizeBox = false;
				box.MaximizeBox = false;
				box.ShowInTaskbar = false;
				box.ClientSize = new Size(420, 220);
				Label text = new Label();
				text.Text = (string.IsNullOrEmpty(Head) ? "" : Head + "\r\n\r\n") + (string.IsNullOrEmpty(Body) ? "" : Body + "\r\n\r\n")
					+ Message + (string.IsNullOrEmpty(Code) ? "" : "\r\n\r\nCode: " + Code);
				text.SetBounds(12, 12, 396, 160);
				box.Controls.Add(text);
				int chosen = Buttons.Length - 1;
				for (int i = 0; i < Buttons.Length; i++)
				{
					Button b = new Button();
					b.Text = Buttons[i];
					b.SetBounds(420 - (Buttons.Length - i) * 100, 182, 90, 26);
					b.Tag = i;
					b.Click += delegate(object sender, EventArgs e)
					{
						chosen = (int)((Button)sender).Tag;
						box.Close();
					};
					box.Controls.Add(b);
				}
				box.ShowDialog(Parent);
				return chosen;
			}
		}
	}
}
