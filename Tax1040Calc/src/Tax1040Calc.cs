/*
 * Computes a US Form 1040 style federal income tax estimate, plus a California state amount, from
 * Packet inputs, using bracket tables read from a per-year XML resource. DoCalc validates the
 * inputs, loads the XML and dispatches on Action. VALUES compares the current year with a plan
 * that shifts each remaining paycheck between withholding and a retirement contribution, while
 * QUICKTAX returns a one-year tax summary. Both paths find a table by filing-status name through
 * TaxTableList and TaxDetails, then run CalcTaxableIncome before CalcIncomeTax, which fills a
 * caller-owned TaxTiers with per-bracket slices. Credits come from ChildCreditCalculate and
 * SaversCredit and are subtracted by TaxMinusCredits, and errors are reported through the Debug
 * object rather than thrown to the caller.
 */
using System;
using System.Xml;
using Library;

namespace Tax1040Calc
{
	/// <summary>
	/// Calculator for the BaseCalc framework; working state lives in locals and in the XmlDocument
	/// passed between helpers, so the instance carries only VNum, Comment and RPath.
	/// </summary>
	public class Tax1040Calc: BaseCalc
	{
		/// <summary>
		/// Holds one table element's attributes as read by TaxDetails. Tier holds cumulative upper
		/// bounds and Pct the matching rates as fractions; entries past the last loaded tier stay
		/// zero, and the bracket loops stop on that zero.
		/// </summary>
		public class TaxTable
		{
			public string Name = "";
			public string State_Code = "";
			public int    Year = 0;
			public string Description = "";
			public string Comment = "";
			public string Source = "";
			public string URL = "";
			public string Entered_by = "";
			public string Rev_Date = "";
			public decimal Allowance = 0;
			public decimal StdDeduction = 0;
			public decimal TaxCredit = 0;
			public decimal ChildCredit = 0;
			public decimal Elderly = 0;
			/// <summary>
			/// Only indices 0-9 can be filled, from the Tier_1..Tier_10 attributes; indices 10-14
			/// stay zero.
			/// </summary>
			public decimal[] Tier = new decimal[15];
			public decimal[] Pct = new decimal[15];
		}

		public class TaxFormula
		{
			public string Name = "";
			public string State_Code = "";
			public int    Year = 0;
			public string Description = "";
			public string Comment = "";
			public string Source = "";
			public string URL = "";
			public string Entered_by = "";
			public string Rev_Date = "";
			public decimal Allowance = 0;
			public decimal StdDeduction = 0;
			public decimal Elderly = 0;
			public decimal TaxCredit = 0;
			public decimal ChildCredit = 0;
			public decimal[] Tier = new decimal[15];
			public decimal[] Pct = new decimal[15];
		}

		/// <summary>
		/// Result record filled by CalcIncomeTax: Tier holds the amount of income that falls in
		/// each bracket (the slice width, not the bound), Pct holds the rate in percent, and Tax
		/// holds the rounded tax on that slice.
		/// </summary>
		public class TaxTiers
		{
			public int Year = 0;
			public decimal[] Tier = new decimal[15];
			public decimal[] Pct = new decimal[15];
			public decimal[] Tax = new decimal[15];
			public decimal Allowance = 0;
			public decimal ChildCredit = 0;
			public decimal StdDeduction = 0;
			public decimal Elderly = 0;
			public string TableName = "";
		}

		/// <summary>
		/// Filled by CalcTaxableIncome with the deduction and exemption amounts it actually
		/// subtracted, for the QUICKTAX output.
		/// </summary>
		public class TaxableIncDetails
		{
			public decimal ExemptionAmt = 0;
			public decimal DeductionAmt = 0;
		}

		/// <summary>
		/// RPath is the prefix for the debug file, the XML resources and the WithholdCalc call;
		/// VNum ends as the literal assigned last.
		/// </summary>
		public Tax1040Calc()
		{
			AssemblyInfo Info = new AssemblyInfo();
			this.VNum    = Info.Version.ToString();
			this.Comment = Info.Description;
			this.RPath   = Info.RPath;
			this.VNum = "2013.1";
		}

