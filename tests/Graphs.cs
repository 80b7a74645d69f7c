/*
 * Checks graph plug-ins, calculators and External presentation modules from the program's run
 * folder. Each graph is built by a named module into a Graph. It is then read back through a
 * temporary markup file, so the series, labels and titles it would save can be asserted. The Draw
 * checks look for the expected colours in a bitmap. Input packets are built the way the forms and
 * presentations build them. ProBank joins person, inputs and the calculator's Values output into
 * one bank, which SybeVex, SelroTec and DALRATRAPresent share. The last test runs whole
 * presentations through FormShow, paging with a timer.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Library;
using Xunit;

namespace Tests
{
	public class Graphs
	{
		static readonly string RPath = new AssemblyInfo(typeof(Packet).Assembly).RPath;

		/// <summary>Runs a graph plug-in as the forms and prints do, and returns the graph.</summary>
		static Graph DoGraph(string module, string name, Packet dataIn, Packet dataOut, string layout)
		{
			Packet option = new Packet();
			// Graph picks which graph of the module to build. Theme 0 is used by every call here.
			// Layout, when given, is a saved layout laid over the module's own placing.
			option["Graph"] = name;
			option["Theme"] = 0;
			if (layout != null)
				option["Layout"] = layout;
			Graph g = new Graph();
			BaseGraphLoad.Invoke(RPath, module, new Packet(), dataIn, dataOut, option, g);
			return g;
		}

		/// <summary>What a graph holds, read back from its file.</summary>
		static Packet Held(Graph g)
		{
			string f = Path.GetTempFileName();
			// The graph is written out and parsed as markup under a Graph root, so the asserts see
			// what a saved graph file holds, not the object's fields.
			g.FileOut(f);
			Packet p = new Packet();
			Assert.True(p.MarkupIn(File.ReadAllText(f), "Graph"));
			File.Delete(f);
			return p;
		}

		static void AssertSeries(Packet held, int i, string name, int first, int last, int options, params double[] values)
		{
			Packet s = held.GetPacket("Series", i);
			Assert.Equal(name, s.GetString("Name"));
			Assert.Equal(first, s.GetInt32("First"));
			Assert.Equal(last, s.GetInt32("Last"));
			Assert.Equal(options, s.GetInt32("Options"));
			for (int k = 0; k < values.Length; k++)
				Assert.Equal(values[k], s.GetDouble("Value", k), 2);
		}

		/// <summary>A drawn graph is a picture of the size asked, with the series' colours in it.</summary>
		static void AssertDrawn(Graph g, params Color[] colours)
		{
			using (Bitmap b = g.Draw(480, 360))
			{
				Assert.Equal(480, b.Width);
				Assert.Equal(360, b.Height);
				foreach (Color c in colours)
				{
					bool found = false;
					// Steps by 2 in both directions, so a colour has to cover at least one pixel
					// at even x and even y to be found.
					for (int x = 0; x < b.Width && !found; x += 2)
						for (int y = 0; y < b.Height && !found; y += 2)
							found = b.GetPixel(x, y).ToArgb() == c.ToArgb();
					Assert.True(found, "colour " + c + " not drawn");
				}
			}
		}

		[Fact]
		public void PaycheckCompare()
		{
			Packet o = Calculators.Run("PaycheckCalc", Calculators.Person("CA"), Calculators.PaycheckIn(), "Values");
			// The layout string holds key=value pairs joined by semicolons. TitleY is not among
			// them, so its 0.1 asserted below comes from the module.
			Graph g = DoGraph("PaycheckGraph", "Compare", new Packet(), o, "LegendX=0.7;ModeTitle=0");
			Packet h = Held(g);
			Assert.Equal("Paycheck Comparison", h.GetString("Title", 0));
			AssertSeries(h, 0, "Take-Home Pay", 0, 1, 0, 1437, 1370.80);
			AssertSeries(h, 1, "After-Tax", 0, 1, Graph.OptionStack, o.GetDouble("CurrentAfterTax"), o.GetDouble("NewAfterTax"));
			AssertSeries(h, 2, "Withholding", 0, 1, Graph.OptionStack, o.GetDouble("CurrentWithholding"), o.GetDouble("NewWithholding"));
			AssertSeries(h, 3, "Pre-Tax", 0, 1, Graph.OptionStack, 100, 200);
			Assert.Equal("Revised Paycheck", h.GetString("ColumnLabel", 1));
			// AutoRow reaches past the highest stack, the 2,000 gross pay
			Assert.True(h.GetDouble("RowValue", h.SizeArray("RowValue") - 1) >= 2000);
			// the saved layout is applied over the module's placing
			Assert.Equal(0.7f, g.LegendX);
			Assert.Equal(0, g.ModeTitle);
			Assert.Equal(0.1f, g.TitleY);
			AssertDrawn(g, Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255));
		}

		[Fact]
		public void PaycheckRetire()
		{
			Packet i = Calculators.PaycheckIn();
			Packet o = Calculators.Run("PaycheckCalc", Calculators.Person("CA"), i, "Values");
			Graph g = DoGraph("PaycheckGraph", "Retire", i, o, null);
			Packet h = Held(g);
			// Ten yearly points, x from 1 to 10. Only the first two values are checked here, and
			// the tenth value of the revised series is checked next.
			AssertSeries(h, 0, "Current Paycheck", 1, 10, 0, o.GetDouble("RetFundCurrent", 0), o.GetDouble("RetFundCurrent", 1));
			AssertSeries(h, 1, "Wait 2 Years", 1, 10, 0, o.GetDouble("RetFundWait", 0), o.GetDouble("RetFundWait", 1));
			AssertSeries(h, 2, "Revised Paycheck", 1, 10, 0, o.GetDouble("RetFundNew", 0), o.GetDouble("RetFundNew", 1));
			Assert.Equal(o.GetDouble("RetFundNew", 9), h.GetPacket("Series", 2).GetDouble("Value", 9), 2);
			Assert.Equal("1", h.GetString("ColumnLabel", 0));
			// Only some columns are labelled: 1 and 10 are, and column 2 is blank.
			Assert.Equal("", h.GetString("ColumnLabel", 1));
			Assert.Equal("10", h.GetString("ColumnLabel", 9));
			// The description quotes the year-10 gap between revised and waiting, in whole
			// dollars.
			string diff = TextForm.SetDollar(o.GetDecimal("RetFundNew", 9) - o.GetDecimal("RetFundWait", 9), 0);
			Assert.Contains("waiting 2 years results in a difference of " + diff + " after 10 years", g.Description);
			AssertDrawn(g, Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0));
		}

		// ---- DALRATRAProCalc: CA plan, 30 years, retiring on July 1 five years ahead at 60, illustrated 10 years before ----

		static readonly DateTime Retire = new DateTime(DateTime.Today.Year + 5, 7, 1);

		static Packet ProIn(string plan)
		{
			Packet i = new Packet();
			i["SalaryAnnual"] = 60000m;
			i["DateRetire"] = Retire;
			// Hire is 30 years and 4 months before retirement, which later gives 30.33 years of
			// service.
			i["DateHire"] = Retire.AddYears(-30).AddMonths(-4);
			// Illustrated 10 years before retirement, at age 50.
			i["DateIll"] = Retire.AddYears(-10);
			i["PaychecksDC"] = 26;
			i["ValueDC"] = 20000m;
			i["ContDC"] = 200m;
			i["ContDCAdd"] = 100m;
			i["RoRPctDC"] = 0.06m;
			i["InflationPct"] = 0.03m;
			i["SalaryIncPct"] = 0.03m;
			i["TaxBracket"] = 0.25m;
			i["SSParticipant"] = true;
			i["SSRetAge"] = 67;
			i["IncomeGoalAnnual"] = 50000m;
			i["LifeExpAge"] = 85;
			i["KnownPlan"] = true;
			i["DALRATRAPlanName"] = plan;
			return i;
		}

		/// <summary>What the forms hand a presentation: person, inputs and the Values output in one packet.</summary>
		static Packet ProBank(string state, string plan)
		{
			Packet person = Calculators.Person(state);
			// Born 60 years before the retirement date, so the client retires at 60.
			person["ClientDOB"] = Retire.AddYears(-60);
			Packet i = ProIn(plan);
			Packet b = new Packet();
			b.Import(person);
			b.Import(i);
			b.Import(Calculators.Run("DALRATRAProCalc", person, i, "Values"));
			return b;
		}

		[Fact]
		public void SybeVexRetIncome()
		{
			Packet o = ProBank("CA", "CalDALRATRA");
			Graph g = DoGraph("SybeVex", "RetIncome", new Packet(), o, null);
			Packet h = Held(g);
			// ages 60 to 84 at x = age + 1; no Other Assets series: there are none
			Assert.Equal(4, h.SizeArray("Series"));
			// 25 values for ages 60 to 84, so value 24 is the last one, at x = 85.
			AssertSeries(h, 0, "Retirement Plan", 61, 85, 0, o.GetDouble("DALRATRA", 0), o.GetDouble("DALRATRA", 1));
			AssertSeries(h, 1, "Social Security", 61, 85, Graph.OptionStack, o.GetDouble("SS", 0), o.GetDouble("SS", 1));
			AssertSeries(h, 2, "TSA Plan", 61, 85, Graph.OptionStack, o.GetDouble("DC", 0), o.GetDouble("DC", 1));
			// "Gap" written by the calculator, read as "GAP"
			AssertSeries(h, 3, "Total Shortage", 61, 85, Graph.OptionStack, o.GetDouble("Gap", 0), o.GetDouble("Gap", 1));
			Assert.Equal(o.GetDouble("Gap", 24), h.GetPacket("Series", 3).GetDouble("Value", 24), 2);
			Assert.Equal("65", h.GetString("ColumnLabel", 0));
			Assert.Equal("Retirement Income Detail", h.GetString("Title", 0));
			AssertDrawn(g, Color.FromArgb(96, 255, 96), Color.FromArgb(255, 96, 96));
		}

		[Fact]
		public void Tax1040TaxBracketSevenTiers()
		{
			// 2013, single, $500,000 AGI: 493,900 taxable (no exemption at this income) runs through all seven federal brackets
			Packet i = new Packet();
			i["TaxYear"] = 2013;
			i["DateOfProposal"] = new DateTime(2013, 3, 1);
			i["DateOfChange"] = new DateTime(2013, 3, 1);
			i["FilingStatus"] = 0;
			i["Exemptions"] = 1;
			i["AdjustedGross"] = 500000m;
			i["DeductStandard"] = true;
			i["ClientPayPerYear"] = 26;
			i["ClientPayWithhold"] = 6000m;
			i["ClientPayNet"] = 10000m;
			i["ClientRPayNet"] = 10000m;
			Packet o = Calculators.Run("Tax1040Calc", Calculators.Person("CA"), i, "Values");
			Graph g = DoGraph("Tax1040Graph", "TaxBracket", i, o, null);
			Packet h = Held(g);
			Assert.Equal(7, h.SizeArray("Series"));
			// $8,925 is the 10% tier. The top tier holds 493,900 − 400,000 = 93,900, which leaves
			// $1,650 in the 35% tier below it.
			AssertSeries(h, 0, "10.0%", 0, 0, 0, 8925);
			AssertSeries(h, 5, "35.0%", 0, 0, Graph.OptionStack, 1650);
			AssertSeries(h, 6, "39.6%", 0, 0, Graph.OptionStack, 93900);
			// the seventh tier takes the first colour again
			Assert.Equal(h.GetPacket("Series", 0).GetInt32("Color"), h.GetPacket("Series", 6).GetInt32("Color"));
			Assert.Equal(493900, h.GetDouble("RowValue", 6));
			Assert.Equal("$493,900", h.GetString("RowLabel", 6));
			Assert.Equal("Adjusted Gross Income", h.GetString("ColumnLabel", 0));
			// 39.6% of 93,900 is 37,184.40, which is quoted in whole dollars.
			Assert.Contains("39.6% of the next $93,900 is $37,184,", g.Description);
			Assert.Contains("for a total of $153,348.", g.Description);
			AssertDrawn(g, Color.FromArgb(255, 168, 0));
		}

		[Fact]
		public void FileInDrawsAsTheGraphWritten()
		{
			Packet o = new Packet();
			o["CurrentNetPay"] = 900m;
			o["NewNetPay"] = 800m;
			Packet opt = new Packet();
			opt["Graph"] = "Compare";
			// Theme 1 and the later change to ModeLegend differ from the other tests. This checks
			// that FileOut keeps settings made after the module ran.
			opt["Theme"] = 1;
			Graph g = new Graph();
			BaseGraphLoad.Invoke(RPath, "PaycheckGraph", new Packet(), new Packet(), o, opt, g);
			g.ModeLegend = 0;
			string f = Path.GetTempFileName();
			g.FileOut(f);
			Graph back = new Graph();
			back.FileIn(f);
			File.Delete(f);
			Assert.Equal(g.Layout, back.Layout);
			Assert.Equal(g.Description, back.Description);
			// Every third pixel of the two drawings must match, and the layout and description
			// must match as well.
			using (Bitmap a = g.Draw(320, 240))
			using (Bitmap b = back.Draw(320, 240))
				for (int x = 0; x < 320; x += 3)
					for (int y = 0; y < 240; y += 3)
						Assert.Equal(a.GetPixel(x, y), b.GetPixel(x, y));
		}

		/// <summary>Runs an action of an External module on a DataBank, as a presentation's page does.</summary>
		static void Module(string name, Packet bank, string action)
		{
			// The assembly is loaded from the run folder. Its type is the module name under a
			// namespace of the same name, and DoModule writes its results back into the bank.
			System.Reflection.Assembly a = System.Reflection.Assembly.LoadFrom(RPath + name + ".dll");
			((External)Activator.CreateInstance(a.GetType(name + "." + name))).DoModule(bank, action);
		}

		static Packet SelroBank()
		{
			Packet b = new Packet();
			// A 25% bracket and $52,000 over 26 paychecks make a $2,000 gross paycheck, with a
			// $100 extra contribution per paycheck.
			b["TaxBracket"] = 0.25m;
			b["SalaryAnnual"] = 52000m;
			b["PaychecksDC"] = 26;
			b["ContDCAdd"] = 100m;
			b["RoRPctDC"] = 0.06m;
			b["Paychecks2Ret"] = 3;
			b["LifeExpAge"] = 66;
			b["DALRATRARetAge"] = 65;
			return b;
		}

		static Graph GraphOf(byte[] bytes)
		{
			string f = Path.GetTempFileName();
			// The module stores a graph as file bytes in the bank, and they are loaded back
			// through a temporary file.
			File.WriteAllBytes(f, bytes);
			Graph g = new Graph();
			g.FileIn(f);
			File.Delete(f);
			return g;
		}

		[Fact]
		public void SelroTecPreTax()
		{
			Packet b = SelroBank();
			Module("SelroTec", b, "PreTax");
			Assert.Equal("$2,000", b.GetString("strGrossPaycheck"));
			Assert.Equal("25%", b.GetString("strTaxBracket"));
			// After-tax saving: 25% of 2,000 is $500 in tax, and 2,000 − 500 − 100 leaves $1,400.
			// Pre-tax: the tax on 1,900 is $475, which leaves $1,425.
			Assert.Equal("$500", b.GetString("strTaxesPaid"));
			Assert.Equal("$1,400", b.GetString("strTakeHomeNone"));
			Assert.Equal("$475", b.GetString("strTaxesWith"));
			Assert.Equal("$1,425", b.GetString("strTakeHomeWith"));
			// $100 after tax equals $133 pre-tax at 25% (100 / 0.75 ≈ 133.33), and the $33 is the
			// added tax difference.
			Assert.Equal("$133", b.GetString("strContDCMore"));
			Assert.Equal("$33", b.GetString("strDiffTaxMore"));
			// The net cost of $75 per paycheck (100 less the 25 saved in tax) over 26 paychecks is
			// $1,950. The taxable income is 52,000 − 26 × 100 = 49,400.
			Assert.Equal("$1,950", b.GetString("strAnnualAfterTaxCost"));
			Assert.Equal("$49,400", b.GetString("strTaxableIncome"));
		}

		[Fact]
		public void SelroTecGraph1()
		{
			Packet b = SelroBank();
			Module("SelroTec", b, "Graph1");
			Assert.Equal("$301", b.GetString("strTaxablePlan"));
			Assert.Equal("$402", b.GetString("strTaxDeferredPlan"));
			// The TSA plan grows from the grossed-up contribution of about $133 a paycheck against
			// $100. The gap after three paychecks is 402 − 301 = $101.
			Assert.Equal("$101", b.GetString("strTSAMoreGrowth"));
			Packet h = Held(GraphOf(b.GetFile("TheGraph")));
			AssertSeries(h, 0, "Taxable Plan", 1, 3, 0, 100.17, 200.51, 301.02);
			AssertSeries(h, 1, "TSA Plan", 1, 3, 0, 133.63, 267.56, 401.79);
		}

		[Fact]
		public void SelroTecGraph2()
		{
			Packet b = ProBank("CA", "CalDALRATRA");
			Module("SelroTec", b, "Graph2");
			Packet h = Held(GraphOf(b.GetFile("Graph2")));
			// a month's pay-out for each month from retirement at 60 to 85, the last month's totals as in the text
			Packet tsa = h.GetPacket("Series", 1);
			// One point a month from the retirement age to 85, so Last is the month count, and
			// value Last − 1 is the final month.
			Assert.Equal((85 - b.GetInt32("DALRATRARetAge")) * 12, tsa.GetInt32("Last"));
			Assert.Equal(b.GetDecimal("strTSATI"), Math.Round((decimal)tsa.GetDouble("Value", tsa.GetInt32("Last") - 1), 0));
			Assert.True(b.GetDecimal("strTSAIncomeDiff") > 0);
			// The compare is to 0 decimals: the income difference is the TSA total less the
			// taxable plan's total.
			Assert.Equal(b.GetDecimal("strTSATI") - b.GetDecimal("strTaxableTI"), b.GetDecimal("strTSAIncomeDiff"), 0);
			// the first month's interest: what stays after the first pay-out, at a month's rate
			decimal interest = (b.GetDecimal("strTaxDeferredPlan") - b.GetDecimal("strTSAIncome")) * b.GetDecimal("RoRPctDC") / 12;
			Assert.InRange(b.GetDecimal("strTSAInterest"), interest - 1, interest + 1);
		}

		[Fact]
		public void DalratraPresentEnterExit()
		{
			Packet b = ProBank("NY", "NYSTRS Tier 4");
			Module("DALRATRAPresent", b, "Enter");
			// Hired 30 years 4 months before retiring at 60, the client was 29 and 8 months old,
			// shown as 29. Ten years before retirement gives 50, and retired from 60 to 85 gives
			// 25 years.
			Assert.Equal("29", b.GetString("ClientAgeStart"));
			Assert.Equal("50", b.GetString("ClientAgeNow"));
			Assert.Equal("60", b.GetString("ClientAgeRetire"));
			Assert.Equal(25, b.GetInt32("YrsRetired"));
			Assert.Equal("30.33", b.GetString("YearsOfService"));
			Assert.StartsWith("The first $18,000 of this annual income increases 1.5%", b.GetString("COLAFormula"));
			Assert.Equal(TextForm.SetDollar(b.GetDecimal("DALRATRAIncomeAnnual"), 0), b.GetString("RetirementIncome"));
			Assert.Equal("True", b.GetString("isSS"));
			Packet macPerson = new Packet();
			Packet macIn = new Packet();
			macPerson["ClientDOB"] = b.GetDateTime("ClientDOB");
			macIn["SalaryAnnual"] = 60000m;
			macIn["DateIll"] = b.GetDateTime("DateIll");
			Packet mac = Calculators.Run("MAC403bCalc", macPerson, macIn, "CalcBasic");
			// The presentation's 403(b) maximum must equal the MAC403bCalc figure for the same
			// birth date, salary and illustration date.
			Assert.Equal(TextForm.SetDollar(mac.GetDecimal("403bMaximum"), 0), b.GetString("403bMAC"));
			string chart = b.GetString("DALRATRAChart1");
			using (Image i = Image.FromFile(chart))
				Assert.Equal(800, i.Width);
			Module("DALRATRAPresent", b, "Exit");
			// Exit deletes the chart image files that Enter wrote.
			Assert.False(File.Exists(chart));
			Assert.False(File.Exists(b.GetString("DALRATRAChart2")));

			// with the client's age in place of a date of birth, ages come from the age
			b.DropValue("ClientDOB");
			b["ClientAge"] = 50;
			b["DateIll"] = DateTime.Today;
			Module("DALRATRAPresent", b, "Enter");
			Module("DALRATRAPresent", b, "Exit");
			Assert.Equal("50", b.GetString("ClientAgeNow"));
		}

		[Fact]
		public void PresentationsRunBothExternals()
		{
			string[] names = { "SelroTec", "DALRATRAPresent" };
			foreach (string name in names)
			{
				FormShow show = new FormShow();
				show.RPath = RPath;
				show.TheShow.FileIn(RPath + name + ".NETPresent");
				show.DataBank.Import(ProBank("CA", "CalDALRATRA"));
				string errors = "";
				int pages = 0;
				Timer t = new Timer();
				t.Interval = 50;
				// Each 50 ms tick adds the text of any red control on the page to the errors,
				// counts the page, and clicks Next. When Next is disabled, it stops and clicks
				// Done, which ends DoShow with OK.
				t.Tick += delegate
				{
					foreach (Control c in show.Controls.Find("PanelPage", true)[0].Controls)
						if (c.ForeColor == Color.Red)
							errors += c.Text;
					pages++;
					Button next = (Button)show.Controls.Find("PushNext", true)[0];
					if (next.Enabled)
						next.PerformClick();
					else
					{
						t.Stop();
						((Button)show.Controls.Find("PushDone", true)[0]).PerformClick();
					}
				};
				// The timer starts only once the show is on screen, so the page controls exist
				// when the first tick looks for them.
				show.Shown += delegate { t.Start(); };
				Assert.Equal(DialogResult.OK, show.DoShow());
				Assert.Equal("", errors);
				// Both presentations must run through exactly three pages with no red error text.
				Assert.Equal(3, pages);
				if (name == "SelroTec")
				{
					Assert.Equal("25%", show.DataBank.GetString("strTaxBracket"));
					Assert.True(show.DataBank.GetFile("TheGraph").Length > 0);
					Assert.True(show.DataBank.GetFile("Graph2").Length > 0);
				}
				else
				{
					Assert.Equal("50", show.DataBank.GetString("ClientAgeNow"));
					// Exit has deleted the chart file that the DALRATRAPresent pages made.
					Assert.False(File.Exists(show.DataBank.GetString("DALRATRAChart1")));
				}
			}
		}
	}
}
