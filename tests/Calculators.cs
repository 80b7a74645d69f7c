/*
 * Each test builds its input packets by hand, passes them with a person packet and an action name
 * to Run, and checks fields of the output packet against figures worked out in the comments.
 * Shared builders (Person, PaycheckIn, Mac403bIn, TaxIn, ProPerson, ProIn) give every job of a
 * calculator the same case, and single tests change a field or two before running. The retirement
 * cases hang all their dates on Retire, which moves with today's date, so ages, service years and
 * paycheck counts stay fixed while the calendar dates change. The last four tests check Packet
 * conversion and markup, resource loading and how exceptions reach the caller.
 */
using System;
using Library;
using Xunit;

namespace Tests
{
	/// <summary>The five calculators, each job run through BaseCalcLoad.Invoke as the forms call it, then the rules they rest on.</summary>
	public class Calculators
	{
		/// <summary>
		/// Folder of the assembly that holds Packet; Run hands it to Invoke, and
		/// MissingResourceThrows puts resource file names straight after it, so it must end with
		/// its separator.
		/// </summary>
		static readonly string RPath = new AssemblyInfo(typeof(Packet).Assembly).RPath;

		/// <summary>
		/// A new output packet for every call, filled by Invoke. Nothing here catches, so an
		/// exception from a calculator reaches the test, which ErrorsReachTheCaller depends on.
		/// Being internal, other classes of the test assembly can call it.
		/// </summary>
		internal static Packet Run(string Calc, Packet DataPerson, Packet DataIn, string Action)
		{
			Packet DataOut = new Packet();
			BaseCalcLoad.Invoke(RPath, Calc, DataPerson, DataIn, DataOut, Action);
			return DataOut;
		}

		/// <summary>
		/// Only the state code is set; the calculators choose state tables by it, e.g. TX gives the
		/// single "No state income tax" entry in PaycheckTableState.
		/// </summary>
		internal static Packet Person(string State)
		{
			Packet p = new Packet();
			p["ClientStateCode"] = State;
			return p;
		}

		// ---- MAC403bCalc: 2013, born 1960 (age 53), $60,000 salary ----

		static Packet Mac403bIn()
		{
			// DBPercent is a whole percent (8 means 8%), unlike the fractions of ProIn such as
			// 0.06.
			Packet i = new Packet();
			i["DateIll"] = new DateTime(2013, 6, 1);
			i["DateHire"] = new DateTime(1995, 8, 15);
			i["SalaryAnnual"] = 60000m;
			i["DBPercent"] = 8m;
			i["ThisContrib"] = 3000m;
			i["Organization"] = true;
			return i;
		}

		[Fact]
		public void Mac403bCalcBasic()
		{
			Packet p = new Packet();
			p["ClientDOB"] = new DateTime(1960, 5, 1);
			Packet o = Run("MAC403bCalc", p, Mac403bIn(), "CalcBasic");
			// With the client aged 53 on DateIll, the 5,500 catch-up is added to the 17,500 limit
			// to give the 23,000 maximum.
			Assert.Equal(17500m, o.GetDecimal("403bLimit"));
			Assert.Equal(5500m, o.GetDecimal("403bCatchup"));
			Assert.Equal(23000m, o.GetDecimal("403bMaximum"));
			// a year after 2017 keeps the 2017 limit
			Packet i = Mac403bIn();
			i["DateIll"] = new DateTime(2020, 6, 1);
			o = Run("MAC403bCalc", p, i, "CalcBasic");
			// In 2020 the catch-up comes out at 6,000, the 24,000 maximum less the 18,000 limit.
			Assert.Equal(18000m, o.GetDecimal("403bLimit"));
			Assert.Equal(24000m, o.GetDecimal("403bMaximum"));
		}

