/*
 * Keeps one product build's case files as XML under the user's work folder and lets the user open,
 * back up and restore them. WorkDir is worked out again from TheGate and TheBuild on each use, so
 * both must be set before any file call, and CaseDir adds FileDir under it. Load and Write turn
 * lists of Packet into and out of a Case root of Packet elements, leaving the values to
 * Packet.MarkupIn and MarkupOut. Select shows the Open dialog, whose rows Row builds by reading
 * each case and looking up Columns in its packets. Backup and Restore carry the default case and
 * the saved cases through a zip file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Library
{
	/// <summary>
	/// The case files of a product build, in the user's work folder (WorkPath of TheGate and TheBuild):
	/// the default case in Default.NETCase and the saved cases in FileDir, one &lt;name&gt;.NETCase each.
	/// A case file holds tagged packets (Person, In, Out, OptPrint). Columns ("Title,Tag/Key[,$n or %n]")
	/// are what the Open list shows of each case.
	/// </summary>
	public class MyStore
	{
		public string TheGate = "";
		public string TheBuild = "";
		/// <summary>
		/// Name of the subfolder of WorkDir that holds the saved cases, and also the folder part of
		/// their entry names in a backup zip.
		/// </summary>
		public string FileDir = "Storage";
		public ArrayList Columns = new ArrayList();
		private const string Ext = ".NETCase";
		private const string DefName = "Default" + Ext;

		public MyStore()
		{
		}

		private string WorkDir
		{
			get { return WorkPath.FolderBuild(WorkPathType.User, TheGate, TheBuild); }
		}

		private string CaseDir
		{
			get { return WorkDir + FileDir + Path.DirectorySeparatorChar; }
		}

		public void MakeDef()
		{
			Directory.CreateDirectory(WorkDir);
		}

		/// <summary>Moves a default case shipped in &lt;RPath&gt;&lt;TheBuild&gt;/ into the work folder, unless one is there.</summary>
		public void MoveDef(string RPath)
		{
			// RPath + TheBuild is plain concatenation, so RPath must end in a separator for the
			// build to be a subfolder of it.
			MoveFile(Path.Combine(RPath + TheBuild, DefName), WorkDir + DefName);
		}

		public void Make()
		{
			Directory.CreateDirectory(CaseDir);
		}

		/// <summary>Moves cases shipped in &lt;RPath&gt;&lt;TheBuild&gt;/&lt;FileDir&gt;/ into the work folder.</summary>
		public void Move(string RPath)
		{
			// CaseDir is not created here, so Make must run first; otherwise each move fails and
			// MoveFile passes over it.
			string from = Path.Combine(RPath + TheBuild, FileDir);
			if (Directory.Exists(from))
				foreach (string f in Directory.GetFiles(from, "*" + Ext))
					MoveFile(f, CaseDir + Path.GetFileName(f));
		}

		private static void MoveFile(string From, string To)
		{
			try
			{
				// A file already at To is never overwritten, and a move that fails on I/O or
				// access is passed over without a report.
				if (File.Exists(From) && !File.Exists(To))
					File.Move(From, To);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		public ArrayList LoadDef()
		{
			return Load(WorkDir + DefName);
		}

		public void SaveDef(ArrayList Packets)
		{
			// The work folder is created first so the write does not fail on a first save.
			MakeDef();
			Write(WorkDir + DefName, Packets);
		}

		/// <summary>The packets of a case file; none when it is missing.</summary>
		public ArrayList Load(string FileName)
		{
			ArrayList list = new ArrayList();
			// A missing file gives an empty list; a file that is not well-formed XML throws
			// XmlException, which Row catches.
			if (!File.Exists(FileName))
				return list;
			XmlDocument doc = new XmlDocument();
			doc.Load(FileName);
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
			{
				if (n is XmlElement && n.Name == "Packet")
				{
					Packet p = new Packet();
					// The element's own markup is passed, so MarkupIn takes it as root and reads
					// its Tag attribute.
					p.MarkupIn(n.OuterXml, "Packet");
					list.Add(p);
				}
			}
			return list;
		}

		/// <summary>Saves a case under a name (already filtered for a file name).</summary>
		public void Save(ArrayList Packets, string Name)
		{
			Make();
			Write(CaseDir + Name + Ext, Packets);
		}

		private static void Write(string FileName, ArrayList Packets)
		{
			StringBuilder sb = new StringBuilder("<Case>\r\n");
			foreach (object o in Packets)
			{
				Packet p = o as Packet;
				if (p == null)
					continue;
				// Escape turns quotes, ampersands and angle brackets in the tag into entities so
				// the attribute stays well-formed; a null Tag is written as an empty one.
				sb.Append("<Packet Tag=\"").Append(SecurityElement.Escape(p.Tag == null ? "" : p.Tag.ToString())).Append("\">\r\n");
				sb.Append(p.MarkupOut(true));
				sb.Append("</Packet>\r\n");
			}
			sb.Append("</Case>\r\n");
			File.WriteAllText(FileName, sb.ToString(), Encoding.UTF8);
		}

		/// <summary>Lets the user pick a saved case; its file, or "" when cancelled.</summary>
		public string Select(Form Owner, InitFile Settings, float Factor)
		{
			using (Form f = new Form())
			{
				ListView list = new ListView();
				Button ok = new Button();
				Button cancel = new Button();
				// FormLoad and FormSave build their keys from this name, so the dialog's place and
				// size are kept under FormFormStoreSelectLeft, FormFormStoreSelectTop and so on.
				f.Name = "FormStoreSelect";
				f.Text = "Open";
				f.ShowInTaskbar = false;
				f.MinimizeBox = false;
				f.StartPosition = FormStartPosition.CenterParent;
				f.ClientSize = new Size(480, 300);
				list.View = View.Details;
				list.FullRowSelect = true;
				list.MultiSelect = false;
				list.HideSelection = false;
				list.Bounds = new Rectangle(8, 8, 464, 250);
				list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.Bounds = new Rectangle(316, 266, 75, 24);
				ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.Bounds = new Rectangle(397, 266, 75, 24);
				cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
				f.Controls.AddRange(new Control[] { list, ok, cancel });
				f.AcceptButton = ok;
				f.CancelButton = cancel;
				foreach (string c in Columns)
					list.Columns.Add(c.Split(',')[0].Trim(), 150, c.Split(',').Length > 2 ? HorizontalAlignment.Right : HorizontalAlignment.Left);
				if (Directory.Exists(CaseDir))
				{
					string[] files = Directory.GetFiles(CaseDir, "*" + Ext);
					Array.Sort(files, StringComparer.OrdinalIgnoreCase);
					foreach (string file in files)
						list.Items.Add(Row(file));
				}
				if (list.Items.Count > 0)
					list.Items[0].Selected = true;
				list.DoubleClick += delegate { if (list.SelectedItems.Count > 0) f.DialogResult = DialogResult.OK; };
				// The sizer scales the layout first; FormLoad then sets saved bounds on this
				// sizable form, so a saved size wins over the scaled one.
				Sizer sizer = new Sizer(f);
				sizer.Update(Factor);
				Settings.FormLoad(f);
				DialogResult dr = f.ShowDialog(Owner);
				// Saved whether the user pressed OK or Cancel.
				Settings.FormSave(f);
				if (dr == DialogResult.OK && list.SelectedItems.Count > 0)
					return (string)list.SelectedItems[0].Tag;
				return "";
			}
		}

		private ListViewItem Row(string File)
		{
			ArrayList packets;
			try
			{
				packets = Load(File);
			}
			catch (XmlException)
			{
				packets = new ArrayList();
			}
			// At least one cell so the file name has a place even with no Columns; a column 0
			// whose value is found in the case replaces the name.
			string[] cells = new string[Math.Max(1, Columns.Count)];
			cells[0] = Path.GetFileNameWithoutExtension(File);
			for (int i = 0; i < Columns.Count; i++)
			{
				string[] parts = ((string)Columns[i]).Split(',');
				if (parts.Length < 2 || parts[1].IndexOf('/') < 0)
					continue;
				string tag = parts[1].Substring(0, parts[1].IndexOf('/')).Trim();
				string key = parts[1].Substring(parts[1].IndexOf('/') + 1).Trim();
				foreach (Packet p in packets)
				{
					// Packets match on a trimmed tag, ignoring case, and must hold the key as a
					// scalar; when several match, the last one's value is shown.
					if (p.Tag == null || string.Compare(p.Tag.ToString().Trim(), tag, true) != 0 || !p.TestValue(key))
						continue;
					string format = parts.Length > 2 ? parts[2].Trim() : "";
					// The digits after the sign give the decimals: "$2" gives 2, and a lone "%"
					// gives 0.
					int dec = format.Length > 1 ? TextForm.GetInt32(format.Substring(1)) : 0;
					if (format.StartsWith("$"))
						cells[i] = TextForm.SetDollar(p.GetDecimal(key), dec);
					else if (format.StartsWith("%"))
						cells[i] = TextForm.SetPercent(p.GetDecimal(key), dec);
					else
						cells[i] = p.GetString(key);
				}
			}
			ListViewItem item = new ListViewItem(cells);
			item.Tag = File;
			return item;
		}

		/// <summary>Copies the default case and the saved cases into one zip file the user picks.</summary>
		public void Backup(Form Owner, InitFile Settings, float Factor)
		{
			using (SaveFileDialog d = new SaveFileDialog())
			{
				d.Filter = "Backup Files (*.zip)|*.zip";
				// The last chosen backup path is offered again; with none, the build name plus
				// ".zip".
				d.FileName = Settings.Exists("BackupFile") ? Settings.GetString("BackupFile") : TheBuild + ".zip";
				d.RestoreDirectory = true;
				if (d.ShowDialog(Owner) != DialogResult.OK)
					return;
				Settings.TokenSet("BackupFile", d.FileName);
				// Create mode needs a new file, so a file the user chose to overwrite is deleted
				// first.
				if (File.Exists(d.FileName))
					File.Delete(d.FileName);
				using (ZipArchive zip = ZipFile.Open(d.FileName, ZipArchiveMode.Create))
				{
					if (File.Exists(WorkDir + DefName))
						zip.CreateEntryFromFile(WorkDir + DefName, DefName);
					if (Directory.Exists(CaseDir))
						foreach (string f in Directory.GetFiles(CaseDir, "*" + Ext))
							zip.CreateEntryFromFile(f, FileDir + "/" + Path.GetFileName(f));
				}
			}
		}

		/// <summary>Puts back the cases of a backup zip file the user picks, over those with the same names.</summary>
		public void Restore(Form Owner, InitFile Settings, float Factor)
		{
			using (OpenFileDialog d = new OpenFileDialog())
			{
				d.Filter = "Backup Files (*.zip)|*.zip";
				d.FileName = Settings.GetString("BackupFile");
				d.RestoreDirectory = true;
				if (d.ShowDialog(Owner) != DialogResult.OK)
					return;
				// Creating CaseDir also creates WorkDir above it, before any entry is extracted.
				Make();
				using (ZipArchive zip = ZipFile.OpenRead(d.FileName))
				{
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						string name = e.FullName.Replace('\\', '/');
						// Only the default case at the zip root and case files directly under
						// FileDir are taken: "Storage/A.NETCase" is extracted,
						// "Storage/x/A.NETCase" is not, and the file name goes through
						// FileStore.Filter before joining CaseDir.
						if (name == DefName)
							e.ExtractToFile(WorkDir + DefName, true);
						else if (name.StartsWith(FileDir + "/") && name.EndsWith(Ext) && name.IndexOf('/', FileDir.Length + 1) < 0)
							e.ExtractToFile(CaseDir + FileStore.Filter(name.Substring(FileDir.Length + 1)), true);
					}
				}
			}
		}
	}
}