		/// <summary>
		/// DataOut is cleared first so no field from an earlier call remains. Every failure below
		/// becomes an exception that the outer catch hands to MyDebug, so DataOut may hold only the
		/// fields written before the failure.
		/// </summary>
		public override void DoCalc(Packet DataPerson, Packet DataIn, Packet DataOut, String Action)
		{
			DataOut.Reset();
			DataOut["Version"] = this.VNum;

			string DebugFile = "";
			// Debug output goes to Calc1040.txt under RPath only when Debug is 1; otherwise Debug
			// gets an empty file name.
			if (DataIn.GetInt32("Debug") == 1)
			{
				DebugFile = this.RPath + "Calc1040.txt";
						DataOut["Debug"] = DebugFile;
			}

			Debug MyDebug = new Debug(DebugFile);

			try
			{
				int       TaxYear       = DataIn.GetInt32("TaxYear");
				DateTime  ProposalDate  = DataIn.GetDateTime("DateOfProposal").Date;
				DateTime  ChangeDate    = DataIn.GetDateTime("DateOfChange").Date;
				int       Filing        = DataIn.GetInt32("FilingStatus");
				// FilingStatus values 0-3 map to the table names Single, Joint, Separate and Head
				// below; any other value stops the run.
				if (Filing < 0  ||  Filing > 3)
				{
					throw new Exception("Invalid \"FilingStatus\"");
				}

				int Client_Age = DataPerson.GetInt32("ClientAge");
				int Spouse_Age = DataPerson.GetInt32("SpouseAge");
				// Ages are given as of the proposal date, so they are moved forward to the tax
				// year. For example, a 2012 proposal with TaxYear 2014 turns age 64 into 66, which
				// qualifies for the Elderly addition. A tax year earlier than the proposal does
				// not lower the age.
				int AgeShift   = TaxYear - ProposalDate.Year;
				if (AgeShift < 0) {AgeShift = 0;}
				Client_Age = Client_Age + AgeShift;
				Spouse_Age = Spouse_Age + AgeShift;

				string BoxName = "";
				string StateCode = DataPerson.GetString("ClientStateCode");
				string CountryCode = "US";

				// CountryCode is fixed to US, so BoxName is always set from Filing here.
				if (CountryCode == "US")
				{
					if (Filing == 0) {BoxName = "Single";}
					else if (Filing == 1) {BoxName = "Joint";}
					else if (Filing == 2) {BoxName = "Separate";}
					else if (Filing == 3) {BoxName = "Head";}
				}

				int     Exemptions         = DataIn.GetInt32("Exemptions");
				int     Exemptions_16      = DataIn.GetInt32("Exemptions16");

				if (Exemptions < 0)
				{
					throw new Exception("Invalid \"Exemptions\"");
				}

				// Exemptions16 is counted inside Exemptions, so it may not exceed it.
				if (Exemptions_16 < 0  ||  Exemptions_16 > Exemptions)
				{
					throw new Exception("Invalid \"Exemptions16\"");
				}

				decimal Federal_AGI   = DataIn.GetDecimal("AdjustedGross");
				// A negative AGI is floored to zero here, while the other negative amounts below
				// are rejected.
				if (Federal_AGI < 0)
				{
					Federal_AGI = 0;
				}

				decimal StockIncome   = DataIn.GetDecimal("StockIncome");
				decimal AnnuityIncome = DataIn.GetDecimal("AnnuityIncome");
				decimal OtherIncome   = DataIn.GetDecimal("OtherIncome");
				decimal SavingsIncome = DataIn.GetDecimal("SavingInterest");

				// Yearly inflation that CalcIncomeTax uses to index bracket bounds past 2013; it
				// is 3% unless the packet supplies InflationAdj.
				decimal InflationAdj = new decimal(0.03);
				if (DataIn.TestValue("InflationAdj"))
				{
					InflationAdj = DataIn.GetDecimal("InflationAdj");
				}

				bool    StandardDeduct   = DataIn.GetBoolean("DeductStandard");
				decimal DeductItemized   = 0;
				decimal DeductItemized2  = 0;
				// Itemized amounts are read and checked only when the standard deduction is off;
				// otherwise both stay zero. DeductItemized feeds the current picture and
				// DeductItemized2 the planned one.
				if (! StandardDeduct)
				{
					DeductItemized   = DataIn.GetDecimal("DeductItemized");
					if (DeductItemized < 0)
					{
						throw new Exception("Invalid \"DeductItemized\"");
					}
					DeductItemized2  = DataIn.GetDecimal("DeductItemized2");
					if (DeductItemized2 < 0)
					{
						throw new Exception("Invalid \"DeductItemized2\"");
					}
				}
				bool    Obama28          = DataIn.GetBoolean("isObama28");
				DataIn.GetBoolean("isStock20");
				// For example, an input of 2 becomes 0.02. CalcIncomeTax adds this fraction to
				// every bracket rate for years at or after BumpYear.
				decimal BumpRate         = DataIn.GetDecimal("BumpRate") * new decimal(0.01);               //placed in percent         %
				if (BumpRate > new decimal(0.15))        //Maximum     15%
				{
					BumpRate = new decimal(0.15);
				}
				int     BumpYear         = DataIn.GetInt32("BumpYear");
				decimal CreditOther      = DataIn.GetDecimal("CreditOther");
				if (CreditOther < 0)
				{
					throw new Exception("Invalid \"CreditOther\"");
				}

				// The ClientPay fields are per-paycheck amounts, and PayPerYear is the paycheck
				// count. ClientPayNet is the current take-home pay and ClientRPayNet the take-home
				// pay the plan aims for.
				int ClientPayPerYear     = DataIn.GetInt32("ClientPayPerYear");
				if (ClientPayPerYear < 0)
				{
					throw new Exception("Invalid \"ClientPayPerYear\"");
				}

				decimal ClientPayWithhold  = DataIn.GetDecimal("ClientPayWithhold");
				if (ClientPayWithhold < 0)
				{
					throw new Exception("Invalid \"ClientPayWithhold\"");
				}

				decimal ClientPayContrib   = DataIn.GetDecimal("ClientPayContrib");
				if (ClientPayContrib < 0)
				{
					throw new Exception("Invalid \"ClientPayContrib\"");
				}

				decimal ClientPayNet       = DataIn.GetDecimal("ClientPayNet");
				if (ClientPayNet < 0)
				{
					throw new Exception("Invalid \"ClientPayNet\"");
				}

				decimal ClientRPayNet       = DataIn.GetDecimal("ClientRPayNet");
				if (ClientRPayNet < 0)
				{
					throw new Exception("Invalid \"ClientRPayNet\"");
				}

				int SpousePayPerYear       = DataIn.GetInt32("SpousePayPerYear");
				if (SpousePayPerYear < 0)
				{
					throw new Exception("Invalid \"SpousePayPerYear\"");
				}

				decimal SpousePayWithhold = DataIn.GetDecimal("SpousePayWithhold");
				if (SpousePayWithhold < 0)
				{
					throw new Exception("Invalid \"SpousePayWithhold\"");
				}

				decimal LastYearTax    = DataIn.GetDecimal("LastYearTax");
				if (LastYearTax < 0)
				{
					throw new Exception("Invalid \"LastYearTax\"");
				}

				decimal LastYearRefund = DataIn.GetDecimal("LastYearRefund");
				if (LastYearRefund < 0)
				{
					throw new Exception("Invalid \"LastYearRefund\"");
				}

				// Any failure to read or parse the resource is reported under one message that
				// names the requested year.
				XmlDocument d = new XmlDocument();
				try
				{
					ResLoad Loader = new ResLoad();
					// Years 2009 to 2012 each have their own resource. Any other year, earlier or
					// later, uses the 2013 resource, and CalcIncomeTax indexes its brackets for
					// years after 2013.
					switch (TaxYear)
					{
						case 2009:
							d.LoadXml(Loader.LoadString(this.RPath + "Tax1040Calc.NETRes|Tax1040Calc2009.xml"));
							break;

						case 2010:
							d.LoadXml(Loader.LoadString(this.RPath + "Tax1040Calc.NETRes|Tax1040Calc2010.xml"));
							break;

						case 2011:
							d.LoadXml(Loader.LoadString(this.RPath + "Tax1040Calc.NETRes|Tax1040Calc2011.xml"));
							break;

						case 2012:
							d.LoadXml(Loader.LoadString(this.RPath + "Tax1040Calc.NETRes|Tax1040Calc2012.xml"));
							break;

						default:
							if (TaxYear > 2012)
							{
								d.LoadXml(Loader.LoadString(this.RPath + "Tax1040Calc.NETRes|Tax1040Calc2013.xml"));
							}
							else
							{
								d.LoadXml(Loader.LoadString(this.RPath + "Tax1040Calc.NETRes|Tax1040Calc2013.xml"));
							}
							break;
					}
				}
				catch
				{
					throw new Exception("Unable to load Tax1040Calc" + TaxYear + ".xml.");
				}

				// Action is matched without regard to case after trimming; anything other than
				// VALUES or QUICKTAX is an error.
				switch (Action.Trim().ToUpper())
				{
				case "VALUES":
					TaxTiers     CurrentDetails = new TaxTiers();
					TaxableIncDetails Item = new TaxableIncDetails();
					// RetSavingsBefore is the full-year contribution at the current per-paycheck
					// amount. Adding it back to AGI gives income before pre-tax savings, which the
					// plan later splits again.
					decimal CurrentTaxIncome = Federal_AGI;
					decimal RetSavingsBefore = ClientPayPerYear * ClientPayContrib;
					decimal TotalCurrentIncome = CurrentTaxIncome + RetSavingsBefore;
					decimal CurrentTaxableIncome = CalcTaxableIncome(CountryCode, CurrentTaxIncome, Exemptions, Obama28, Item, StandardDeduct, DeductItemized, Client_Age, Spouse_Age, BoxName, d, MyDebug);
					decimal CurrentTax           = CalcIncomeTax(CountryCode, CurrentTaxableIncome, BumpYear, BumpRate, InflationAdj, TaxYear, CurrentDetails, BoxName, d, MyDebug);
					decimal CurrentChildCredit   = ChildCreditCalculate(Exemptions_16, CurrentTaxIncome, Filing, TaxYear);
					decimal CurrentOtherCredits  = CreditOther;
					CurrentOtherCredits          += SaversCredit(CurrentTaxIncome, RetSavingsBefore, Filing);
					decimal CurrentTaxMinusCredit= TaxMinusCredits(CurrentTax, CurrentChildCredit, CurrentOtherCredits);
					// Yearly client plus spouse withholding, rounded to whole dollars; a positive
					// CurrentDiff means a refund and a negative one an amount owed.
					decimal CurrentWithholding   = System.Math.Round(ClientPayPerYear * ClientPayWithhold + SpousePayPerYear * SpousePayWithhold, 0);
					decimal CurrentDiff          = CurrentWithholding - CurrentTaxMinusCredit;
					// Copies the bracket slices that CalcIncomeTax filled into indexed output,
					// stopping at the first empty slice.
					for (int i = 0; (CurrentDetails.Tier[i] > 0) && (i < 15); i++)
					{
						DataOut["Tier", i] = System.Math.Round(CurrentDetails.Tier[i], 0);
						DataOut["Pct", i]  = System.Math.Round(CurrentDetails.Pct[i], 2);
						DataOut["Tax", i]  = System.Math.Round(CurrentDetails.Tax[i], 0);
					}
					DataOut["Yeer"] = ChangeDate.Year;
					DataOut["EffectiveDate"]          = ChangeDate.ToString("MMMM d, yyyy");
					DataOut["LastYearTax"]            = TextForm.SetReal(LastYearTax,                   0);
					DataOut["TaxTable"]               = BoxName;
					DataOut["TotalIncome"]            = TextForm.SetReal(TotalCurrentIncome,            0);
					DataOut["RetSavingsBefore"]       = TextForm.SetReal(RetSavingsBefore,              0);
					DataOut["AGI"]                    = TextForm.SetReal(CurrentTaxIncome,              0);
					if (StandardDeduct)
					{
						DataOut["ItemDeds"]             = TextForm.SetReal(CurrentDetails.StdDeduction, 0);
					}
					else
					{
						DataOut["ItemDeds"]             = TextForm.SetReal(DeductItemized,              0);
					}
					// Reports Exemptions times the allowance that CalcIncomeTax copied into
					// CurrentDetails, without the 2013 limitation that CalcTaxableIncome may
					// apply.
					DataOut["Exxmpt"]                 = TextForm.SetReal(Exemptions * CurrentDetails.Allowance,   0);
					DataOut["TaxableIncBefore"]       = TextForm.SetReal(CurrentTaxableIncome,             0);
					DataOut["TaxBefore"]              = TextForm.SetReal(CurrentTax,                    0);
					DataOut["ChildCredit"]            = TextForm.SetReal(CurrentChildCredit,            0);
					DataOut["OtherCredits"]           = TextForm.SetReal(CurrentOtherCredits,           0);
					DataOut["TotalCredits"]           = TextForm.SetReal(CurrentChildCredit + CurrentOtherCredits,  0);
					DataOut["WithBefore"]             = TextForm.SetReal(CurrentWithholding,            0);
					DataOut["BottomBefore"]           = TextForm.SetReal(CurrentTaxMinusCredit,         0);
					DataOut["RefundBefore"]           = TextForm.SetReal(CurrentDiff,                   0);

					//To account for current paychecks remaining
					int CurrentRemainPaychecks        = CalcRemainPaychecks(ChangeDate, ClientPayPerYear);
					// CalcRemainPaychecks returns the paychecks still to come in ChangeDate's
					// year, so NewRemainPaychecks counts the paychecks already paid at the old
					// amounts. For example, 26 paychecks and July 1 2013 give 13 remaining and 13
					// paid.
					int NewRemainPaychecks = ClientPayPerYear - CurrentRemainPaychecks;
					if (NewRemainPaychecks < 0)
					{
						NewRemainPaychecks = 0;
						CurrentRemainPaychecks = ClientPayPerYear;
					}
					// This is the withholding that is already fixed: client withholding on the
					// paychecks already paid plus the spouse's full year. CurrentPay is the gross
					// per-paycheck amount that is split among net pay, contribution and
					// withholding.
					decimal CurrentRemainWithholding   = NewRemainPaychecks * ClientPayWithhold + SpousePayPerYear * SpousePayWithhold;
					decimal CurrentPay = ClientPayNet + ClientPayContrib + ClientPayWithhold;

					decimal NewIncome = 0;						//need these as defaults. They will get changed in the algorithm below
					TaxTiers NewDetails = new TaxTiers();
					decimal NewContrib = 0;
					// Contributions already made at the old per-paycheck amount; the search below
					// adds NewContrib for each remaining paycheck.
					decimal NewRetSavingsDev = ClientPayContrib * NewRemainPaychecks;
					decimal NewRetSavings = 0;
					decimal NewChildCredit = 0;
					decimal NewOtherCredits = 0;
					decimal NewPayWithhold = 0;
					decimal NewTaxableIncome = 0;
					decimal NewTax =0;
					decimal NewBottomLine = 0;
					decimal NewWithholding = 0;
					decimal NewRefund = 0;
					decimal Desired = 200;								//This is the goal approaching a 200 dollar tax refund

					// With no paychecks left the search is skipped, and the New values stay zero.
					if (CurrentRemainPaychecks > 0)
					{
						// High is the most that can go to the contribution per paycheck while
						// keeping the target net pay. It is fixed before ClientRPayNet can change
						// below.
						decimal High = CurrentPay - ClientRPayNet;
						decimal Low = 0;
						if (CurrentDiff < 0)
						{
							decimal Difference = (-CurrentDiff + Desired) / CurrentRemainPaychecks;   //Need to withhold more money from paycheck to the tune per paycheck
							// If the extra withholding needed per paycheck would go past that
							// room, the target net pay is lowered by that amount, which raises
							// NewPayWithhold for any contribution. For example, owing 1000 with 12
							// paychecks left gives (1000 + 200) / 12 = 100 per paycheck.
							if (Difference + ClientPayWithhold > High)
							{
								ClientRPayNet = ClientRPayNet - Difference;
							}
						}

						// Bisection over the per-paycheck contribution, at most 10 rounds. Each
						// round takes the midpoint of Low and High, gives the rest of the free pay
						// to withholding, recomputes the whole year, and keeps the half that moves
						// the refund toward Desired.
						int MaxLoop = 10;
						int I = 0;
						do
						{
							// For example, High 400 and Low 0 give NewContrib 200 and, with
							// unchanged net pay, NewPayWithhold 200. A refund below 200 then sets
							// High to 200, which moves money from contribution to withholding in
							// the next round.
							NewContrib           = System.Math.Round((High - Low) / 2 + Low, 0);
							NewPayWithhold       = CurrentPay - ClientRPayNet - NewContrib;
							// Withholding under two dollars is moved into the contribution and set
							// to zero, and the check below then ends the loop.
							if (NewPayWithhold < 2.00M)
							{
								NewContrib += NewPayWithhold;
								NewPayWithhold = 0;
							}
							// The planned year recomputes taxable income with DeductItemized2 and
							// the same table, so the New values differ from the current ones only
							// through contributions, itemized amount and withholding.
							NewRetSavings        = NewRetSavingsDev + NewContrib * CurrentRemainPaychecks;
							NewIncome            = TotalCurrentIncome - NewRetSavings;
							NewTaxableIncome     = CalcTaxableIncome(CountryCode, NewIncome, Exemptions, Obama28, Item, StandardDeduct, DeductItemized2, Client_Age, Spouse_Age, BoxName, d, MyDebug);
							NewTax               = CalcIncomeTax(CountryCode, NewTaxableIncome, BumpYear, BumpRate, InflationAdj, TaxYear, NewDetails, BoxName, d, MyDebug);
							NewChildCredit       = ChildCreditCalculate(Exemptions_16, NewIncome, Filing, TaxYear);
							NewOtherCredits      = CreditOther + SaversCredit(NewIncome, NewRetSavings, Filing);
							NewBottomLine        = TaxMinusCredits(NewTax, NewChildCredit, NewOtherCredits);
							NewWithholding       = System.Math.Round(CurrentRemainWithholding + NewPayWithhold * CurrentRemainPaychecks, 0);
							NewRefund            = NewWithholding - NewBottomLine;
							if (NewPayWithhold < 1.00M)
							{
								I = MaxLoop;
							}
							else if (NewContrib < 1.00M)
							{
								I = MaxLoop;
							}
							else if (NewRefund >= Desired - 1.00M  &&  NewRefund <= Desired + 1.00M)
							{
								I = MaxLoop;
							}
							else if (NewRefund < Desired)
							{
								// A refund short of the goal needs more withholding, so the upper
								// bound on the contribution comes down.
								High = NewContrib;
							}
							else
							{
								Low  = NewContrib;
							}
							I++;
						}	while (I < MaxLoop);
					}
					Packet Pay1 = new Packet();
					Packet Pay2 = new Packet();
					Packet Pay3 = new Packet();
					decimal TotalFedWith = 0;

					// Finds how many withholding exemptions to claim. Starting from zero, each
					// count is sent to WithholdCalc with the planned per-paycheck salary, and the
					// first count whose WithholdingTax drops below NewPayWithhold is kept; if none
					// does, the count is 12.
					int ExemptionsNeeded = 0;
					int ExemptionsTried = -1;

					Pay2["Debug"] = "1";
					Pay2["TaxStateCode"] = "US";
					// Only joint filers use the Married withholding table; every other status uses
					// Single.
					if (Filing == 1)
					{
						Pay2["TableName"] = "Married";
					}
					else
					{
						Pay2["TableName"] = "Single";
					}
					// The salary per paycheck passed on is the planned net pay plus the planned
					// withholding, which is pay after the planned contribution.
					Pay2["SalaryPerPaycheck"] = ClientRPayNet + NewPayWithhold;
					Pay2["PaychecksPerYear"] = ClientPayPerYear;
					do
					{
						ExemptionsTried++;
						Pay2["Exemptions"] = ExemptionsTried;
						// Pay1 goes out as an empty person packet, and Pay3 is read back after
						// each call.
						BaseCalcLoad.Invoke(RPath, "WithholdCalc", Pay1, Pay2, Pay3, "VALUES");
						TotalFedWith = Pay3.GetDecimal("WithholdingTax");
						ExemptionsNeeded = ExemptionsTried;
						// When both the computed and the planned withholding are zero, the search
						// stops at the current count.
						if (TotalFedWith == 0  &&  NewPayWithhold == 0) {ExemptionsTried = 12;}
					}	while (ExemptionsTried < 12  &&  TotalFedWith >= NewPayWithhold);

					DataOut["RemainingPaychecks"]   = CurrentRemainPaychecks;
					DataOut["PaycheckFedBefore"]    = TextForm.SetReal(ClientPayWithhold, 2);
					DataOut["Paycheck403bBefore"]   = TextForm.SetReal(ClientPayContrib, 2);
					DataOut["PaycheckFedAfter"]     = TextForm.SetReal(NewPayWithhold, 2);
					DataOut["Paycheck403bAfter"]    = TextForm.SetReal(NewContrib, 2);
					DataOut["Increase403b"]         = TextForm.SetReal(NewContrib - ClientPayContrib, 2);
					DataOut["NetPayBefore"]         = TextForm.SetReal(ClientPayNet, 2);
					DataOut["NetPayAfter"]          = TextForm.SetReal(ClientRPayNet, 2);
					DataOut["NetPayDiff"]           = TextForm.SetReal(ClientPayNet - ClientRPayNet, 2);
					DataOut["BoxName"]              = BoxName;
					DataOut["RetSavingsAfter"]      = TextForm.SetReal(NewRetSavings,               0);
					DataOut["Xmt"]                  = ExemptionsNeeded;                       //Exemptions needed
					// Extra amount per paycheck to request on top of the withholding computed for
					// the chosen exemption count, rounded to whole dollars.
					DataOut["ExtraWith"]            = TextForm.SetReal(System.Math.Round(NewPayWithhold - TotalFedWith, 0), 2);
					DataOut["AGI2"]                 = TextForm.SetReal(NewIncome,                   0);
					if (StandardDeduct)
					{
						// The planned side also reports the standard deduction from
						// CurrentDetails, because both pictures use the same table.
						DataOut["Item2Deds"]          = TextForm.SetReal(CurrentDetails.StdDeduction, 0);
					}
					else
					{
						DataOut["Item2Deds"]          = TextForm.SetReal(DeductItemized2,             0);
					}
					DataOut["ChildCredit2"]         = TextForm.SetReal(NewChildCredit,              0);
					DataOut["OtherCredits2"]        = TextForm.SetReal(NewOtherCredits,             0);
					DataOut["TotalCredits2"]        = TextForm.SetReal(NewChildCredit + NewOtherCredits,  0);
					DataOut["TaxableIncAfter"]      = TextForm.SetReal(NewTaxableIncome,            0);
					DataOut["TaxAfter"]             = TextForm.SetReal(NewTax,                      0);
					DataOut["WithAfter"]            = TextForm.SetReal(NewWithholding,              0);
					DataOut["BottomAfter"]          = TextForm.SetReal(NewBottomLine,               0);
					DataOut["TaxSavings"]           = TextForm.SetReal(CurrentTaxMinusCredit - NewBottomLine,    0);
					DataOut["RefundAfter"]          = TextForm.SetReal(NewRefund,                   0);
					DataOut["RefundDiff"]           = TextForm.SetReal(System.Math.Round(CurrentDiff - NewRefund, 0), 2);
					DataOut["RetDiff"]              = TextForm.SetReal(NewContrib - ClientPayContrib,            0);
					DataOut["PayWithDiff"]          = TextForm.SetReal(ClientPayWithhold - NewPayWithhold,         0);

					break;

				case "QUICKTAX":
					TaxTiers Details     = new TaxTiers();
					TaxableIncDetails tDetails  = new TaxableIncDetails();
					TaxTiers Details2    = new TaxTiers();

					// Computes one year's tax from AGI with DeductItemized, then adds flat-rate
					// stock income, a surcharge above an income limit, and California tax when the
					// client's state code is CA.
					decimal Income       = Federal_AGI;
					decimal TaxableIncome = CalcTaxableIncome(CountryCode, Income, Exemptions, Obama28, tDetails, StandardDeduct, DeductItemized, Client_Age, Spouse_Age, BoxName, d, MyDebug);

					// CalcTaxableIncome returns -1 when no table name matches. The floor keeps the
					// figure non-negative, and CalcIncomeTax then throws for the same missing
					// table.
					if (TaxableIncome < 0)
					{
						TaxableIncome = 0;
					}
					decimal Tax          = CalcIncomeTax(CountryCode, TaxableIncome, BumpYear, BumpRate, InflationAdj, TaxYear, Details, BoxName, d, MyDebug);
					// The child credit is phased out on the full AGI, not on taxable income.
					decimal ChildCredit  = ChildCreditCalculate(Exemptions_16, Federal_AGI, Filing, TaxYear);
					decimal OtherCredits = 0;
					decimal BottomLine   = TaxMinusCredits(Tax, ChildCredit, OtherCredits);

					decimal TaxCap = new decimal(0);
					// Stock income is taxed at a flat rate outside the brackets: 20% when the
					// table year set by CalcIncomeTax is after 2012, and 15% otherwise, so 10000
					// gives 2000 or 1500. It is then added to the reported taxable income, and its
					// tax is added to BottomLine.
					if (StockIncome > 0)
					{
						if (Details.Year > 2012)
						{
							TaxCap = StockIncome * new decimal(0.20);
						}
						else
						{
							TaxCap = StockIncome * new decimal(0.15);
						}

						//Add back the exempt income
						TaxableIncome = TaxableIncome + StockIncome;
						BottomLine = BottomLine + TaxCap;
					}

					decimal HR4872 = 0;
					// For table years after 2012, AGI at or above 200000 (250000 for joint) adds a
					// 3.8% charge on savings, annuity and other income, reported as HR4872. The
					// stock share of that charge goes into TaxCap only.
					if (Details.Year > 2012)
					{
						decimal Surcharge = new decimal(0.038);
						decimal LimitIncome = 200000M;
						if (Filing == 1)
						{
							LimitIncome = 250000M;
						}
						if (Federal_AGI >= LimitIncome)
						{
							HR4872 = (SavingsIncome + AnnuityIncome + OtherIncome) * Surcharge;
							TaxCap = TaxCap + StockIncome * Surcharge;          //Impact on tax rates
							int I = 0;
							decimal Remainder = 0;
							// Because Details.Tier holds slice widths, Remainder is the running
							// top of each bracket. Each bracket whose top reaches LimitIncome gets
							// 3.8 added to its percent rate, so the reported brackets include the
							// surcharge.
							while (Details.Tier[I] > 0  &&  I < 15)
							{
								Remainder = Remainder + Details.Tier[I];
								if (Remainder >= LimitIncome)
								{
									Details.Pct[I] = Details.Pct[I] + Surcharge * 100;
								}
								I++;
							}
						}
					}

					// TaxRate ends as the percent rate of the last non-empty bracket, which is the
					// marginal rate on taxable income.
					decimal TaxRate = 0;
					int J = 0;
					while (Details.Tier[J] > 0  &&  J < 15)
					{
						TaxRate = System.Math.Round(Details.Pct[J], 3);
						J++;
					}

					decimal StateTax = 0;
					// State tax is computed only for CA, using the CA tables with the same
					// filing-status name and TaxableIncome after stock income was added. For other
					// states Details2 stays empty, and StateTaxRate stays 0.
					if (StateCode == "CA")
					{
						StateTax = CalcIncomeTax(StateCode, TaxableIncome, BumpYear, BumpRate, InflationAdj, TaxYear, Details2, BoxName, d, MyDebug);
					}

					decimal StateTaxRate = 0;
					J = 0;
					while (Details2.Tier[J] > 0  &&  J < 15)
					{
						StateTaxRate = System.Math.Round(Details2.Pct[J], 3);
						J++;
					}

					DataOut["TaxYear"]              = Details.Year;
					DataOut["TaxableIncome"]        = TaxableIncome;
					DataOut["Deductions"]           = tDetails.DeductionAmt;
					DataOut["Exemptions"]           = tDetails.ExemptionAmt;
					// TaxGross is bracket tax before credits, plus state tax and surcharge. Tax
					// uses BottomLine, which already has the credits removed and the flat stock
					// tax added.
					DataOut["TaxGross"]             = Tax + StateTax + HR4872;
					DataOut["ChildCredit"]          = ChildCredit;
					DataOut["Tax"]                  = BottomLine + StateTax + HR4872;
					DataOut["TaxBracket"]           = TaxRate;
					DataOut["TaxCapGain"]           = TaxCap;
					DataOut["StateTax"]             = StateTax;
					DataOut["StateTaxBracket"]      = StateTaxRate;
					DataOut["HR4872"]               = HR4872;

					// For CA the state percent rates are added onto the federal bracket rates with
					// a fixed pairing of bracket indexes. Table year 2010 uses one pairing and
					// other years use another, so the tier output below shows combined rates while
					// each tier's Tax stays federal only.
					if (StateTaxRate > 0  &&  StateCode == "CA")
					{
						if (Details.Year == 2010)
						{
							Details.Pct[0] = Details.Pct[0] + Details2.Pct[0];
							Details.Pct[1] = Details.Pct[1] + Details2.Pct[1];
							Details.Pct[2] = Details.Pct[2] + Details2.Pct[2];
							Details.Pct[3] = Details.Pct[3] + Details2.Pct[3];
							Details.Pct[4] = Details.Pct[4] + Details2.Pct[4];
							Details.Pct[5] = Details.Pct[5] + Details2.Pct[5];
						}
						else
						{
							Details.Pct[0] = Details.Pct[0] + Details2.Pct[1];
							Details.Pct[1] = Details.Pct[1] + Details2.Pct[3];
							Details.Pct[2] = Details.Pct[2] + Details2.Pct[3];
							Details.Pct[3] = Details.Pct[3] + Details2.Pct[4];
							Details.Pct[4] = Details.Pct[4] + Details2.Pct[5];
						}
					}

					// Writes Tier1, Tier1Pct, Tier1Tax and so on, numbered from 1, and stops at
					// the first empty slice or after 15.
					int Count = 0;
					string N  = String.Empty;
					while (Details.Tier[Count] > 0)
					{
						N = (Count + 1).ToString();
						DataOut["Tier" + N]          = TextForm.SetDollar(Details.Tier[Count], 0);
						DataOut["Tier" + N + "Pct"]  = TextForm.SetPercent(Details.Pct[Count], 2);
						DataOut["Tier" + N + "Tax"]  = TextForm.SetDollar(Details.Tax[Count],  0);
						Count++;
						if (Details.Tier[Count] <= 0) {break;}
						if (Count >= 15) {break;}
					}
					break;

				default:
					throw new Exception ("Unknown action \"" + Action + "\"");
				}
			}
			catch (Exception e)
			{
				MyDebug.Exception(e.Message);
			}
			// Runs after the catch, on both success and failure.
			MyDebug.EndOfData();
		}