		[Fact]
		public void Mac403bValues()
		{
			Packet p = new Packet();
			p["ClientDOB"] = new DateTime(1960, 5, 1);
			Packet o = Run("MAC403bCalc", p, Mac403bIn(), "Values");
			Assert.Equal(2013, o.GetInt32("Yeer"));
			Assert.Equal("51,000", o.GetString("Worksheet1"));		// 60,000 - 8% DB = 55,200, capped at the 415(c) limit
			Assert.Equal("14,500", o.GetString("Worksheet2"));		// 17,500 - 3,000 already elected
			Assert.Equal("5,500", o.GetString("Worksheet3"));
			Assert.Equal("18.38", o.GetString("YOS"));
			Assert.Equal("3,000", o.GetString("Worksheet4"));		// 15 years of service catch-up
			Assert.Equal("23,000", o.GetString("XMAC"));
		}

		// ---- WithholdCalc: 2013 percentage method ----

		[Fact]
		public void WithholdTableList()
		{
			Packet i = new Packet();
			i["TaxStateCode"] = " ca ";
			Packet o = Run("WithholdCalc", new Packet(), i, "TableList");
			// The code arrives padded and in lower case, yet the two tables still come back in
			// this order, Single at index 0 and Married at 1.
			Assert.Equal(2, o.SizeArray("Table"));
			Assert.Equal("Single", o.GetString("Table", 0));
			Assert.Equal("Married", o.GetString("Table", 1));
		}

		[Fact]
		public void WithholdValues()
		{
			// $2,000 biweekly, single, 1 allowance: 2,000 - 150.00 - 84.62 = 1,765.38 taxed 10% to 343, 15% to 1,394, 25% above
			Packet i = new Packet();
			i["TaxStateCode"] = "US";
			i["TableName"] = "Single";
			i["SalaryPerPaycheck"] = 2000m;
			i["PaychecksPerYear"] = 26;
			i["Exemptions"] = 1;
			// The three brackets give 34.30, 157.65, and 371.38 x 25% = 92.845, which counts as
			// 92.84: the three add up to 284.79.
			Assert.Equal(284.79m, Run("WithholdCalc", new Packet(), i, "Values").GetDecimal("WithholdingTax"));
		}

		// ---- PaycheckCalc: CA, $2,000 biweekly, $100 pre-tax, single with 1 allowance on both tables ----

		internal static Packet PaycheckIn()
		{
			Packet i = new Packet();
			i["GrossPaycheck"] = 2000m;
			i["PaychecksPerYear"] = 26;
			i["PreEmployeeAmt"] = 100m;
			i["FederalStatus"] = "Single";
			i["FederalExempt"] = 1;
			i["StateStatus"] = "Single";
			i["StateExempt"] = 1;
			i["WithFederal"] = 250m;
			i["WithState"] = 60m;
			i["FICASS"] = 124m;
			i["FICAMedicare"] = 29m;
			i["NewEmployeeAmt"] = 200m;
			i["RetFundValue"] = 10000m;
			i["RetFundRoR"] = 6m;
			i["YearAccumulate"] = 10;
			i["YearWait"] = 2;
			return i;
		}

		[Fact]
		public void PaycheckTableFederal()
		{
			// Names come back as the elements 0 and 1 of the "Table" array.
			Packet o = Run("PaycheckCalc", Person("CA"), PaycheckIn(), "TableFederal");
			Assert.Equal("Single", o.GetString("Table", 0));
			Assert.Equal("Married", o.GetString("Table", 1));
		}

		[Fact]
		public void PaycheckTableState()
		{
			Packet o = Run("PaycheckCalc", Person("TX"), PaycheckIn(), "TableState");
			Assert.Equal(1, o.SizeArray("Table"));
			Assert.Equal("No state income tax", o.GetString("Table", 0));
		}

		[Fact]
		public void PaycheckCalcWithFederal()
		{
			// taxable 1,900: 1,900 - 150.00 - 84.62 = 1,665.38; 34.30 + 157.65 + 67.84
			Assert.Equal(259.79m, Run("PaycheckCalc", Person("CA"), PaycheckIn(), "CalcWithFederal").GetDecimal("WithFederal"));
		}

