/*
 * Checks the print modules end to end through calculator and print module runs. Each report test
 * fills input packets and runs the calculator through BaseCalcLoad, which fills the output packet.
 * It then runs the matching print module through Print, which first requires an all-off option
 * packet to throw and then rejects pages with unreplaced "$" tokens. Pages saves a canvas to a
 * temporary XML file and flattens each page to one string, so assertions match adjoining cells
 * with no separator. TemplateRules drives Template directly, and Tax1040Report also round-trips a
 * canvas through a JPEG save and a PDF export.
 */
using System;
using System.IO;
using System.Xml;
using Library;
using Xunit;

// libgdiplus crashes when two threads draw text at once (prints and graphs in parallel classes): run the classes one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class Prints
	{
		/// <summary>
		/// Folder the calculator and print modules are loaded from, shared by every test.
		/// </summary>
		static readonly string RPath = new AssemblyInfo().RPath;

		// The text of each page, as the canvas saves it, with "[Image]" for each image.
		static string[] Pages(Canvas C)
		{
			string f = Path.GetTempFileName();
			C.FileOut(f);
			XmlDocument d = new XmlDocument();
			d.Load(f);
			File.Delete(f);
			// Only Page elements directly under the root count; a page with no child nodes leaves
			// its entry null.
			XmlNodeList pages = d.DocumentElement.SelectNodes("Page");
			string[] t = new string[pages.Count];
			for (int i = 0; i < pages.Count; i++)
			{
				// Node texts are joined with nothing between them, so a label and its value read
				// as one run, such as "Tax" followed directly by the two tax figures.
				foreach (XmlNode n in pages[i].ChildNodes)
					t[i] += n.Name == "Image" ? "[Image]" : n.InnerText;
			}
			return t;
		}

		/// <summary>
		/// Shared client; the reports render ClientSex 1 with age 52 as "Female, age 52".
		/// </summary>
		static Packet Person()
		{
			Packet p = new Packet();
			p["ClientName"] = "Alice Smith";
			p["ClientNameFirst"] = "Alice";
			p["ClientNameLast"] = "Smith";
			p["ClientAge"] = 52;
			p["ClientDOB"] = new DateTime(1960, 5, 1);
			p["ClientSex"] = 1;
			p["ClientStateCode"] = "CA";
			p["ClientStateName"] = "California";
			p["AgentName"] = "Bob Agent";
			p["AgentPhone"] = "555-0100";
			return p;
		}

		// Runs the print module on the options; every option off must throw.
		static Canvas Print(string Module, Packet Person, Packet In, Packet Out, Packet Option)
		{
			// The all-off check runs on a throwaway canvas, so the canvas returned holds only the
			// real run.
			Packet none = new Packet();
			Exception e = Assert.ThrowsAny<Exception>(() => BasePrintLoad.Invoke(RPath, Module, Person, In, Out, none, new Canvas()));
			Assert.Contains("Empty output", e.Message);
			Canvas C = new Canvas();
			BasePrintLoad.Invoke(RPath, Module, Person, In, Out, Option, C);
			// The pattern catches leftover tokens such as "$Name" or "$#if" that the module failed
			// to replace.
			foreach (string page in Pages(C))
				Assert.DoesNotMatch(@"\$[A-Za-z#]", page);
			return C;
		}

		[Fact]
		public void MAC403bReport()
		{
			Packet person = Person(), din = new Packet(), dout = new Packet(), opt = new Packet();
			din["DateIll"] = new DateTime(2012, 6, 1);
			din["DateHire"] = new DateTime(1995, 8, 15);
			din["SalaryAnnual"] = 60000m;
			din["DBPercent"] = 0m;
			din["DCAmount"] = 2000m;
			din["ThisContrib"] = 5000m;
			din["PriorDCContrib"] = 20000m;
			din["Organization"] = true;
			BaseCalcLoad.Invoke(RPath, "MAC403bCalc", person, din, dout, "VALUES");
			// Two page options give the two pages checked below: cover, then report.
			opt["PageCover"] = 1;
			opt["PageReport"] = 1;
			Canvas C = Print("MAC403bPrint", person, din, dout, opt);
			string[] pages = Pages(C);
			Assert.Equal(2, pages.Length);
			Assert.Contains("Alice Smith", pages[0]);
			Assert.Contains("Bob Agent", pages[0]);
			Assert.Contains("Alice Smith, Female, age 52", pages[1]);
			Assert.Contains("Maximum allowable contribution" + dout.GetString("XMAC"), pages[1]);
			Assert.Contains(dout.GetString("Worksheet4"), pages[1]);
			// The cover goes unnumbered unless NumberCover is set.
			Assert.Contains("Page 1 of 1", pages[1]);
			Assert.DoesNotContain("Page 1 of", pages[0]);
		}

		// Longest token first in one pass, $#if/$#else on registration, table rows from "~" fields, \page, cells.
		[Fact]
		public void TemplateRules()
		{
			string f = Path.GetTempFileName();
			File.WriteAllText(f, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\info{\doccomm VNum=7}}\paperw12240\paperh15840 "
				+ @"$Logo YOS X5KYOS $A $AName\par $#if On yes $#else no $#endif $#if Off yes $#else no $#endif\par "
				+ @"\page $#table T $#entry \trowd\cellx2000\cellx4000\pard\intbl ~\cell\pard\intbl\qr ~\cell\row $#endentry $#endtable "
				+ @"$#table U $#entry never $#endentry $#endtable}");
			Template t = new Template();
			TemplateInfo info = t.FileRead(f);
			File.Delete(f);
			// VNum comes from the \doccomm entry of the info group, and PageXSize from \paperw.
			Assert.Equal("7", info.Comments.GetString("VNum"));
			Assert.Equal(12240, info.PageXSize);
			// Substitution takes the longest token first in one pass, so "X5KYOS" becomes "2"
			// rather than "X5K1". "$A" becomes "$AName", which is not substituted again, while the
			// literal "$AName" becomes "Bob".
			t.SubToken("YOS", "1");
			t.SubToken("X5KYOS", "2");
			t.SubToken("$A", "$AName");
			t.SubToken("$AName", "Bob");
			// On is registered, even with an empty value, so its $#if gives "yes"; Off is not
			// registered, so its $#else gives "no".
			t.SubToken("On", "");
			// An image escape as the modules build it; the file may go before the canvas is drawn.
			string logo = Path.GetTempFileName();
			new System.Drawing.Bitmap(4, 2).Save(logo);
			// The path's backslashes are doubled so they stay literal inside the RTF text.
			t.SubToken("$Logo", "\\{Image,0,0,1440,720," + CanvasEscape.Out(logo).Replace("\\", "\\\\") + ",True\\}");
			t.DoLogic();
			t.DoSub();
			// The two entries are split on "~" into the row's two cells, giving "abcd" on the page
			// after \page.
			t.TableClear();
			t.TableEntry("a~b");
			t.TableEntry("c~d");
			t.DoTable("T");
			// Table U has no entries, so its "never" block is dropped and appears on no page.
			t.TableClear();
			t.DoTable("U");
			Canvas C = new Canvas();
			C.PageNumber = 1;
			t.ToCanvas(C);
			// The logo file is deleted before Pages and Draw run, so the canvas must already hold
			// the image itself.
			File.Delete(logo);
			string[] pages = Pages(C);
			Assert.Equal(new string[] { "[Image]1 2 $AName Bob" + "yes   no ", "abcd" }, pages);
			// Rendering page 1 must still work after the image file is gone.
			Assert.NotNull(C.Draw(1));
		}

		[Fact]
		public void PaycheckReport()
		{
			Packet person = Person(), din = new Packet(), dout = new Packet(), opt = new Packet();
			person["BrokerName"] = "Acme Securities";
			din["GrossPaycheck"] = 2500m;
			din["PaychecksPerYear"] = 26;
			din["PreEmployeeAmt"] = 100m;
			din["FederalStatus"] = "Single";
			din["FederalExempt"] = 1;
			din["StateStatus"] = "Single";
			din["WithFederal"] = 300m;
			din["FICASS"] = 155m;
			din["FICAMedicare"] = 36.25m;
			din["NewEmployeeAmt"] = 300m;
			din["RetFundValue"] = 10000m;
			din["RetFundRoR"] = 6m;
			din["YearAccumulate"] = 10;
			din["YearWait"] = 1;
			BaseCalcLoad.Invoke(RPath, "PaycheckCalc", person, din, dout, "Values");
			// Both graphs are listed, so PageGraph yields the Compare and Retire graphs, each with
			// its description.
			Assert.Equal("Compare,Retire", dout.GetString("GraphList"));
			foreach (string o in new string[] { "PageCover", "PageDisclosure", "PageOverview", "PageComparison", "PageGraph" })
				opt[o] = 1;
			string[] pages = Pages(Print("PaycheckPrint", person, din, dout, opt));
			Assert.Contains("Alice Smith", pages[0]);
			Assert.Contains("Acme Securities", pages[1]);
			Assert.Contains("Alice Smith, Female, age 52", pages[2]);
			// SetDollar with 2 decimals formats the gross pay as the module prints it.
			Assert.Contains("Gross paycheck" + TextForm.SetDollar(2500m, 2), pages[2]);
			Assert.Contains("Net pay" + TextForm.SetDollar(dout.GetDecimal("CurrentNetPay"), 2) + TextForm.SetDollar(dout.GetDecimal("NewNetPay"), 2), pages[3]);
			// Both graphs, each with its description.
			Assert.Contains("Graphs[Image]This graph illustrates the difference between your current paycheck", pages[4]);
			// Searched across all pages, since the page this note lands on is not fixed.
			Assert.Contains("Note that waiting 1 year", string.Join("", pages));
			// Cover and disclosure go unnumbered.
			Assert.Contains("Page 1 of " + (pages.Length - 2), pages[2]);
		}

		[Fact]
		public void DALRATRAReport()
		{
			Packet person = Person(), din = new Packet(), dout = new Packet(), opt = new Packet();
			person["ClientDOB"] = new DateTime(1970, 5, 1);
			person["ClientStateCode"] = "OH";
			person["ClientStateName"] = "Ohio";
			// Dates are relative to today, so the ages and years the module derives stay
			// consistent whenever the test runs.
			din["DateIll"] = DateTime.Today;
			din["DateHire"] = new DateTime(2000, 8, 15);
			din["DateRetire"] = DateTime.Today.AddYears(10);
			din["SalaryAnnual"] = 60000m;
			din["SalaryIncPct"] = 0.03m;
			din["InflationPct"] = 0.03m;
			din["IsInflationAdj"] = true;
			din["IncomeGoalAnnual"] = 50000m;
			din["ValueDC"] = 20000m;
			din["ContDC"] = 100m;
			din["RoRPctDC"] = 0.06m;
			din["PaychecksDC"] = 26;
			din["LifeExpAge"] = 90;
			din["KnownPlan"] = true;
			din["DALRATRAPlanName"] = "State Teachers Retirement System of Ohio";
			BaseCalcLoad.Invoke(RPath, "DALRATRAProCalc", person, din, dout, "Values");
			foreach (string o in new string[] { "PageCover", "PageDisclosure", "PageReport", "PageLedger", "PageGraph" })
				opt[o] = 1;
			string[] pages = Pages(Print("DALRATRAProPrint", person, din, dout, opt));
			string all = string.Join("|", pages);
			Assert.Contains("Alice Smith", pages[0]);
			// The cover shows the state name in capitals.
			Assert.Contains("OHIO", pages[0]);
			Assert.Contains("Alice Smith, Female, born May 1, 1970", pages[2]);
			// "n0" uses the current culture's grouping, the same as the figures printed on the
			// page.
			Assert.Contains("Total pension income" + dout.GetDecimal("DALRATRAIncomeTotal").ToString("n0"), all);
			Assert.Contains("Monthly pension income" + (dout.GetDecimal("DALRATRAIncomeTotal") / 12).ToString("n0"), all);
			// The ledger's first year, and a graph with its description.
			Assert.Contains("Year by Year", all);
			// First ledger row: year "1", then the age from index 0 plus 1, then the need from
			// index 0 rounded to no decimals, all adjoining.
			Assert.Contains("1" + (dout.GetInt32("Age", 0) + 1) + TextForm.SetReal(dout.GetDecimal("Need", 0), 0), all);
			Assert.Contains("Retirement Income[Image]", all);
		}

		[Fact]
		public void Tax1040Report()
		{
			Packet person = Person(), din = new Packet(), dout = new Packet(), opt = new Packet();
			din["TaxYear"] = 2012;
			din["DateOfProposal"] = new DateTime(2012, 3, 1);
			din["DateOfChange"] = new DateTime(2012, 4, 1);
			din["FilingStatus"] = 0;
			din["Exemptions"] = 1;
			din["AdjustedGross"] = 50000m;
			din["DeductStandard"] = true;
			din["ClientPayPerYear"] = 26;
			din["ClientPayWithhold"] = 250m;
			din["ClientPayContrib"] = 100m;
			din["ClientPayNet"] = 1500m;
			din["ClientRPayNet"] = 1450m;
			din["BumpRate"] = 5m;
			BaseCalcLoad.Invoke(RPath, "Tax1040Calc", person, din, dout, "Values");
			foreach (string o in new string[] { "PageCover", "PageDisclosure", "PageWorksheet", "PageGraph" })
				opt[o] = 1;
			Canvas C = Print("Tax1040Print", person, din, dout, opt);
			string[] pages = Pages(C);
			// Four page options give exactly four pages.
			Assert.Equal(4, pages.Length);
			Assert.Contains("Alice Smith", pages[0]);
			Assert.Contains("March 1, 2012", pages[0]);
			Assert.Contains("Alice Smith, Female, age 52", pages[2]);
			Assert.Contains("Tax" + dout.GetString("TaxBefore") + dout.GetString("TaxAfter"), pages[2]);
			Assert.Contains("Withholding for the year with the increase" + dout.GetString("WithAfter"), pages[2]);
			Assert.Contains("Tax Bracket[Image]", pages[3]);
			// Saved with JPEG images and read back as DALRATRA stores it; exported as PDF.
			string f = Path.GetTempFileName();
			// Switching to JPEG must not change the text read back by FileIn.
			C.ImageType = "JPEG";
			C.FileOut(f);
			Canvas back = new Canvas();
			back.FileIn(f);
			Assert.Equal(pages, Pages(back));
			// The PDF export overwrites the same temporary file; "/Count 4" is the page count in
			// the PDF page tree.
			C.ExportToPDF(f);
			string pdf = File.ReadAllText(f);
			File.Delete(f);
			Assert.StartsWith("%PDF", pdf);
			Assert.Contains("/Count 4", pdf);
			// a child's credit brings the tax below the withholding, though the tax before credits is above it
			din["Exemptions"] = 2;
			din["Exemptions16"] = 1;
			din["ClientPayWithhold"] = 180m;
			// A fresh output packet keeps values from the first run out of the second.
			dout = new Packet();
			BaseCalcLoad.Invoke(RPath, "Tax1040Calc", person, din, dout, "Values");
			Assert.True(dout.GetDecimal("WithBefore") < dout.GetDecimal("TaxBefore") && dout.GetDecimal("RefundBefore") > 0);
			Assert.Contains("expect a refund", Pages(Print("Tax1040Print", person, din, dout, opt))[2]);
		}
	}
}
