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
			Packet o = new Packet();
			o["CurrentNetPay"] = 1500m; o["NewNetPay"] = 1420m;
			o["CurrentAfterTax"] = 50m; o["NewAfterTax"] = 50m;
			o["CurrentWithholding"] = 350m; o["NewWithholding"] = 330m;
			o["CurrentPreTax"] = 100m; o["NewPreTax"] = 200m;
			Graph g = DoGraph("PaycheckGraph", "Compare", new Packet(), o, "LegendX=0.7;ModeTitle=0");
			Packet h = Held(g);
			Assert.Equal("Paycheck Comparison", h.GetString("Title", 0));
			AssertSeries(h, 0, "Take-Home Pay", 0, 1, 0, 1500, 1420);
			AssertSeries(h, 1, "After-Tax", 0, 1, Graph.OptionStack, 50, 50);
			AssertSeries(h, 2, "Withholding", 0, 1, Graph.OptionStack, 350, 330);
			AssertSeries(h, 3, "Pre-Tax", 0, 1, Graph.OptionStack, 100, 200);
			Assert.Equal("Revised Paycheck", h.GetString("ColumnLabel", 1));
			// AutoRow reaches past the highest stack, 2,000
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
			Packet i = new Packet();
			i["YearWait"] = 1;
			i["YearAccumulate"] = 3;
			Packet o = new Packet();
			decimal[] cur = { 1000m, 2100m, 3300m }, wait = { 1000m, 2600m, 4400m }, now = { 1500m, 3200m, 5100m };
			for (int k = 0; k < 3; k++)
			{
				o["RetFundCurrent", k] = cur[k];
				o["RetFundWait", k] = wait[k];
				o["RetFundNew", k] = now[k];
			}
			Graph g = DoGraph("PaycheckGraph", "Retire", i, o, null);
			Packet h = Held(g);
			AssertSeries(h, 0, "Current Paycheck", 1, 3, 0, 1000, 2100, 3300);
			AssertSeries(h, 1, "Wait 1 Year", 1, 3, 0, 1000, 2600, 4400);
			AssertSeries(h, 2, "Revised Paycheck", 1, 3, 0, 1500, 3200, 5100);
			Assert.Equal("1", h.GetString("ColumnLabel", 0));
			Assert.Equal("", h.GetString("ColumnLabel", 1));
			Assert.Equal("3", h.GetString("ColumnLabel", 2));
			Assert.Contains("waiting 1 year results in a difference of $700 after 3 years", g.Description);
			AssertDrawn(g, Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0));
		}

		[Fact]
		public void SybeVexRetIncome()
		{
			Packet o = new Packet();
			for (int k = 0; k < 20; k++)
			{
				o["Age", k] = 65 + k;
				o["DALRATRA", k] = 30000m + 300 * k;
				o["SS", k] = k < 2 ? 0m : 12000m;
				o["Other", k] = 0m;
				o["DC", k] = 5000m;
				o["Gap", k] = 2000m + 100 * k;
			}
			Graph g = DoGraph("SybeVex", "RetIncome", new Packet(), o, null);
			Packet h = Held(g);
			// no Other Assets series: every Other value is 0
			Assert.Equal(4, h.SizeArray("Series"));
			AssertSeries(h, 0, "Retirement Plan", 66, 85, 0, 30000, 30300);
			AssertSeries(h, 1, "Social Security", 66, 85, Graph.OptionStack, 0, 0, 12000);
			AssertSeries(h, 2, "TSA Plan", 66, 85, Graph.OptionStack, 5000);
			// "Gap" written by the calculator, read as "GAP"
			AssertSeries(h, 3, "Total Shortage", 66, 85, Graph.OptionStack, 2000, 2100);
			Assert.Equal("70", h.GetString("ColumnLabel", 0));
			Assert.Equal("Retirement Income Detail", h.GetString("Title", 0));
			AssertDrawn(g, Color.FromArgb(96, 255, 96), Color.FromArgb(255, 96, 96));
		}

		[Fact]
		public void Tax1040TaxBracketSevenTiers()
		{
			Packet i = new Packet();
			i["AdjustedGross"] = 500000m;
			Packet o = new Packet();
			decimal[] pct = { 10m, 15m, 25m, 28m, 33m, 35m, 39.6m };
			decimal[] tier = { 9000m, 27000m, 51000m, 100000m, 220000m, 3000m, 90000m };
			for (int k = 0; k < 7; k++)
			{
				o["Pct", k] = pct[k];
				o["Tier", k] = tier[k];
				o["Tax", k] = Math.Round(pct[k] * tier[k] / 100, 0);
			}
			o["TaxBefore"] = "148,845";
			Graph g = DoGraph("Tax1040Graph", "TaxBracket", i, o, null);
			Packet h = Held(g);
			Assert.Equal(7, h.SizeArray("Series"));
			AssertSeries(h, 0, "10.0%", 0, 0, 0, 9000);
			AssertSeries(h, 6, "39.6%", 0, 0, Graph.OptionStack, 90000);
			// the seventh tier takes the first colour again
			Assert.Equal(h.GetPacket("Series", 0).GetInt32("Color"), h.GetPacket("Series", 6).GetInt32("Color"));
			Assert.Equal(500000, h.GetDouble("RowValue", 6));
			Assert.Equal("$500,000", h.GetString("RowLabel", 6));
			Assert.Equal("Adjusted Gross Income", h.GetString("ColumnLabel", 0));
			Assert.Contains("39.6% of the next $90,000 is $35,640,", g.Description);
			Assert.Contains("for a total of $148,845.", g.Description);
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
			using (Bitmap a = g.Draw(320, 240))
			using (Bitmap b = back.Draw(320, 240))
				for (int x = 0; x < 320; x += 3)
					for (int y = 0; y < 240; y += 3)
						Assert.Equal(a.GetPixel(x, y), b.GetPixel(x, y));
		}

		/// <summary>Runs an action of an External module on a DataBank, as a presentation's page does.</summary>
		static void Module(string name, Packet bank, string action)
		{
			System.Reflection.Assembly a = System.Reflection.Assembly.LoadFrom(RPath + name + ".dll");
			((External)Activator.CreateInstance(a.GetType(name + "." + name))).DoModule(bank, action);
		}

		static Packet SelroBank()
		{
			Packet b = new Packet();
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
			Assert.Equal("$500", b.GetString("strTaxesPaid"));
			Assert.Equal("$1,400", b.GetString("strTakeHomeNone"));
			Assert.Equal("$475", b.GetString("strTaxesWith"));
			Assert.Equal("$1,425", b.GetString("strTakeHomeWith"));
			Assert.Equal("$133", b.GetString("strContDCMore"));
			Assert.Equal("$33", b.GetString("strDiffTaxMore"));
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
			Assert.Equal("$101", b.GetString("strTSAMoreGrowth"));
			Packet h = Held(GraphOf(b.GetFile("TheGraph")));
			AssertSeries(h, 0, "Taxable Plan", 1, 3, 0, 100.17, 200.51, 301.02);
			AssertSeries(h, 1, "TSA Plan", 1, 3, 0, 133.63, 267.56, 401.79);
		}

		[Fact]
		public void SelroTecGraph2()
		{
			Packet b = SelroBank();
			Module("SelroTec", b, "Graph2");
			Assert.Equal("$402", b.GetString("strTaxDeferredPlan"));
			Packet h = Held(GraphOf(b.GetFile("Graph2")));
			// twelve months of pay-out, the last month's totals as in the text
			Packet tsa = h.GetPacket("Series", 1);
			Assert.Equal(12, tsa.GetInt32("Last"));
			Assert.Equal(b.GetDecimal("strTSATI"), Math.Round((decimal)tsa.GetDouble("Value", 11), 0));
			Assert.Equal(b.GetDecimal("strTaxableTI"), Math.Round((decimal)h.GetPacket("Series", 0).GetDouble("Value", 11), 0));
			Assert.True(b.GetDecimal("strTSAIncomeDiff") > 0);
		}

		/// <summary>A client of 40 (no date of birth given) hired at 25, retiring at 65, planning to 85.</summary>
		static Packet DalratraBank()
		{
			Packet b = new Packet();
			DateTime today = DateTime.Today;
			b["ClientAge"] = 40;
			b["DateHire"] = today.AddYears(-15);
			b["DateIll"] = today.AddYears(-10);
			b["DateRetire"] = today.AddYears(25);
			b["LifeExpAge"] = 85;
			b["SalaryAnnual"] = 50000m;
			b["IncomeGoalAnnual"] = 40000m;
			b["SalaryIncPct"] = 0.03m;
			b["InflationPct"] = 0.03m;
			for (int k = 0; k < 20; k++)
				b["DALRATRA", k] = 30000m + 500 * k;
			b["YOS"] = 25.37m;
			b["STRSCOLA"] = 0m;
			b["STRSCOLA_NY"] = 0.5m;
			b["DALRATRAIncomeBonus"] = 0;
			b["TotalGap"] = 120000m;
			b["GoalReq"] = 900000m;
			b["GoalDALRATRA"] = 700000m;
			b["SSTotalIncome"] = 100000m;
			return b;
		}

		[Fact]
		public void DalratraPresentEnterExit()
		{
			Packet b = DalratraBank();
			Module("DALRATRAPresent", b, "Enter");
			// ages from the date of birth the client's age gives
			Assert.Equal("25", b.GetString("ClientAgeStart"));
			Assert.Equal("30", b.GetString("ClientAgeNow"));
			Assert.Equal("65", b.GetString("ClientAgeRetire"));
			Assert.Equal(20, b.GetInt32("YrsRetired"));
			Assert.Equal("25.37", b.GetString("YearsOfService"));
			// a New York COLA flag below 1 still picks the New York formula
			Assert.StartsWith("The first $18,000", b.GetString("COLAFormula"));
			Assert.Equal("$100,000", b.GetString("TotalDALRATRAGap"));
			Assert.Equal("True", b.GetString("isSS"));
			Assert.True(b.GetBoolean("IsGap"));
			Assert.False(b.GetBoolean("IsBonus"));
			Packet mac = new Packet();
			Packet macIn = new Packet();
			Packet macPerson = new Packet();
			macPerson["ClientDOB"] = DateTime.Today.AddYears(-40);
			macIn["SalaryAnnual"] = 50000m;
			macIn["DateIll"] = b.GetDateTime("DateIll");
			BaseCalcLoad.Invoke(RPath, "MAC403bCalc", macPerson, macIn, mac, "CalcBasic");
			Assert.Equal(TextForm.SetDollar(mac.GetDecimal("403bMaximum"), 0), b.GetString("403bMAC"));
			string chart = b.GetString("DALRATRAChart1");
			using (Image i = Image.FromFile(chart))
				Assert.Equal(800, i.Width);
			Module("DALRATRAPresent", b, "Exit");
			Assert.False(File.Exists(chart));
			Assert.False(File.Exists(b.GetString("DALRATRAChart2")));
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
				show.DataBank.Import(SelroBank());
				show.DataBank.Import(DalratraBank());
				string errors = "";
				int pages = 0;
				Timer t = new Timer();
				t.Interval = 50;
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
				show.Shown += delegate { t.Start(); };
				Assert.Equal(DialogResult.OK, show.DoShow());
				Assert.Equal("", errors);
				Assert.Equal(3, pages);
				if (name == "SelroTec")
				{
					Assert.Equal("$402", show.DataBank.GetString("strTaxDeferredPlan"));
					Assert.True(show.DataBank.GetFile("Graph2").Length > 0);
				}
				else
				{
					Assert.Equal("30", show.DataBank.GetString("ClientAgeNow"));
					Assert.False(File.Exists(show.DataBank.GetString("DALRATRAChart1")));
				}
			}
		}
	}
}