		[Fact]
		public void PaycheckCalcWithState()
		{
			// CA method B: 1,900 - 150.23 = 1,749.77; 3.16 + 8.65 + 17.29 + 27.46 + 22.95 = 79.51, less the 4.40 allowance credit
			Assert.Equal(75.11m, Run("PaycheckCalc", Person("CA"), PaycheckIn(), "CalcWithState").GetDecimal("WithState"));
		}

		[Fact]
		public void PaycheckCalcFICASS()
		{
			// Both amounts equal the entered ones and are 6.2% and 1.45% of the 2,000 gross.
			Assert.Equal(124m, Run("PaycheckCalc", Person("CA"), PaycheckIn(), "CalcFICASS").GetDecimal("FICASS"));
		}

		[Fact]
		public void PaycheckCalcFICAMedicare()
		{
			Assert.Equal(29m, Run("PaycheckCalc", Person("CA"), PaycheckIn(), "CalcFICAMedicare").GetDecimal("FICAMedicare"));
		}

		[Fact]
		public void PaycheckFind()
		{
			// the pre-tax amount that lowers net pay by $50
			Packet i = PaycheckIn();
			i["FindType"] = 0;
			i["FindTarget"] = -50m;
			// The result is written to NewEmployeeAmt and replaces the 200 of PaycheckIn.
			Assert.Equal(175.53m, Run("PaycheckCalc", Person("CA"), i, "Find").GetDecimal("NewEmployeeAmt"));
		}

		[Fact]
		public void PaycheckValues()
		{
			Packet o = Run("PaycheckCalc", Person("CA"), PaycheckIn(), "Values");
			Assert.Equal(1437m, o.GetDecimal("CurrentNetPay"));		// 1,900 - 250 - 60 - 124 - 29
			Assert.Equal(9.79m, o.GetDecimal("AdjustFederal"));		// 259.79 calculated - 250 entered
			Assert.Equal(225m, o.GetDecimal("NewFederal"));			// 234.79 on 1,800 - 9.79
			Assert.Equal(1370.80m, o.GetDecimal("NewNetPay"));
			// NewNetPay less CurrentNetPay: 1,370.80 - 1,437 = -66.20.
			Assert.Equal(-66.20m, o.GetDecimal("DeltaNetPay"));
			// 26 paychecks x 100.
			Assert.Equal(2600m, o.GetDecimal("AnnDepositTSA"));
			// One element per year of YearAccumulate (10).
			Assert.Equal(10, o.SizeArray("RetFundNew"));
			Assert.Equal("Compare,Retire", o.GetString("GraphList"));
		}

		// ---- Tax1040Calc: 2013, single, 1 exemption, $60,000 AGI, standard deduction, CA ----

		static Packet TaxIn(int Year)
		{
			Packet i = new Packet();
			i["TaxYear"] = Year;
			i["DateOfProposal"] = new DateTime(Year, 3, 1);
			i["DateOfChange"] = new DateTime(Year, 3, 1);
			i["FilingStatus"] = 0;
			i["Exemptions"] = 1;
			i["AdjustedGross"] = 60000m;
			i["DeductStandard"] = true;
			i["ClientPayPerYear"] = 26;
			i["ClientPayWithhold"] = 300m;
			i["ClientPayContrib"] = 100m;
			i["ClientPayNet"] = 1600m;
			i["ClientRPayNet"] = 1500m;
			return i;
		}

		[Fact]
		public void Tax1040QuickTax()
		{
			Packet o = Run("Tax1040Calc", Person("CA"), TaxIn(2013), "QuickTax");
			Assert.Equal(50000m, o.GetDecimal("TaxableIncome"));	// 60,000 - 6,100 - 3,900
			Assert.Equal(2253.22m, o.GetDecimal("StateTax"));
			Assert.Equal(10681.97m, o.GetDecimal("Tax"));			// federal 892.50 + 4,098.75 + 3,437.50 = 8,428.75, plus CA
			// The federal 8,428.75 is 10% of 8,925, 15% of 27,325 (to 36,250) and 25% of 13,750
			// (to 50,000); the top part lies in the 25% bracket.
			Assert.Equal(25m, o.GetDecimal("TaxBracket"));
			Assert.Equal("12.00%", o.GetString("Tier1Pct"));		// federal 10% with a CA rate
		}

