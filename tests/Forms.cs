/*
 * Drives whole forms end to end. Each test fills the answers table, then calls Run. Run opens the
 * form and starts two timers on the UI thread. One timer finds the shown BaseForm and posts the
 * test's steps to it. The other answers each newer window by its type name and records the text of
 * message boxes. Through the fields it sets, Run passes the form, the recorded messages and any
 * failure back to the test's asserts, which it checks after the form closes. Get, Set, Enter,
 * Click and Tab reach the form's private members by reflection, as a user's typing and clicks
 * would.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;
using Library;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The jobs of Tax1040Form and MAC403bForm, opened through BaseFormLoad.Invoke in the standalone mode with case
	/// files as the start opens them: a timer drives the form's own handlers, another answers its dialogs.
	/// The user's work folder is a temporary one.
	/// </summary>
	public partial class Forms : IDisposable
	{
		private static readonly string RPath = new AssemblyInfo(typeof(Forms).Assembly).RPath;
		/// <summary>
		/// A new folder name for each instance: xUnit makes a new instance for every test, so each
		/// test's config and case files are kept apart.
		/// </summary>
		private string home = Path.Combine(Path.GetTempPath(), "FormsTest" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The BaseForm that the drive timer found. It stays set after Run returns, so a test that
		/// runs twice must clear it first.
		/// </summary>
		private BaseForm form;
		/// <summary>
		/// Keyed by a window's short type name. A window with no entry is closed with Cancel.
		/// </summary>
		private Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>();
		private List<string> messages = new List<string>();
		/// <summary>
		/// Passed to BaseFormLoad.Invoke, so a test can count the graphs the form hands back.
		/// </summary>
		private ArrayList graphs = new ArrayList();
		// Set: Run starts the form through Start.exe's Main with these arguments, as the program is started.
		private string[] start;

		public Forms()
		{
			// Points the process's XDG config folder into the temporary home. Anything that looks
			// up the user's folder through that variable then writes inside it, and Dispose
			// removes it.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
		}

		public void Dispose()
		{
			if (Directory.Exists(home))
				Directory.Delete(home, true);
		}

		/// <summary>Opens the form, runs the steps once it shows, then closes it without a save prompt.</summary>
		private void Run(string name, Action steps)
		{
			// The standalone mode with empty packets and no host callback.
			Run(name, steps, BaseFormMode.STANDALONE, new Packet(), new Packet(), new Packet(), null);
		}

		private DialogResult Run(string name, Action steps, BaseFormMode mode, Packet person, Packet input, Packet output, CallbackBaseFormAction host)
		{
			Form splash = new Form();
			splash.Tag = "Splash";
			splash.Show();
			Exception error = null;
			Timer drive = new Timer();
			drive.Interval = 200;
			drive.Tick += delegate
			{
				// Takes the last visible BaseForm in the open-forms list. Until one shows, the
				// tick returns and tries again 200 ms later.
				foreach (Form f in Application.OpenForms)
					if (f is BaseForm && f.Visible)
						form = (BaseForm)f;
				if (form == null)
					return;
				drive.Stop();
				// The steps run through BeginInvoke, after the tick has ended. This lets the
				// answer timer handle any modal dialog that a step opens while the step waits for
				// it.
				form.BeginInvoke((MethodInvoker)delegate
				{
					try
					{
						steps();
					}
					catch (Exception e)
					{
						// The failure is kept and rethrown after the form has closed. Throwing
						// here would leave the form open, and Run would never return.
						error = e;
					}
					// Clearing the dirty flag lets the form close without its save prompt. Setting
					// a DialogResult then ends its modal loop, unless a step has already set one,
					// such as the OK of a caller-mode test.
					Set("QuoteDirty", false);
					if (form.DialogResult == DialogResult.None)
						form.DialogResult = DialogResult.Cancel;
				});
			};
			Timer answer = new Timer();
			answer.Interval = 200;
			answer.Tick += delegate
			{
				if (form == null)
					return;
				// The newest window first: a message box over a dialog is answered before the dialog.
				List<Form> open = new List<Form>();
				// Insert at 0 reverses the list, so the newest window is handled first. Only one
				// window is answered per tick, because of the break.
				foreach (Form f in Application.OpenForms)
					open.Insert(0, f);
				foreach (Form f in open)
				{
					if (!f.Visible || f == form || f == splash)
						continue;
					string type = f.GetType().Name;
					if (type == "MessageBoxForm")
						messages.Add(Strings(f));
					if (answers.ContainsKey(type))
						answers[type](f);
					else
						f.DialogResult = DialogResult.Cancel;
					break;
				}
			};
			drive.Start();
			answer.Start();
			// With start set, Start.exe's Main is run with those arguments, and its int result is
			// read as a DialogResult. The name and mode passed to Run are then ignored. Otherwise
			// the loader opens the named form directly with the given packets.
			DialogResult result = start != null ? (DialogResult)(int)Assembly.LoadFrom(RPath + "Start.exe").GetType("Start.Start").GetMethod("Main").Invoke(null, new object[] { start })
				: BaseFormLoad.Invoke(RPath, name, splash, mode, new Packet(), person, input, output, new Packet(), new Canvas(), graphs, new InitFile(), null, null, host);
			drive.Stop();
			answer.Stop();
			splash.Dispose();
			// Wrapping keeps the step's message and its original exception as the inner one.
			if (error != null)
				throw new Exception(error.Message, error);
			return result;
		}

		private static string Strings(Form f)
		{
			string s = "";
			// Joins every non-public string field of a window with a bar after each one. Tests
			// only look for a fragment with Contains, so the field order does not matter.
			foreach (FieldInfo i in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
				if (i.FieldType == typeof(string))
					s += i.GetValue(f) + "|";
			return s;
		}

		private object Get(string field)
		{
			return form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private void Set(string field, object value)
		{
			form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
		}

		private string Text(string control)
		{
			return ((Control)Get(control)).Text;
		}

		private void Enter(params string[] pairs)
		{
			for (int i = 0; i < pairs.Length; i += 2)
				((Control)Get(pairs[i])).Text = pairs[i + 1];
		}

		private void Click(string handler)
		{
			// Passes the form as the sender with empty event args, as a menu item's or button's
			// click would.
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
		}

		private void Tab(string page)
		{
			((TabControl)Get("TabMain")).SelectedTab = (TabPage)Get(page);
		}

		/// <summary>Types a file name into a file dialog and saves or opens.</summary>
		private static void FileTo(Control c, string file)
		{
			// Fills every editable combo box at any depth, then clicks a button captioned Save or
			// Open at each level. A dialog laid out differently would just stay open.
			foreach (Control k in c.Controls)
			{
				if (k is ComboBox && ((ComboBox)k).DropDownStyle == ComboBoxStyle.DropDown)
					k.Text = file;
				FileTo(k, file);
			}
			foreach (Control k in c.Controls)
				if (k is Button && (k.Text == "Save" || k.Text == "Open"))
					((Button)k).PerformClick();
		}

		private void EnterTaxCase()
		{
			// One case used by all the tax tests. Money is typed in the same dollar format a user
			// sees.
			Enter("TextAgentNameFirst", "Ann", "TextAgentNameLast", "Adviser", "TextAgentAgency", "Acme Planning",
				"TextClientNameFirst", "John", "TextClientNameLast", "Smith",
				"TextExempt", "2", "TextGross", "$60,000", "TextCPayContrib", "$100", "TextCPayWithhold", "$150",
				"TextCPayNet", "$1,800", "TextRPayNet", "$1,800");
		}

		[Fact]
		public void TaxCalculatesGraphsPreviewsAndExportsPdf()
		{
			string pdf = Path.Combine(home, "tax.pdf");
			answers["DialogForm"] = delegate(Form f) { FileTo(f, pdf); };
			Run("Tax1040Form", delegate
			{
				EnterTaxCase();
				Tab("PageGraph");
				// The graph tab's text has to quote the same total that the calculation wrote to
				// DataOut as TaxBefore.
				Assert.Contains("for a total of $" + ((Packet)Get("DataOut")).GetString("TaxBefore") + ".", Text("LabelGraphText"));
				Assert.NotNull(((PictureBox)Get("PictureGraph")).Image);
				Tab("PagePreview");
				((CheckBox)Get("CheckPrintCover")).Checked = true;
				((CheckBox)Get("CheckPrintWorksheet")).Checked = true;
				((CheckBox)Get("CheckPrintGraph")).Checked = true;
				// Three pages, one for each checked print option.
				Assert.Equal(3, ((Canvas)Get("TheCanvas")).PageTotal);
				Click("PushPDF_Click");
			});
			// A written PDF file begins with the four characters %PDF.
			Assert.Equal("%PDF", File.ReadAllText(pdf).Substring(0, 4));
		}

		[Fact]
		public void TaxUsesTheTiersOfTheEffectiveYear()
		{
			// after 2013 the 2013 tiers grow by 3% a year: the 10% bracket's $8,925 is $13,107 in 2026
			decimal tier = 8925m;
			// Raises the base by 3% for each year from 2013 up to this year. For example, one year
			// gives 8,925 × 1.03 = 9,192.75, which rounds to 9,193.
			for (int year = 2013; year < DateTime.Today.Year; year++)
				tier *= 1.03m;
			Run("Tax1040Form", delegate
			{
				EnterTaxCase();
				Tab("PageGraph");
				Assert.Equal(Math.Round(tier), ((Packet)Get("DataOut")).GetDecimal("Tier", 0));
			});
		}

		[Fact]
		public void EnterAndEscInAFieldLeaveTheStandaloneFormOpen()
		{
			Run("Tax1040Form", delegate
			{
				Control field = (Control)Get("TextAgentNameFirst");
				foreach (Keys key in new Keys[] { Keys.Enter, Keys.Escape })
				{
					// Builds a key message for each key and passes it to PreProcessMessage, as the
					// message loop would before dispatch. The form must stay visible after both
					// keys.
					Message m = Message.Create(field.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
					field.PreProcessMessage(ref m);
				}
				Assert.True(form.Visible);
			});
		}

		[Fact]
		public void StartAgainWithoutAFormNameOpensTheSameForm()
		{
			start = new string[] { "Tax1040Form" };
			Run("", delegate { });
			// Cleared so the drive timer waits for the second run's form. It would otherwise post
			// steps to the form that has already closed.
			form = null;
			// An empty argument list: Start has to reopen the form of the first run. It can only
			// find it from what the first run left in the temporary config folder.
			start = new string[0];
			Run("", delegate { });
			Assert.Equal("Tax1040Form", form?.Name);
		}

		[Fact]
		public void StartShowsAnErrorAHandlerLetsThroughAndTheFormGoesOn()
		{
			start = new string[] { "Tax1040Form" };
			Run("", delegate
			{
				// A mouse-down that a handler fails on, sent as the window system sends it.
				Control tabs = (Control)Get("TabMain");
				tabs.MouseDown += delegate { throw new InvalidOperationException("A handler's error"); };
				Assembly forms = typeof(Form).Assembly;
				Type msg = forms.GetType("System.Windows.Forms.Msg");
				// Sends the message through Mono's internal XplatUI.SendMessage so the handler's
				// exception goes through the program's own handling. The last argument packs the
				// point 4,4: y in the high 16 bits, x in the low 16.
				forms.GetType("System.Windows.Forms.XplatUI").GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new Type[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
					.Invoke(null, new object[] { tabs.Handle, Enum.ToObject(msg, 0x201), (IntPtr)1, (IntPtr)(4 << 16 | 4) });
				Assert.True(form.Visible);
			});
			Assert.Contains("A handler's error", string.Join("", messages.ToArray()));
		}

		[Fact]
		public void TaxEntryOutOfRangeGetsItsMessage()
		{
			Run("Tax1040Form", delegate
			{
				EnterTaxCase();
				Enter("TextCPayNet", "$0");
				Tab("PageGraph");
				// Leaving the tax page is refused while an entry is out of range, so the selected
				// tab stays PageTax.
				Assert.Same(Get("PageTax"), ((TabControl)Get("TabMain")).SelectedTab);
				Assert.False((bool)Get("ValidValue"));
			});
			Assert.Contains("Enter a valid client net paycheck", string.Join("", messages.ToArray()));
		}

		[Fact]
		public void TaxCaseFilesSaveNewOpenBackupRestore()
		{
			string zip = Path.Combine(home, "backup.zip");
			// A saved case is named after the client, last name then first name, in the form's
			// Storage folder under the user work path.
			string saved = WorkPath.FolderBuild(WorkPathType.User, "SSL", "SSL_Tax1040") + "Storage/Smith, John.NETCase";
			answers["DialogForm"] = delegate(Form f) { FileTo(f, zip); };
			// Plain Form windows are taken here to be confirmations, and each is answered OK.
			answers["Form"] = delegate(Form f) { f.DialogResult = DialogResult.OK; };
			Run("Tax1040Form", delegate
			{
				EnterTaxCase();
				Click("MainFileSave_Click");
				Assert.True(File.Exists(saved));
				Click("MainFileSaveDefault_Click");
				Click("MainFileNew_Click");
				// New clears the client fields but keeps the agent's fields.
				Assert.Equal("", Text("TextClientNameFirst"));
				Assert.Equal("Ann", Text("TextAgentNameFirst"));
				Click("MainFileOpen_Click");
				Assert.Equal("John", Text("TextClientNameFirst"));
				Assert.Equal(60000m, TextForm.GetDecimal(Text("TextGross")));
				Click("MainFileBackup_Click");
				// The saved case is deleted between backup and restore. The final assert then
				// shows that restore brought it back from the zip.
				File.Delete(saved);
				Click("MainFileRestore_Click");
			});
			Assert.True(File.Exists(saved));
		}

		[Fact]
		public void TaxDialogsNotesW4GraphLayoutAboutFontSize()
		{
			string w4 = "";
			answers["FormNotes"] = delegate(Form f)
			{
				((FormNotes)f).TextNotes.Text = "Call in May";
				f.DialogResult = DialogResult.OK;
			};
			answers["FormEntry"] = delegate(Form f)
			{
				// Collects the visible text boxes one level inside the W-4 entry dialog. The check
				// after Run shows that they were filled from the client's first and last names.
				foreach (Control c in f.Controls)
					foreach (Control k in c.Controls)
						if (k is TextBox && k.Visible)
							w4 += k.Text + ",";
				f.DialogResult = DialogResult.OK;
			};
			answers["FormGraphView"] = delegate(Form f) { f.DialogResult = DialogResult.OK; };
			Run("Tax1040Form", delegate
			{
				EnterTaxCase();
				Click("PushNotes_Click");
				Assert.Equal("Call in May", Get("client_notes"));
				Tab("PagePreview");
				Click("PushFormW4_Click");
				Tab("PageGraph");
				form.GetType().GetMethod("PictureGraph_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.True(((InitFile)Get("Init")).Exists("LayoutTaxBracket"));
				Click("MainHelpAbout_Click");
				float small = form.Font.SizeInPoints;
				Click("MainViewSizeLargest_Click");
				// Largest is stored as font size 4, and the form's font grows.
				Assert.Equal(4, ((InitFile)Get("Init")).GetInt32("FontSize"));
				Assert.True(form.Font.SizeInPoints > small);
			});
			Assert.StartsWith("John,Smith,", w4);
		}

		[Fact]
		public void TaxLayoutFitsAtEachFontSize()
		{
			Run("Tax1040Form", delegate
			{
				EnterTaxCase();
				// An empty size keeps the starting font. The other sizes are switched through
				// their menu handlers.
				foreach (string size in new string[] { "", "Large", "Smallest" })
				{
					if (size != "")
						Click("MainViewSize" + size + "_Click");
					TabControl tabs = (TabControl)Get("TabMain");
					// The tab control must fill the client area to within 16 px on the right and
					// at the bottom.
					Assert.InRange(form.ClientSize.Width - tabs.Right, 0, 16);
					Assert.InRange(form.ClientSize.Height - tabs.Bottom, 0, 16);
					foreach (string name in new string[] { "PreviewPrint", "PictureGraph" })
					{
						Control c = (Control)Get(name);
						Assert.True(c.Parent.ClientRectangle.Contains(c.Bounds), name + " " + c.Bounds + " in " + c.Parent.ClientSize + " " + size);
					}
					// Mono draws a caption only 4 px inside the button's edges.
					Button print = (Button)Get("PushPrint");
					Assert.True(print.Height >= TextRenderer.MeasureText(print.Text, print.Font).Height + 8, size);
				}
			});
		}

		[Fact]
		public void MacNeedsTheAdvisorThenCalculatesAndPreviews()
		{
			Run("MAC403bForm", delegate
			{
				Tab("PagePreview");
				// Preview is refused until the advisor is entered: the tab stays on PageAgent, and
				// a message asks for the advisor name.
				Assert.Same(Get("PageAgent"), ((TabControl)Get("TabMain")).SelectedTab);
				Enter("TextAgentNameFirst", "Ann", "TextAgentAgency", "Acme Planning", "TextClientNameFirst", "Mary",
					"TextClientNameLast", "Jones", "TextEmployerName", "County Schools", "TextSalary", "$55,000",
					"TextThisContrib", "$5,000");
				((CheckBox)Get("CheckPrintReport")).Checked = true;
				Tab("PagePreview");
				Packet output = (Packet)Get("DataOut");
				// Salary typed as $55,000 comes back in DataOut as 55,000, without the dollar
				// sign.
				Assert.Equal("55,000", output.GetString("AnnualSalary"));
				Assert.Equal(1, ((Canvas)Get("TheCanvas")).PageTotal);
			});
			Assert.Contains("Enter the advisor name", string.Join("", messages.ToArray()));
		}
	

		[Fact]
		public void TaxOpenedByACallerReturnsTheCaseOnOk()
		{
			Packet person = new Packet();
			person["ClientName"] = "John Smith";
			Packet input = new Packet();
			input["AdjustedGross"] = 60000m;
			input["Exemptions"] = 2;
			input["ClientPayPerYear"] = 26;
			input["ClientPayNet"] = 1800m;
			input["ClientRPayNet"] = 1800m;
			Packet output = new Packet();
			DialogResult r = Run("Tax1040Form", delegate
			{
				Assert.Same(Get("PageTax"), ((TabControl)Get("TabMain")).SelectedTab);
				((Button)Get("PushOK")).PerformClick();
			}, BaseFormMode.FromCaller, person, input, output, delegate(string command)
			{
				// The host answers -1 for GetUpdateLast, true for NoDescription, and null for any
				// other command.
				if (command == "GetUpdateLast")
					return -1L;
				return command == "NoDescription" ? (object)true : null;
			});
			// OK comes from the PushOK click in the steps. The case is then returned in the output
			// packet, and one graph is added to the list.
			Assert.Equal(DialogResult.OK, r);
			// From $60,000 adjusted gross, 13,900 is taken off to give a taxable income of 46,100.
			Assert.Equal("46,100", output.GetString("TaxableIncBefore"));
			Assert.Single(graphs);
		}
	}
}
