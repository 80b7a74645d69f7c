/*
 * Plays the Presentation in TheShow as a paged dialog built from DataBank, and the caller sets
 * TheShow, DataBank and RPath before DoShow. PageGo is the only way between pages. It first closes
 * the open page through PageClose, which runs that page's Exit calls and disposes its controls and
 * pictures. It then runs the new page's Enter calls and builds its text and images. Every module
 * call goes through Run to External.Invoke with the same DataBank, so Enter calls can change what
 * the page then shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace Library
{
	/// <summary>
	/// Plays a presentation (TheShow) page by page over DataBank, running the External modules each page
	/// names as it opens and closes (a module's error is shown on the page). DoShow returns OK when the
	/// user finishes on the last page.
	/// </summary>
	public class FormShow : Form
	{
		public InitFile Init = new InitFile();
		public Presentation TheShow = new Presentation();
		public Packet DataBank = new Packet();
		public string RPath = "";
		/// <summary>
		/// This is -1 when no page is open; PageClose tests it so each opening runs its Exit calls
		/// once.
		/// </summary>
		private int page = -1;
		/// <summary>
		/// Holds the error from the last Exit calls so the next page can show it.
		/// </summary>
		private string exitError;
		private Label LabelTitle, LabelPage;
		private FlowLayoutPanel PanelPage;
		private Button PushBack, PushNext, PushDone, PushClose;

		public FormShow()
		{
			Name = "FormShow";
			ClientSize = new Size(760, 600);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;

			LabelTitle = new Label();
			LabelTitle.Dock = DockStyle.Top;
			LabelTitle.Height = 40;
			LabelTitle.Font = new Font("Arial", 16, FontStyle.Bold);
			LabelTitle.ForeColor = Color.FromArgb(0, 0, 128);
			LabelTitle.TextAlign = ContentAlignment.MiddleLeft;
			LabelTitle.Padding = new Padding(8, 0, 0, 0);

			PanelPage = new FlowLayoutPanel();
			PanelPage.Name = "PanelPage";
			PanelPage.Dock = DockStyle.Fill;
			PanelPage.FlowDirection = FlowDirection.TopDown;
			PanelPage.WrapContents = false;
			PanelPage.AutoScroll = true;
			PanelPage.BackColor = Color.White;
			PanelPage.Padding = new Padding(12);

			Panel bar = new Panel();
			bar.Dock = DockStyle.Bottom;
			bar.Height = 40;
			LabelPage = new Label();
			LabelPage.SetBounds(8, 12, 120, 20);
			PushBack = Push("PushBack", "< Back");
			PushNext = Push("PushNext", "Next >");
			PushDone = Push("PushDone", "Done");
			PushClose = Push("PushClose", "Close");
			PushBack.Click += delegate { PageGo(page - 1); };
			PushNext.Click += delegate { PageGo(page + 1); };
			PushDone.DialogResult = DialogResult.OK;
			PushClose.DialogResult = DialogResult.Cancel;
			bar.Controls.AddRange(new Control[] { LabelPage, PushBack, PushNext, PushDone, PushClose });
			bar.Resize += delegate
			{
				// Controls 1 to 4 are the four buttons (0 is LabelPage), set 92 pixels apart from
				// the right edge: in a 760-pixel bar their lefts are 392, 484, 576 and 668.
				for (int i = 0; i < 4; i++)
					bar.Controls[i + 1].Left = bar.Width - (4 - i) * 92;
			};

			Controls.Add(PanelPage);
			Controls.Add(LabelTitle);
			Controls.Add(bar);
			CancelButton = PushClose;
			Load += delegate { Init.FormLoad(this); Text = TheShow.Title; PageGo(0); };
			FormClosing += delegate { PageClose(); Init.FormSave(this); };
		}

		private Button Push(string name, string text)
		{
			Button b = new Button();
			b.Name = name;
			b.Text = text;
			b.SetBounds(0, 8, 86, 24);
			b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			return b;
		}

		public DialogResult DoShow()
		{
			return ShowDialog(Form.ActiveForm);
		}

		/// <summary>Closes the open page (its Exit calls) and opens page i (its Enter calls, then its text and images).</summary>
		private void PageGo(int i)
		{
			PageClose();
			int n = TheShow.Pages.Count;
			// The index is clamped, so asking for page 7 of 5 opens the last page. With no pages,
			// n - 1 is -1 and page becomes 0, which PageClose then treats as out of range.
			page = Math.Max(0, Math.Min(i, n - 1));
			PushBack.Enabled = page > 0;
			PushNext.Enabled = page < n - 1;
			// Done is enabled only on the last page, or when there are no pages, so OK can be
			// given only from there.
			PushDone.Enabled = page >= n - 1;
			LabelPage.Text = n == 0 ? "" : "Page " + (page + 1) + " of " + n;
			if (n == 0)
				return;
			XmlElement p = TheShow.Pages[page];
			LabelTitle.Text = p.GetAttribute("Title");
			PanelPage.SuspendLayout();
			// Enter runs before any content is built, so values it puts in DataBank appear on this
			// page.
			string error = Run(p.GetAttribute("Enter"));
			// The previous page's Exit error comes first, joined to any Enter error on a new line.
			if (exitError != null)
				error = exitError + (error != null ? "\r\n" + error : "");
			exitError = null;
			if (error != null)
				PanelPage.Controls.Add(TextLabel(error, Color.Red));
			// The picture size comes from the pane: a 760 by 520 client gives width 700 and height
			// min(525, 346) = 346, and it is never under 200 by 150.
			int width = Math.Max(200, PanelPage.ClientSize.Width - 60);
			int height = Math.Max(150, Math.Min(width * 3 / 4, PanelPage.ClientSize.Height * 2 / 3));
			foreach (XmlNode node in p.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				// Non-element children are skipped, as are elements whose If key is false in
				// DataBank.
				if (e == null || (e.HasAttribute("If") && !DataBank.GetBoolean(e.GetAttribute("If"))))
					continue;
				// Each {Word} in the text is replaced by DataBank's string for Word, so "Total
				// {Tax}" shows the Tax value.
				if (e.Name == "Text")
					PanelPage.Controls.Add(TextLabel(Regex.Replace(e.InnerText.Trim(), @"\{(\w+)\}",
						delegate(Match m) { return DataBank.GetString(m.Groups[1].Value); }), Color.Black));
				else if (e.Name == "Image")
				{
					PictureBox pb = new PictureBox();
					pb.SizeMode = PictureBoxSizeMode.Zoom;
					pb.Size = new Size(width, height);
					try
					{
						pb.Image = Picture(e.GetAttribute("Key"), pb.Width, pb.Height);
					}
					catch (Exception err)
					{
						PanelPage.Controls.Add(TextLabel(err.Message, Color.Red));
					}
					// A missing picture file gives null and adds nothing, while a failure shows
					// its message in red instead.
					if (pb.Image != null)
						PanelPage.Controls.Add(pb);
				}
			}
			PanelPage.ResumeLayout();
		}

		/// <summary>Runs the open page's Exit calls and clears it.</summary>
		private void PageClose()
		{
			if (page < 0 || page >= TheShow.Pages.Count)
				return;
			exitError = Run(TheShow.Pages[page].GetAttribute("Exit"));
			page = -1;
			// Controls are taken from the front one at a time. Each PictureBox's image is
			// detached, then the control is disposed, then the image, because Picture made that
			// image for this page alone.
			while (PanelPage.Controls.Count > 0)
			{
				Control c = PanelPage.Controls[0];
				PanelPage.Controls.RemoveAt(0);
				PictureBox pb = c as PictureBox;
				Image img = pb != null ? pb.Image : null;
				if (pb != null)
					pb.Image = null;
				c.Dispose();
				if (img != null)
					img.Dispose();
			}
		}

		/// <summary>"Module Action; Module Action": null when all ran, else the first error's text.</summary>
		private string Run(string calls)
		{
			foreach (string call in calls.Split(';'))
			{
				// Each call splits at its first space into module and action: "Tax Compute; Print"
				// invokes Tax with Compute, then Print with an empty action. An absent attribute
				// reads as "", which gives one empty call that is skipped.
				string[] part = call.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
				if (part.Length == 0)
					continue;
				try
				{
					External.Invoke(RPath, part[0], DataBank, part.Length > 1 ? part[1].Trim() : "");
				}
				catch (Exception e)
				{
					// The first failure stops the rest of the calls.
					return part[0] + ": " + e.Message;
				}
			}
			return null;
		}

		private Label TextLabel(string text, Color color)
		{
			Label l = new Label();
			l.AutoSize = true;
			// Height 0 leaves the height free, so the label wraps its text within the width used
			// for pictures.
			l.MaximumSize = new Size(Math.Max(200, PanelPage.ClientSize.Width - 60), 0);
			l.Font = new Font("Arial", 11);
			l.ForeColor = color;
			l.Margin = new Padding(0, 0, 0, 10);
			l.Text = text;
			return l;
		}

		/// <summary>The picture of a DataBank value: the bytes of a graph file, or a picture file's path (a copy, so the file may be deleted).</summary>
		private Image Picture(string key, int w, int h)
		{
			if (DataBank[key] is byte[])
			{
				Graph g = new Graph();
				ServiceCall.FileIn(DataBank, key, g.FileIn);
				return g.Draw(w, h);
			}
			string file = DataBank.GetString(key);
			if (file.Length == 0 || !File.Exists(file))
				return null;
			// The file is copied into a new Bitmap so the image loaded from it, which holds the
			// file open, can be disposed here.
			using (Image img = Image.FromFile(file))
				return new Bitmap(img);
		}
	}
}