		[Fact]
		public void Tax1040QuickTax2010AddsEachStateRate()
		{
			// 2010 adds CA's 1.25%, 2.25%, 4.25% to the federal 10%, 15%, 25%
			Packet o = Run("Tax1040Calc", Person("CA"), TaxIn(2010), "QuickTax");
			Assert.Equal("11.25%", o.GetString("Tier1Pct"));
			Assert.Equal("17.25%", o.GetString("Tier2Pct"));
			Assert.Equal("29.25%", o.GetString("Tier3Pct"));
			Assert.Equal(50650m, o.GetDecimal("TaxableIncome"));	// 60,000 - 5,700 - 3,650
		}

		[Fact]
		public void Tax1040Values()
		{
			Packet o = Run("Tax1040Calc", Person("CA"), TaxIn(2013), "Values");
			Assert.Equal("50,000", o.GetString("TaxableIncBefore"));
			// The federal 8,428.75 only, rounded to a whole dollar; the CA tax is left out.
			Assert.Equal("8,429", o.GetString("TaxBefore"));
			Assert.Equal("7,800", o.GetString("WithBefore"));		// 26 x 300
			// 7,800 withheld less 8,429 tax.
			Assert.Equal("-629", o.GetString("RefundBefore"));
			Assert.Equal(22, o.GetInt32("RemainingPaychecks"));
			Assert.Equal(0, o.GetInt32("Xmt"));
			// The 39.71 gap comes out as 40.00.
			Assert.Equal("40.00", o.GetString("ExtraWith"));		// 316 per paycheck against 276.29 withheld at 0 allowances
			// The top of the 10% tier, the 8,925 of QuickTax's first bracket.
			Assert.Equal(8925m, o.GetDecimal("Tier", 0));
		}

		// ---- DALRATRAProCalc: retiring on July 1 five years ahead at 60 after 30 years, illustrated 10 years before ----

		static readonly DateTime Retire = new DateTime(DateTime.Today.Year + 5, 7, 1);

		static Packet ProPerson(string State, int RetAge)
		{
			Packet p = Person(State);
			// Born exactly RetAge years before Retire, the client reaches RetAge on DateRetire.
			p["ClientDOB"] = Retire.AddYears(-RetAge);
			return p;
		}

		static Packet ProIn(string Plan, int Years)
		{
			Packet i = new Packet();
			i["SalaryAnnual"] = 60000m;
			i["DateRetire"] = Retire;
			// Hire and illustration dates are whole years before Retire, so the tests below get 30
			// years of service, 10 years to retirement and 10 x 26 = 260 paychecks.
			i["DateHire"] = Retire.AddYears(-Years);
			i["DateIll"] = Retire.AddYears(-10);
			i["PaychecksDC"] = 26;
			i["ValueDC"] = 20000m;
			i["ContDC"] = 200m;
			i["RoRPctDC"] = 0.06m;
			i["InflationPct"] = 0.03m;
			i["SSRetAge"] = 67;
			i["IncomeGoalAnnual"] = 50000m;
			i["LifeExpAge"] = 85;
			// A plan counts as known only when a name is given; with "" the Unknown fields are
			// used.
			i["KnownPlan"] = Plan.Length > 0;
			i["DALRATRAPlanName"] = Plan;
			i["UnknownName"] = "District plan";
			return i;
		}

