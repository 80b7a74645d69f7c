/*
 * Builds the About box top to bottom in its constructor, with y the top of the next control. Each
 * optional part (picture, registration lines, links) is skipped when absent and takes no space.
 * The OK button is both the accept and the cancel button, so Enter and Esc close the box. AutoSize
 * with GrowAndShrink fits the form to its controls, and Padding leaves a margin to the right and
 * below.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// The About box: the About.BMP picture of the form's resource file (when it has one), the registration code
	/// and dates, the next update date and the company links ("label,target", opened on a click).
	/// </summary>
	public class FormAbout : Form
	{
		public FormAbout(string ResourceFile, string Code, string DateOn, string DateOff, string UpdateNext, ArrayList Links)
		{
			Name = "FormAbout";
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			int y = 8;
			try
			{
				// A missing resource or an unreadable picture is caught and leaves y unchanged, so
				// the text starts at the top.
				PictureBox pic = new PictureBox();
				pic.Image = Image.FromStream(new MemoryStream(new ResLoad().LoadBytes(ResourceFile + "|About.BMP")));
				pic.SizeMode = PictureBoxSizeMode.AutoSize;
				pic.Location = new Point(8, y);
				Controls.Add(pic);
				y = pic.Bottom + 8;
			}
			catch (Exception)
			{
			}
			string text = "";
			if (Code != null && Code.Length > 0)
				text += "Registration: " + Code + "\r\n";
			if (DateOn != null && DateOn.Length > 0)
				text += "Registered on: " + DateOn + "\r\n";
			if (DateOff != null && DateOff.Length > 0)
				text += "Registered until: " + DateOff + "\r\n";
			if (UpdateNext != null && UpdateNext.Length > 0)
				text += "Next update: " + UpdateNext + "\r\n";
			if (text.Length > 0)
			{
				Label info = new Label();
				info.Text = text;
				info.AutoSize = true;
				info.Location = new Point(8, y);
				Controls.Add(info);
				y += info.PreferredHeight + 8;
			}
			if (Links != null)
			{
				foreach (string link in Links)
				{
					// Label and target split at the first comma; without a comma the whole text is
					// both.
					int comma = link.IndexOf(',');
					LinkLabel l = new LinkLabel();
					l.Text = comma < 0 ? link : link.Substring(0, comma);
					l.Tag = comma < 0 ? link : link.Substring(comma + 1);
					l.AutoSize = true;
					l.Location = new Point(8, y);
					l.LinkClicked += delegate(object s, LinkLabelLinkClickedEventArgs e)
					{
						try
						{
							// Process.Start opens the target, and any failure is ignored.
							Process.Start((string)((LinkLabel)s).Tag);
						}
						catch (Exception)
						{
						}
					};
					Controls.Add(l);
					y += 20;
				}
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(8, y + 4);
			Controls.Add(ok);
			AcceptButton = ok;
			CancelButton = ok;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Padding = new Padding(0, 0, 8, 8);
		}
	}
}