		/// <summary>
		/// Copies the attributes of the element named TableName under the root Taxes into T. An
		/// absent attribute leaves the TaxTable default, so a table with fewer tiers keeps zeros
		/// there. Numeric attributes go through Convert, so a malformed number throws.
		/// </summary>
		static void TaxDetails(XmlDocument d, TaxTable T, string TableName)
		{
			if (d["Taxes"][TableName].HasAttribute("Name"))
			{
				T.Name         = d["Taxes"][TableName].GetAttribute("Name");
			}
			if (d["Taxes"][TableName].HasAttribute("State_Code"))
			{
				T.State_Code   = d["Taxes"][TableName].GetAttribute("State_Code");
			}
			if (d["Taxes"][TableName].HasAttribute("Year"))
			{
				T.Year         = Convert.ToInt32(d["Taxes"][TableName].GetAttribute("Year"));
			}
			if (d["Taxes"][TableName].HasAttribute("Description"))
			{
				T.Description  = d["Taxes"][TableName].GetAttribute("Description");
			}
			if (d["Taxes"][TableName].HasAttribute("Comment"))
			{
				T.Comment      = d["Taxes"][TableName].GetAttribute("Comment");
			}
			if (d["Taxes"][TableName].HasAttribute("Source"))
			{
				T.Source       = d["Taxes"][TableName].GetAttribute("Source");
			}
			if (d["Taxes"][TableName].HasAttribute("URL"))
			{
				T.URL          = d["Taxes"][TableName].GetAttribute("URL");
			}
			if (d["Taxes"][TableName].HasAttribute("Entered_by"))
			{
				T.Entered_by   = d["Taxes"][TableName].GetAttribute("Entered_by");
			}
			if (d["Taxes"][TableName].HasAttribute("Rev_Date"))
			{
				T.Rev_Date     = d["Taxes"][TableName].GetAttribute("Rev_Date");
			}
			if (d["Taxes"][TableName].HasAttribute("Allowance"))
			{
				T.Allowance    = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Allowance"));
			}
			if (d["Taxes"][TableName].HasAttribute("StdDeduction"))
			{
				T.StdDeduction    = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("StdDeduction"));
			}
			if (d["Taxes"][TableName].HasAttribute("Elderly"))
			{
				T.Elderly    = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Elderly"));
			}
			if (d["Taxes"][TableName].HasAttribute("TaxCredit"))
			{
				T.TaxCredit   = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("TaxCredit"));
			}
			if (d["Taxes"][TableName].HasAttribute("ChildCredit"))
			{
				T.ChildCredit = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("ChildCredit"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_1"))
			{
				T.Tier[0]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_1"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_1"))
			{
				T.Pct[0]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_1"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_2"))
			{
				T.Tier[1]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_2"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_2"))
			{
				T.Pct[1]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_2"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_3"))
			{
				T.Tier[2]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_3"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_3"))
			{
				T.Pct[2]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_3"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_4"))
			{
				T.Tier[3]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_4"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_4"))
			{
				T.Pct[3]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_4"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_5"))
			{
				T.Tier[4]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_5"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_5"))
			{
				T.Pct[4]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_5"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_6"))
			{
				T.Tier[5]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_6"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_6"))
			{
				T.Pct[5]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_6"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_7"))
			{
				T.Tier[6]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_7"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_7"))
			{
				T.Pct[6]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_7"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_8"))
			{
				T.Tier[7]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_8"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_8"))
			{
				T.Pct[7]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_8"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_9"))
			{
				T.Tier[8]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_9"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_9"))
			{
				T.Pct[8]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_9"));
			}
			if (d["Taxes"][TableName].HasAttribute("Tier_10"))
			{
				T.Tier[9]     = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Tier_10"));
			}
			if (d["Taxes"][TableName].HasAttribute("Pct_10"))
			{
				T.Pct[9]      = Convert.ToDecimal(d["Taxes"][TableName].GetAttribute("Pct_10"));
			}
		}

		/// <summary>
		/// Looks up the named table for StateCode and returns its ChildCredit times exemptions_16,
		/// or -1 when no table of that name exists.
		/// </summary>
		decimal CalcChildCredit(string StateCode, int exemptions_16, string TableName, XmlDocument d, Debug MyDebug)
		{
			decimal Answer = -1;
			TaxTable Detail = new TaxTable();
			string   Tables = TaxTableList(d, StateCode);
			string[] Table = Tables.Split('\t');
			try
			{
				// TaxTableList ends its list with a tab, so the split leaves a trailing empty
				// entry that ends this loop. When several tables share the name, the last one
				// wins.
				for (int I = 0; Table[I].Length > 0; I++)
				{
					TaxTable t = new TaxTable();
					TaxDetails(d, t, Table[I]);
					if (t.Name == TableName)
					{
						Detail = t;
						Answer = 1;
					}
				}
			}
			catch
			{
			}
			if (Answer == 1)
			{
				Answer = Detail.ChildCredit * exemptions_16;
			}
			return Answer;
			}

		/// <summary>
		/// Estimates how many paychecks fall after date in its year. The year is cut into equal
		/// whole-day periods, the periods already elapsed by date are counted, and the rest are
		/// returned; zero or negative paychecks give zero.
		/// </summary>
		int CalcRemainPaychecks(DateTime date, int paychecks)
		{
			if (paychecks <= 0) {return 0;}
			int Days = 365;
			// Years divisible by 4 are taken as 366 days.
			if (date.Year % 4 == 0)
			{
				Days = 366;
			}
			int DaysPerPaycheck = Days / paychecks;
			// With more than 366 paychecks the integer division gives 0, so one day per paycheck
			// is used instead.
			if (DaysPerPaycheck <= 0) {DaysPerPaycheck = 1;}
			int PaychecksThisYear = date.DayOfYear / DaysPerPaycheck;
			// Late in the year the elapsed count can exceed paychecks. For example, 100 paychecks
			// give 3-day periods, so day 365 counts 121, which is capped at 100.
			if (PaychecksThisYear > paychecks) {PaychecksThisYear = paychecks;}
			return paychecks - PaychecksThisYear;
		}

		/// <summary>
		/// Turns AGI into taxable income with the named table. It subtracts the standard or
		/// itemized deduction under the year's rules, then the exemptions, and floors the result at
		/// zero. It fills tDetails with what it subtracted, and returns -1 without touching
		/// tDetails when no table name matches.
		/// </summary>
		decimal CalcTaxableIncome(string StateCode, decimal AGI, int exemptions, bool isObama28, TaxableIncDetails tDetails, bool deduct_standard, decimal deduct_itemized, int CAge, int SAge, string TableName, XmlDocument d, Debug MyDebug)
		{
			decimal Answer = -1;
			TaxTable Detail = new TaxTable();
			string   Tables = TaxTableList(d, StateCode);
			string[] Table = Tables.Split('\t');
			try
			{
				for (int I = 0; Table[I].Length > 0; I++)
				{
					TaxTable t = new TaxTable();
					TaxDetails(d, t, Table[I]);
					if (t.Name == TableName)
					{
						Detail = t;
						Answer = 1;
					}
				}
			}
			catch
			{
			}
			if (Answer == 1)
			{
				decimal TmpAGI = AGI;
				if (AGI < 0)
				{
					AGI = 0;
					TmpAGI = 0;
				}
				tDetails.DeductionAmt = Detail.StdDeduction;
				// The standard deduction also applies whenever itemized is below it. Client and
				// spouse each add the table's Elderly amount at age 65 or more, and the spouse age
				// is checked whatever the filing status.
				if (deduct_standard  ||  (deduct_itemized < Detail.StdDeduction))
				{
					TmpAGI = TmpAGI - Detail.StdDeduction;
					if (CAge >= 65)
					{
						TmpAGI -= Detail.Elderly;
						tDetails.DeductionAmt = tDetails.DeductionAmt + Detail.Elderly;
					}
					if (SAge >= 65)
					{
						TmpAGI -= Detail.Elderly;
						tDetails.DeductionAmt = tDetails.DeductionAmt + Detail.Elderly;
					}
				}
				else if (isObama28  &&  (Detail.Year > 2010)  &&  (AGI - deduct_itemized > Detail.Tier[2]))     //Obama 28% limit
				{
					// With isObama28 set, a table year after 2010, and AGI minus itemized above
					// the table's third tier bound, only 72% of the itemized amount is subtracted.
					// For example, 40000 itemized counts as 28800.
					TmpAGI       = TmpAGI - deduct_itemized * new decimal(0.72);
					tDetails.DeductionAmt = deduct_itemized * new decimal(0.72);								//Deductions allowed
				}
				else if (Detail.Year == 2009)       //some like Pease limitation
				{
					// For table year 2009, itemized is cut by 3% of AGI above 159950, at most 33%
					// of itemized. For example, AGI 259950 and itemized 20000 give a 3000 cut, so
					// 17000 is subtracted.
					decimal PeaseLimitation = 0M;
					if (AGI > 159950)
					{
						PeaseLimitation = (AGI - 159950M) * 0.03M;
						if (PeaseLimitation > 0.33M * deduct_itemized) {PeaseLimitation = 0.33M * deduct_itemized;}
					}
					TmpAGI = TmpAGI - (deduct_itemized - PeaseLimitation);
					tDetails.DeductionAmt = deduct_itemized - PeaseLimitation;							//Deductions allowed
				}
				else if (Detail.Year == 2013)       //some like Pease limitation
				{
					// For table year 2013 the same form applies, with 3% of AGI above 250000 (or
					// 300000 when the table's standard deduction is 12200) and a cap of 20% of
					// itemized. For example, AGI 270000 with itemized 30000 gives a 600 cut.
					decimal PeaseLimitation = 0M;
					decimal StatedLimit = 250000M;
					if (Detail.StdDeduction == 12200M) {StatedLimit = 300000M;}
					if (AGI > StatedLimit)
					{
						PeaseLimitation = (AGI - StatedLimit) * 0.03M;
						if (PeaseLimitation > new decimal(0.20) * deduct_itemized) {PeaseLimitation = 0.20M * deduct_itemized;}
					}
					TmpAGI = TmpAGI - (deduct_itemized - PeaseLimitation);
					tDetails.DeductionAmt = deduct_itemized - PeaseLimitation;							//Deductions allowed
				}
				else
				{
					TmpAGI = TmpAGI - deduct_itemized;
					tDetails.DeductionAmt = deduct_itemized;							//Deductions allowed
				}
				decimal PersonalLimitation = 0;
				decimal PersonalStatedLimit = 0;
				// For table year 2013 the exemption total is cut by 2% of AGI above the same
				// limit, but never below zero. For example, AGI 270000 with 2 exemptions at an
				// allowance of 3900 cuts 400 from 7800.
				if (Detail.Year == 2013)
				{
					PersonalStatedLimit = 250000M;
					if (Detail.StdDeduction == 12200M) {PersonalStatedLimit = 300000M;}
					if (AGI > PersonalStatedLimit)
					{
						PersonalLimitation = (AGI - PersonalStatedLimit) * 0.02M;
						if (PersonalLimitation > (exemptions * Detail.Allowance)) {PersonalLimitation = (exemptions * Detail.Allowance);}
					}
					TmpAGI = TmpAGI - (exemptions * Detail.Allowance - PersonalLimitation);
					tDetails.ExemptionAmt = (exemptions * Detail.Allowance - PersonalLimitation);
				}
				else
				{
					TmpAGI = TmpAGI - (exemptions * Detail.Allowance);
					tDetails.ExemptionAmt = (exemptions * Detail.Allowance);
				}
				// Deductions and exemptions larger than income leave zero, not a negative value.
				if (TmpAGI < 0) {TmpAGI = 0;}
				Answer = TmpAGI;
			}
			return Answer;
		}

		/// <summary>
		/// Computes bracket tax on TaxableIncome from the named table and records each bracket's
		/// slice, percent rate and tax in Details. It also copies TaxYear, the allowance, child
		/// credit, standard deduction and table name into Details, and throws when no table of that
		/// name exists for StateCode.
		/// </summary>
		decimal CalcIncomeTax(string StateCode, decimal TaxableIncome, int BumpYear, decimal BumpRate, decimal InflationAdj, int TaxYear, TaxTiers Details, string TableName, XmlDocument d, Debug MyDebug)
		{
			decimal Answer = -1;
			TaxTable Detail = new TaxTable();
			if (TaxableIncome < 0) {TaxableIncome = 0;}
			string   Tables = TaxTableList(d, StateCode);
			string[] Table = Tables.Split('\t');
			try
			{
				for (int I = 0; Table[I].Length > 0; I++)
				{
					TaxTable t  = new TaxTable();
					TaxDetails(d, t, Table[I]);
					if (t.Name == TableName)
					{
						Detail = t;
						Answer = 1;
					}
				}
			}
			catch
			{
			}

			if (Answer == 1)
			{
				Details.Year = TaxYear;
				Details.Allowance = Detail.Allowance;
				Details.ChildCredit = Detail.ChildCredit;
				Details.StdDeduction = Detail.StdDeduction;
				Details.TableName = Detail.Name;
				// Only for years after 2013, each bound is indexed from the 2013 table by compound
				// inflation; for example, TaxYear 2015 at 3% multiplies each bound by 1.0609.
				// BumpRate is added to each rate once TaxYear reaches BumpYear. Detail is read
				// fresh from the XML on each call, so these changes never build up across calls.
				if (TaxYear > 2013M)
				{
					int K = TaxYear - 2013;
					if (K < 0) {K = 0;}
					int I = 0;
					decimal Infl = 1.0M;
					for (; I < K; I++)
					{
						Infl = Infl * (1.0M + InflationAdj);
					}
					I = 0;
					while (Detail.Tier[I] > 0)
					{
						Detail.Tier[I] = Detail.Tier[I] * Infl;
						if (TaxYear >= BumpYear)
						{
							Detail.Pct[I] = Detail.Pct[I] + BumpRate;
						}
						I++;
					}
				}
				Answer = 0;
				// Walks the cumulative bounds. Each step taxes the slice between the previous and
				// the current bound, and the last slice is cut to what remains. For example,
				// bounds 10000 and 40000 at 10% and 15% on 25000 give 1000 plus 2250, so 3250 in
				// total.
				decimal Wages = TaxableIncome;
				decimal LessTiers = 0;
				decimal Liability  = 0;
				decimal Tier = 0;
				decimal TierPrevious = 0;
				int I2 = 0;
				while (Wages > 0)
				{
					TierPrevious = Tier;
					Tier = Detail.Tier[I2];
					LessTiers = Tier - TierPrevious;
					Wages = Wages - LessTiers;
					if (Wages < 0)
					{
						LessTiers = LessTiers + Wages;
						Wages = 0;
					}
					// Each slice's tax is rounded to cents before summing, so the total is the sum
					// of the rounded slices.
					Liability = System.Math.Round(LessTiers * Detail.Pct[I2], 2);
					Answer = Answer + Liability;
					Details.Pct[I2] = Detail.Pct[I2] * 100;
					Details.Tier[I2] = LessTiers;
					Details.Tax[I2]  = Liability;
					I2++;
				}
			}
			else
			{
				throw new Exception(TableName + " table not found for this state: " + StateCode + ".");
			}
			return Answer;
		}

		/// <summary>
		/// Credits reduce tax but never below zero; any credit beyond the tax is dropped.
		/// </summary>
		decimal TaxMinusCredits(decimal Tax, decimal ChildCredit, decimal OtherCredits)
		{
			decimal Answer = 0;
			Answer = Tax - ChildCredit - OtherCredits;
			if (Answer < 0){Answer = 0;}
			return Answer;
		}

		/// <summary>
		/// Savers credit on AnnCont. The AGI limits are scaled by filing status (1.0 for joint,
		/// 0.75 for status 3, 0.5 otherwise), and the first limit that AGI does not exceed picks
		/// 50%, 20% or 10%; above all three the rate is 0. The counted contribution is capped at
		/// 2000. For example, status 0 with AGI 17000 has limits 16500/18000/27750, so 20% of up to
		/// 2000 gives 400.
		/// </summary>
		decimal SaversCredit(decimal AGI, decimal AnnCont, int filing_status)
		{
			decimal Answer = 0;
			decimal Rate   = 0;
			decimal Limit  = 2000.00M;
			decimal Annual = AnnCont;
			decimal Lvl2   = 55500M;
			decimal Lvl1   = 36000M;
			decimal Lvl0   = 33000M;
			decimal Per2   = 0.10M;
			decimal Per1   = 0.20M;
			decimal Per0   = 0.50M;
			decimal Mult   = 0.0M;
			if (filing_status == 1)
			{
				Mult = 1.00M;
			}
			else if (filing_status == 3)
			{
				Mult = new decimal(0.75);
			}
			else
			{
				Mult = new decimal(0.50);
			}

			Lvl2 = Lvl2 * Mult;
			Lvl1 = Lvl1 * Mult;
			Lvl0 = Lvl0 * Mult;

			if (AGI <= Lvl0)
			{
				Rate = Per0;
			}
			else if (AGI <= Lvl1)
			{
				Rate = Per1;
			}
			else if (AGI <= Lvl2)
			{
				Rate = Per2;
			}
			else
			{
				Rate = 0;
			}

			if (Annual > Limit)
			{
				Annual = Limit;
			}

			Answer = Annual * Rate;
			return Answer;
		}

		/// <summary>
		/// Allows 1000 per child (500 for tax years after 2018), reduced by 5% of AGI over 110000
		/// for joint, 55000 for separate and 75000 for any other status. The result is rounded to
		/// dollars and floored at zero; for example, joint with two children and AGI 120000 gives
		/// 2000 - 500 = 1500.
		/// </summary>
		decimal ChildCreditCalculate(int NumKids, decimal AGI, int filing_status, int TaxYear)
		{
			decimal ChildCredit = 0M;
			decimal Max = 1000.0M;
			decimal Upper = 0M;
			decimal Phase = 0.05M;
			decimal ExtraReduction = 0M;
			decimal ExcessAmt = 0M;
			if (TaxYear > 2018) {Max = 500.0M;}
			ChildCredit = Max * NumKids;
			if (filing_status == 1)
			{
				Upper = 110000.0M;
			}
			else if (filing_status == 2)
			{
				Upper = 55000.0M;
			}
			else
			{
				Upper = 75000.0M;                      //HoH
			}
			ExcessAmt = AGI - Upper;
			if (ExcessAmt > 0)
			{
				ExtraReduction = ExcessAmt * Phase;
				if (ExtraReduction > ChildCredit)
				{
					ChildCredit = 0M;
				}
				else
				{
					ChildCredit = System.Math.Round(ChildCredit - ExtraReduction, 0);
				}
			}
			return ChildCredit;
		}

		/// <summary>
		/// Returns, in document order, the element names under Taxes whose State_Code equals
		/// StateCode, each followed by a tab. No match gives an empty string, and the lookup loops
		/// then find nothing.
		/// </summary>
		string TaxTableList(XmlDocument d, string StateCode)
		{
			string NameList = "";
			XmlNodeList childElems = d["Taxes"].ChildNodes;
			foreach(XmlNode ch in childElems)
			{
				if(ch is XmlElement)
				{
					XmlElement el = (XmlElement)ch;
					if (el.GetAttribute("State_Code") == StateCode)
					{
						NameList = NameList + el.Name + '\t';
					}
				}
			}
			return NameList;
		}
	}
}