		[Fact]
		public void ProCalcSS()
		{
			// at 62, salary grown 15 years at 3% = 7,789.84 a month: 612 x 90% + 3,689 x 32% + 3,488.84 x 15%, x (1 - 5/80) for 5 years before 67
			Packet i = ProIn("", 30);
			i["SSParticipant"] = true;
			// The bracket sum is 550.80 + 1,180.48 + 523.33 = 2,254.61 a month; x 0.9375 =
			// 2,113.69, x 12 = 25,364.31.
			Assert.Equal(25364.31m, Run("DALRATRAProCalc", ProPerson("CA", 62), i, "CalcSS").GetDecimal("SSIncomeAnnual"));
			// starting at 64, three years before 67, at 5/9% a month: 612 x 90% + 3,689 x 32% + 2,418.58 x 15%, x 80%
			i["SSRetAge"] = 64;
			// 36 months at 5/9% each is the 20% cut: 2,094.07 a month x 80% x 12.
			Assert.Equal(20103.05m, Run("DALRATRAProCalc", ProPerson("CA", 64), i, "CalcSS").GetDecimal("SSIncomeAnnual"));
		}

		[Fact]
		public void ProCalcDC()
		{
			// 260 biweekly deposits of 200 at 6%/26, paid at the start of each period
			double r = 0.06 / 26, f = Math.Pow(1 + r, 260);
			// An annuity due: every deposit earns one more period than at the end of the period,
			// hence the factor (1 + r). It is worked in double and rounded to cents before the
			// cast.
			decimal expect = (decimal)Math.Round(20000 * f + 200 * (f - 1) / r * (1 + r), 2);
			Assert.Equal(expect, Run("DALRATRAProCalc", ProPerson("CA", 60), ProIn("", 30), "CalcDC").GetDecimal("DC_Future_Value"));
			// Pins the formula's own value, so the calculator and the formula above are both held
			// to a fixed number.
			Assert.Equal(107722.54m, expect);
		}

		[Fact]
		public void ProCalcYOS()
		{
			Packet i = ProIn("", 30);
			i["YrsSvcCreditAdj"] = 1.5m;
			// The 30 years from DateHire to DateRetire plus the 1.5 given in YrsSvcCreditAdj.
			Assert.Equal(31.5m, Run("DALRATRAProCalc", ProPerson("CA", 60), i, "CalcYOS").GetDecimal("YOS"));
		}

		[Fact]
		public void ProCalcPaychecks2Ret()
		{
			// 10 years from DateIll to DateRetire x 26 paychecks.
			Assert.Equal(260, Run("DALRATRAProCalc", ProPerson("CA", 60), ProIn("", 30), "CalcPaychecks2Ret").GetInt32("Paychecks2Ret"));
		}

		[Fact]
		public void ProCalcRet()
		{
			Packet o = Run("DALRATRAProCalc", ProPerson("CA", 60), ProIn("CalDALRATRA", 30), "CalcRet");
			Assert.Equal(39600m, o.GetDecimal("DALRATRAIncomeTotal"));	// 30 years x 60,000 x 2.2%
			Assert.Equal(30m, o.GetDecimal("YOS"));
			Assert.Equal(10, o.GetInt32("Yrs2Ret"));
		}

		[Fact]
		public void ProCalcStrs()
		{
			Packet o = Run("DALRATRAProCalc", ProPerson("CA", 60), ProIn("CalDALRATRA", 30), "CalcSTRS");
			Assert.Equal(0.022m, o.GetDecimal("DALRATRARetFactor"));	// 2.0% at 60 plus 0.2% for 30 years
			Assert.Equal(1, o.GetInt32("DALRATRAYrsAverage"));			// final year's pay after 25 years
			Assert.Equal(39600m, o.GetDecimal("DALRATRAIncomeAnnual"));
			Assert.Equal(0.02m, o.GetDecimal("STRSCOLA"));
		}

		[Fact]
		public void ProStrsList()
		{
			// An empty input is enough: the list comes from the state alone.
			Packet o = Run("DALRATRAProCalc", Person("CA"), new Packet(), "STRSLIST");
			Assert.Equal(2, o.SizeArray("Plan"));
			Assert.Equal("CalDALRATRA", o.GetString("Plan", 0));
			Assert.Equal(new DateTime(2012, 12, 31), o.GetDateTime("DateExpire", 0));
			Assert.Equal(1, o.GetInt32("isDCPlan", 1));
			Assert.Equal(0.04m, o.GetDecimal("MatchPct", 1));
		}

