using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Library;
using Xunit;

namespace Tests
{
	/// <summary>012 MitaVex opened through BaseFormLoad.Invoke, as the start and 001_DALRATRA open it; each job is driven through its handlers.</summary>
	public class MitaVex
	{
		private static readonly string RPath = new AssemblyInfo(typeof(Packet).Assembly).RPath;
		private Form main;
		private Exception fault;
		private Queue<Func<Form, DialogResult>> answers = new Queue<Func<Form, DialogResult>>();
		private List<Form> handled = new List<Form>();
		private List<string> messages = new List<string>();

		// Opens MitaVex, runs the job on the shown form, then closes it with the result the job returns.
		private DialogResult Open(BaseFormMode mode, Packet person, Packet dataIn, Packet dataOut, Packet describe, Func<Form, DialogResult> job)
		{
			return Open(mode, person, dataIn, dataOut, describe, new Packet(), job);
		}

		private DialogResult Open(BaseFormMode mode, Packet person, Packet dataIn, Packet dataOut, Packet describe, Packet optPrint, Func<Form, DialogResult> job)
		{
			bool started = false;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form top = null;
				foreach (Form f in Application.OpenForms)
					if (f.Visible && !handled.Contains(f))
						top = f;
				if (top == null)
					return;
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
						r = answers.Count > 0 ? answers.Dequeue()(top) : top.Text == "Confirm" ? DialogResult.No : DialogResult.Cancel;
					}
					catch (Exception e)
					{
						fault = e;
					}
					top.DialogResult = r;
				}
			};
			timer.Start();
			Form parent = new Form();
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
			return fi != null ? (string)fi.GetValue(f) : "";
		}

		private static object Get(Form f, string name)
		{
			return f.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}

		private static object Call(Form f, string name, params object[] args)
		{
			try
			{
				return f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		private static void Click(Form f, string handler)
		{
			Call(f, handler, f, EventArgs.Empty);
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
				Call(f, "PullDataPerson", false);
				Packet person = (Packet)Get(f, "DataPerson");
				Assert.Equal("Jo Smith", person.GetString("AgentName"));
				Assert.Equal("Smith Planning", person.GetString("AgentAgency"));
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
				Click(f, "MainViewSizeLarge_Click");
				Assert.True(((MenuItem)Get(f, "MainViewSizeLarge")).Checked);
				Assert.False(((MenuItem)Get(f, "MainViewSizeSmallest")).Checked);
				Assert.Equal(3, ((InitFile)Get(f, "Init")).GetInt32("FontSize"));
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
			Assert.Contains("<Value Name=\"ProductIndex\" Type=\"String\">1</Value>", received);
			Assert.Contains("<Value Name=\"Premium\" Type=\"Decimal\">20000.00</Value>", received);
			Assert.Contains("<Value Name=\"ClientName\" Type=\"String\">Ann Lee</Value>", received);
		}

		// The case 001_DALRATRA hands over: the person from the host, the plan inputs from its employer and asset dialogs.
		private static Packet Person()
		{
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

		private static object Host(string Command)
		{
			return Command == "GetUpdateLast" ? (object)(-1L) : null;
		}
	}
}
