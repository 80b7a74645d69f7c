/*
 * Moves values between the MitaVex form's controls and its keyed data sets, and keeps groups of
 * dependent controls enabled or disabled together. PullDataIn reads and range-checks the input
 * fields into DataIn, raising a Validation tied to the offending control unless mute is set.
 * PushDataOptPrint and PullDataOptPrint copy the print-page choices and printer between
 * DataOptPrint and the check boxes and printer list. The Graph and Present helpers treat a fixed
 * list of radio buttons as one choice keyed by each button's Tag, enabling only allowed names and
 * restoring the earlier choice where possible. ResolvePlan and ResolveUnknown switch between a
 * known-plan and an unknown-plan group of fields, clearing the group that is turned off.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using Library;

namespace MitaVex
	{
	public partial class MitaVex : BaseForm
		{
		/// <summary>
		/// Rebuilds DataIn on every call. Checks run in field order, so with mute false the first
		/// failing field is the one reported and nothing after it is stored. With mute true no
		/// Validation is thrown and out-of-range values are stored as entered. Percent fields are
		/// typed as whole numbers and stored as fractions, e.g. a salary increase of 3.5 is stored
		/// as 0.035.
		/// </summary>
		private void PullDataIn(bool mute)
			{
			// Derived
			DataIn.Reset();
			// The keys below are assigned after BetaRelease is imported into the freshly reset
			// DataIn.
			DataIn.Import(BetaRelease);
			DataIn["Debug"] = false;
			DataIn["DebugPath"] = WorkPath.FolderBuild(WorkPathType.Input,ServiceGate,UpdateBuild);
			DataIn["Version"] = VNum;
			DataIn["DateIll"] = System.DateTime.Today;
			// Employer Name
			string Employer_Name = TextEmployerName.Text;
			// Trimming makes a name of only spaces count as empty.
			if ( ( Employer_Name.Trim().Length == 0 ) && (! mute ) )
				{
				throw new Validation("Enter the employer name",TextEmployerName);
				}
			DataIn["EmployerName"] = Employer_Name;
			// Current Salary
			decimal Salary_Annual = TextForm.GetDecimal(TextSalary.Text);
			// The bound is inclusive: 1000 passes, 999.99 fails.
			if ( Salary_Annual < 1000 && (! mute ) )
				{
				throw new Validation("Enter a current salary of at least $1,000",TextSalary);
				}
			DataIn["SalaryAnnual"] = Salary_Annual;
			// Salary Increase
			decimal Higher_Rate = TextForm.GetDecimal(TextSalaryIncrease.Text);
			if ( ( Higher_Rate < 0 || Higher_Rate > 10 ) && (! mute ) )
				{
				throw new Validation("Enter a salary increase from 0% to 10%",TextSalaryIncrease);
				}
			// Dividing by 100 turns 10 into 0.10; the 0 to 10 range is checked on the typed value
			// before dividing.
			DataIn["SalaryIncPct"] = Higher_Rate/100;
			// Paychecks
			int Paychecks = TextForm.GetInt32(TextPaychecksYear.Text);
			if ( ( Paychecks < 1 || Paychecks > 52 ) && (! mute ) )
				{
				throw new Validation("Enter a number of paychecks per year from 1 to 52",TextPaychecksYear);
				}
			DataIn["PaychecksDC"] = Paychecks;
			// Date Hired
			System.DateTime Date_Hired = DateHire.Value;
			// The hire date is checked against the birth date held in TheAge, which ResolveDOB
			// keeps current, and then against the 1955 year floor.
			if ( Date_Hired < TheAge.DOB && (! mute ) )
				{
				throw new Validation("Enter a hire date after the date of birth",DateHire);
				}
			if ( ( Date_Hired.Year < 1955 ) && (! mute ) )
				{
				throw new Validation("Enter a hire date on or after January 1, 1955",DateHire);
				}
			DataIn["DateHire"] = Date_Hired;
			// Retirement Date
			System.DateTime Date_Retire = DateRetirement.Value;
			// Retirement date and age are stored without range checks; Age_Retire is reused below
			// by the life expectancy check.
			DataIn["DateRetire"] = Date_Retire;
			// Retirement Age
			int Age_Retire = TextForm.GetInt32(TextRetAge.Text);
			DataIn["AgeRetire"] = Age_Retire;
			// Other Service
			decimal Other_Service = TextForm.GetDecimal(TextOtherService.Text);
			if ( ( Other_Service < -20 || Other_Service > 20 ) && (! mute ) )
				{
				throw new Validation("Enter a service credit from -20 to 20",TextOtherService);
				}
			DataIn["YrsSvcCreditAdj"] = Other_Service;
			// Plan
			bool Known_Plan = ComboRetPlan.Enabled;
			DataIn["KnownPlan"] = Known_Plan;
			if ( ComboRetPlan.Enabled )
				{
				string Plan_Name = string.Empty;
				object o = ComboRetPlan.SelectedItem;
				// With no selection, or an item of another type, the plan name stays empty and no
				// Validation is raised.
				if ( o != null && o is DALRATRAPlanItem )
					{
					DALRATRAPlanItem s = (DALRATRAPlanItem) o;
					Plan_Name = s.Plan;
					}
				DataIn["DALRATRAPlanName"] = Plan_Name;
				}
			else
				{
				DataIn["DALRATRAPlanName"] = string.Empty;
				}
			// Reduction Rate
			if ( TextReduction.Enabled )
				{
				decimal Reduction_Rate = TextForm.GetDecimal(TextReduction.Text);
				// The survivor reduction allows up to 50, a wider range than the 0 to 20
				// contribution fields below.
				if ( ( Reduction_Rate < 0 || Reduction_Rate > 50 ) && (! mute ) )
					{
					throw new Validation("Enter a survivor benefit reduction rate from 0% to 50%",TextReduction);
					}
				DataIn["ReductionRate"] = Reduction_Rate/100;
				}
			else
				{
				DataIn["ReductionRate"] = 0.00M;
				}
			// Unknown Name
			if ( TextRetPlanName.Enabled )
				{
				string Name_Plan = TextRetPlanName.Text;
				if ( ( Name_Plan.Trim().Length == 0 ) && (! mute ) )
					{
					throw new Validation("Enter the plan name",TextRetPlanName);
					}
				DataIn["UnknownName"] = Name_Plan;
				}
			else
				{
				DataIn["UnknownName"] = string.Empty;
				}
			// Unknown Employee Percentage
			if ( TextEmployeePct.Enabled )
				{
				decimal Plan_Employee = TextForm.GetDecimal(TextEmployeePct.Text);
				if ( ( Plan_Employee < 0 || Plan_Employee > 20 ) && (! mute ) )
					{
					throw new Validation("Enter an employee contribution from 0% to 20%",TextEmployeePct);
					}
				DataIn["UnknownSalaryPct"] = Plan_Employee/100;
				}
			else
				{
				DataIn["UnknownSalaryPct"] = 0.00M;
				}
			// Unknown Employee Percentage Add'l
			if ( TextEmployeePctAdd.Enabled )
				{
				decimal Plan_EmployeeAdd = TextForm.GetDecimal(TextEmployeePctAdd.Text);
				if ( ( Plan_EmployeeAdd < 0 || Plan_EmployeeAdd > 20 ) && (! mute ) )
					{
					throw new Validation("Enter an additional employee contribution from 0% to 20%",TextEmployeePctAdd);
					}
				DataIn["UnknownSalaryPctAdd"] = Plan_EmployeeAdd/100;
				}
			else
				{
				DataIn["UnknownSalaryPctAdd"] = 0.00M;
				}
			// Unknown Employer Percentage
			if ( TextEmployerPct.Enabled )
				{
				decimal Plan_Employer = TextForm.GetDecimal(TextEmployerPct.Text);
				if ( ( Plan_Employer < 0 || Plan_Employer > 20 ) && (! mute ) )
					{
					throw new Validation("Enter an employer contribution from 0% to 20%",TextEmployerPct);
					}
				DataIn["UnknownMatchPct"] = Plan_Employer/100;
				}
			else
				{
				DataIn["UnknownMatchPct"] = 0.00M;
				}
			// DC plan value
			if ( TextRetPlanDC.Enabled )
				{
				decimal DC_Plan_Value = TextForm.GetDecimal(TextRetPlanDC.Text);
				// Only negative values are rejected; there is no upper bound on the balance.
				if ( DC_Plan_Value < 0 && (! mute ) )
					{
					throw new Validation("Enter a valid DC plan value",TextRetPlanDC);
					}
				DataIn["ERDC_Balance"] = DC_Plan_Value;
				}
			else
				{
				DataIn["ERDC_Balance"] = 0.00M;
				}
			// DC plan rate of return
			if ( TextRetPlanDCRoR.Enabled )
				{
				decimal DCRetirementRor = TextForm.GetDecimal(TextRetPlanDCRoR.Text);
				if ( ( DCRetirementRor < 0 || DCRetirementRor > 10 ) && (! mute ) )
					{
					throw new Validation("Enter a DC plan rate of return from 0% to 10%",TextRetPlanDCRoR);
					}
				DataIn["ERDC_Pct"] = DCRetirementRor/100;
				}
			else
				{
				DataIn["ERDC_Pct"] = 0.00M;
				}
			// SS Participant
			DataIn["SSParticipant"] = ! CheckSSNone.Checked;
			// SS Age
			int AgeSocialSecurity = TextForm.GetInt32(TextSSRetAge.Text);
			// Only a negative age is rejected here.
			if ( AgeSocialSecurity < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid social security retirement age",TextSSRetAge);
				}
			DataIn["SSRetAge"] = AgeSocialSecurity;
			// SS Formula
			DataIn["SSFormula"] = CheckSSFormula.Checked;
			// SS Benefit
			decimal EstimatedSocialSecurity = TextForm.GetDecimal(TextSSBenefit.Text);
			if ( EstimatedSocialSecurity < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid social security benefit",TextSSBenefit);
				}
			DataIn["SSIncomeAnnual"] = EstimatedSocialSecurity;
			// Life Expectancy
			int Age_Death = TextForm.GetInt32(TextLifeExpAge.Text);
			// The nested branches mean the retirement-plus-5 test only runs when the age is at
			// least 72. Example: retirement age 70 and life expectancy 74 passes the first test
			// but fails because 74 < 75. Under mute the value is stored either way.
			if ( Age_Death < 72 )
				{
				if (! mute )
					{
					throw new Validation("Enter a life expectancy age of at least 72",TextLifeExpAge);
					}
				}
			else if ( Age_Death < Age_Retire + 5 && (! mute ) )
				{
				throw new Validation("The life expectancy age must be at least 5 years after the retirement age.",TextLifeExpAge);
				}
			DataIn["LifeExpAge"] = Age_Death;
			// Income Goal
			decimal IncomeAnnualNeed = TextForm.GetDecimal(TextIncomeGoal.Text);
			if ( IncomeAnnualNeed < 1000 && (! mute ) )
				{
				throw new Validation("Enter an income goal of at least $1,000",TextIncomeGoal);
				}
			DataIn["IncomeGoalAnnual"] = IncomeAnnualNeed;
			// Inflation
			decimal InflationRate = TextForm.GetDecimal(TextInflationPct.Text);
			if ( ( InflationRate < 0 || InflationRate > 10 ) && (! mute ) )
				{
				throw new Validation("Enter an inflation rate from 0% to 10%",TextInflationPct);
				}
			DataIn["InflationPct"] = InflationRate/100M;
			// Other Value
			decimal OtherValue = TextForm.GetDecimal(TextOtherValue.Text);
			if ( OtherValue < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid other account value",TextOtherValue);
				}
			DataIn["OtherValue"] = OtherValue;
			// Other RoR
			decimal OtherRoR = TextForm.GetDecimal(TextOtherRoR.Text);
			if ( ( OtherRoR < 0 || OtherRoR > 10 ) && (! mute ) )
				{
				throw new Validation("Enter an other account rate of return from 0% to 10%",TextOtherRoR);
				}
			DataIn["OtherRoR"] = OtherRoR/100M;
			// Other Contribution
			decimal OtherCont = TextForm.GetDecimal(TextOtherCont.Text);
			if ( OtherCont < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid other account contribution",TextOtherCont);
				}
			DataIn["OtherCont"] = OtherCont;
			// DC Value
			decimal BalanceDC = TextForm.GetDecimal(TextDCValue.Text);
			if ( BalanceDC < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid TSA plan value",TextDCValue);
				}
			DataIn["ValueDC"] = BalanceDC;
			// DC RoR
			decimal RoRDC = TextForm.GetDecimal(TextAnnualReturn.Text);
			if ( ( RoRDC < 0 || RoRDC > 10 ) && (! mute ) )
				{
				throw new Validation("Enter a TSA plan rate of return from 0% to 10%",TextAnnualReturn);
				}
			DataIn["RoRPctDC"] = RoRDC/100M;
			// Tax Bracket
			decimal TaxRate = TextForm.GetDecimal(TextTaxBracket.Text);
			// Unlike the other percent fields, the floor is 10, so a bracket of 0 is rejected.
			if ( ( TaxRate < 10 || TaxRate > 50 ) && (! mute ) )
				{
				throw new Validation("Enter an estimated tax bracket from 10% to 50%",TextTaxBracket);
				}
			DataIn["TaxBracket"] = TaxRate/100;
			// DC Contribution
			decimal ContribDC = TextForm.GetDecimal(TextDCCont.Text);
			if ( ContribDC < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid TSA plan contribution",TextDCCont);
				}
			DataIn["ContDC"] = ContribDC;
			// DC Contribution Add'l
			decimal ContribDCAdd = TextForm.GetDecimal(TextDCContAdd.Text);
			if ( ContribDCAdd < 0 && (! mute ) )
				{
				throw new Validation("Enter a valid TSA plan additional contribution",TextDCContAdd);
				}
			DataIn["ContDCAdd"] = ContribDCAdd;
			// The remaining entries copy values held on the form straight into DataIn without
			// checks, so later code receives them with the inputs.
			DataIn["IsInflationAdj"] = CheckIsInflation.Checked;
			DataIn["LifeExpPresent"] = life_exp_present;
			DataIn["Tax1040DataIn"] = tax_1040_in;
			DataIn["Tax1040DataOut"] = tax_1040_out;
			DataIn["Tax1040DataOptPrint"] = tax_1040_optprint;
			DataIn["MAC403bDataIn"] = mac_403b_in;
			DataIn["MAC403bDataOut"] = mac_403b_out;
			DataIn["MAC403bDataOptPrint"] = mac_403b_optprint;
			DataIn["PaycheckDataIn"] = paycheck_in;
			DataIn["PaycheckDataOut"] = paycheck_out;
			DataIn["PaycheckDataOptPrint"] = paycheck_optprint;
			DataIn["RiskPresent"] = risk_present;
			DataIn["CompanyName"] = NameCompany;
			return;
			}



		/// <summary>
		/// Any nonzero page flag checks its box and 0 clears it, the reverse of PullDataOptPrint's
		/// 1/0 encoding.
		/// </summary>
		private void PushDataOptPrint()
			{
			// Cover
			if ( DataOptPrint.GetInt32("PageCover") == 0 )
				{
				CheckPrintCover.Checked = false;
				}
			else
				{
				CheckPrintCover.Checked = true;
				}
			// Disclosure
			if ( DataOptPrint.GetInt32("PageDisclosure") == 0 )
				{
				CheckPrintDisclosure.Checked = false;
				}
			else
				{
				CheckPrintDisclosure.Checked = true;
				}
			// Report
			if ( DataOptPrint.GetInt32("PageReport") == 0 )
				{
				CheckPrintReport.Checked = false;
				}
			else
				{
				CheckPrintReport.Checked = true;
				}
			// Ledger
			if ( DataOptPrint.GetInt32("PageLedger") == 0 )
				{
				CheckPrintLedger.Checked = false;
				}
			else
				{
				CheckPrintLedger.Checked = true;
				}
			// Graph
			if ( DataOptPrint.GetInt32("PageGraph") == 0 )
				{
				CheckPrintGraph.Checked = false;
				}
			else
				{
				CheckPrintGraph.Checked = true;
				}
			// Printer
			if ( DropPrinter.Enabled )
				{
				// The default printer is selected first; a case-insensitive match on the stored
				// Printer name overrides it, and with no match the default stays selected.
				DropPrinter.SelectedItem = TheCanvas.DefaultPrinter;
				string Printer_Default = DataOptPrint.GetString("Printer");
				int n = DropPrinter.Items.Count;
				for ( int i = 0; i < n; i++ )
					{
					// The cast requires every item in the printer list to be a string.
					if ( string.Compare((string) DropPrinter.Items[i],Printer_Default,true) == 0 )
						{
						DropPrinter.SelectedIndex = i;
						break;
						}
					}
				}
			return;
			}



		/// <summary>
		/// Resets DataOptPrint and writes each page flag as 1 or 0. Graph layouts are copied only
		/// when the graph page is to be printed, and the Printer key is written only when the
		/// printer list is enabled.
		/// </summary>
		private void PullDataOptPrint(bool mute)
			{
			// Derived
			DataOptPrint.Reset();
			// Cover
			if ( CheckPrintCover.Checked )
				{
				DataOptPrint["PageCover"] = 1;
				}
			else
				{
				DataOptPrint["PageCover"] = 0;
				}
			// Disclosure
			if ( CheckPrintDisclosure.Checked )
				{
				DataOptPrint["PageDisclosure"] = 1;
				}
			else
				{
				DataOptPrint["PageDisclosure"] = 0;
				}
			// Report
			if ( CheckPrintReport.Checked )
				{
				DataOptPrint["PageReport"] = 1;
				}
			else
				{
				DataOptPrint["PageReport"] = 0;
				}
			// Ledger
			if ( CheckPrintLedger.Checked )
				{
				DataOptPrint["PageLedger"] = 1;
				}
			else
				{
				DataOptPrint["PageLedger"] = 0;
				}
			// Graph
			if ( CheckPrintGraph.Checked )
				{
				DataOptPrint["PageGraph"] = 1;
				// Each name g copies Init's "Layout" + g value into DataOptPrint under the same
				// key, e.g. LayoutRetIncome.
				string[] Name_Graph = { "RetIncome" };
				foreach ( string g in Name_Graph )
					{
					DataOptPrint["Layout" + g] = Init.GetString("Layout" + g);
					}
				}
			else
				{
				DataOptPrint["PageGraph"] = 0;
				}
			// Printer
			if ( DropPrinter.Enabled )
				{
				DataOptPrint["Printer"] = (string) DropPrinter.SelectedItem;
				}
			return;
			}



		//	Graph tab
		private ArrayList GraphControl()
			{
			// The graph list holds just RadioGraph0, so the Graph helpers work on this one button.
			ArrayList Control_Graph = new ArrayList();
			Control_Graph.Add(RadioGraph0);
			return Control_Graph;
			}



		//	Graph tab
		private string GraphNameGet(ArrayList control)
			{
			// Returns the Tag of the first checked button, or an empty string when none is
			// checked.
			string Name_Graph = string.Empty;
			int n = control.Count;
			for ( int i = 0; i < n; i++ )
				{
				RadioButton b = (RadioButton) control[i];
				if ( b.Checked )
					{
					Name_Graph = (string) b.Tag;
					break;
					}
				}
			return Name_Graph;
			}



		//	Graph tab
		private void GraphNameSet(ArrayList control, string g)
			{
			// Set the match if any and enabled
			//	otherwise set the first enabled
			bool match_failed = true;
			int n = control.Count;
			// An empty name skips the search and goes straight to the first enabled button.
			if ( g.Length > 0 )
				{
				for ( int i = 0; i < n; i++ )
					{
					RadioButton b = (RadioButton) control[i];
					if ( string.Compare((string)b.Tag,g,true) == 0 )
						{
						// A matching but disabled button ends the search with match_failed still
						// true, so the fallback below checks the first enabled button instead;
						// when none is enabled, nothing is checked.
						if ( ! b.Enabled ) break;
						b.Checked = true;
						match_failed = false;
						break;
						}
					}
				}
			if ( match_failed )
				{
				for ( int i = 0; i < n; i++ )
					{
					RadioButton b = (RadioButton) control[i];
					if ( b.Enabled )
						{
						b.Checked = true;
						break;
						}
					}
				}
			return;
			}



		//	Graph tab
		private void GraphNameList(string[] gname)
			{
			// Read all controls
			ArrayList Control_Graph = GraphControl();
			// Get name
			string Name_Graph = GraphNameGet(Control_Graph);
			// Set list
			int n = Control_Graph.Count;
			// The current name is read before this loop unchecks every button. Each button is then
			// enabled only if its Tag matches an entry of gname ignoring case, and GraphNameSet
			// restores the old choice or falls back to the first enabled button.
			for ( int i = 0; i < n; i++ )
				{
				RadioButton b = (RadioButton) Control_Graph[i];
				b.Checked = false;
				bool disable = true;
				int m = gname.Length;
				for ( int j = 0; j < m; j++ )
					{
					if ( string.Compare((string)b.Tag,gname[j],true) == 0 )
						{
						disable = false;
						break;
						}
					}
				if ( disable )
					{
					b.Enabled = false;
					}
				else
					{
					b.Enabled = true;
					}
				}
			// Read name
			GraphNameSet(Control_Graph,Name_Graph);
			return;
			}



		/// <summary>
		/// Builds DataOptGraph from the graph name, its layout from Init and theme 0, then in Web
		/// mode calls the remote service with the service settings, and otherwise calls the local
		/// Invoke with RPath. Both paths pass the same data sets and fill the_graph.
		/// </summary>
		private void GraphInvoke(string g, Graph the_graph)
			{
			DataOptGraph.Reset();
			DataOptGraph["Graph"] = g;
			DataOptGraph["Layout"] = Init.GetString("Layout" + g);
			DataOptGraph["Theme"] = 0;
			this.Cursor = Cursors.WaitCursor;
			if ( p_mode == ProxyMode.Web )
				{
				BaseGraphLoad.Service
					(
					this,p_setup,
					ServiceURL,ServiceTimeout,ServiceGate,ServiceKey,"SybeVex",
					DataPerson,DataIn,DataOut,DataOptGraph,the_graph
					);
				}
			else
				{
				BaseGraphLoad.Invoke
					(
					RPath,"SybeVex",
					DataPerson,DataIn,DataOut,DataOptGraph,the_graph
					);
				}
			this.Cursor = Cursors.Default;
			return;
			}



		//	Draw graph at 4:3
		private void GraphDisplay()
			{
			// Fits the largest 4:3 area into the picture box using integer division. Example:
			// 800x450 gives 450*4/3 = 600, so w becomes 600 and h stays 450; 400x400 gives h =
			// 400*3/4 = 300.
			int w = PictureGraph.Size.Width;
			int h = PictureGraph.Size.Height;
			if ( w > h*4/3 )
				{
				w = h*4/3;
				}
			else
				{
				h = w*3/4;
				}
			this.Cursor = Cursors.WaitCursor;
			PictureGraph.Image = TheGraph.Draw(w,h);
			this.Cursor = Cursors.Default;
			return;
			}



		// Caller = Constructor and Setup
		private void MenuTraining()
			{
			// List all possible training items
			string[] training =
				{
				"DALRATRA Software Overview|DALRATRAOverview ",
				"Seven Reasons People Will Not Buy|Reasons"
				};
			// Each entry is "legend|file" and must contain '|'; both halves are trimmed, which
			// also drops the trailing space in the first file name.
			bool not_blocked = false;
			// Clearing first keeps repeated calls from the constructor and setup from adding
			// duplicate items.
			MainHelpTrain.MenuItems.Clear();
			int n = training.Length;
			for ( int i = 0; i < n; i++ )
				{
				int j = training[i].IndexOf('|');
				string legend = training[i].Substring(0,j).Trim();
				string present = training[i].Substring(j+1).Trim();
				// Added only if file present
				if ( System.IO.File.Exists(RPath + present + ".NETPresent") )
					{
					MainHelpTrain.MenuItems.Add
						(
						new MyMenuItem(new EventHandler(MyMenuClick),legend,present)
						);
					not_blocked = true;
					}
				}
			// With no training file found, both the training menu and its separator line are
			// hidden.
			MainHelpTrain.Visible = not_blocked;
			MainHelpLine2.Visible = not_blocked;
			return;
			}



		//	Called by = Constructor and CanvasLaserWrite
		private void PresentSetup(string my_parent)
			{
			// The first button's bounds act as a slot, and each shown button takes the next slot
			// down, so hidden buttons leave no gap. If no button is shown, the Present tab is
			// removed; otherwise PresentNameSet with an empty name checks the first enabled
			// button.
			ArrayList C = PresentControl();
			// Size and placement
			Rectangle bounds = ((RadioButton) C[0]).Bounds;
			// Visiblity and listing
			int m_shown = 0;
			int n = C.Count;
			for ( int i = 0; i < n; i++ )
				{
				RadioButton b = (RadioButton) C[i];
				// is_ok stays false for the Risk button when my_parent is DataNetForm, ignoring
				// case, so that button is hidden there even if its file exists; every other button
				// is shown only if its .NETPresent file exists.
				bool is_ok = false;
				string tag = (string) b.Tag;
				// File exists?
				if ( string.Compare(tag,"Risk",true) != 0 || string.Compare(my_parent,"DataNetForm",true) != 0 )
					{
					is_ok = File.Exists(RPath + tag + ".NETPresent");
					}
				b.Checked = false;
				if ( is_ok )
					{
					m_shown++;
					b.Bounds = bounds;
					b.Visible = true;
					b.Enabled = true;
					// The slot moves down by one button height for the next shown button.
					bounds.Offset(0,bounds.Height);
					}
				else
					{
					b.Enabled = false;
					b.Visible = false;
					// Empty bounds mark a button hidden by setup, which PresentNameList then
					// skips.
					b.Bounds = Rectangle.Empty;
					}
				// TheSizer is reset after each button's bounds change.
				TheSizer.Reset(b);
				}
			if ( m_shown == 0 )
				{
				TabMain.TabPages.Remove(PagePresent);
				}
			else
				{
				PresentNameSet(C,string.Empty);
				}
			return;
			}



		//	ArrayList of controls
		private ArrayList PresentControl()
			{
			// Create a list with the radio buttons
			ArrayList l = new ArrayList();
			// The order here sets both the stacking order in PresentSetup and which enabled button
			// the fallback picks.
			l.Add(RadioPresent0);
			l.Add(RadioPresent1);
			l.Add(RadioPresent2);
			l.Add(RadioPresent3);
			l.Add(RadioPresent4);
			l.Add(RadioPresent5);
			return l;
			}



		//	Get Name
		private string PresentNameGet(ArrayList control)
			{
			// Returns the Tag of the first checked button, or an empty string when none is
			// checked.
			string name_get = string.Empty;
			int n = control.Count;
			for ( int i = 0; i < n; i++ )
				{
				RadioButton b = (RadioButton) control[i];
				if ( b.Checked )
					{
					name_get = (string) b.Tag;
					break;
					}
				}
			return name_get;
			}



		//	Set Name
		private void PresentNameSet(ArrayList control, string p)
			{
			bool found = false;
			int n = control.Count;
			if ( p.Length > 0 )
				{
				for ( int i = 0; i < n; i++ )
					{
					RadioButton b = (RadioButton) control[i];
					// Unlike GraphNameSet, a disabled button is passed over and the search goes
					// on, so a later enabled button with the same Tag can still match.
					if ( (! b.Enabled) ) continue;
					if ( string.Compare((string)b.Tag,p,true) == 0 )
						{
						b.Checked = true;
						found = true;
						break;
						}
					}
				}
			// With no enabled match, the first enabled button is checked; with none enabled,
			// nothing is.
			if ( ! found )
				{
				for ( int i = 0; i < n; i++ )
					{
					RadioButton b = (RadioButton) control[i];
					if ( b.Enabled )
						{
						b.Checked = true;
						break;
						}
					}
				}
			return;
			}



		//	Show List
		private void PresentNameList(string[] pname)
			{
			// Read all controls
			ArrayList C = PresentControl();
			// Get name
			string name_get = PresentNameGet(C);
			// Set list
			int n = C.Count;
			for ( int i = 0; i < n; i++ )
				{
				RadioButton b = (RadioButton) C[i];
				// Buttons hidden by PresentSetup are left unchanged, neither unchecked nor
				// re-enabled.
				if ( b.Bounds.IsEmpty ) continue;
				b.Checked = false;
				bool is_ok = false;
				int m = pname.Length;
				for ( int j = 0; j < m; j++ )
					{
					if ( string.Compare((string)b.Tag,pname[j],true) == 0 )
						{
						is_ok = true;
						break;
						}
					}
				// A button is enabled only when its Tag matches an entry of pname, ignoring case.
				b.Enabled = is_ok;
				}
			// Read name
			PresentNameSet(C,name_get);
			return;
			}



		private void SetCaption()
			{
			// Prepend BetaRelease stamp if version number string is not blank
			string Title_Form = string.Empty;
			// The stamp, when present, is followed by one space; only Vendor and Sale modes add "
			// - " + NameCompany + " Edition" after the product name.
			if ( BetaRelease.TestValue("StampInput") )
				{
				Title_Form += BetaRelease.GetString("StampInput");
				}
			if ( Title_Form.Length > 0 ) Title_Form += " ";
			// Add on the company and edition
			Title_Form += NameProduct;
			switch ( Mode )
				{
				case BaseFormMode.Vendor:
				case BaseFormMode.Sale:
					Title_Form += " - " + NameCompany + " Edition";
					break;
				}
			this.Text = Title_Form;
			return;
			}



		private void ResolveDOB(bool enabled)
			{
			// true means the date of birth picker drives the age and the age text box is disabled;
			// false means the reverse. Nothing happens unless the enabled state actually changes,
			// so repeated calls with the same value are harmless.
			bool do_date = enabled;
			bool do_text = ! enabled;
			if ( DateClientDOB.Enabled != do_date || TextClientAge.Enabled != do_text )
				{
				DateClientDOB.Enabled = do_date;
				TextClientAge.Enabled = do_text;
				if ( ! enabled )
					{
					// Display text
					DateClientDOB.CustomFormat = "          ";
					// With the date picker blanked, the typed age is passed to TheAge, and the
					// retirement age and date are recomputed only if that age changed.
					int age = TextForm.GetInt32(TextClientAge.Text);
					if ( TheAge.Changed(age) )
						{
						CalcRetAge(TextRetAge,DateRetirement);
						}
					}
				else
					{
					// Display date
					DateClientDOB.CustomFormat = "MM/dd/yyyy";
					// In date mode a changed birth date also writes TheAge.AgeLast back into the
					// age text box before retirement is recomputed.
					if ( TheAge.Changed(DateClientDOB.Value) )
						{
						TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
						CalcRetAge(TextRetAge,DateRetirement);
						}
					}
				}
			return;
			}



		// Caller = PushDataOut and Events Retirement Age and Known Retirement Click
		private void ResolvePlan(bool enable)
			{
			// The plan list is filled from the hire date only when nothing is selected, so an
			// existing choice is kept. An empty reduction field is set to 0%. Disabling clears the
			// list items and the reduction text.
			if ( enable )
				{
				ComboRetPlan.Enabled = true;
				if ( ComboRetPlan.SelectedIndex == -1 )
					{
					DALRATRAPlanPopulate(ComboRetPlan,DateHire.Value);
					}
				LabelReduction.Enabled = true;
				TextReduction.Enabled = true;
				if ( TextReduction.Text.Length == 0 )
					{
					TextReduction.Text = TextForm.SetPercent(0.00M,2);
					}
				}
			else
				{
				ComboRetPlan.Items.Clear();
				ComboRetPlan.Enabled = false;
				LabelReduction.Enabled = false;
				TextReduction.Text = string.Empty;
				TextReduction.Enabled = false;
				}
			// The unknown-plan group always gets the opposite state, so after this call the two
			// groups are never both enabled.
			ResolveUnknown(! enable);
			return;
			}



		// Caller = PushDataOut, Client Menu, and Events Date Hire and Retirement
		private void ResolveUnknown(bool enable)
			{
			// Enabling fills each empty percent box with 0%, disables PushMAC403b and calls
			// ResolveDC(true). Disabling clears the plan name and percent texts and enables
			// PushMAC403b again; ResolveDC is not called on that path.
			if ( enable )
				{
				LabelRetPlanName.Enabled = true;
				LabelEmployeePctCurrent.Enabled = true;
				LabelEmployeePctAdd.Enabled = true;
				LabelEmployeePct.Enabled = true;
				LabelEmployerPct.Enabled = true;
				TextRetPlanName.Enabled = true;
				TextEmployeePct.Enabled = true;
				TextEmployeePctAdd.Enabled = true;
				TextEmployerPct.Enabled = true;
				if ( TextEmployeePct.Text.Length == 0 )
					{
					TextEmployeePct.Text = TextForm.SetPercent(0.00M,2);
					}
				if ( TextEmployeePctAdd.Text.Length == 0 )
					{
					TextEmployeePctAdd.Text = TextForm.SetPercent(0.00M,2);
					}
				if ( TextEmployerPct.Text.Length == 0 )
					{
					TextEmployerPct.Text = TextForm.SetPercent(0.00M,2);
					}
				PushMAC403b.Enabled = false;
				ResolveDC(true);
				}
			else
				{
				LabelRetPlanName.Enabled = false;
				LabelEmployeePctCurrent.Enabled = false;
				LabelEmployeePctAdd.Enabled = false;
				LabelEmployeePct.Enabled = false;
				LabelEmployerPct.Enabled = false;
				TextRetPlanName.Text = string.Empty;
				TextEmployeePct.Text = string.Empty;
				TextEmployeePctAdd.Text = string.Empty;
				TextEmployerPct.Text = string.Empty;
				TextRetPlanName.Enabled = false;
				TextEmployeePct.Enabled = false;
				TextEmployeePctAdd.Enabled = false;
				TextEmployerPct.Enabled = false;
				PushMAC403b.Enabled = true;
				}
			return;
			}
		}
	}
