// Example host, a stand-in for the client-database shell's window: the records as a tree, the selected record's tile
// (its links send commands to the module), and buttons for the shell's jobs: Add, Open, the module's menu, Setup,
// Cut, Copy and Paste. Each command-line argument runs one job on the selected record once the window shows:
// Add, Open, Setup, Cut, Copy, Paste, Select <n>, or a module command (Preview, ViewGraph 0, AddIllustration 0).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DataNetModule;
using Library;

namespace DataNetHost
{
	public class DataNetForm : Form
	{
		public DataNet Net;
		public InitFile Init = new InitFile();
		private ListBox ListRecords = new ListBox();
		private Panel PanelTile = new Panel();
		private PictureBox PictureTile = new PictureBox();
		private FlowLayoutPanel PanelPush = new FlowLayoutPanel();
		private ToolTip TipTile = new ToolTip();
		private ArrayList ids = new ArrayList();
		private ModuleDraw tile;
		private string clip_id;
		private bool clip_move;
		private string[] jobs;
		private int font_size = (int)FontFactor.Smallest;

		public DataNetForm(DataNet Net, string[] Jobs)
		{
			this.Net = Net;
			jobs = Jobs;
			Net.SystemAction = new CallbackSystemAction(SystemAction);
			Init.FileLoad(new AssemblyInfo().RPath + "DataNetHost.Init");
			if (Init.Exists("FontSize"))
				font_size = FontSize.Validate(Init.GetInt32("FontSize"));
			Name = "DataNetForm";
			Text = "Client Database (stand-in host)";
			ClientSize = new Size(820, 420);
			ListRecords.Dock = DockStyle.Left;
			ListRecords.Width = 340;
			ListRecords.SelectedIndexChanged += new EventHandler(ListRecords_SelectedIndexChanged);
			PanelTile.Dock = DockStyle.Fill;
			PanelTile.AutoScroll = true;
			PictureTile.SizeMode = PictureBoxSizeMode.AutoSize;
			PictureTile.MouseDown += new MouseEventHandler(PictureTile_MouseDown);
			PictureTile.MouseMove += new MouseEventHandler(PictureTile_MouseMove);
			PanelTile.Controls.Add(PictureTile);
			PanelPush.Dock = DockStyle.Bottom;
			PanelPush.Height = 34;
			foreach (string job in new string[] { "Add", "Open", "Menu", "Setup", "Cut", "Copy", "Paste" })
			{
				Button b = new Button();
				b.Text = job;
				b.Click += new EventHandler(Push_Click);
				PanelPush.Controls.Add(b);
			}
			Controls.Add(PanelTile);
			Controls.Add(ListRecords);
			Controls.Add(PanelPush);
			Shown += new EventHandler(DataNetForm_Shown);
			FillList(null);
		}

		/// <summary>The shell's answers to its modules (and, through them, to the forms they open).</summary>
		public object SystemAction(string Command)
		{
			switch (Command.Split(' ')[0].ToUpper())
			{
				case "GETFONTFACTOR":
					return FontSize.Factor(font_size);
				case "GETFONTSIZE":
					return font_size;
				case "GETINITPARENT":
					return Init;
				case "GETUPDATELAST":
					// The shell keeps no update record of its own: 0 lets the form run its own licence and update checks.
					return 0L;
				case "WHOISPARENT":
					return "DataNetForm";
				case "NODESCRIPTION":
					return false;
				case "EXIT":
					Close();
					return null;
			}
			// GetProxySetup, GetStateList: the stand-in has no settings of its own, so the forms use theirs.
			return null;
		}

		public string Selected()
		{
			return ListRecords.SelectedIndex < 0 ? null : (string)ids[ListRecords.SelectedIndex];
		}

