/*
 * Opens the MitaVex calculator through BaseFormLoad.Invoke in standalone or Pro mode and drives
 * its menus, buttons and tabs by reflection, checking what each action writes to the case, person
 * and result packets. Open starts a UI timer before the blocking Invoke. On a tick, the timer runs
 * the job once on the main form, posted so the timer keeps ticking, and closes every other newly
 * shown form. Each such form gets the next queued answer, else the otherwise handler, else No for
 * a Confirm box and Cancel for the rest. Each answered form's caption and message text are logged
 * in messages, which tests check in order. Exceptions thrown in the job or an answer are held and
 * rethrown once Invoke returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Library;
using Xunit;
using static Tests.Drive;

namespace Tests
{
	/// <summary>MitaVex opened through BaseFormLoad.Invoke, as the start and DALRATRA open it; each job is driven through its handlers.</summary>
	public class MitaVex
	{
		private static readonly string RPath = new AssemblyInfo(typeof(Packet).Assembly).RPath;
		/// <summary>
		/// The MitaVex form found on the first tick; set once per Open.
		/// </summary>
		private Form main;
		/// <summary>
		/// The last exception caught in a job or answer; Open wraps it and throws after the form
		/// has closed.
		/// </summary>
		private Exception fault;
		/// <summary>
		/// Answers for the dialogs a job opens, taken one per dialog in the order they show.
		/// </summary>
		private Queue<Func<Form, DialogResult>> answers = new Queue<Func<Form, DialogResult>>();
		/// <summary>
		/// Forms already answered, so a form still open while its posted close is pending is not
		/// answered twice.
		/// </summary>
		private List<Form> handled = new List<Form>();
		/// <summary>
		/// One entry per answered dialog: its caption, a colon and a space, then its message text.
		/// An empty message text still leaves the caption and separator.
		/// </summary>
		private List<string> messages = new List<string>();
		/// <summary>
		/// Answers dialogs once the queue is empty; a test sets it inside its job.
		/// </summary>
		private Func<Form, DialogResult> otherwise;

		// Opens MitaVex, runs the job on the shown form, then closes it with the result the job returns.
		private DialogResult Open(BaseFormMode mode, Packet person, Packet dataIn, Packet dataOut, Packet describe, Func<Form, DialogResult> job)
		{
			// Passes an empty print option packet.
			return Open(mode, person, dataIn, dataOut, describe, new Packet(), job);
		}

		private DialogResult Open(BaseFormMode mode, Packet person, Packet dataIn, Packet dataOut, Packet describe, Packet optPrint, Func<Form, DialogResult> job)
		{
			bool started = false;
			// Counts 50 ms ticks in which only already answered forms are visible.
			int stuck = 0;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form top = null, last = null;
				// After the loop, top is the last visible form not yet handled, in OpenForms
				// order, and last is the last visible form of any kind.
				foreach (Form f in Application.OpenForms)
				{
					if (f.Visible && !handled.Contains(f))
						top = f;
					if (f.Visible)
						last = f;
				}
				// A dialog that refused to close on its answer (its own check failed) is cancelled after a while.
				if (top == null && last != null && last != main && ++stuck > 40)
				{
					// Reached after more than 40 quiet ticks, about two seconds. The last visible
					// form other than the main one is then cancelled and logged as Stuck.
					stuck = 0;
					messages.Add("Stuck: " + last.Text);
					last.DialogResult = DialogResult.Cancel;
				}
				if (top == null)
					return;
				stuck = 0;
				// Only the first MitaVex form starts the job; later ticks never rerun it.
				if (!started && top.GetType().FullName == "MitaVex.MitaVex")
				{
					started = true;
					main = top;
					handled.Add(top);
					// Run outside the tick, so the timer goes on answering the dialogs the job opens.
					top.BeginInvoke(new MethodInvoker(delegate
					{
						DialogResult r = DialogResult.Cancel;
						try
						{
							r = job(top);
						}
						catch (Exception e)
						{
							fault = e;
						}
						// Closing the main form ends Invoke; Cancel is used when the job threw.
						top.DialogResult = r;
					}));
				}
				else if (top.GetType().FullName != "MitaVex.MitaVex")
				{
					handled.Add(top);
					messages.Add(top.Text + ": " + MessageText(top));
					DialogResult r = DialogResult.Cancel;
					try
					{
						// Queued answers come first, then the otherwise handler, then a default:
						// No for a Confirm box and Cancel for any other.
						r = answers.Count > 0 ? answers.Dequeue()(top) : otherwise != null ? otherwise(top) : top.Text == "Confirm" ? DialogResult.No : DialogResult.Cancel;
					}
					catch (Exception e)
					{
						fault = e;
					}
					// Closed outside the tick too: a dialog's own closing checks may open a message.
					Form answered = top;
					// The result is held in a local, so the posted close uses this form and this
					// answer, not those of a later tick.
					answered.BeginInvoke(new MethodInvoker(delegate { answered.DialogResult = r; }));
				}
			};
			timer.Start();
			Form parent = new Form();
			// Invoke blocks while the form is shown, and the Windows Forms timer ticks on this
			// same thread during that loop. Null packets become empty ones, and only Pro mode gets
			// the Host callback.
			DialogResult result = BaseFormLoad.Invoke(RPath, "MitaVex", parent, mode, describe ?? new Packet(), person ?? new Packet(), dataIn ?? new Packet(),
				dataOut ?? new Packet(), optPrint, new Canvas(), new ArrayList(), new InitFile(), null, null,
				mode == BaseFormMode.Pro ? new CallbackBaseFormAction(Host) : null);
			timer.Stop();
			if (fault != null)
				throw new Exception("Job failed", fault);
			return result;
		}

		private static string MessageText(Form f)
		{
			FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			// Forms without a msgbox_text field log an empty text.
			return fi != null ? (string)fi.GetValue(f) : "";
		}

		private static string Text(Form f, string control)
		{
			return ((Control)Get(f, control)).Text;
		}

		private static void Put(Form f, string control, string text)
		{
			((Control)Get(f, control)).Text = text;
		}
	
		[Fact]
		public void ProModeCancelLeavesTheCase()
		{
			// The case keeps its salary of 60,000 when the job cancels after typing a new one, and
			// no goal is calculated into dataOut.
			Packet dataIn = Case(), dataOut = new Packet();
			DialogResult r = Open(BaseFormMode.Pro, Person(), dataIn, dataOut, null, delegate(Form f)
			{
				Put(f, "TextSalary", "$75,000");
				return DialogResult.Cancel;
			});
			Assert.Equal(DialogResult.Cancel, r);
			Assert.Equal(60000m, dataIn.GetDecimal("SalaryAnnual"));
			Assert.False(dataOut.TestValue("GoalReq"));
		}

		[Fact]
		public void ProModeOkCalculatesAndReturnsTheCase()
		{
			Packet describe = new Packet(), dataIn = Case(), dataOut = new Packet();
			// On OK the description goes to describe, the inputs stay in dataIn, and the
			// calculated goal and age array land in dataOut.
			DialogResult r = Open(BaseFormMode.Pro, Person(), dataIn, dataOut, describe, delegate(Form f)
			{
				Put(f, "TextDescription", "Plan review");
				return DialogResult.OK;
			});
			Assert.Equal(DialogResult.OK, r);
			Assert.Equal("Plan review", describe.GetString("Description"));
			Assert.Equal(62, dataIn["AgeRetire"]);
			Assert.True(dataOut.GetDecimal("GoalReq") > 0);
			Assert.True(dataOut.SizeArray("AccumAge") > 0);
		}

		[Fact]
		public void EmptyEmployerAndLowSalaryGetTheValidationMessage()
		{
			Open(BaseFormMode.STANDALONE, null, null, null, null, delegate(Form f)
			{
				// An empty employer fails DoValue and switches to the DALRATRA page; a salary of
				// 500 fails against the 1,000 floor named in the message. Both messages are logged
				// under their Error caption.
				Put(f, "TextEmployerName", "");
				Assert.False((bool)Call(f, "DoValue"));
				Assert.Equal("PageDALRATRA", ((TabControl)Get(f, "TabMain")).SelectedTab.Name);
				Put(f, "TextEmployerName", "Valley Unified");
				Put(f, "TextSalary", "$500");
				Assert.False((bool)Call(f, "DoValue"));
				return DialogResult.Cancel;
			});
			Assert.Contains("Error: Enter the employer name", messages);
			Assert.Contains("Error: Enter a current salary of at least $1,000", messages);
		}

		[Fact]
		public void AdvisorFieldsGoToThePersonAndReorderAsksTheActivation()
		{
			Open(BaseFormMode.STANDALONE, null, null, null, null, delegate(Form f)
			{
				Put(f, "TextAgentNameFirst", "Jo");
				Put(f, "TextAgentNameLast", "Smith");
				Put(f, "TextAgentAgency", "Smith Planning");
				// PullDataPerson(false) copies the advisor fields into DataPerson, joining the
				// first and last names with a space.
				Call(f, "PullDataPerson", false);
				Packet person = (Packet)Get(f, "DataPerson");
				Assert.Equal("Jo Smith", person.GetString("AgentName"));
				Assert.Equal("Smith Planning", person.GetString("AgentAgency"));
				// The reorder button opens an Activation dialog with no message text, the first
				// form logged.
				Click(f, "PushOrder_Click");
				return DialogResult.Cancel;
			});
			Assert.Equal("Activation: ", messages[0]);
		}

		[Fact]
		public void ClientNotesAreKeptWithThePerson()
		{
			Open(BaseFormMode.STANDALONE, null, null, null, null, delegate(Form f)
			{
				// Queued before the click so the notes dialog gets this answer; TextNotes is a
				// public field of that dialog.
				answers.Enqueue(delegate(Form d)
				{
					((TextBox)d.GetType().GetField("TextNotes").GetValue(d)).Text = "Call in May";
					return DialogResult.OK;
				});
				Click(f, "PushNotes_Click");
				Call(f, "PullDataPerson", false);
				Assert.Equal("Call in May", ((Packet)Get(f, "DataPerson")).GetString("Notes"));
				return DialogResult.Cancel;
			});
		}

		[Fact]
		public void PaychecksPerYearEditDropsTheResults()
		{
			Open(BaseFormMode.Pro, Person(), Case(), null, null, delegate(Form f)
			{
				Assert.True((bool)Call(f, "DoValue"));
				Control box = (Control)Get(f, "TextPaychecksYear");
				// Enter and leave are raised by reflection so the box's own handlers run as for a
				// user edit. Leaving with a new value clears ValidValue until DoValue runs again.
				MethodInfo raise = typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance);
				raise.Invoke(box, new object[] { EventArgs.Empty });
				box.Text = "26";
				typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
				Assert.False((bool)Get(f, "ValidValue"));
				Assert.True((bool)Call(f, "DoValue"));
				Assert.Equal(26, ((Packet)Get(f, "DataIn")).GetInt32("PaychecksDC"));
				return DialogResult.Cancel;
			});
		}

		[Fact]
		public void InternetUpdateClosesTheFormForTheUpdate()
		{
			DialogResult r = Open(BaseFormMode.STANDALONE, null, null, null, null, delegate(Form f)
			{
				// Yes to the update question makes the form set its own result to Abort; returning
				// that result keeps it when Open closes the form.
				answers.Enqueue(delegate(Form d) { return DialogResult.Yes; });
				Click(f, "MainFileUpdate_Click");
				return f.DialogResult;
			});
			Assert.Equal(DialogResult.Abort, r);
			Assert.StartsWith("Internet Update: Look for an update", messages[0]);
		}

		[Fact]
		public void ViewFontSizeIsCheckedAndKept()
		{
			Open(BaseFormMode.STANDALONE, null, null, null, null, delegate(Form f)
			{
				// The size is read first and put back by FontSizeChange at the end. Large is
				// stored as 3 in the form's Init.
				int size = (int)Get(f, "font_size");
				Click(f, "MainViewSizeLarge_Click");
				Assert.True(((MenuItem)Get(f, "MainViewSizeLarge")).Checked);
				Assert.False(((MenuItem)Get(f, "MainViewSizeSmallest")).Checked);
				Assert.Equal(3, ((InitFile)Get(f, "Init")).GetInt32("FontSize"));
				Call(f, "FontSizeChange", size);
				return DialogResult.Cancel;
			});
		}

		[Fact]
		public void LaunchHandsTheCaseToTheIllustrationSystem()
		{
			string received = null;
			int listed = 0;
			Open(BaseFormMode.Pro, Person(), Case(), null, null, delegate(Form f)
			{
				Assert.True((bool)Call(f, "DoValue"));
				// Two answers are taken in order: first the product list, which has one item and
				// gets index 0, then the form that shows what was received.
				answers.Enqueue(delegate(Form d)
				{
					listed = ((ListBox)Get(d, "ListProduct")).Items.Count;
					d.GetType().GetField("SelectIndex").SetValue(d, 0);
					return DialogResult.OK;
				});
				answers.Enqueue(delegate(Form d)
				{
					received = Text(d, "TextReceived");
					return DialogResult.OK;
				});
				Click(f, "PushIllustration_Click");
				return DialogResult.Cancel;
			});
			Assert.Equal(1, listed);
			Assert.Contains("Mode: Illustration", received);
			// The received text carries value markup; a premium of 20000.00 matches the case's
			// ValueDC of 20,000.
			Assert.Contains("<Value Name=\"ProductIndex\" Type=\"String\">1</Value>", received);
			Assert.Contains("<Value Name=\"Premium\" Type=\"Decimal\">20000.00</Value>", received);
			Assert.Contains("<Value Name=\"ClientName\" Type=\"String\">Ann Lee</Value>", received);
		}


		[Fact]
		public void PlanListDcPlanAndSocialSecurityFeedTheCalculation()
		{
			Open(BaseFormMode.Pro, Person(), Case(), null, null, delegate(Form f)
			{
				ComboBox plans = (ComboBox)Get(f, "ComboRetPlan");
				// Two plans are offered. The DC balance box is enabled only for the second, and
				// ticking no Social Security disables its age box.
				Assert.Equal(new[] { "CalDALRATRA", "Cash Balance Benefit" }, plans.Items.Cast<object>().Select(o => o.ToString()).ToArray());
				Assert.False(((Control)Get(f, "TextRetPlanDC")).Enabled);
				plans.SelectedIndex = 1;
				Assert.True(((Control)Get(f, "TextRetPlanDC")).Enabled);
				Put(f, "TextRetPlanDC", "$5,000");
				((CheckBox)Get(f, "CheckSSNone")).Checked = true;
				Assert.False(((Control)Get(f, "TextSSRetAge")).Enabled);
				Assert.True((bool)Call(f, "DoValue"));
				Packet dataIn = (Packet)Get(f, "DataIn");
				Assert.Equal("Cash Balance Benefit", dataIn.GetString("DALRATRAPlanName"));
				// The typed $5,000 is stored as ERDC_Balance, and the plan is stored by its name.
				Assert.Equal(5000m, dataIn.GetDecimal("ERDC_Balance"));
				Assert.False(dataIn.GetBoolean("SSParticipant"));
				Assert.True(((Packet)Get(f, "DataOut")).GetDecimal("GoalReq") > 0);
				return DialogResult.Cancel;
			});
		}

		[Fact]
		public void GraphTabDrawsTheIncomeGraphAndOpensTheViewer()
		{
			Open(BaseFormMode.Pro, Person(), Case(), null, null, delegate(Form f)
			{
				TabControl tabs = (TabControl)Get(f, "TabMain");
				tabs.SelectedTab = (TabPage)Get(f, "PageGraph");
				Assert.NotNull(((PictureBox)Get(f, "PictureGraph")).Image);
				Assert.NotEqual("", Text(f, "LabelGraphText"));
				// A mouse down on the graph opens the layout dialog, which gets Cancel by default
				// and is logged with empty text.
				Call(f, "PictureGraph_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				return DialogResult.Cancel;
			});
			Assert.Equal(new[] { "Graph Layout: " }, messages.ToArray());
		}

		[Fact]
		public void PreviewShowsTheReportAndPdfWritesIt()
		{
			string pdf = Path.Combine(Path.GetTempPath(), "MitaVexTest.pdf");
			File.Delete(pdf);
			Packet opt = new Packet();
			// Cover, report and ledger pages are asked for, so at least three pages are expected.
			opt["PageCover"] = 1;
			opt["PageReport"] = 1;
			opt["PageLedger"] = 1;
			Open(BaseFormMode.Pro, Person(), Case(), null, null, opt, delegate(Form f)
			{
				TabControl tabs = (TabControl)Get(f, "TabMain");
				tabs.SelectedTab = (TabPage)Get(f, "PagePreview");
				Assert.True((bool)Get(f, "ValidPreview"));
				Assert.True(((Canvas)Get(f, "TheCanvas")).PageTotal >= 3);
				((InitFile)Get(f, "Init")).TokenSet("ExportPDF", pdf);
				// The export file name is set in Init beforehand, so the save dialog only needs
				// its Save button.
				answers.Enqueue(Press);
				Click(f, "PushPDF_Click");
				return DialogResult.Cancel;
			});
			// A PDF file begins with %PDF, so the first characters of the text are enough.
			Assert.StartsWith("%PDF", File.ReadAllText(pdf).Substring(0, 8));
		}

		[Fact]
		public void PresentationStartPlaysTheChosenPresentation()
		{
			string shown = null;
			Open(BaseFormMode.Pro, Person(), Case(), null, null, delegate(Form f)
			{
				TabControl tabs = (TabControl)Get(f, "TabMain");
				tabs.SelectedTab = (TabPage)Get(f, "PagePresent");
				Assert.True(((RadioButton)Get(f, "RadioPresent0")).Checked);
				// The presentation dialog's page texts are joined by newlines before it is
				// cancelled.
				answers.Enqueue(delegate(Form d)
				{
					shown = string.Join("\n", ((Control)Get(d, "PanelPage")).Controls.Cast<Control>().Select(c => c.Text).ToArray());
					return DialogResult.Cancel;
				});
				Click(f, "PushPresentStart_Click");
				return DialogResult.Cancel;
			});
			Assert.StartsWith("DALRATRA Retirement Income: ", messages[0]);
			Assert.Contains("Your retirement income goal is $", shown);
		}

		[Fact]
		public void HelpOpensAboutCalculationDetailsAndTutorial()
		{
			Open(BaseFormMode.STANDALONE, Person(), Case(), null, null, delegate(Form f)
			{
				// The person and case packets are handed over tagged, as StoreArrayIn takes them.
				// The three help items then show three dialogs, logged in order.
				Call(f, "StoreArrayIn", new ArrayList { Tagged("Person", Person()), Tagged("In", Case()) });
				Click(f, "MainHelpAbout_Click");
				Click(f, "MainHelpDetails_Click");
				Click(f, "MainHelpTutorial_Click");
				return DialogResult.Cancel;
			});
			Assert.Equal("About Straight Talk Retirement System: ", messages[0]);
			Assert.Equal("Calculation Details: ", messages[1]);
			Assert.Equal("Tutor_DALRATRA: ", messages[2]);
		}

		[Fact]
		public void FileImportSaveNewOpenAndSaveAsDefault()
		{
			string xml = Path.Combine(Path.GetTempPath(), "MitaVexImport.xml");
			Packet person = Person();
			File.WriteAllText(xml, "<Data><Person>" + person.MarkupOut(false) + "</Person><In>" + Case().MarkupOut(false) + "</In></Data>");
			// The user's default case is read before the test and written back after, but only
			// when one existed.
			string def = WorkPath.FolderBuild(WorkPathType.User, "SSL", "SSL_DALRATRA_PRO") + "Default.NETCase";
			byte[] kept = File.Exists(def) ? File.ReadAllBytes(def) : null;
			try
			{
				Open(BaseFormMode.STANDALONE, null, null, null, null, delegate(Form f)
				{
					((InitFile)Get(f, "Init")).TokenSet("ImportXML", xml);
					// ImportXML names the file beforehand, and Press then clicks Open in the file
					// dialog.
					answers.Enqueue(Press);
					Click(f, "MainFileImport_Click");
					Assert.Equal("Valley Unified School District", Text(f, "TextEmployerName"));
					Click(f, "MainFileSave_Click");
					Click(f, "MainFileNew_Click");
					Assert.Equal("", Text(f, "TextEmployerName"));
					// The open dialog's list is searched for the item whose Tag path ends with the
					// saved case's file name.
					answers.Enqueue(delegate(Form d)
					{
						ListView list = d.Controls.OfType<ListView>().First();
						list.Items.Cast<ListViewItem>().First(i => ((string)i.Tag).EndsWith("Lee, Ann.NETCase")).Selected = true;
						return DialogResult.OK;
					});
					Click(f, "MainFileOpen_Click");
					Assert.Equal("Valley Unified School District", Text(f, "TextEmployerName"));
					Assert.Equal("Ann", Text(f, "TextClientNameFirst"));
					// After save as default, New loads the employer from the default case while
					// the client name stays empty.
					Click(f, "MainFileSaveDefault_Click");
					Click(f, "MainFileNew_Click");
					Assert.Equal("Valley Unified School District", Text(f, "TextEmployerName"));
					Assert.Equal("", Text(f, "TextClientNameFirst"));
					return DialogResult.Cancel;
				});
			}
			finally
			{
				if (kept != null)
					File.WriteAllBytes(def, kept);
			}
		}

		[Fact]
		public void EstimateMacAndAnalysisButtonsOpenTheirFormsAndTakeTheResultsBack()
		{
			List<string> forms = new List<string>();
			Packet dataIn = Case();
			// The bracket is set to 10 percent so the 25.00% shown afterwards can only come from
			// the 1040 estimate.
			dataIn["TaxBracket"] = 0.10m;
			Open(BaseFormMode.Pro, Person(), dataIn, null, null, delegate(Form f)
			{
				// Every dialog is accepted. Only BaseForm dialogs are listed, and the 1040 form
				// first gets a gross and two net pays.
				otherwise = delegate(Form d)
				{
					if (d is BaseForm)
						forms.Add(d.GetType().FullName);
					if (d.GetType().Name == "Tax1040Form")
					{
						Put(d, "TextGross", "$90,000");
						Put(d, "TextCPayNet", "$3,900");
						Put(d, "TextRPayNet", "$3,800");
					}
					return DialogResult.OK;
				};
				Click(f, "PushTax1040_Click");
				Click(f, "PushMAC403b_Click");
				Click(f, "PushPaycheck_Click");
				// The 1040 estimate's top bracket, and the paycheck analysis' contributions, come back to the plan.
				Assert.Equal("25.00%", Text(f, "TextTaxBracket"));
				Assert.Equal("$200.00", Text(f, "TextDCCont"));
				Assert.Equal("$100.00", Text(f, "TextDCContAdd"));
				return DialogResult.Cancel;
			});
			// The three estimate forms open in click order, each once.
			Assert.Equal(new[] { "Tax1040Form.Tax1040Form", "MAC403bForm.MAC403bForm", "PaycheckForm.PaycheckForm" }, forms.ToArray());
		}

		// The case DALRATRA hands over: the person from the host, the plan inputs from its employer and asset dialogs.
		private static Packet Person()
		{
			// A fresh packet is built on each call, so a test may change it without touching
			// others.
			Packet p = new Packet();
			p["ClientNameFirst"] = "Ann";
			p["ClientNameLast"] = "Lee";
			p["ClientName"] = "Ann Lee";
			p["ClientDOB"] = new DateTime(1970, 6, 15);
			p["ClientSex"] = 1;
			p["ClientStateCode"] = "CA";
			return p;
		}

		private static Packet Case()
		{
			// Percents are fractions, such as 0.03 for 3 percent, and money is decimal.
			Packet p = new Packet();
			p["EmployerName"] = "Valley Unified School District";
			p["SalaryAnnual"] = 60000m;
			p["SalaryIncPct"] = 0.03m;
			p["PaychecksDC"] = 12;
			p["DateHire"] = new DateTime(2000, 8, 15);
			p["AgeRetire"] = 62;
			p["KnownPlan"] = true;
			p["SSParticipant"] = true;
			p["SSRetAge"] = 67;
			p["SSIncomeAnnual"] = 18000m;
			p["LifeExpAge"] = 90;
			p["IncomeGoalAnnual"] = 48000m;
			p["InflationPct"] = 0.03m;
			p["OtherRoR"] = 0.05m;
			p["ValueDC"] = 20000m;
			p["RoRPctDC"] = 0.06m;
			p["TaxBracket"] = 0.25m;
			p["ContDC"] = 200m;
			p["ContDCAdd"] = 100m;
			return p;
		}

		// A file dialog takes the name it was given with its Open or Save button.
		private static DialogResult Press(Form d)
		{
			// Walks the whole control tree depth first; seen lists each control as type and text
			// for the error raised when no button is found.
			List<string> seen = new List<string>();
			Stack<Control> todo = new Stack<Control>(d.Controls.Cast<Control>());
			while (todo.Count > 0)
			{
				Control c = todo.Pop();
				foreach (Control k in c.Controls)
					todo.Push(k);
				seen.Add(c.GetType().Name + ":" + c.Text);
				// The & accelerator mark is stripped, so a caption such as &Open matches.
				string t = c.Text.Replace("&", "");
				if (c is Button && (t == "Open" || t == "Save"))
				{
					((Button)c).PerformClick();
					// The dialog's result after the click goes back to Open, which sets it again
					// when closing the dialog.
					return d.DialogResult;
				}
			}
			throw new Exception("No Open or Save button: " + string.Join(", ", seen.ToArray()));
		}

		private static Packet Tagged(string tag, Packet p)
		{
			// Sets the tag on the same packet and returns that packet, not a copy.
			p.Tag = tag;
			return p;
		}

		private static object Host(string Command)
		{
			// GetUpdateLast gets -1 as a long; any other command gets null.
			return Command == "GetUpdateLast" ? (object)(-1L) : null;
		}
	}
}
