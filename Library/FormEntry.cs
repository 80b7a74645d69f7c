/*
 * Keeps every entry in values as text, keyed by field name without regard to case, with tick boxes
 * stored as "True" or "False". DoSetup skips any name already in values, so calling DataIn before
 * it lets saved entries win over ThePacket. DoEntry builds one panel per Page and one control per
 * Field, each seeded from values. It copies every control back only when the wizard ends with OK,
 * and DataOut then writes the entries out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Library
{
	/// <summary>
	/// A wizard that fills in a form defined in TheForm, one page at a time. DoSetup fills each field that has
	/// no value yet from ThePacket (the field's Source key); DataIn and DataOut read and write the entered
	/// values as &lt;Field Name&gt;value&lt;/Field&gt; children of an element.
	/// </summary>
	public class FormEntry : Form
	{
		public string RPath = "";
		public InitFile Init = new InitFile();
		public Packet ThePacket = new Packet();
		public EntryForm TheForm = new EntryForm();
		private Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private List<Panel> pages = new List<Panel>();
		/// <summary>
		/// A name that appears on two pages keeps only the later control here, so only that
		/// control's value is read back.
		/// </summary>
		private Dictionary<string, Control> inputs = new Dictionary<string, Control>(StringComparer.OrdinalIgnoreCase);
		private Label LabelPage = new Label();
		private Button PushBack = new Button();
		private Button PushNext = new Button();
		private Button PushCancel = new Button();
		private int page;

		public FormEntry()
		{
			Name = "FormEntry";
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(520, 400);
			LabelPage.Bounds = new Rectangle(8, 8, 504, 20);
			LabelPage.Font = new Font(Font, FontStyle.Bold);
			PushBack.Text = "< Back";
			PushBack.Bounds = new Rectangle(270, 368, 75, 24);
			PushBack.Click += delegate { ShowPage(page - 1); };
			PushNext.Bounds = new Rectangle(351, 368, 75, 24);
			// On the last page Next, then labelled Finish, sets OK, which closes the dialog.
			PushNext.Click += delegate
			{
				if (page < pages.Count - 1)
					ShowPage(page + 1);
				else
					DialogResult = DialogResult.OK;
			};
			PushCancel.Text = "Cancel";
			PushCancel.DialogResult = DialogResult.Cancel;
			PushCancel.Bounds = new Rectangle(437, 368, 75, 24);
			Controls.AddRange(new Control[] { LabelPage, PushBack, PushNext, PushCancel });
			CancelButton = PushCancel;
			Load += delegate { Init.FormLoad(this); };
			Closing += delegate { Init.FormSave(this); };
		}

		public void DataIn(XmlElement Root)
		{
			// Reads only direct Field children; each one overwrites the entry of that name, and
			// other entries stay.
			foreach (XmlNode n in Root.ChildNodes)
				if (n is XmlElement && n.Name == "Field")
					values[((XmlElement)n).GetAttribute("Name")] = n.InnerText;
		}

		public void DataOut(XmlElement Root)
		{
			// Elements are appended, so any existing Field children of Root stay alongside them.
			foreach (KeyValuePair<string, string> v in values)
			{
				XmlElement f = Root.OwnerDocument.CreateElement("Field");
				f.SetAttribute("Name", v.Key);
				f.InnerText = v.Value;
				Root.AppendChild(f);
			}
		}

		/// <summary>Fills the fields not entered yet from ThePacket.</summary>
		public void DoSetup()
		{
			// GetElementsByTagName searches all descendants, so this covers the fields of every
			// page.
			foreach (XmlElement f in TheForm.Definition.GetElementsByTagName("Field"))
			{
				string name = f.GetAttribute("Name");
				string source = f.GetAttribute("Source");
				// A name already in values is skipped even when its value is empty.
				if (values.ContainsKey(name) || source.Length == 0 || !ThePacket.TestValue(source))
					continue;
				// A tick is set when the packet's text exactly equals one of the comma-separated
				// When values. With When "Y,Yes", "Yes" gives "True" and "yes" gives "False".
				// Dates use the MM/dd/yyyy pattern that CtrlDate shows by default.
				if (f.GetAttribute("Type") == "Check")
					values[name] = (Array.IndexOf(f.GetAttribute("When").Split(','), ThePacket.GetString(source)) >= 0).ToString();
				else if (ThePacket[source] is DateTime)
					values[name] = ThePacket.GetDateTime(source).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
				else
					values[name] = ThePacket.GetString(source);
			}
		}

		/// <summary>Shows the wizard; on OK the entered values are kept.</summary>
		public DialogResult DoEntry()
		{
			XmlElement def = TheForm.Definition;
			Text = def.GetAttribute("Title");
			foreach (XmlElement p in def.GetElementsByTagName("Page"))
			{
				Panel panel = new Panel();
				panel.Bounds = new Rectangle(8, 32, 504, 328);
				panel.AutoScroll = true;
				panel.Tag = p.GetAttribute("Title");
				// Each field takes 26 px, and AutoScroll lets a long page scroll inside its panel.
				int y = 0;
				foreach (XmlElement f in p.GetElementsByTagName("Field"))
				{
					string name = f.GetAttribute("Name");
					string value = values.ContainsKey(name) ? values[name] : "";
					Control input;
					if (f.GetAttribute("Type") == "Check")
					{
						CheckBox c = new CheckBox();
						c.Text = f.GetAttribute("Label");
						// The comparison ignores case, so bool.ToString's "True" and a stored
						// "true" both tick the box.
						c.Checked = string.Compare(value, "True", true) == 0;
						c.Bounds = new Rectangle(0, y, 480, 20);
						input = c;
					}
					else
					{
						Label l = new Label();
						l.Text = f.GetAttribute("Label");
						l.Bounds = new Rectangle(0, y + 3, 250, 20);
						panel.Controls.Add(l);
						TextBox t = new TextBox();
						t.Text = value;
						t.Bounds = new Rectangle(256, y, 224, 20);
						input = t;
					}
					panel.Controls.Add(input);
					inputs[name] = input;
					y += 26;
				}
				pages.Add(panel);
				Controls.Add(panel);
			}
			// A form with no Page returns Cancel without showing anything.
			if (pages.Count == 0)
				return DialogResult.Cancel;
			ShowPage(0);
			DialogResult dr = ShowDialog(Form.ActiveForm);
			if (dr == DialogResult.OK)
			{
				// Every input is read back, including those on pages the user never opened.
				foreach (KeyValuePair<string, Control> i in inputs)
					values[i.Key] = i.Value is CheckBox ? ((CheckBox)i.Value).Checked.ToString() : i.Value.Text;
			}
			return dr;
		}

		private void ShowPage(int Index)
		{
			// Clamped to the page range; DoEntry calls this only once pages exist.
			page = Math.Max(0, Math.Min(pages.Count - 1, Index));
			for (int i = 0; i < pages.Count; i++)
				pages[i].Visible = i == page;
			LabelPage.Text = (string)pages[page].Tag;
			PushBack.Enabled = page > 0;
			PushNext.Text = page < pages.Count - 1 ? "Next >" : "Finish";
		}

		public void Free()
		{
			Dispose();
		}
	}
}
