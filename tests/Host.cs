/*
 * Drives the DALRATRA module inside a DataNet host built by Shell, checking what its dialogs store
 * in the record and what its menu, tile, setup, cut and paste actions do. The module assembly is
 * loaded once by path, and Make builds its types by name. While a host call such as Add runs its
 * modal dialogs, Driver hooks Application.Idle and answers each dialog in the queued order, one
 * step per idle pass. Click stands in for a mouse press on a ledger row. Add is the shared setup
 * most tests start from, leaving one illustration under the host's first record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataNetHost;
using DataNetModule;
using Library;
using Xunit;

namespace Tests
{
	public class Host
	{
		/// <summary>
		/// Static, so the assembly is loaded once for the class, and every Make call resolves its
		/// types from it.
		/// </summary>
		static readonly Assembly Part = Assembly.LoadFrom(new AssemblyInfo().RPath + "DALRATRA.dll");

		static object Make(string Type, params object[] Args)
		{
			// The constructor is picked to match Args, so the argument count and types must fit
			// one the type declares; an unknown name gives a null type and creation then fails.
			return Activator.CreateInstance(Part.GetType("DALRATRA." + Type), Args);
		}

		// A click in the ledger on body row n (0 first), at x; rows are sized as the dialogs' DrawData sizes them.
		static void Click(Form F, int X, int Row)
		{
			CtrlLedger g = (CtrlLedger)F.Controls.Find("GridData", true)[0];
			// Header and body heights follow the font. At a size of 8.25, head is (int)10.3125 =
			// 10, times 125/100 = 12, and body is 8 * 125 / 100 = 10. Row 1 is then pressed at y =
			// 12 + 10 + 5 = 27, its middle.
			int head = (int)(g.Font.Size * 1.25F) * 125 / 100;
			int body = (int)g.Font.Size * 125 / 100;
			// OnMouseDown is protected, so it is invoked by reflection; the grid reacts as to a
			// left press without any window message.
			MethodInfo m = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
			m.Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, X, head + body * Row + body / 2, 0) });
		}

		// Acts on the windows a job opens: each step, in turn, on the first shown form of its class.
		class Driver : IDisposable
		{
			/// <summary>
			/// Each step pairs a form class name with its action, and steps run strictly first in,
			/// first out.
			/// </summary>
			Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();

			public Driver()
			{
				// Hooked at construction; Dispose must run to unhook it, which the using blocks
				// guarantee.
				Application.Idle += OnIdle;
			}

			/// <summary>
			/// Returns the driver so steps can be chained; nothing runs until the message loop of a
			/// shown dialog goes idle.
			/// </summary>
			public Driver On(string FormClass, Action<Form> Act)
			{
				steps.Enqueue(new KeyValuePair<string, Action<Form>>(FormClass, Act));
				return this;
			}

			void OnIdle(object sender, EventArgs e)
			{
				if (steps.Count == 0)
					return;
				// A copy of OpenForms is walked because the action may close a form and change the
				// live collection. Only the head of the queue is looked for, matched by short type
				// name, and at most one step runs per idle pass; a visible form of another class
				// waits until its turn.
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (f.Visible && f.GetType().Name == steps.Peek().Key)
					{
						steps.Dequeue().Value(f);
						return;
					}
				}
			}

			public void Dispose()
			{
				Application.Idle -= OnIdle;
				// Fails the test when a dialog expected by a step never showed.
				Assert.Empty(steps);
			}
		}

		static Control Field(Form F, string Name)
		{
			return F.Controls.Find(Name, true)[0];
		}

		static void Answer(Form F, DialogResult R)
		{
			// On a modal form, setting DialogResult closes it and makes ShowDialog return this
			// value.
			F.DialogResult = R;
		}

		// The text of a message box.
		static string Message(Form F)
		{
			// Reads a private field by reflection, so a form without msgbox_text throws here.
			return (string)F.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F);
		}

		static DataNet Shell()
		{
			// Starts the host shell with the DALRATRA argument and no files; the form is used only
			// to reach its DataNet.
			return new DataNetForm(Program.Shell(new string[] { "DALRATRA" }), new string[0]).Net;
		}

		static string Person(DataNet Net)
		{
			// The host's first record is taken as the person every illustration is added under.
			return ((ModuleData)Net.Records[0]).ID;
		}

		// Adds a concept illustration as a user would: the second employer, the first asset, then a
		// description and a tax bracket in MitaVex, and OK.
		static string Add(DataNet Net)
		{
			// Returning inside the using still disposes the driver after Net.Add returns, so a
			// dialog that never showed fails the test there.
			using (Driver d = new Driver())
			{
				d.On("FormEmployer", f => { Click(f, 10, 1); Answer(f, DialogResult.OK); });
				d.On("FormAsset", f => { Click(f, 4, 0); Answer(f, DialogResult.OK); });
				d.On("MitaVex", f => { Field(f, "TextDescription").Text = "Valley plan"; Field(f, "TextTaxBracket").Text = "25"; Answer(f, DialogResult.OK); });
				return Net.Add(Person(Net), "DALRATRA.TelnoVio", new Packet());
			}
		}

		[Fact]
		public void AddKeepsTheChosenEmployerAndTickedAssets()
		{
			DataNet net = Shell();
			string id = Add(net);
			Assert.NotNull(id);
			ModuleData r = net.GetData(id);
			Packet p = new Packet();
			// The stored inputs are read back from their markup under a Packet root.
			p.MarkupIn((string)r.GetField("DataIn"), "Packet");
			Assert.Equal("Valley Adult School", p.GetString("EmployerName"));
			Assert.Equal(48000m, p.GetDecimal("ValueDC"));
			Assert.Equal(250m, p.GetDecimal("ContDC"));
			Assert.Equal(0.065m, p.GetDecimal("RoRPctDC"));
			// The description typed in MitaVex becomes the record's tag in the host.
			Assert.Equal("Valley plan", net.Tag(id));
			// Non-empty output, canvas and graphs show the calculation ran before the record was
			// saved.
			Assert.NotEqual("", r.GetField("DataOut"));
			Assert.NotEqual("", r.GetField("TheCanvas"));
			Assert.NotEqual("", r.GetField("TheGraphs"));
		}

		[Fact]
		public void CancelInAssetsGoesBackToEmployersAndCancelThereEndsTheAdd()
		{
			DataNet net = Shell();
			int records = net.Records.Count;
			using (Driver d = new Driver())
			{
				// Cancel in the asset list leads back to the employer list, so FormEmployer is
				// queued twice, and the second cancel ends the add.
				d.On("FormEmployer", f => Answer(f, DialogResult.OK));
				d.On("FormAsset", f => Answer(f, DialogResult.Cancel));
				d.On("FormEmployer", f => Answer(f, DialogResult.Cancel));
				Assert.Null(net.Add(Person(net), "DALRATRA.TelnoVio", new Packet()));
			}
			// A cancelled add leaves the host's record count as it was.
			Assert.Equal(records, net.Records.Count);
		}

		[Fact]
		public void OpenPreviewAndViewGraphShowTheSavedRecord()
		{
			DataNet net = Shell();
			string id = Add(net);
			string opened = null, preview = null;
			using (Driver d = new Driver())
			{
				// Opening shows the stored description and then saves a changed one; afterwards
				// the preview caption and the record's tag both carry the new one.
				d.On("MitaVex", f => { opened = Field(f, "TextDescription").Text; Field(f, "TextDescription").Text = "Valley plan 2"; Answer(f, DialogResult.OK); });
				d.On("FormOutput", f => { preview = f.Text; Answer(f, DialogResult.OK); });
				d.On("FormGraph", f => Answer(f, DialogResult.OK));
				Assert.True(net.Open(id));
				net.ModuleAction(id, "Preview");
				// The number after ViewGraph picks the graph; without it the action throws the
				// message checked below.
				net.ModuleAction(id, "ViewGraph 0");
			}
			Assert.Equal("Valley plan", opened);
			Assert.Equal("Valley plan 2", net.Tag(id));
			Assert.EndsWith("\"Valley plan 2\"", preview);
			Exception e = Assert.ThrowsAny<Exception>(() => net.ModuleAction(id, "ViewGraph"));
			Assert.Equal("Action \"ViewGraph\" - parameter missing", e.Message);
		}

		[Fact]
		public void AddIllustrationGivesThePersonAnAnnuity()
		{
			DataNet net = Shell();
			string id = Add(net);
			ArrayList menu = new ArrayList();
			foreach (MyMenu m in net.Enter(id).ListMenu)
				menu.Add(m.Text + "=" + m.Command);
			// The menu is flattened to Text=Command pairs. A separator has text - and an empty
			// command, and a submenu path is joined with |.
			Assert.Equal(new object[] { "Preview=Preview", "-=", "Annuity Illustration|Fixed Annuity=AddIllustration 0" }, menu.ToArray());
			net.ModuleAction(id, "AddIllustration 0");
			// Exactly one annuity child is expected under the person after the action.
			string[] annuity = net.WhoIsChild(Person(net), "Annuity.*");
			Assert.Single(annuity);
			Packet p = new Packet();
			p.MarkupIn((string)net.GetData(annuity[0]).GetField("DataIn"), "Packet");
			Packet o = new Packet();
			o.MarkupIn((string)net.GetData(id).GetField("DataOut"), "Packet");
			Assert.Equal(48000m, p.GetDecimal("Premium"));
			Assert.NotEqual(0m, p.GetDecimal("MP", o.GetInt32("AccumAge", 0)));
			// The annuity's monthly payment at the accumulation age is the illustration's first
			// annual payout over twelve, rounded to cents: an AccumPMT of 12,000 gives 1,000.00.
			Assert.Equal(Math.Round(o.GetDecimal("AccumPMT", 0) / 12, 2), p.GetDecimal("MP", o.GetInt32("AccumAge", 0)));
			Exception e = Assert.ThrowsAny<Exception>(() => net.ModuleAction(id, "AddIllustration 1"));
			// Index 1 is out of range because the menu offers a single annuity, index 0.
			Assert.Contains("{must be from 0 to 0}", e.Message);
		}

		[Fact]
		public void SetupHidesTheGraphsOnTheTile()
		{
			DataNet net = Shell();
			string id = Add(net);
			string file = new AssemblyInfo(typeof(Program).Assembly).RPath + "DALRATRASetup.Init";
			try
			{
				ModuleDraw tile = net.Draw(id);
				// The tile is 174 pixels high with graphs and 106 without, and the point (20,120)
				// hits the graph link only while graphs are drawn.
				Assert.Equal(174, tile.Image.Height);
				Assert.Equal("ViewGraph 0", tile.LinkCommand(new Point(20, 120)));
				bool shown = false, fits = false;
				// A place and size saved at another font size (here too small for the buttons): the dialog keeps its own.
				File.WriteAllText("FormSetupDALRATRA.Init", "FormFormSetupLeft=0\r\nFormFormSetupTop=0\r\nFormFormSetupWidth=306\r\nFormFormSetupHeight=100\r\n");
				using (Driver d = new Driver())
				{
					// Records whether the box starts ticked and whether the OK button fits inside
					// the client area, then clears the box and accepts.
					d.On("FormSetup", f => { shown = ((CheckBox)Field(f, "CheckGraph")).Checked; fits = Field(f, "PushOK").Bottom <= f.ClientSize.Height; ((CheckBox)Field(f, "CheckGraph")).Checked = false; Answer(f, DialogResult.OK); });
					Assert.True(net.Find("DALRATRA.TelnoVio").DoSetup());
				}
				Assert.True(shown);
				Assert.True(fits);
				// The setting lands in the module's init file, which finally deletes so later
				// tests draw graphs again.
				Assert.Contains("HideGraph=True", File.ReadAllText(file));
				tile = net.Draw(id);
				Assert.Equal(106, tile.Image.Height);
				Assert.Null(tile.LinkCommand(new Point(20, 120)));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void CutAndPasteAreRefused()
		{
			DataNet net = Shell();
			string id = Add(net);
			List<string> said = new List<string>();
			using (Driver d = new Driver())
			{
				// Two identical steps are queued because Cut and Paste each show their own refusal
				// box.
				d.On("MessageBoxForm", f => { said.Add(Message(f)); Answer(f, DialogResult.OK); });
				d.On("MessageBoxForm", f => { said.Add(Message(f)); Answer(f, DialogResult.OK); });
				Assert.False(net.Cut(id));
				Assert.Null(net.Paste(id, Person(net), false));
			}
			string refused = "The illustration cannot be moved because it is matched to the person.";
			Assert.Equal(new string[] { refused, refused }, said.ToArray());
			// The illustration is still the person's only DALRATRA child.
			Assert.Single(net.WhoIsChild(Person(net), "DALRATRA.*"));
		}

		[Fact]
		public void EmployerChosenRowIsTheEmployer()
		{
			ArrayList list = new ArrayList();
			list.Add(Make("MyEmployer", "Fresno Unified School District", "Teacher"));
			list.Add(Make("MyEmployer", "Valley Adult School", "Evening Instructor"));
			// The form is built directly from two employers, outside any host.
			using (Form f = (Form)Make("FormEmployer", 1.0F, list))
			{
				PropertyInfo selected = f.GetType().GetProperty("Selected");
				f.Show();
				// The first row starts selected; a click on body row 1 moves Selected to 1.
				Assert.Equal(0, selected.GetValue(f));
				Click(f, 10, 1);
				Assert.Equal(1, selected.GetValue(f));
			}
		}

		[Fact]
		public void AssetTickLandsInTheCallersAsset()
		{
			ArrayList list = new ArrayList();
			list.Add(Make("MyAsset", "403(b)", "District TSA", 6.5m, 48000m, 250m));
			list.Add(Make("MyAsset", "IRA", "Rollover IRA", 5m, 31000m, 100m));
			// check is a public field of the asset type; each click on a row flips it on that
			// row's object only.
			FieldInfo check = list[0].GetType().GetField("check");
			using (Form f = (Form)Make("FormAsset", 1.0F, list))
			{
				f.Show();
				Click(f, 4, 1);
				Assert.False((bool)check.GetValue(list[0]));
				Assert.True((bool)check.GetValue(list[1]));
				// A second click on the same row clears the tick again.
				Click(f, 4, 1);
				Assert.False((bool)check.GetValue(list[1]));
			}
		}
	}
}