		[Fact]
		public void ProValues()
		{
			Packet o = Run("DALRATRAProCalc", ProPerson("CA", 60), ProIn("CalDALRATRA", 30), "Values");
			Assert.Equal(108469m, o.GetDecimal("DC_Future_Value"));	// 20,000 x 1.06^10 + 5,200 a year at the start of each year
			Assert.Equal(8345m, o.GetDecimal("DCPlanIncome"));			// 108,469 paid out monthly at 6% from 60 to 85
			Assert.Equal(60, o.GetInt32("Age", 0));
			// One element per age from 60 up to, but not including, the LifeExpAge of 85.
			Assert.Equal(25, o.SizeArray("Age"));						// 60 to 84
			// 50,000 x 1.03^10 = 67,195.8, shown as 67,196.
			Assert.Equal(67196m, o.GetDecimal("Need", 0));				// 50,000 x 1.03^10
			// Element 1 is the second year: 39,600 x 1.02 = 40,392.
			Assert.Equal(40392m, o.GetDecimal("DALRATRA", 1));			// 2% simple COLA
			// Only the sign is checked here.
			Assert.True(o.GetDecimal("DCPerPayReq") > 0);
		}

		[Fact]
		public void ProValuesUnknownPlanContributesEveryYear()
		{
			Packet i = ProIn("", 30);
			i["UnknownSalaryPct"] = 0.06m;
			i["UnknownMatchPct"] = 0.03m;
			// The two fractions add up to 9%: 5,400 a year for 10 years gives exactly the plain
			// sum, with no growth.
			Assert.Equal(54000m, Run("DALRATRAProCalc", ProPerson("CA", 60), i, "Values").GetDecimal("DALRATRA_DC_FV"));	// 10 years x 9% of 60,000
		}

		[Fact]
		public void ProPlanKinds()
		{
			// a step formula (Rule of 90 reached), a split-date formula with early reduction, a DC-only plan
			Packet o = Run("DALRATRAProCalc", ProPerson("MN", 60), ProIn("TRA Coordinated", 30), "CalcSTRS");
			// (0.12 + 0.34) / 30 = 0.015333…, kept to five places.
			Assert.Equal(0.01533m, o.GetDecimal("DALRATRARetFactor"));	// (10 x 1.2% + 20 x 1.7%) / 30
			o = Run("DALRATRAProCalc", ProPerson("PA", 57), ProIn("Public School Employees' Retirement System", 12), "CalcSTRS");
			// 0.02 x (1 - 0.15) = 0.017.
			Assert.Equal(0.017m, o.GetDecimal("DALRATRARetFactor"));	// 2% after the split date, less 5 years x 3%
			o = Run("DALRATRAProCalc", ProPerson("CA", 60), ProIn("Cash Balance Benefit", 30), "CalcSTRS");
			// A plan with no defined-benefit formula gives no income.
			Assert.Equal(0m, o.GetDecimal("DALRATRAIncomeTotal"));
		}

		// ---- rules the jobs rest on ----

		[Fact]
		public void PacketConvertsAndDefaults()
		{
			Packet p = new Packet();
			// A name that was never set gives the type's empty value instead of throwing: "", 0,
			// 0m, false, and DateTime's default in year 1.
			Assert.Equal("", p.GetString("None"));
			Assert.Equal(0, p.GetInt32("None"));
			// An element of a missing array gives 0 as well.
			Assert.Equal(0m, p.GetDecimal("None", 3));
			Assert.False(p.GetBoolean("None"));
			Assert.Equal(1, p.GetDateTime("None").Year);
			p["Debug"] = "1";
			p["Flag"] = true;
			p["YOS"] = 25.37m;
			p["Salary"] = "12,345";
			p["Tax"] = 5m;
			// An element with the index 0 is kept apart from the plain value of the same name:
			// "Tax" stays 5 and ("Tax", 0) is 7.
			p["Tax", 0] = 7m;
			// Names are looked up without regard to case, and values convert on reading: the
			// string "1" and true both give 1, the decimal 25.37 gives 25, and "12,345" is read
			// with its group separator.
			Assert.Equal(1, p.GetInt32("DEBUG"));
			Assert.Equal(1, p.GetInt32("flag"));
			Assert.Equal(25, p.GetInt32("Yos"));
			Assert.Equal(12345m, p.GetDecimal("salary"));
			Assert.Equal(5m, p.GetDecimal("Tax"));
			Assert.Equal(7m, p.GetDecimal("TAX", 0));
		}

