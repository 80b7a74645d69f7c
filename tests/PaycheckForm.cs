/*
 * Loads the Paycheck Analysis form from its assembly and runs it through BaseForm.DoForm in host,
 * standalone and execute-only modes, checking its tabs, calculations, sub-forms, files and
 * returned packets. Run starts two UI timers before the blocking DoForm. One waits until the form
 * is visible, runs the job once and closes the form with the wanted result. The other answers
 * modal dialogs, giving a named sub-form the test's answer and closing any other with No while
 * recording its caption in Shown. Paycheck and Person build the packets most tests start from, and
 * KeepingTheDefault protects the user's saved default case.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Library;
using Xunit;
using static Tests.Drive;

namespace Tests
{
	/// <summary>The Paycheck Analysis form, driven through DoForm as a host or the start opens it.</summary>
	public class PaycheckForms
	{
		/// <summary>
		/// Folder the assembly is loaded from, resolved once for the class.
		/// </summary>
		static readonly string RPath = new AssemblyInfo().RPath;

		static Form Make()
		{
			// A new form is built on each call, so each test gets its own form state.
			Assembly asm = Assembly.LoadFrom(RPath + "PaycheckForm.dll");
			return (Form)Activator.CreateInstance(asm.GetType("PaycheckForm.PaycheckForm"));
		}

		static Control C(Form f, string name)
		{
			return (Control)Get(f, name);
		}

		// Types a value into a text box as a user would: enter, type, leave.
		static void Type(Form f, string box, string text)
		{
			// The enter and leave handlers are called by name, with the form as sender, around the
			// text change.
			Call(f, box + "_Enter", f, EventArgs.Empty);
			C(f, box).Text = text;
			Call(f, box + "_Leave", f, EventArgs.Empty);
		}

		/// <summary>Runs DoForm; job runs once the dialog shows, then the dialog closes with the given result.
		/// Message boxes and presentations the job opens are answered No and their captions kept in Shown.</summary>
		static DialogResult Run(Form f, BaseFormMode mode, Packet describe, Packet person, Packet din, Packet dout, CallbackBaseFormAction action, DialogResult close, Action<Form> job)
		{
			return Run(f, mode, describe, person, din, dout, action, close, job, null, null);
		}

		/// <summary>As Run; a sub-form of the type named sub gets the answer (posted, so its own messages are closed too).</summary>
		static DialogResult Run(Form f, BaseFormMode mode, Packet describe, Packet person, Packet din, Packet dout, CallbackBaseFormAction action, DialogResult close, Action<Form> job, string sub, Action<Form> answer)
		{
			Exception error = null;
			// Shown is static and cleared here, so it holds only the dialogs of this run.
			Shown.Clear();
			Timer t = new Timer();
			Timer w = new Timer();
			t.Interval = 100;
			w.Interval = 50;
			// t acts once: it waits until DoForm has shown the form, then stops itself before
			// running the job.
			t.Tick += delegate
			{
				if (!f.Visible)
					return;
				t.Stop();
				try
				{
					job(f);
				}
				catch (Exception e)
				{
					error = e;
				}
				// Setting the result asks the modal form to close with it; the form stays open if
				// its own checks refuse.
				f.DialogResult = close;
			};
			w.Tick += delegate
			{
				foreach (Form o in Application.OpenForms)
				{
					// A form matches sub by type name or by its Name. Its Tag marks it answered,
					// so later ticks skip it while its posted answer runs; a sub-form whose Tag is
					// already set is never answered.
					if (o != f && o.Modal && o.Visible && (o.GetType().Name == sub || o.Name == sub))
					{
						if (o.Tag == null)
						{
							Form g = o;
							g.Tag = "answered";
							// Posted, so the answer runs after this tick and the timer can still
							// answer the messages that answer opens.
							g.BeginInvoke(new MethodInvoker(delegate { answer(g); }));
						}
					}
					else if (o != f && o.Modal && o.Visible)
					{
						Shown.Add(o.Text);
						// Any other modal form gets No, and the loop stops there because closing
						// the form may change OpenForms during the walk.
						o.DialogResult = DialogResult.No;
						break;
					}
				}
			};
			t.Start();
			w.Start();
			((BaseForm)f).DoAction = action;
			Form parent = new Form();
			// DoForm blocks while the form is shown; both timers tick on this thread in its
			// message loop.
			DialogResult r = ((BaseForm)f).DoForm(parent, mode, describe, person, din, dout, new Packet(), new Canvas(), new ArrayList(), new InitFile(), null, null);
			t.Stop();
			w.Stop();
			parent.Dispose();
			if (error != null)
				throw new Exception(error.Message, error);
			return r;
		}

		/// <summary>
		/// Captions of the dialogs answered No, in the order they closed.
		/// </summary>
		static readonly ArrayList Shown = new ArrayList();

		static DialogResult Host(Form f, Packet din, Packet dout, Action<Form> job)
		{
			// Host mode is InteractContain, with the test person and the Caller callback, closed
			// with Cancel.
			return Run(f, BaseFormMode.InteractContain, new Packet(), Person(), din, dout, Caller, DialogResult.Cancel, job);
		}

		static DialogResult Alone(Form f, Action<Form> job)
		{
			// Standalone is TrustedExecute, with empty packets and no callback, closed with
			// Cancel.
			return Run(f, BaseFormMode.TrustedExecute, new Packet(), new Packet(), new Packet(), new Packet(), null, DialogResult.Cancel, job);
		}

		static object Caller(string command)
		{
			// Commands are trimmed and upper-cased before matching, so GetUpdateLast gives -1 and
			// WhoIsParent gives the name Tests; any other command gives null.
			switch (command.Trim().ToUpper())
			{
				case "GETUPDATELAST":
					return -1L;
				case "WHOISPARENT":
					return "Tests";
			}
			return null;
		}

		[Fact]
		public void StandaloneOpensWithItsTabsAndStatusLists()
		{
			Form f = Make();
			Alone(f, delegate(Form x)
			{
				TabControl tabs = (TabControl)C(x, "TabMain");
				// Standalone shows all eight tabs, the agent and client tabs included.
				Assert.Equal(new[] { "PageAgent", "PageClient", "PagePaycheck", "PageWithhold", "PageOptions", "PageGraph", "PagePreview", "PagePresent" },
					tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
				Assert.EndsWith(" - TelnoVio, Inc. Edition", x.Text);
				Assert.Contains("Single", ((ComboBox)C(x, "DropFederalStatus")).Items.Cast<object>().Select(o => o.ToString()));
				Assert.NotEmpty(((ComboBox)C(x, "DropStateStatus")).Items);
			});
		}

		[Fact]
		public void HostGetsTheValuesBackOnOK()
		{
			Form f = Make();
			Packet describe = new Packet();
			Packet dout = new Packet();
			DialogResult r = Run(f, BaseFormMode.InteractContain, describe, Person(), Paycheck(), dout, Caller, DialogResult.OK, delegate(Form x)
			{
				TabControl tabs = (TabControl)C(x, "TabMain");
				// In host mode the agent and client tabs are removed.
				Assert.False(tabs.TabPages.Contains((TabPage)C(x, "PageAgent")));
				Assert.False(tabs.TabPages.Contains((TabPage)C(x, "PageClient")));
				C(x, "TextDescription").Text = "More to the plan";
			});
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal("More to the plan", describe.GetString("Description"));
			// A new contribution of 300 against 150 before gives an employee change of 150, and
			// the employer change is also expected to be 150.
			Assert.Equal(150m, dout.GetDecimal("DeltaEmployeeAmt"));
			Assert.Equal(150m, dout.GetDecimal("DeltaEmployerAmt"));
			Assert.True(dout.GetDecimal("NewNetPay") > 0);
		}

		[Fact]
		public void CancelLeavesTheCallersCase()
		{
			Form f = Make();
			Packet din = Paycheck();
			Packet dout = new Packet();
			DialogResult r = Host(f, din, dout, delegate(Form x)
			{
				// DoValue succeeds on the form's own data, yet after Cancel the caller's gross
				// stays 3,000 and no net pay is returned.
				C(x, "TextGross").Text = "$4,000.00";
				Assert.True((bool)Call(x, "DoValue"));
			});
			Assert.Equal(DialogResult.Cancel, r);
			Assert.Equal(3000m, din.GetDecimal("GrossPaycheck"));
			Assert.False(dout.TestValue("NewNetPay"));
		}

		[Fact]
		public void InternetUpdateAsksFirst()
		{
			Form f = Make();
			Alone(f, delegate(Form x)
			{
				Click(x, "MainFileUpdate_Click");
				// Answering No to the update question leaves the form open.
				Assert.True(x.Visible);
			});
			Assert.Contains("Internet Update", Shown.Cast<string>());
		}

		[Fact]
		public void OKInHostNeedsADescription()
		{
			Form f = Make();
			DialogResult r = Run(f, BaseFormMode.InteractContain, new Packet(), Person(), Paycheck(), new Packet(), Caller, DialogResult.OK, delegate(Form x)
			{
				// OK with no description is refused: an Error box shows and the description page
				// is selected. The job then sets the text, so Run's own OK closes the form.
				x.DialogResult = DialogResult.OK;
				Assert.True(x.Visible);
				Assert.Equal("PageDescription", ((TabControl)C(x, "TabMain")).SelectedTab.Name);
				C(x, "TextDescription").Text = "Plan";
			});
			Assert.Equal(DialogResult.OK, r);
			Assert.Contains("Error", Shown.Cast<string>());
		}

		[Fact]
		public void OptionsShowTheChangeInTakeHomePay()
		{
			Form f = Make();
			Host(f, Paycheck(), new Packet(), delegate(Form x)
			{
				Assert.True((bool)Call(x, "DoValue"));
				Packet dout = (Packet)Get(x, "DataOut");
				// Contributions of 150 extra from the employee and 150 from the employer give the
				// 300 total. Take-home pay falls, but by less than the 150 extra contribution.
				Assert.Equal("$150.00", C(x, "LabelAmountEmployee").Text);
				Assert.Equal("$300.00", C(x, "LabelAmountTotal").Text);
				Assert.Equal(TextForm.SetDollar(dout.GetDecimal("NewNetPay"), 2), C(x, "LabelAmountPay").Text);
				Assert.True(dout.GetDecimal("DeltaNetPay") < 0 && dout.GetDecimal("DeltaNetPay") > -150m);
				// a new gross gives the new contribution its new percent
				Type(x, "TextGross", "6000");
				// 150 over a gross of 6,000 is 2.50%, and 300 over 6,000 is 5.00%.
				Assert.Equal("2.50%", C(x, "TextPreEmployeePct").Text);
				Assert.Equal("5.00%", C(x, "TextNewEmployeePct").Text);
			});
		}

		[Fact]
		public void ZeroGrossGetsTheFormsMessage()
		{
			Form f = Make();
			Packet din = Paycheck();
			din["GrossPaycheck"] = 0m;
			Host(f, din, new Packet(), delegate(Form x)
			{
				TabControl tabs = (TabControl)C(x, "TabMain");
				tabs.SelectedTab = (TabPage)C(x, "PageGraph");
				// With a zero gross, DoValue fails and moves back to the paycheck page, and
				// PullDataIn throws the Validation whose message the form shows.
				Assert.False((bool)Call(x, "DoValue"));
				Assert.Equal("PagePaycheck", tabs.SelectedTab.Name);
				Validation v = Assert.Throws<Validation>(() => Call(x, "PullDataIn", false));
				Assert.Equal("Enter the gross salary per paycheck", v.Message);
			});
			Assert.Contains("Error", Shown.Cast<string>());
		}

		[Fact]
		public void OnlyStatesWithTablesReachPaycheckCalc()
		{
			Form f = Make();
			Packet person = Person();
			person["ClientStateCode"] = "NY";
			Run(f, BaseFormMode.InteractContain, new Packet(), person, Paycheck(), new Packet(), Caller, DialogResult.Cancel, delegate(Form x)
			{
				ComboBox states = (ComboBox)C(x, "DropClientState");
				// States without tables are left out of the list, so NY gives way to CA, which
				// DoValue then writes into the person.
				Assert.DoesNotContain("NY", states.Items.Cast<object>().Select(o => o.ToString()));
				Assert.Equal("CA", states.SelectedItem.ToString());
				Assert.True((bool)Call(x, "DoValue"));
				Assert.Equal("CA", ((Packet)Get(x, "DataPerson")).GetString("ClientStateCode"));
			});
		}

		[Fact]
		public void WithholdingCalculateButtons()
		{
			Form f = Make();
			Host(f, Paycheck(), new Packet(), delegate(Form x)
			{
				Click(x, "PushFICASS_Click");
				Click(x, "PushFICAMedicare_Click");
				// The expected amounts equal 3,000 × 0.062 and 3,000 × 0.0145.
				Assert.Equal("$186.00", C(x, "TextFICASS").Text);
				Assert.Equal("$43.50", C(x, "TextFICAMedicare").Text);
				// Cleared boxes are refilled with positive amounts by their calculate buttons.
				C(x, "TextWithFederal").Text = "";
				C(x, "TextWithState").Text = "";
				Click(x, "PushWithFederal_Click");
				Click(x, "PushWithState_Click");
				Assert.True(TextForm.GetDecimal(C(x, "TextWithFederal").Text) > 0);
				Assert.True(TextForm.GetDecimal(C(x, "TextWithState").Text) > 0);
			});
		}

		[Fact]
		public void ResetAndTransfer()
		{
			Form f = Make();
			Packet din = Paycheck();
			din["AfterSavings"] = 50m;
			Host(f, din, new Packet(), delegate(Form x)
			{
				Click(x, "PushOptionTransfer_Click");
				// With 50 of after-tax savings, transfer gives 200 and no savings, and reset
				// brings back 150 and 50.
				Assert.Equal("$200.00", C(x, "TextNewEmployeeAmt").Text);
				Assert.Equal("$0.00", C(x, "TextNewSavings").Text);
				Click(x, "PushOptionReset_Click");
				Assert.Equal("$150.00", C(x, "TextNewEmployeeAmt").Text);
				Assert.Equal("$50.00", C(x, "TextNewSavings").Text);
			});
		}

		[Fact]
		public void ChangeInTakeHomePayFindsTheContribution()
		{
			Form f = Make();
			Host(f, Paycheck(), new Packet(), delegate(Form x)
			{
				Assert.True((bool)Call(x, "DoValue"));
				// A wanted change of -200 in take-home pay is solved back into the contribution to
				// within a cent, and it needs more than 300.
				Type(x, "TextChangePay", "-200");
				Packet dout = (Packet)Get(x, "DataOut");
				Assert.InRange(dout.GetDecimal("DeltaNetPay"), -200.01m, -199.99m);
				Assert.True(TextForm.GetDecimal(C(x, "TextNewEmployeeAmt").Text) > 300m);
			});
		}

		[Fact]
		public void GraphTabDrawsCompareAndRetire()
		{
			Form f = Make();
			Host(f, Paycheck(), new Packet(), delegate(Form x)
			{
				TabControl tabs = (TabControl)C(x, "TabMain");
				tabs.SelectedTab = (TabPage)C(x, "PageGraph");
				// DoEvents lets the tab change draw the graph before it is checked.
				Application.DoEvents();
				Assert.NotNull(((PictureBox)C(x, "PictureGraph")).Image);
				string compare = C(x, "LabelGraphText").Text;
				((RadioButton)C(x, "RadioGraph1")).Checked = true;
				// Picking the second graph draws it with a different text, and the assumptions
				// group is enabled for it.
				Assert.NotNull(((PictureBox)C(x, "PictureGraph")).Image);
				Assert.NotEqual(compare, C(x, "LabelGraphText").Text);
				Assert.True(C(x, "GroupAssumptions").Enabled);
			});
		}

		[Fact]
		public void GraphLayoutDialogKeepsTheLayout()
		{
			Form f = Make();
			Run(f, BaseFormMode.InteractContain, new Packet(), Person(), Paycheck(), new Packet(), Caller, DialogResult.Cancel, delegate(Form x)
			{
				((TabControl)C(x, "TabMain")).SelectedTab = (TabPage)C(x, "PageGraph");
				Application.DoEvents();
				// The mouse down opens FormGraphView, whose answer sets legend mode 0. The form
				// keeps that layout in Init and in the print options, and the token is then
				// cleared so other tests start without it.
				Call(x, "PictureGraph_MouseDown", x, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				InitFile init = (InitFile)Get(x, "Init");
				Assert.Contains("ModeLegend=0", init.GetString("LayoutCompare"));
				Assert.Contains("ModeLegend=0", ((Packet)Get(x, "DataOptPrint")).GetString("LayoutCompare"));
				init.TokenClear("LayoutCompare");
			}, "FormGraphView", delegate(Form v)
			{
				((FormGraphView)v).TheGraph.ModeLegend = 0;
				v.DialogResult = DialogResult.OK;
			});
		}

		[Fact]
		public void PreviewPagesAndPDF()
		{
			Form f = Make();
			string pdf = Path.Combine(Path.GetTempPath(), "PaycheckForm.pdf");
			Host(f, Paycheck(), new Packet(), delegate(Form x)
			{
				((CheckBox)C(x, "CheckPrintCover")).Checked = true;
				((CheckBox)C(x, "CheckPrintComparison")).Checked = true;
				TabControl tabs = (TabControl)C(x, "TabMain");
				tabs.SelectedTab = (TabPage)C(x, "PagePreview");
				Application.DoEvents();
				Canvas canvas = (Canvas)Get(x, "TheCanvas");
				// Cover and comparison pages are ticked, so at least two pages are expected.
				Assert.True(canvas.PageTotal >= 2);
				canvas.ExportToPDF(pdf);
			});
			// A PDF file begins with the bytes %PDF.
			Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf), 0, 4));
			File.Delete(pdf);
		}

		[Fact]
		public void PresentationIsOfferedAfterTheValues()
		{
			Form f = Make();
			Host(f, Paycheck(), new Packet(), delegate(Form x)
			{
				TabControl tabs = (TabControl)C(x, "TabMain");
				tabs.SelectedTab = (TabPage)C(x, "PagePresent");
				Application.DoEvents();
				Assert.True(((RadioButton)C(x, "RadioPresent0")).Checked);
				Click(x, "PushPresentStart_Click");
			});
			// Starting the presentation shows a dialog captioned FutureName, which is answered No.
			Assert.Contains("FutureName", Shown.Cast<string>());
		}

		[Fact]
		public void StandaloneSavesAndOpensACase()
		{
			Form f = Make();
			// The case is saved in the user's storage folder under last name, comma, first name;
			// the file is deleted before and after the test.
			string file = WorkPath.FolderBuild(WorkPathType.User, "SSL", "SSL_Paycheck") + "Storage" + Path.DirectorySeparatorChar + "Tester, Pat.NETCase";
			File.Delete(file);
			Run(f, BaseFormMode.TrustedExecute, new Packet(), new Packet(), new Packet(), new Packet(), null, DialogResult.Cancel, delegate(Form x)
			{
				C(x, "TextClientNameFirst").Text = "Pat";
				C(x, "TextClientNameLast").Text = "Tester";
				C(x, "TextGross").Text = "$2,500.00";
				Click(x, "MainFileSave_Click");
				Assert.True(File.Exists(file));
				C(x, "TextGross").Text = "";
				Click(x, "MainFileOpen_Click");
				Assert.Equal("$2,500.00", C(x, "TextGross").Text);
				Assert.Equal("Tester, Pat", ((Packet)Get(x, "DataPerson")).GetString("ClientNameReverse"));
			}, "FormStoreSelect", delegate(Form o)
			{
				// FormStoreSelect is answered by selecting only the item whose text is the saved
				// name.
				ListView list = o.Controls.OfType<ListView>().First();
				foreach (ListViewItem i in list.Items)
					i.Selected = i.Text == "Tester, Pat";
				o.DialogResult = DialogResult.OK;
			});
			File.Delete(file);
		}

		[Fact]
		public void NotesAreKeptWithTheClient()
		{
			Form f = Make();
			Run(f, BaseFormMode.TrustedExecute, new Packet(), new Packet(), new Packet(), new Packet(), null, DialogResult.Cancel, delegate(Form x)
			{
				Click(x, "PushNotes_Click");
				Call(x, "PullDataPerson", false);
				// Notes are stored as a file in the person packet and read back as UTF-8.
				Assert.Equal("Call in May", System.Text.Encoding.UTF8.GetString(((Packet)Get(x, "DataPerson")).GetFile("Notes")));
			}, "FormNotes", delegate(Form n)
			{
				((FormNotes)n).TextNotes.Text = "Call in May";
				n.DialogResult = DialogResult.OK;
			});
		}

		[Fact]
		public void HelpAboutShowsTheProduct()
		{
			Form f = Make();
			Alone(f, delegate(Form x)
			{
				Click(x, "MainHelpAbout_Click");
			});
			Assert.Contains("About Paycheck Analysis Calculator", Shown.Cast<string>());
		}

		[Fact]
		public void SaveAsDefaultIsWhatFileNewOpens()
		{
			Form f = Make();
			KeepingTheDefault(delegate
			{
				Alone(f, delegate(Form x)
				{
					C(x, "TextGross").Text = "$2,750.00";
					Click(x, "MainFileSaveDefault_Click");
					C(x, "TextGross").Text = "$1.00";
					// StoreReset then StoreNew loads the saved default, so the 2,750 replaces the
					// 1.00.
					Call(x, "StoreReset");
					Call(x, "StoreNew");
					Assert.Equal("$2,750.00", C(x, "TextGross").Text);
				});
			});
		}

		[Fact]
		public void ExecuteOnlyKeepsTheCaseAsTheDefaultOnClosing()
		{
			Form f = Make();
			KeepingTheDefault(delegate
			{
				Run(f, BaseFormMode.ExecuteOnly, new Packet(), new Packet(), new Packet(), new Packet(), null, DialogResult.Cancel, delegate(Form x)
				{
					// Execute-only mode drops Save from the File menu and keeps the case as the
					// default on closing; LoadDef reads it back, and its packet tagged In holds
					// 2,600.
					Assert.False(((MenuItem)Get(x, "MainFile")).MenuItems.Contains((MenuItem)Get(x, "MainFileSave")));
					C(x, "TextGross").Text = "$2,600.00";
				});
				Packet din = ((ArrayList)new MyStore() { TheGate = "SSL", TheBuild = "SSL_Paycheck" }.LoadDef()).Cast<Packet>().First(p => (string)p.Tag == "In");
				Assert.Equal(2600m, din.GetDecimal("GrossPaycheck"));
			});
		}

		// Runs a job that writes the user's default case, then puts the one that was there back.
		static void KeepingTheDefault(Action job)
		{
			string file = WorkPath.FolderBuild(WorkPathType.User, "SSL", "SSL_Paycheck") + "Default.NETCase";
			// The existing default is kept in memory; finally writes it back, or deletes the file
			// when there was none.
			byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
			try
			{
				job();
			}
			finally
			{
				if (kept == null)
					File.Delete(file);
				else
					File.WriteAllBytes(file, kept);
			}
		}

		[Fact]
		public void ViewFontSizeIsKept()
		{
			Form f = Make();
			Alone(f, delegate(Form x)
			{
				Click(x, "MainViewSizeLarge_Click");
				Assert.True(((MenuItem)Get(x, "MainViewSizeLarge")).Checked);
				// Large is stored by its FontFactor number, and the job ends on the smallest size.
				Assert.Equal((int)FontFactor.Large, ((InitFile)Get(x, "Init")).GetInt32("FontSize"));
				Click(x, "MainViewSizeSmallest_Click");
			});
		}

		[Fact]
		public void BirthdateShowsItsDateAfterAFontSizeChange()
		{
			Form f = Make();
			Alone(f, delegate(Form x)
			{
				Control date = Birthdate(x);
				// Some dark pixels must be drawn both before and after the size change.
				Assert.True(Inked(date) > 0);
				Click(x, "MainViewSizeMedium_Click");
				Assert.True(Inked(date) > 0);
				Click(x, "MainViewSizeSmallest_Click");
			});
		}

		[Fact]
		public void BirthdateRefusesAMonthPastToday()
		{
			Form f = Make();
			Alone(f, delegate(Form x)
			{
				Control date = Birthdate(x);
				Inked(date); // drawn, the picker knows where its parts are
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
				wndProc.Invoke(date, new object[] { Message.Create(date.Handle, 0x201, (IntPtr)1, (IntPtr)(10 << 16 | 8)) }); // a click on the month
				// An up key on the month would move the date past today, and the picker keeps
				// today.
				wndProc.Invoke(date, new object[] { Message.Create(date.Handle, 0x100, (IntPtr)Keys.Up, IntPtr.Zero) });
				Assert.Equal(DateTime.Today, ((DateTimePicker)date).Value);
			});
		}

		// The Client tab's birthdate, ticked.
		static Control Birthdate(Form x)
		{
			((TabControl)C(x, "TabMain")).SelectedTab = (TabPage)C(x, "PageClient");
			((CheckBox)C(x, "CheckClientDOB")).Checked = true;
			return C(x, "DateClientDOB");
		}

		// The dark pixels a control draws inside its border, left of its drop-down button.
		static int Inked(Control c)
		{
			int n = 0;
			using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(c.Width, c.Height))
			{
				c.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, c.Width, c.Height));
				// Three pixels of border on each side, and twenty on the right for the drop-down
				// button, are skipped; a brightness under 0.5 counts as dark.
				for (int x = 3; x < c.Width - 20; x++)
					for (int y = 3; y < c.Height - 3; y++)
						if (b.GetPixel(x, y).GetBrightness() < 0.5f)
							n++;
			}
			return n;
		}

		[Fact]
		public void MaximizeRunsTax1040FormAndTakesItsResults()
		{
			Form f = Make();
			Run(f, BaseFormMode.InteractContain, new Packet(), Person(), Paycheck(), new Packet(), Caller, DialogResult.Cancel, delegate(Form x)
			{
				Click(x, "PushTax1040_Click");
				// The packet sent to the 1040 form carries the case's 24 pays a year.
				Packet sent = (Packet)Get(x, "tax_1040_in");
				Assert.Equal(24, sent.GetInt32("ClientPayPerYear"));
				Assert.Equal(2220.5m, sent.GetDecimal("ClientPayNet"));
				Assert.Equal("72,000", ((Packet)Get(x, "tax_1040_out")).GetString("AGI"));
				// The AGI of 72,000 from the typed gross comes back both in tax_1040_out and
				// inside DataIn.
				Assert.Equal("72,000", ((Packet)Get(x, "DataIn")).GetPacket("Tax1040DataOut").GetString("AGI"));
			}, "Tax1040Form", delegate(Form t)
			{
				// The 1040 form is opened in CreateImport mode.
				Assert.Equal(BaseFormMode.CreateImport, (BaseFormMode)Get(t, "Mode"));
				C(t, "TextGross").Text = "$72,000";
				C(t, "TextRPayNet").Text = "$2,123";
				t.DialogResult = DialogResult.OK;
			});
		}

		[Fact]
		public void MACRunsMAC403bFormAndTakesItsResults()
		{
			Form f = Make();
			Run(f, BaseFormMode.InteractContain, new Packet(), Person(), Paycheck(), new Packet(), Caller, DialogResult.Cancel, delegate(Form x)
			{
				Click(x, "PushMAC403b_Click");
				// MAC403b's output, with its Cap415 value, is kept both on its own and inside
				// DataIn.
				Assert.True(((Packet)Get(x, "mac_403b_out")).TestValue("Cap415"));
				Assert.True(((Packet)Get(x, "DataIn")).GetPacket("MAC403bDataOut").TestValue("Cap415"));
			}, "MAC403bForm", delegate(Form t)
			{
				t.DialogResult = DialogResult.OK;
			});
		}

		static Packet Paycheck()
		{
			Packet p = new Packet();
			// The In and Person tags match the tags stored case packets are found by, as in the
			// execute-only test.
			p.Tag = "In";
			p["GrossPaycheck"] = 3000m;
			// Contributions of 150 before and 300 after give the 150 change several tests expect.
			p["PaychecksPerYear"] = 24;
			p["PreEmployeeAmt"] = 150m;
			p["NewEmployeeAmt"] = 300m;
			p["EmployerMatch"] = 2;
			p["FederalExempt"] = 1;
			p["StateExempt"] = 1;
			p["WithFederal"] = 300m;
			p["WithState"] = 100m;
			p["FICASS"] = 186m;
			p["FICAMedicare"] = 43.5m;
			p["RetFundRoR"] = 6m;
			p["YearAccumulate"] = 20;
			p["YearWait"] = 1;
			return p;
		}

		static Packet Person()
		{
			Packet p = new Packet();
			// CA is a state with tables, which the state test relies on.
			p.Tag = "Person";
			p["ClientStateCode"] = "CA";
			p["ClientNameFirst"] = "Ann";
			p["ClientNameLast"] = "Lee";
			p["ClientName"] = "Ann Lee";
			p["ClientAge"] = 40;
			return p;
		}
	}
}