		/// <summary>Runs one job on the selected record; a module's error is shown, as the shell does.</summary>
		public void RunJob(string Job)
		{
			string id = Selected();
			string[] w = Job.Trim().Split(new char[] { ' ' }, 2);
			try
			{
				switch (w[0].ToUpper())
				{
					case "SELECT":
						ListRecords.SelectedIndex = Convert.ToInt32(w[1]);
						return;
					case "ADD":
						id = AddMenu(id, w.Length > 1 ? w[1] : "");
						break;
					case "OPEN":
						Net.Open(id);
						break;
					case "SETUP":
						Net.Find(Net.GetData(id).Type).DoSetup();
						break;
					case "CUT":
						if (Net.Cut(id))
						{
							clip_id = id;
							clip_move = true;
						}
						break;
					case "COPY":
						clip_id = id;
						clip_move = false;
						break;
					case "PASTE":
						if (clip_id != null)
						{
							string to = Net.Paste(clip_id, id, clip_move);
							if (to != null)
							{
								id = to;
								clip_id = null;
							}
						}
						break;
					default:
						Net.ModuleAction(id, Job);
						break;
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(Job + ": " + e.Message);
				MessageBox.Show(this, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			FillList(id);
		}

		// Adds through the first Add entry (or the one whose text starts with Text) the modules offer under the record.
		// The record to select after: the new one, or the same when none was added.
		private string AddMenu(string ID, string Text)
		{
			ModuleData d = Net.GetData(ID);
			foreach (Module m in Net.Modules)
				foreach (MyParent p in m.ListParent)
					if (DataNet.Match(p.Pattern, d.Type) && p.Add.Text.StartsWith(Text, StringComparison.OrdinalIgnoreCase))
					{
						string id = Net.Add(ID, m.Type, p.Add.DataNew);
						return id == null ? ID : id;
					}
			return ID;
		}

		// The records as a tree, each shown by its module's tag; the given record is selected.
		private void FillList(string Select)
		{
			ListRecords.BeginUpdate();
			ListRecords.Items.Clear();
			ids.Clear();
			FillChildren("", 0);
			ListRecords.EndUpdate();
			int i = Select == null ? (ids.Count > 0 ? 0 : -1) : ids.IndexOf(Select);
			ListRecords.SelectedIndex = -1;
			ListRecords.SelectedIndex = i;
		}

		private void FillChildren(string Parent, int Depth)
		{
			foreach (ModuleData d in Net.Records)
			{
				if (d.ParentID != Parent)
					continue;
				ids.Add(d.ID);
				ListRecords.Items.Add(new string(' ', Depth * 4) + d.Type.Split('.')[0] + ": " + Net.Tag(d.ID));
				FillChildren(d.ID, Depth + 1);
			}
		}

		private void ListRecords_SelectedIndexChanged(object sender, EventArgs e)
		{
			string id = Selected();
			if (id == null)
				return;
			Net.Enter(id);
			tile = Net.Draw(id);
			PictureTile.Image = tile.Image;
		}

		private void Push_Click(object sender, EventArgs e)
		{
			Button b = (Button)sender;
			string id = Selected();
			if (id == null)
				return;
			if (b.Text == "Add" || b.Text == "Menu")
			{
				ContextMenu menu = new ContextMenu();
				if (b.Text == "Add")
				{
					ModuleData d = Net.GetData(id);
					foreach (Module m in Net.Modules)
						foreach (MyParent p in m.ListParent)
							if (DataNet.Match(p.Pattern, d.Type))
								menu.MenuItems.Add(MenuJob(p.Add.Text.Replace('|', ' '), "Add " + p.Add.Text));
				}
				else
				{
					foreach (MyMenu mm in Net.Enter(id).ListMenu)
						menu.MenuItems.Add(mm.Text == "-" ? new MenuItem("-") : MenuJob(mm.Text, mm.Command));
				}
				menu.Show(b, new Point(0, b.Height));
			}
			else
				RunJob(b.Text);
		}

		private MenuItem MenuJob(string Text, string Job)
		{
			MenuItem mi = new MenuItem(Text);
			mi.Click += delegate(object s, EventArgs e) { RunJob(Job); };
			return mi;
		}

		private void PictureTile_MouseDown(object sender, MouseEventArgs e)
		{
			string cmd = tile == null ? null : tile.LinkCommand(e.Location);
			if (cmd != null)
				RunJob(cmd);
		}

		private void PictureTile_MouseMove(object sender, MouseEventArgs e)
		{
			string tip = tile == null ? null : tile.LinkTip(e.Location);
			if (tip != TipTile.GetToolTip(PictureTile))
				TipTile.SetToolTip(PictureTile, tip);
		}

		private void DataNetForm_Shown(object sender, EventArgs e)
		{
			foreach (string job in jobs)
			{
				Application.DoEvents();
				RunJob(job);
			}
		}
	}
}