		[Fact]
		public void PacketMarkupRoundTrip()
		{
			Packet p = new Packet();
			p["Name"] = "Pat <Lee>";
			p["Age"] = 44;
			p["Salary"] = 1234.50m;
			p["IsGap"] = true;
			p["ClientDOB"] = new DateTime(1970, 3, 4);
			p["Graph"] = new byte[] { 0, 1, 255 };
			p["Plan", 0] = "A";
			p["Plan", 1] = "B";
			Packet inner = new Packet();
			inner.Tag = "Person";
			inner["City"] = "Fresno";
			p["Person"] = inner;

			Packet q = new Packet();
			// MarkupOut(false) gives the fields without an enclosing tag, so the test wraps them
			// itself, and MarkupIn is told which tag to expect; ServiceStub does the same with
			// "<Answer>".
			Assert.True(q.MarkupIn("<Packet>\r\n" + p.MarkupOut(false) + "</Packet>\r\n", "Packet"));
			// The angle brackets of the value survive the round trip.
			Assert.Equal("Pat <Lee>", q.GetString("Name"));
			Assert.IsType<int>(q["Age"]);
			// Assert.Equal on an object and a decimal passes only if the value came back as a
			// decimal, just as IsType checks int and bool above.
			Assert.Equal(1234.50m, q["Salary"]);
			Assert.IsType<bool>(q["IsGap"]);
			Assert.Equal(new DateTime(1970, 3, 4), q["ClientDOB"]);
			Assert.Equal(new byte[] { 0, 1, 255 }, q.GetFile("Graph"));
			Assert.Equal("B", q.GetString("Plan", 1));
			Assert.Equal("Fresno", q.GetPacket("Person").GetString("City"));
			Assert.Equal("Person", q.GetPacket("Person").Tag);
		}

		[Fact]
		public void MissingResourceThrows()
		{
			ResLoad res = new ResLoad();
			// A resource is named by a file and an entry within it, split at "|".
			Assert.Contains("<Taxes>", res.LoadString(RPath + "Tax1040Calc.NETRes|Tax1040Calc2012.xml"));
			// Neither a missing entry nor a missing file gives an empty string; both throw.
			Assert.ThrowsAny<Exception>(() => res.LoadString(RPath + "Tax1040Calc.NETRes|Tax1040Calc2099.xml"));
			Assert.ThrowsAny<Exception>(() => res.LoadString(RPath + "Nothing.NETRes|Tax1040Calc2012.xml"));
		}

		[Fact]
		public void ErrorsReachTheCaller()
		{
			// Each calculator has its own wording for an unknown action, as the two messages show.
			Exception e = Assert.ThrowsAny<Exception>(() => Run("WithholdCalc", new Packet(), new Packet(), "Bogus"));
			Assert.Equal("Unknown action \"Bogus\"", e.Message);
			e = Assert.ThrowsAny<Exception>(() => Run("DALRATRAProCalc", Person("CA"), new Packet(), "Bogus"));
			Assert.Equal("Unsupported Action", e.Message);
			Packet i = PaycheckIn();
			// 5,000 of pre-tax health costs against the 2,000 gross of PaycheckIn.
			i["PreHealth"] = 5000m;
			e = Assert.ThrowsAny<Exception>(() => Run("PaycheckCalc", Person("CA"), i, "Values"));
			Assert.Equal("The current pre-tax deductions exceed gross pay.", e.Message);
		}
	}
}
