/*
 * Answers retirement-planning requests for one client: DoCalc reads inputs from Library.Packet
 * objects, validates them, and dispatches on an action name to fill DataOut. Pension plan rules
 * come from an XML table that is copied out of an embedded resource on every call.
 * ValidateDALRATRAPlanName fills a DALRATRA record from that table or from user inputs, and
 * CalcDALRATRABenefit turns the record into a DALRATRAFormula holding a per-year factor and annual
 * pension income. For VALUES, CalculateDCInflation projects savings year by year into an
 * AccumStream, and CalcIncomeStream lays out each retirement year's need and income sources in an
 * IncomeStream and returns the discounted shortfall. All working objects are created inside each
 * DoCalc call, and the plan record is changed while its benefit is computed, so it must be filled
 * first and not reused; a text log of the formulas goes through Library.Debug.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Library;

namespace DALRATRAProCalc
{
    /// <summary>
    /// Keeps nothing between requests apart from the base-class values set in the constructor.
    /// DoCalc builds fresh plan, formula and stream objects each time, and the nested classes at
    /// the end only hold data for those steps.
    /// </summary>
    public class DALRATRAProCalc : Library.BaseCalc
    {
        
        /// <summary>
        /// Load the calculation properties
        /// </summary>
        public DALRATRAProCalc() : base()
        {
            // Initial class variables
            Library.AssemblyInfo Info = new Library.AssemblyInfo();

            // Version, description and resource folder are read from Library.AssemblyInfo. RPath
            // is later joined directly to file names with no separator added, so it must already
            // end in one for the debug log and the resource to resolve inside that folder.
            VNum = Info.Version.ToString();
            Comment = Info.Description;
            RPath = Info.RPath;

            // The reported version is this fixed string, which replaces the one just read from the
            // assembly.
            VNum = "2010.1.0";
         
        }

        /// <summary>
        /// Send a request to the calculation DLL
        /// </summary>
        /// <param name="Action">Requested action: (CALCSS,CALCDC,CALCYOS,CALCPAYCHECKS2RET,CALCRET,CALCSTRS,STRSLIST,VALUES)</param>
        /// <param name="DataPerson">Client data</param>
        /// <param name="DataIn">Input data</param>
        /// <param name="DataOut">Output data</param>
        public override void DoCalc(Library.Packet DataPerson,Library.Packet DataIn,Library.Packet DataOut,string Action)
        {
            string FullPathDebug = string.Empty;
            // A caller-supplied DebugPath takes priority, and an empty value falls back to RPath.
            // Like RPath, it is prefixed directly to the file name, so it needs a trailing
            // separator.
            string Path = DataIn.GetString("DebugPath");
            if(Path.Length == 0)
            {
                Path = RPath;
            }
            FullPathDebug = Path + "DALRATRACalc.txt";
            // An old log is removed so that each call's log holds only this request. If the delete
            // throws, the path is blanked, and that also keeps the Debug key out of DataOut when
            // the call finishes.
            if(System.IO.File.Exists(FullPathDebug))
            {
                try
                {
                    System.IO.File.Delete(FullPathDebug);
                }
                catch
                {
                    // readonly?
                    FullPathDebug = string.Empty;  // don't make debug file
                }
            }
            
            // One log object serves the whole request. Every branch passes it down to the helpers,
            // and EndOfData is called once after the switch, so a branch that throws never reaches
            // that call.
            Library.Debug Debug = new Library.Debug(FullPathDebug);

            // Normalizing lets action names match regardless of case or surrounding spaces; for
            // example " calcret" selects CALCRET.
            Action = Action.ToUpper().Trim();

            XmlDocument DALRATRA = new XmlDocument();
 
            Library.ResLoad Loader;
            String TempFile;

            // The plan table is copied from the resource into a new temporary file, parsed from
            // disk, and the file is then deleted. This happens on every call. Any failure in these
            // steps is replaced by one generic message, so the original exception text does not
            // reach the caller.
            try
            {
                Loader = new ResLoad();
                TempFile = System.IO.Path.GetTempFileName();
                Loader.Extract(RPath + "DALRATRAProCalc.NETRes|DALRATRA.xml", TempFile);
                DALRATRA.Load(TempFile);
                System.IO.File.Delete(TempFile);
            }
            catch 
            {
                throw new Exception("Unable to load DALRATRA.xml.");
            }
            // Every working value is declared up front with a zero or empty default; each case
            // below fills only the ones it needs, so a value not set by the chosen branch stays at
            // zero.
            string DBTable = string.Empty;
            DateTime DOB = new DateTime(0);
            // DOB is validated before the action is known, so every action, even CALCYOS, needs
            // ClientDOB or ClientAge in DataPerson. ValidateDOB may also write a derived ClientDOB
            // back into DataPerson.
            DOB = ValidateDOB(DataPerson);
            string StateCode;
            DateTime DateIllustration = new DateTime(0);
            DateTime DateHire = new DateTime(0);
            DateTime DateRetire = new DateTime(0);
            int RetYr = 0;
            int RetAge = 0;
            decimal SalaryAnnual = new decimal(0);
            decimal SalaryIncPct = new decimal(0);
            decimal YrsSvcCreditAdj = new decimal(0);
            bool isParticipant = false;
            decimal SSIncomeAnnual = new decimal(0);
            decimal IncomeGoalAnnual = new decimal(0);
            decimal DALRATRAProIncomeTotal = new decimal(0);
            decimal InflationPct = new decimal(0);
            bool isInflationAdj = false;
            decimal InflationPctAdj = new decimal(0);
            int SSRetAge = 0;
            decimal YOS = new decimal(0);
            int Paychecks2Ret = 0;
            int LifeExpAge = 0;
            decimal IncomeShortagePV = new decimal(0);
            decimal IncomeShortage = new decimal(0);
            int Yrs2Ret = 0;
            int ClientAge = 0;
            // ReductionRate is a fraction that CalcDALRATRABenefit later applies as Factor × (1 −
            // rate). It and the employer and other-savings inputs on the next lines are read for
            // every action, but only the benefit and VALUES branches use them.
            decimal ReductionRate = DataIn.GetDecimal("ReductionRate"); // From Employer
            decimal ERDC_Balance = DataIn.GetDecimal("ERDC_Balance");
            decimal ERDC_pct = DataIn.GetDecimal("ERDC_pct");
            decimal ERDC_fv = new decimal(0);
            decimal OtherValue = DataIn.GetDecimal("OtherValue");
            decimal OtherCont = DataIn.GetDecimal("OtherCont");
            decimal OtherRoR = DataIn.GetDecimal("OtherRoR");
            decimal Other_fv = new decimal(0);
            decimal ValueDC = new decimal(0);
            decimal ContDC = new decimal(0);
            decimal ContDCAdd = new decimal(0);
            decimal PVGap = new decimal(0);
            decimal TotalGap = new decimal(0);
            decimal RoRPctDC = new decimal(0);
            int PaychecksDC = 0;
            int DCYrs = 0;
            int AgeDCDry = 0;
            decimal TaxBracket = new decimal(0);

            DataIn.GetString("EmployerName");
            DataIn.GetString("CompanyName");
            SalaryIncPct = DataIn.GetDecimal("SalaryIncPct");
            YrsSvcCreditAdj = DataIn.GetDecimal("YrsSvcCreditAdj");
            // When SSParticipant is false, SS income is forced to zero in every branch that uses
            // it. When it is true, a zero SSIncomeAnnual means the benefit is estimated, and a
            // nonzero value is used as given.
            isParticipant = DataIn.GetBoolean("SSParticipant");
            SSIncomeAnnual = DataIn.GetDecimal("SSIncomeAnnual");          
            SSRetAge = DataIn.GetInt32("SSRetAge");
            IncomeGoalAnnual = DataIn.GetDecimal("IncomeGoalAnnual");
            // A nonzero DALRATRAIncomeTotal replaces the computed pension income after
            // CalcDALRATRABenefit runs; zero keeps the computed figure.
            DALRATRAProIncomeTotal = DataIn.GetDecimal("DALRATRAIncomeTotal");
            InflationPct = DataIn.GetDecimal("InflationPct");
            // Rates are fractions, so 0.03 means 3%. A value given as 3 fails this range check, as
            // does anything above 0.10 or below zero.
            if (InflationPct < 0 || InflationPct >.10M)
            {
                throw new Exception("Invalid inflation percentage.");
            }
            isInflationAdj = DataIn.GetBoolean("IsInflationAdj");
            // InflationPct drives the goals, SS growth and income projection regardless of this
            // flag. Only the yearly growth of contributions inside CalculateDCInflation uses
            // InflationPctAdj, which is zero unless the flag is set.
            if (isInflationAdj)
            {
                InflationPctAdj = InflationPct;
            }
            else
            {
                InflationPctAdj = new decimal(0);
            }
            ValueDC = DataIn.GetDecimal("ValueDC");
            // ContDC is the per-paycheck contribution including the extra amount; for example, 200
            // plus 50 gives 250. ContDCAdd is also kept on its own, because the cost-of-waiting
            // figures in VALUES are computed on the extra amount only.
            ContDC = DataIn.GetDecimal("ContDC") + DataIn.GetDecimal("ContDCAdd");
            ContDCAdd = DataIn.GetDecimal("ContDCAdd");

            RoRPctDC = DataIn.GetDecimal("RoRPctDC");
            // The accepted annual return is 0 to 0.12. It is divided by PaychecksDC for
            // per-paycheck compounding, and used as an annual rate in the VALUES projection and in
            // discounting the income gap.
            if (RoRPctDC < 0 || RoRPctDC > 0.12M)
            {
                throw new Exception("Invalid rate of return.");
            }

            TaxBracket = DataIn.GetDecimal("TaxBracket");
            // The reset comes after the inflation and return checks, so a call rejected by them
            // leaves DataOut as it was. Validation failures inside the switch happen after the
            // reset.
            DataOut.Reset();
            decimal ERDCPrime = new decimal(0);
            decimal GoalSS = new decimal(0);
            decimal GoalOther = new decimal(0);
            decimal GoalDALRATRA = new decimal(0);
            decimal GoalDC = new decimal(0);
            decimal LifeExpIncome = new decimal(0);
            decimal GoalReq = new decimal(0);
            decimal GoalActual = new decimal(0);
            decimal RequiredAdd = new decimal(0);
            // Plan receives the XML or user-defined plan terms, Retirement receives the computed
            // benefit, and Income and Accum receive the per-year tables. All four live only for
            // this call.
            DALRATRA Plan = new DALRATRA();
            DALRATRAFormula Retirement = new DALRATRAFormula();
            IncomeStream Income = new IncomeStream();
            AccumStream Accum = new AccumStream();

            switch (Action)
            {
                case "CALCSS":  // Calculate Social Security income
                    SalaryAnnual = ValidateSalary(DataIn);
                    DateIllustration = ValidateDateIllustration(DataIn);
                    DateRetire = ValidateDateRetire(DataIn);
                    RetAge = CalculateRetAge(DOB, DateRetire);
                    // Whole years from illustration to retirement. Math.Round on a decimal rounds
                    // halves to even, so 2.5 years becomes 2 and 3.5 becomes 4. The result is then
                    // floored at 1, so later loops and projections always cover at least one year.
                    Yrs2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0)),0));
                    if (Yrs2Ret < 1) { Yrs2Ret = 1; }
                    if (isParticipant)
                    {
                        if (SSIncomeAnnual == 0)
                        {
                            // YrsInc counts the years from now until SS starts: years to
                            // retirement plus the gap between retirement age and SS age. With
                            // Yrs2Ret 20, RetAge 62 and SSRetAge 67 it is 25. The salary is grown
                            // by inflation over those years (CalculateDC with no payments), and a
                            // zero or negative count leaves it unchanged.
                            int YrsInc = Yrs2Ret - (RetAge - SSRetAge);
                            decimal DC = CalculateDC(SalaryAnnual, new decimal(0), InflationPct, YrsInc);
                            // DateHire is still at its default here; CalculateSSIncome accepts it
                            // but never reads it, so this has no effect on the estimate.
                            SSIncomeAnnual = CalculateSSIncome(DC, SSRetAge, RetAge, DateHire, DOB);
                        }
                    }
                    else
                    {
                        SSIncomeAnnual = new decimal(0);
                    }
                    DataOut["SSIncomeAnnual"] = SSIncomeAnnual;

                    break;
                case "CALCDC":  // Defined Contribution Plan Current Value

                    DateIllustration = ValidateDateIllustration(DataIn);
                    DateRetire = ValidateDateRetire(DataIn);
                    PaychecksDC = ValidatePaychecks(DataIn);
                    // Paycheck count to retirement is fractional years times paychecks per year.
                    // Convert.ToInt32 on a decimal rounds to the nearest whole number, with halves
                    // going to even.
                    Paychecks2Ret = System.Convert.ToInt32(CalculateYOS(DateIllustration, DateRetire, new decimal(0)) * PaychecksDC);
                    Yrs2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0)), 0));
                    if (Yrs2Ret < 1) { Yrs2Ret = 1; }
                    // Compounds per paycheck at the rate RoRPctDC / PaychecksDC, with one
                    // contribution added before each period's growth. With ValueDC 10000, ContDC
                    // 100, RoRPctDC 0.12 and 12 paychecks, the first period gives (10000 + 100) ×
                    // 1.01 = 10201.
                    ERDCPrime = CalculateDC(ValueDC, ContDC, RoRPctDC / (decimal)PaychecksDC, Paychecks2Ret);
                    DataOut["DC_Future_Value"] = System.Math.Round(ERDCPrime,2);
                    break;
                case "CALCYOS":  // Calculate Years of Service
                    DateHire = ValidateDateHire(DataIn);
                    DateRetire = ValidateDateRetire(DataIn);
                    // Service is the years from hire to retirement plus the YrsSvcCreditAdj
                    // credit, floored at zero inside CalculateYOS, then rounded to two places.
                    YOS = System.Math.Round(CalculateYOS(DateHire, DateRetire, YrsSvcCreditAdj), 2);
                    DataOut["YOS"] = YOS;
                    break;

                case "CALCPAYCHECKS2RET":  // Calculate number of paychecks to retirement
                    DateIllustration = ValidateDateIllustration(DataIn);
                    DateRetire =ValidateDateRetire(DataIn);
                    PaychecksDC = ValidatePaychecks(DataIn);
                    // This is the same count CALCDC computes, but rounded explicitly before the
                    // conversion.
                    Paychecks2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0)) * PaychecksDC,0));
                    DataOut["Paychecks2Ret"] = Paychecks2Ret;
                    break;
                case "CALCRET":  // DALRATRA and SS benefits
                    
                    DateHire = ValidateDateHire(DataIn);
                    // Retirement.DateHire must be set before CalcDALRATRABenefit runs, because its
                    // split-date formula measures service before the split from S.DateHire.
                    Retirement.DateHire = DateHire;
                    DateRetire = ValidateDateRetire(DataIn);
                    RetYr = DateRetire.Year;
                    DOB = ValidateDOB(DataPerson);
                    YOS = System.Math.Round(CalculateYOS(DateHire, DateRetire, YrsSvcCreditAdj), 2);
                    StateCode = ValidateState(DataPerson);
                    SalaryAnnual = ValidateSalary(DataIn);        
                    DateIllustration = ValidateDateIllustration(DataIn);
                    PaychecksDC = ValidatePaychecks(DataIn);
                    Paychecks2Ret = System.Convert.ToInt32(CalculateYOS(DateIllustration, DateRetire, new decimal(0)) * PaychecksDC);
                    DOB = ValidateDOB(DataPerson);
                    RetAge = CalculateRetAge(DOB, DateRetire);
                    Yrs2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0)), 0));
                    if (Yrs2Ret < 1) { Yrs2Ret = 1; }
                    // The same estimation rule as CALCSS, using this branch's Yrs2Ret, RetAge and
                    // SSRetAge; DateHire is now the real hire date but is still not read by
                    // CalculateSSIncome.
                    if (isParticipant)
                    {
                        if (SSIncomeAnnual == 0)
                        {
                            int YrsInc = Yrs2Ret - (RetAge - SSRetAge);
                            decimal DC = CalculateDC(SalaryAnnual, new decimal(0), InflationPct, YrsInc);
                            SSIncomeAnnual = CalculateSSIncome(DC, SSRetAge, RetAge, DateHire, DOB);
                        }
                    }
                    else
                    {
                        SSIncomeAnnual = new decimal(0);
                    }

                    // Fills Plan from the XML or from the unknown-plan inputs, and throws if a
                    // known plan name is not found for the state. It must come before
                    // CalcDALRATRABenefit, which reads Plan and also modifies it.
                    ValidateDALRATRAPlanName(StateCode, DALRATRA,DataIn,Plan);
                   
                    if (DALRATRAProIncomeTotal == 0)    // DALRATRA Pro calculates and delivers a TC in IncomeShortagePV
                    {
                        CalcDALRATRABenefit(Plan, Retirement, StateCode, SalaryAnnual, SalaryIncPct
                            , ReductionRate, InflationPct, RetAge, YOS, Yrs2Ret, RetYr,DateHire.Year, Debug);
                    }
                    else
                    {
                        // Both paths run the full benefit calculation. When an income total was
                        // supplied, only IncomeTotal is replaced afterwards; IncomeAnnual and the
                        // other formula values keep their computed values.
                        CalcDALRATRABenefit(Plan, Retirement, StateCode, SalaryAnnual, SalaryIncPct
                          , ReductionRate, InflationPct, RetAge, YOS, Yrs2Ret, RetYr,DateHire.Year, Debug);
                        Retirement.IncomeTotal = DALRATRAProIncomeTotal;
                    }

                    // The reported DC value uses the same per-paycheck compounding as CALCDC,
                    // independent of the pension result above.
                    ERDCPrime = CalculateDC(ValueDC, ContDC, RoRPctDC / (decimal)PaychecksDC, Paychecks2Ret);
                    DataOut["DC_Future_Value"] = System.Math.Round(ERDCPrime,2);
                    DataOut["YOS"] = YOS;
                    DataOut["Yrs2Ret"] = Yrs2Ret;
                    DataOut["SSIncomeAnnual"] = SSIncomeAnnual;              
                    DataOut["DALRATRAIncomeTotal"] = Retirement.IncomeTotal;
                    break;
                case "CALCSTRS":  // DALRATRA benefits

                    // The preparation matches CALCRET without the SS and DC steps. What matters
                    // for order is that DateHire is stored on Retirement and Plan is filled before
                    // the benefit call.
                    StateCode = ValidateState(DataPerson);       
                    SalaryAnnual = ValidateSalary(DataIn);
                    DateRetire = ValidateDateRetire(DataIn);
                    RetYr = DateRetire.Year;
                    
                    DateHire = ValidateDateHire(DataIn);
                    Retirement.DateHire = DateHire;
                    DateIllustration = ValidateDateIllustration(DataIn);
                    YOS = System.Math.Round(CalculateYOS(DateHire, DateRetire, YrsSvcCreditAdj), 2);
                    DOB = ValidateDOB(DataPerson);
                    RetAge = CalculateRetAge(DOB, DateRetire);
                    Yrs2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0)),0));
                    if (Yrs2Ret < 1) { Yrs2Ret = 1; }
                    ValidateDALRATRAPlanName(StateCode, DALRATRA, DataIn, Plan);
                    if (DALRATRAProIncomeTotal == 0)    // DALRATRA Pro calculates and delivers a TC in IncomeShortagePV
                    {
                        CalcDALRATRABenefit(Plan, Retirement, StateCode, SalaryAnnual, SalaryIncPct
                            , ReductionRate, InflationPct, RetAge, YOS, Yrs2Ret,RetYr,DateHire.Year, Debug);
                    }
                    else
                    {
                        CalcDALRATRABenefit(Plan, Retirement, StateCode, SalaryAnnual, SalaryIncPct
                            , ReductionRate, InflationPct, RetAge, YOS, Yrs2Ret,RetYr,DateHire.Year, Debug);
                        // With a supplied income total, the cash bonus is cleared and both annual
                        // and total income take the supplied value. The reported factor, salary
                        // basis and COLA fields stay as computed, so they no longer multiply out
                        // to the income shown.
                        Retirement.BonusIncome = 0;
                        Retirement.IncomeAnnual = DALRATRAProIncomeTotal;
                        Retirement.IncomeTotal = DALRATRAProIncomeTotal;
                    }
                    // These keys expose the plan identity, the factor and salary used, and the
                    // COLA settings. COLA and COLA_Compound have already been limited to
                    // InflationPct by CalcDALRATRABenefit.
                    DataOut["DALRATRAPlanName"] = Retirement.PlanName;
                    DataOut["DALRATRASource"] = Retirement.Source;
                    DataOut["DALRATRADescription"] = Retirement.Description;
                    DataOut["DALRATRARetAge"] = Retirement.Age;
                    DataOut["DALRATRARetFactor"] = Retirement.Factor;
                    DataOut["DALRATRASalaryBasis"] = Retirement.SalaryAnnual;  
                    DataOut["DALRATRA_YOS"] = Retirement.Years;
                    DataOut["DALRATRASalaryIncPct"] = Retirement.SalaryIncPct;
                    DataOut["DALRATRAYrsAverage"] = Retirement.YrsAverage;
                    DataOut["DALRATRAIncomeAnnual"] = Retirement.IncomeAnnual;
                    DataOut["DALRATRAIncomeBonus"] = Retirement.BonusIncome;
                    DataOut["DALRATRAIncomeTotal"] = Retirement.IncomeTotal;
                    DataOut["STRSCOLA"] = Retirement.COLA;
                    DataOut["STRSCOLA_NY"] = Retirement.COLA_NY;
                    DataOut["STRSCOLA_MA"] = Retirement.COLA_MA;
                    DataOut["STRSCOLA_Compound"] = Retirement.COLA_Compound;
                    
                    break;
                case "STRSLIST":  // DALRATRA list
                    StateCode = ValidateState(DataPerson);
                    // DBTable is a tab-terminated list of element names, such as "PlanA\tPlanB\t".
                    // Splitting it leaves a trailing empty string that ends the loop below; a
                    // state with no plans yields only that empty string, so no rows are written.
                    DBTable = DALRATRAList(DALRATRA, StateCode);
                    string[] Tmp = DBTable.Split('\t');
                    int I=0;


                    while(Tmp[I].Length > 0)
                    {

                        // A fresh record per plan, so fields missing from one element are not
                        // carried over from the plan listed before it.
                        DALRATRA SP = new DALRATRA();
                        DALRATRADetails(DALRATRA, SP, Tmp[I]);
                        // Rows are indexed by position in the XML. The Plan value is the Name
                        // attribute, not the element name used for the lookup.
                        DataOut["Plan", I] = SP.Name;
                        DataOut["DateExpire", I] = SP.DateExpire;
                        DataOut["DateEffective", I] = SP.DateEffective;
                        DataOut["isDCPlan", I] = SP.DC_Plan;
                        DataOut["SalaryPct", I] = SP.Salary_pct;
                        DataOut["MatchPct", I] = SP.Match_pct;
                        I = I + 1;
                    }
                    break;
                case "VALUES":  // Lots of values for the call analysis routine
                    DOB = ValidateDOB(DataPerson);
                    SalaryAnnual = ValidateSalary(DataIn);
                    DateIllustration = ValidateDateIllustration(DataIn);
                    DateHire = ValidateDateHire(DataIn);
                    Retirement.DateHire = DateHire;
                    DateRetire = ValidateDateRetire(DataIn);
                    RetYr = DateRetire.Year;
                    PaychecksDC = ValidatePaychecks(DataIn);
                    StateCode = ValidateState(DataPerson);
                    RetAge = CalculateRetAge(DOB, DateRetire);
                    // Life expectancy must be at least two years past retirement age, so the
                    // income projection has at least two rows.
                    LifeExpAge = ValidateLifeExpAge(DataIn, RetAge);
                    // Years to retirement, rounded to two places and then converted with
                    // Convert.ToInt32, which rounds to the nearest whole year.
                    Yrs2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0)),2));
                    if (Yrs2Ret < 1) { Yrs2Ret = 1; }
                    // Current age is measured to today, not to the illustration date, and it
                    // labels the accumulation rows.
                    ClientAge = CalculateRetAge(DOB, System.DateTime.Today);
                    // Rounded paycheck count; the cost-of-waiting figures below shorten it by one
                    // or five years of paychecks.
                    Paychecks2Ret = System.Convert.ToInt32(System.Math.Round(CalculateYOS(DateIllustration, DateRetire, new decimal(0))*PaychecksDC,0));
                    if (isParticipant)
                    {
                        if (SSIncomeAnnual == 0)
                        {
                            int YrsInc = Yrs2Ret - (RetAge - SSRetAge);
                            decimal DC = CalculateDC(SalaryAnnual, new decimal(0), InflationPct, YrsInc);
                            SSIncomeAnnual = CalculateSSIncome(DC, SSRetAge, RetAge, DateHire, DOB);
                        }
                    }
                    else
                    {
                        SSIncomeAnnual = new decimal(0);
                    }
                    // This YOS includes the service credit and feeds the benefit formula; Yrs2Ret
                    // above does not include it.
                    YOS = System.Math.Round(CalculateYOS(DateHire, DateRetire, YrsSvcCreditAdj), 2);
                    ValidateDALRATRAPlanName(StateCode, DALRATRA, DataIn, Plan);
                    if (DALRATRAProIncomeTotal == 0)    // DALRATRA Pro calculates and delivers a TC in IncomeShortagePV
                    {
                        CalcDALRATRABenefit(Plan, Retirement, StateCode, SalaryAnnual, SalaryIncPct
                            , ReductionRate, InflationPct, RetAge, YOS, Yrs2Ret,RetYr,DateHire.Year, Debug);
                    }
                    else
                    {
                        CalcDALRATRABenefit(Plan, Retirement, StateCode, SalaryAnnual, SalaryIncPct
                            , ReductionRate, InflationPct, RetAge, YOS, Yrs2Ret,RetYr,DateHire.Year, Debug);
                        Retirement.BonusIncome = 0;
                        Retirement.IncomeAnnual = DALRATRAProIncomeTotal;
                        Retirement.IncomeTotal = DALRATRAProIncomeTotal;
                    }
                    // Projects the own plan, employer DC and other savings year by year up to
                    // retirement, compounding annually rather than per paycheck: ContDC ×
                    // PaychecksDC is the first year's contribution, grown at the annual RoRPctDC.
                    // ERDC_fv and Other_fv come back by ref, and Accum receives one row per year.
                    // The true flag writes the year table to the log.
                    ERDCPrime = CalculateDCInflation(Retirement, Accum, ERDC_Balance, ERDC_pct, ref ERDC_fv, ValueDC, ContDC * (decimal)PaychecksDC
                             , RoRPctDC, OtherValue, OtherCont, OtherRoR, ref Other_fv, Yrs2Ret, InflationPctAdj
                             , SalaryAnnual, ClientAge, true, Debug);
                    // Accum arrays hold 99 entries, which bounds the number of years that can be
                    // listed here.
                    for (int Y = 0; Y < Yrs2Ret; Y++)
                    {
                        DataOut["AccumAge", Y] = Accum.Age[Y];
                        DataOut["AccumPMT", Y] = System.Math.Round(Accum.PMT[Y], 2);
                        DataOut["AccumFV", Y] = System.Math.Round(Accum.FV[Y], 2);
                    }
                   
                    // IncomeShortagePV holds the income goal grown by inflation to retirement. For
                    // example, 50000 at 0.03 for 20 years gives 50000 × 1.03^20 ≈ 90305.56. It is
                    // the first-year need passed to CalcIncomeStream.
                    IncomeShortagePV = CalculateDC(IncomeGoalAnnual, new decimal(0), InflationPct, Yrs2Ret);
                    if (SSRetAge > RetAge) //  starts in future
                    {
                        DataOut["SSIncomeAnnual"] = 0;
                        // The shortage is the inflated goal minus pension total minus SS, floored
                        // at zero; here SS is left out. CalcIncomeStream still adds SS from
                        // SSRetAge onward.
                        IncomeShortage = CalcIncomeShortage(IncomeShortagePV, Retirement.IncomeTotal, 0);
                    }
                    else
                    {
                        DataOut["SSIncomeAnnual"] = SSIncomeAnnual;
                        // For example, 90305.56 − 30000 − 20000 = 40305.56.
                        IncomeShortage = CalcIncomeShortage(IncomeShortagePV, Retirement.IncomeTotal, SSIncomeAnnual);
                    }
                    // First pass of the year-by-year income layout, with logging on. It fills
                    // Income, resets and then returns the ref totals, and returns the present
                    // value of unmet need. A positive PVGap starts the contribution search further
                    // down.
                    PVGap = CalcIncomeStream(Retirement, Income, RetAge, IncomeShortagePV, ERDCPrime, SSIncomeAnnual, SSRetAge, LifeExpAge,
                        InflationPct, RoRPctDC, Other_fv, OtherRoR, ref TotalGap, ref DCYrs, ref AgeDCDry, ref GoalReq,
                        ref GoalActual, ref GoalDALRATRA, ref GoalSS, ref GoalDC, ref GoalOther, ERDC_pct, ref ERDC_fv, Debug, true);

                    DataOut["AgeNow"] = ClientAge;
                    DataOut["IncomeShortage"] = System.Math.Round(IncomeShortage,2);
                    DataOut["Paychecks2Ret"] = Paychecks2Ret;
                    DataOut["YOS"] = YOS;
                    DataOut["Yrs2Ret"] = Yrs2Ret;
                    if (Yrs2Ret < 1) { Yrs2Ret = 1; }
                    DataOut["DC_Future_Value"] = System.Math.Round(ERDCPrime,0);
 
                    // Spreads the projected own-plan value as a level monthly income from
                    // retirement to life expectancy at the plan's monthly return, then annualizes
                    // it. This is a separate figure from the DC column of the income table.
                    LifeExpIncome = CalcPlanIncomeMonthly(RetAge, LifeExpAge, RoRPctDC, ERDCPrime) * 12;
                    DataOut["DCPlanIncome"] = System.Math.Round(LifeExpIncome,0);
                    DataOut["GoalReq"] = System.Math.Round(GoalReq,0);
                    DataOut["GoalActual"] = System.Math.Round(GoalActual,0);
                    DataOut["GoalSS"] = System.Math.Round(GoalSS,0);
                    DataOut["GoalDALRATRA"] = System.Math.Round(GoalDALRATRA,0);
                    DataOut["GoalDC"] = System.Math.Round(GoalDC,0);
                    DataOut["GoalOther"] = System.Math.Round(GoalOther,0);
                    DataOut["GoalInflation"] = System.Math.Round(IncomeShortagePV,0);
                    decimal LifeExpAgeIncome = new decimal(0);
                    // Walks the Need column to its last positive entry, which is the need in the
                    // final projected year before life expectancy.
                    int IJ = 0;
                    while (Income.Need[IJ] > 0 && IJ < 100)
                    {
                        LifeExpAgeIncome = Income.Need[IJ];
                        IJ++;
                    }
                    DataOut["GoalLifeExp"] = System.Math.Round(LifeExpAgeIncome,0);
                    DataOut["SSRetAge"] = SSRetAge;
                    DataOut["TotalGap"] = System.Math.Round(TotalGap,0);
                    DataOut["PVGap"] = System.Math.Round(PVGap,0);
                    DataOut["DCDry"] = AgeDCDry;
                    DataOut["DCYrs"] = DCYrs;
                    DataOut["DALRATRAPlanName"] = Retirement.PlanName;
                    DataOut["DALRATRASource"] = Retirement.Source;
                    DataOut["DALRATRADescription"] = Retirement.Description;
                    DataOut["DALRATRARetAge"] = Retirement.Age;
                    DataOut["DALRATRARetFactor"] = Retirement.Factor;
                    DataOut["DALRATRASalaryBasis"] = System.Math.Round(Retirement.SalaryAnnual,2);
                    DataOut["DALRATRAIncomeAnnual"] = System.Math.Round(Retirement.IncomeAnnual,2);
                    DataOut["DALRATRAIncomeBonus"] = Retirement.BonusIncome;
                    DataOut["DALRATRAIncomeTotal"] = System.Math.Round(Retirement.IncomeTotal,2);
                    DataOut["DALRATRAYrsAverage"] = Retirement.YrsAverage;
                    DataOut["DALRATRASalaryIncPct"] = Retirement.SalaryIncPct;
                    DataOut["DALRATRAYrsAverage"] = Retirement.YrsAverage;
                    DataOut["DALRATRAMatch_Pct"] = Retirement.Match_pct;
                    DataOut["STRSEE_Cont_Pct"] = Retirement.Salary_pct;
                    DataOut["STRSCOLA"] = Retirement.COLA;
                    DataOut["STRSCOLA_NY"] = Retirement.COLA_NY;
                    DataOut["STRSCOLA_MA"] = Retirement.COLA_MA;
                    DataOut["STRSCOLA_Compound"] = Retirement.COLA_Compound;
                    DataOut["DALRATRA_DC_FV"] = System.Math.Round(ERDC_fv,0);
                    // DALRATRACombo marks a plan that produces both a pension factor and an
                    // employer DC balance.
                    if (ERDC_fv > 0 && Retirement.Factor > 0)
                    {
                        DataOut["DALRATRACombo"] = 1;
                    }
                    else
                    {
                        DataOut["DALRATRACombo"] = 0;
                    }
                    int I0=0;
                    decimal IncomeSS = 0;
                    // Defaults to life expectancy. For DC plans it is replaced below by the age at
                    // which the employer DC balance first reads zero after a positive year. Once
                    // that balance reaches zero, CalcIncomeStream never raises it again, so at
                    // most one age qualifies.
                    DataOut["DALRATRA_DC_Dry"] = LifeExpAge;
                    // Rows run until an Age of zero. Every projected row holds RetAge + J, and the
                    // IncomeStream is new for this call, so the loop covers exactly the projected
                    // years.
                    while (Income.Age[I0] > 0 && I0 < 100)
                    {
                        DataOut["Age", I0] = Income.Age[I0];
                        DataOut["Need", I0] = System.Math.Round(Income.Need[I0],0);
                        DataOut["DALRATRA", I0] = System.Math.Round(Income.DALRATRA[I0],0);
                        DataOut["SS", I0] = System.Math.Round(Income.SS[I0],0);
                        // The SS total sums the rounded yearly values, so it matches the listed
                        // rows.
                        IncomeSS += System.Math.Round(Income.SS[I0],0);
                        DataOut["Other", I0] = System.Math.Round(Income.Other[I0],0);
                        DataOut["DC", I0] = System.Math.Round(Income.DC[I0],0);
                        // Total income for the row is the sum of the four income columns; the gap
                        // is reported separately.
                        DataOut["Total", I0] = System.Math.Round(Income.DALRATRA[I0] + Income.SS
                            [I0] + Income.Other[I0] + Income.DC[I0],0);
 						DataOut["Gap", I0] = System.Math.Round(Income.Gap[I0],0);
                        DataOut["Value", I0] = System.Math.Round(Income.Value[I0],0);
                        DataOut["DALRATRA_Value", I0] = System.Math.Round(Income.DALRATRAValue[I0],0);
                        if (I0 > 0 && Retirement.DC_Plan == 1 && Income.DALRATRAValue[I0] == 0 && Income.DALRATRAValue[I0 - 1] > 0)
                        {
                            DataOut["DALRATRA_DC_Dry"] = Income.Age[I0];
                        }
                        I0++;
                    }
                    // Searches for the extra per-paycheck contribution that removes the shortfall.
                    // RequiredAdd rises by 5 each step, and both projections are rerun with
                    // logging off until PVGap is no longer positive, so the answer is the first
                    // multiple of 5 that suffices. If an extra 5 already closes the gap, the loop
                    // runs once and reports 5.
                    if (PVGap > new decimal(0))
                    {
                        RequiredAdd = new decimal(0);
                        while (PVGap > new decimal(0))
                        {
                            RequiredAdd += new decimal(5);
                            // Each step restarts the pots from the original balances, because
                            // CalculateDCInflation starts from its inputs on every call.
                            // CalcIncomeStream then recomputes Income and the ref totals from the
                            // new DC value.
                            ERDCPrime = CalculateDCInflation(Retirement, Accum, ERDC_Balance, ERDC_pct, ref ERDC_fv, ValueDC, (RequiredAdd + ContDC) * (decimal)PaychecksDC
                                , RoRPctDC, OtherValue, OtherCont, OtherRoR, ref Other_fv, Yrs2Ret, InflationPctAdj
                                , SalaryAnnual, ClientAge, false, Debug);
                            PVGap = CalcIncomeStream(Retirement, Income, RetAge, IncomeShortagePV, ERDCPrime, SSIncomeAnnual,  SSRetAge, LifeExpAge,
                                InflationPct, RoRPctDC, Other_fv, OtherRoR, ref TotalGap, ref DCYrs, ref AgeDCDry, ref GoalReq,
                                ref GoalActual, ref GoalDALRATRA, ref GoalSS, ref GoalDC, ref GoalOther, ERDC_pct, ref ERDC_fv, Debug, false);

                        }
                        // A final logged run records the accumulation table for the contribution
                        // found. The income rows and goal totals already written to DataOut come
                        // from the first pass, while the ref totals now hold the values from the
                        // last search pass.
                        ERDCPrime = CalculateDCInflation(Retirement, Accum, ERDC_Balance, ERDC_pct, ref ERDC_fv, ValueDC, (RequiredAdd + ContDC) * (decimal)PaychecksDC
                                , RoRPctDC, OtherValue, OtherCont, OtherRoR, ref Other_fv, Yrs2Ret, InflationPctAdj
                                , SalaryAnnual, ClientAge, true, Debug);
                    }
                    else
                    {
                        RequiredAdd = new decimal(0);
                    }
                    DataOut["DCPerPayReq"] = System.Math.Round(RequiredAdd,2);
                    DataOut["SSTotalIncome"] = System.Math.Round(IncomeSS,0);
                    DataOut["strRoRPctDC"] = Library.TextForm.SetPercent(RoRPctDC * 100, 2);
                    double dblAccumToday=0;
                    double dblAccumWait1=0;
                    double dblCostWait1=0;
                    double dblRealCost1=0;
                    double dblAccumWaitFive=0;
                    double dblCostWaitFive=0;
                    double dblOutlayFive=0;
                    double dblRealCostFive=0;

                    // Cost of waiting: dblAccumToday is what the extra contribution ContDCAdd per
                    // paycheck grows to over all Paychecks2Ret periods at the per-paycheck rate.
                    // Yrs2Ret is already at least 1 at this point.
                    if (Yrs2Ret >= 1)
                    {
                        dblAccumToday = Library.Financial.FV(0, System.Convert.ToDouble(ContDCAdd), System.Convert.ToDouble(RoRPctDC / (decimal)PaychecksDC), System.Convert.ToDouble(Paychecks2Ret), false);
                    }
                    // Starting one year later drops PaychecksDC periods, and the cost is the
                    // difference from starting now. At least two years to retirement are needed so
                    // that the shortened horizon stays positive; the five-year figures need six.
                    if (Yrs2Ret >= 2)
                    {
                        dblAccumWait1 = Library.Financial.FV(0, System.Convert.ToDouble(ContDCAdd), System.Convert.ToDouble(RoRPctDC / (decimal)PaychecksDC), System.Convert.ToDouble(Paychecks2Ret - PaychecksDC), false);
                        dblCostWait1 = dblAccumToday - dblAccumWait1;
                        // Real cost nets out the after-tax money not contributed during the wait.
                        // With ContDCAdd 50, 26 paychecks and TaxBracket 0.25, that is 50 × 26 ×
                        // 0.75 = 975 for one year, and 4875 for five years below.
                        dblRealCost1 = dblCostWait1 - System.Convert.ToDouble(ContDCAdd * PaychecksDC) * System.Convert.ToDouble(1 - TaxBracket);
                    }
                    if (Yrs2Ret >= 6)
                    {
                        dblAccumWaitFive = Library.Financial.FV(0, System.Convert.ToDouble(ContDCAdd), System.Convert.ToDouble(RoRPctDC / (decimal)PaychecksDC), System.Convert.ToDouble(Paychecks2Ret - (PaychecksDC * 5)), false);
                        dblCostWaitFive = dblAccumToday - dblAccumWaitFive;
                        dblOutlayFive = System.Convert.ToDouble(ContDCAdd * PaychecksDC) * System.Convert.ToDouble((1 - TaxBracket)) * 5;
                        dblRealCostFive = dblCostWaitFive - dblOutlayFive;

                    }
                    DataOut["strAccumToday"] = Library.TextForm.SetDollar(dblAccumToday,0);
                    DataOut["strAccumWait1"] = Library.TextForm.SetDollar(dblAccumWait1,0);
                    DataOut["strCostWait1"] = Library.TextForm.SetDollar(dblCostWait1,0);
                    DataOut["strRealCost1"] = Library.TextForm.SetDollar(dblRealCost1,0);
                    DataOut["strAccumWaitFive"] = Library.TextForm.SetDollar(dblAccumWaitFive,0);
                    DataOut["strCostWaitFive"] = Library.TextForm.SetDollar(dblCostWaitFive,0);
                    DataOut["strOutlayFive"] = Library.TextForm.SetDollar(dblOutlayFive,0);
                    DataOut["strRealCostFive"] = Library.TextForm.SetDollar(dblRealCostFive,0);
                    DataOut["strIncomeToday"] = Library.TextForm.SetDollar(IncomeGoalAnnual, 0);
                    DataOut["strInflationPct"] = Library.TextForm.SetPercent(InflationPct * 100, 2);
                    // strInflationRet shows the growth of 100 at InflationPct over Yrs2Ret years,
                    // formatted as whole dollars.
                    DataOut["strInflationRet"] = Library.TextForm.SetDollar(
                        Library.Financial.FV(100, 0, System.Convert.ToDouble(InflationPct), (double)Yrs2Ret, false),0);
                    // The income goal is grown the same way and rounded to the nearest thousand by
                    // dividing by 1000, rounding and multiplying back, so 90305.56 becomes 90000.
                    DataOut["strIncomeRet"] = Library.TextForm.SetDollar(
                        System.Math.Round(Library.Financial.FV(System.Convert.ToDouble(IncomeGoalAnnual), 0, System.Convert.ToDouble(InflationPct), (double)Yrs2Ret, false)/1000,0)*1000,0);
                    // The 10-, 20- and 30-year figures use Yrs2Ret + N − 1 years, so the
                    // retirement year counts as the first of the N. With Yrs2Ret 20, the age-ten
                    // figure uses 29 years.
                    DataOut["Age10"] = RetAge + 10;
                    DataOut["strInflation10"] = Library.TextForm.SetDollar(
                        Library.Financial.FV(100, 0, System.Convert.ToDouble(InflationPct), (double)(Yrs2Ret + 10 - 1), false), 0);
                    DataOut["strIncome10"] = Library.TextForm.SetDollar(
                        System.Math.Round(Library.Financial.FV(System.Convert.ToDouble(IncomeGoalAnnual), 0, System.Convert.ToDouble(InflationPct), (double)(Yrs2Ret + 10 - 1), false)/1000,0)*1000,0);
                    DataOut["Age20"] = RetAge + 20;
                    DataOut["strInflation20"] = Library.TextForm.SetDollar(
                        Library.Financial.FV(100, 0, System.Convert.ToDouble(InflationPct), (double)(Yrs2Ret + 20 - 1), false), 0);
                    DataOut["strIncome20"] = Library.TextForm.SetDollar(
                        System.Math.Round(Library.Financial.FV(System.Convert.ToDouble(IncomeGoalAnnual), 0, System.Convert.ToDouble(InflationPct), (double)(Yrs2Ret + 20 - 1), false)/1000,0)*1000,0);
                    DataOut["Age30"] = RetAge + 30;
                    DataOut["strInflation30"] = Library.TextForm.SetDollar(
                        Library.Financial.FV(100, 0, System.Convert.ToDouble(InflationPct), (double)(Yrs2Ret + 30 - 1), false), 0);
                    DataOut["strIncome30"] = Library.TextForm.SetDollar(
                        System.Math.Round(Library.Financial.FV(System.Convert.ToDouble(IncomeGoalAnnual), 0, System.Convert.ToDouble(InflationPct), (double)(Yrs2Ret + 30 - 1), false)/1000,0)*1000,0);
 
                    break;
                // Any other action name, after normalizing, is rejected; in that case the log is
                // not finalized.
                default:
                    throw new Exception("Unsupported Action");
            }

            Debug.EndOfData();
            // The log path is reported only when a file was allowed. An empty path means the old
            // file could not be deleted.
            if (FullPathDebug.Length > 0)
            {
                DataOut["Debug"] = FullPathDebug;
            }


        }   // End Function

        /// <summary>
        /// Copies the attributes of the child of the root Plans element named PlanName into S, one
        /// attribute at a time. Missing attributes leave the field at its default (zero, null or
        /// DateTime.MinValue), so the calculations see that rule as unset. PlanName must be an
        /// existing element name, or the XmlNode indexer yields null and the first access throws.
        /// Values are parsed with System.Convert under the current culture, and a malformed value
        /// throws.
        /// </summary>
        private void DALRATRADetails(XmlDocument D, DALRATRA S, string PlanName)
        {
            // XML keeps the element's full markup as text.
            S.XML = D["Plans"][PlanName].OuterXml;
            if (D["Plans"][PlanName].HasAttribute("Name")) { S.Name = D["Plans"][PlanName].GetAttribute("Name"); }
            if (D["Plans"][PlanName].HasAttribute("State_Code")) { S.State_Code = D["Plans"][PlanName].GetAttribute("State_Code"); }
            if (D["Plans"][PlanName].HasAttribute("Entered_by")) { S.Entered_by = D["Plans"][PlanName].GetAttribute("Entered_by"); }
            if (D["Plans"][PlanName].HasAttribute("Rev_Date")) { S.Rev_Date = D["Plans"][PlanName].GetAttribute("Rev_Date"); }
            if (D["Plans"][PlanName].HasAttribute("Comment")) { S.Comment = D["Plans"][PlanName].GetAttribute("Comment"); }
            if (D["Plans"][PlanName].HasAttribute("Source")) { S.Source = D["Plans"][PlanName].GetAttribute("Source"); }
            if (D["Plans"][PlanName].HasAttribute("URL")) { S.URL = D["Plans"][PlanName].GetAttribute("URL"); }
            if (D["Plans"][PlanName].HasAttribute("Description")) { S.Description = D["Plans"][PlanName].GetAttribute("Description"); }
            if (D["Plans"][PlanName].HasAttribute("EffectiveDate"))
            {
                S.DateEffective = System.Convert.ToDateTime(D["Plans"][PlanName].GetAttribute("EffectiveDate"));
            }
            if (D["Plans"][PlanName].HasAttribute("ExpireDate"))
            {
                S.DateExpire = System.Convert.ToDateTime(D["Plans"][PlanName].GetAttribute("ExpireDate"));
            }
            if (D["Plans"][PlanName].HasAttribute("DC_Plan"))
            {
                S.DC_Plan = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("DC_Plan"));
            }
            if (D["Plans"][PlanName].HasAttribute("Annuity"))
            {
                S.Annuity = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Annuity"));
            }
            // Tier and bonus attributes come in three numbered sets. Names such as Tier_2_Pct map
            // to fields spelled with a lower-case pct, while the bonus fields keep Pct.
            for (int I = 1; I < 4; I++)
            {
                string S1 = "Tier_" + I.ToString() + "_Pct";
                if (D["Plans"][PlanName].HasAttribute(S1))
                {
                    switch (I)
                    {
                        case 1:
                            S.Tier_1_pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 2:
                            S.Tier_2_pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 3:
                            S.Tier_3_pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                    }
                }
                string S2 = "Tier_" + I.ToString() + "_Years";
                if (D["Plans"][PlanName].HasAttribute(S2))
                {
                    switch (I)
                    {
                        case 1:
                            S.Tier_1_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute(S2));
                            break;
                        case 2:
                            S.Tier_2_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute(S2));
                            break;
                        case 3:
                            S.Tier_3_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute(S2));
                            break;
                    }
                }
                string S3 = "Bonus_" + I.ToString() + "_Pct";
                if (D["Plans"][PlanName].HasAttribute(S3))
                {
                    switch (I)
                    {
                        case 1:
                            S.Bonus_1_Pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S3));
                            break;
                        case 2:
                            S.Bonus_2_Pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S3));
                            break;
                        case 3:
                            S.Bonus_3_Pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S3));
                            break;
                    }
                }
                string S4 = "Bonus_" + I.ToString() + "_Years";
                if (D["Plans"][PlanName].HasAttribute(S4))
                {
                    switch (I)
                    {
                        case 1:
                            S.Bonus_1_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute(S4));
                            break;
                        case 2:
                            S.Bonus_2_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute(S4));
                            break;
                        case 3:
                            S.Bonus_3_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute(S4));
                            break;
                    }
                }
            }
            // Annuity conversion factors for retirement ages 50 to 70. CalcDALRATRABenefit copies
            // them to the formula object for CalcIncomeStream.
            for (int I = 50; I < 71; I++)
            {
                string S1 = "AFactor" + I.ToString();
                if (D["Plans"][PlanName].HasAttribute(S1))
                {
                    switch (I)
                    {
                        case 50:
                            S.AFactor50 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 51:
                            S.AFactor51 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 52:
                            S.AFactor52 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 53:
                            S.AFactor53 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 54:
                            S.AFactor54 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 55:
                            S.AFactor55 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 56:
                            S.AFactor56 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 57:
                            S.AFactor57 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 58:
                            S.AFactor58 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 59:
                            S.AFactor59 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 60:
                            S.AFactor60 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 61:
                            S.AFactor61 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 62:
                            S.AFactor62 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 63:
                            S.AFactor63 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 64:
                            S.AFactor64 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 65:
                            S.AFactor65 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 66:
                            S.AFactor66 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 67:
                            S.AFactor67 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 68:
                            S.AFactor68 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 69:
                            S.AFactor69 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 70:
                            S.AFactor70 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                    }
                }
            }
            // Age-based factor table for ages 45 to 70. The age-table formula uses it, and for
            // ages 50 to 59 so does the tiered formula when no early reduction applies.
            for (int I = 45; I < 71; I++)
            {
                string S1 = "Age" + I.ToString();
                if (D["Plans"][PlanName].HasAttribute(S1))
                {
                    switch (I)
                    {
                        case 45:
                            S.Age45 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 46:
                            S.Age46 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 47:
                            S.Age47 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 48:
                            S.Age48 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 49:
                            S.Age49 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 50:
                            S.Age50 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 51:
                            S.Age51 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 52:
                            S.Age52 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 53:
                            S.Age53 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 54:
                            S.Age54 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 55:
                            S.Age55 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 56:
                            S.Age56 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 57:
                            S.Age57 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 58:
                            S.Age58 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 59:
                            S.Age59 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 60:
                            S.Age60 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 61:
                            S.Age61 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 62:
                            S.Age62 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 63:
                            S.Age63 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 64:
                            S.Age64 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 65:
                            S.Age65 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 66:
                            S.Age66 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 67:
                            S.Age67 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 68:
                            S.Age68 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 69:
                            S.Age69 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 70:
                            S.Age70 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                    }
                }
            }
            // Service totals for 30 to 45 years, compared against the age factor in the age-table
            // formula.
            for (int I = 30; I < 46; I++)
            {
                string S1 = "Year" + I.ToString();
                if (D["Plans"][PlanName].HasAttribute(S1))
                {
                    switch (I)
                    {
                        case 30:
                            S.Year30 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 31:
                            S.Year31 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 32:
                            S.Year32 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 33:
                            S.Year33 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 34:
                            S.Year34 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 35:
                            S.Year35 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 36:
                            S.Year36 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 37:
                            S.Year37 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 38:
                            S.Year38 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 39:
                            S.Year39 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 40:
                            S.Year40 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 41:
                            S.Year41 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 42:
                            S.Year42 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 43:
                            S.Year43 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 44:
                            S.Year44 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                        case 45:
                            S.Year45 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute(S1));
                            break;
                    }
                }
            }

            // EarlyDecreasePct is in percentage points per year short, so 6 means 6%; both
            // formulas multiply it by 0.01.
            if(D["Plans"][PlanName].HasAttribute("EarlyDecreasePct")) { S.EarlyDecreasePct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("EarlyDecreasePct")); }
            if(D["Plans"][PlanName].HasAttribute("Year_Mult_Pct")) { S.Year_Mult_Pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Year_Mult_Pct")); }
            if(D["Plans"][PlanName].HasAttribute("NormalAge")) { S.NormalAge = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("NormalAge")); }
            // These integer rule attributes mean the rule is off when zero. CalcDALRATRABenefit
            // compares Rule80 with age plus service, and Rule25, Rule6210 and Rule6030 with
            // service, the last two paired with ages 62 and 60.
            if(D["Plans"][PlanName].HasAttribute("Rule80")) { S.Rule80 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Rule80")); }
            if(D["Plans"][PlanName].HasAttribute("Age57Full")) { S.Age57Full = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Age57Full")); }
            if(D["Plans"][PlanName].HasAttribute("Rule25")) { S.Rule25 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Rule25")); }
            if(D["Plans"][PlanName].HasAttribute("Rule6210")) { S.Rule6210 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Rule6210")); }
            if(D["Plans"][PlanName].HasAttribute("Rule6030")) { S.Rule6030 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Rule6030")); }
            if(D["Plans"][PlanName].HasAttribute("YearsMin")) { S.YearsMin = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("YearsMin")); }
            if(D["Plans"][PlanName].HasAttribute("AgeMin")) { S.AgeMin = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("AgeMin")); }
            // Average is how many final years of salary are averaged; zero keeps the salary as
            // entered.
            if(D["Plans"][PlanName].HasAttribute("Average")) { S.Average = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Average")); }
            // Monthly longevity bonus amounts for 30, 31 and 32 or more years of service,
            // multiplied by 12 when applied.
            if(D["Plans"][PlanName].HasAttribute("LongBonus30")) { S.LongBonus30 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("LongBonus30")); }
            if(D["Plans"][PlanName].HasAttribute("LongBonus31")) { S.LongBonus31 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("LongBonus31")); }
            if(D["Plans"][PlanName].HasAttribute("LongBonus32")) { S.LongBonus32 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("LongBonus32")); }
            // Three employee contribution rates, and on the lines after them the age bands that
            // end each rate, used by CalculateDCInflation to set employer-pot contributions.
            if (D["Plans"][PlanName].HasAttribute("Salary_Pct")) { S.Salary_pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Salary_Pct")); }
            if (D["Plans"][PlanName].HasAttribute("Salary_Pct2")) { S.Salary_pct2 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Salary_Pct2")); }
            if (D["Plans"][PlanName].HasAttribute("Salary_Pct3")) { S.Salary_pct3 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Salary_Pct3")); }
            if (D["Plans"][PlanName].HasAttribute("Salary_Age")) { S.Salary_Age = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Salary_Age")); }
            if (D["Plans"][PlanName].HasAttribute("Salary_Age2")) { S.Salary_Age2 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Salary_Age2")); }
            if (D["Plans"][PlanName].HasAttribute("Salary_Age3")) { S.Salary_Age3 = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Salary_Age3")); }
            if(D["Plans"][PlanName].HasAttribute("Career_Factor")) { S.Career_Factor = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Career_Factor")); }
            if(D["Plans"][PlanName].HasAttribute("Career_Years")) { S.Career_Years = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("Career_Years")); }
            if(D["Plans"][PlanName].HasAttribute("Benefit_Cap")) { S.Benefit_Cap = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Benefit_Cap")); }
            if(D["Plans"][PlanName].HasAttribute("Match_Pct")) { S.Match_pct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Match_Pct")); }
            if(D["Plans"][PlanName].HasAttribute("COLA")) { S.COLA = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("COLA")); }
            if (D["Plans"][PlanName].HasAttribute("COLA_NY")) { S.COLA_NY = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("COLA_NY")); }
            if(D["Plans"][PlanName].HasAttribute("COLA_MA")) { S.COLA_MA = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("COLA_MA")); }
            if (D["Plans"][PlanName].HasAttribute("COLA_Compound")) { S.COLA_Compound = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("COLA_Compound")); }
            if(D["Plans"][PlanName].HasAttribute("COLA_Cap")) { S.COLA_Cap = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("COLA_Cap")); }
            if(D["Plans"][PlanName].HasAttribute("AKIncreaseAge")) { S.AKIncreaseAge = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("AKIncreaseAge")); }
            if(D["Plans"][PlanName].HasAttribute("AKIncreasePct")) { S.AKIncreasePct = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("AKIncreasePct")); }
            if(D["Plans"][PlanName].HasAttribute("Cap")) { S.Cap = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("Cap")); }
            if(D["Plans"][PlanName].HasAttribute("SSI")) { S.SSI = System.Convert.ToInt32(D["Plans"][PlanName].GetAttribute("SSI")); }
 
            // Split dates and rates feed the split-date formula, which is selected when SplitDate2
            // has a year above 1900.
            if(D["Plans"][PlanName].HasAttribute("SplitDate1")) { S.SplitDate1 = System.Convert.ToDateTime(D["Plans"][PlanName].GetAttribute("SplitDate1")); }
            if(D["Plans"][PlanName].HasAttribute("SplitDate2")) { S.SplitDate2 = System.Convert.ToDateTime(D["Plans"][PlanName].GetAttribute("SplitDate2")); }
            if(D["Plans"][PlanName].HasAttribute("SplitDate3")) { S.SplitDate3 = System.Convert.ToDateTime(D["Plans"][PlanName].GetAttribute("SplitDate3")); }
            if(D["Plans"][PlanName].HasAttribute("SplitRate1")) { S.SplitRate1 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("SplitRate1")); }
            if(D["Plans"][PlanName].HasAttribute("SplitRate2")) { S.SplitRate2 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("SplitRate2")); }
            if(D["Plans"][PlanName].HasAttribute("SplitRate3")) { S.SplitRate3 = System.Convert.ToDecimal(D["Plans"][PlanName].GetAttribute("SplitRate3")); }

        }

        /// <summary>
        /// Builds a string of the element names (not the Name attributes) of each child of Plans
        /// whose State_Code equals StateCode, each followed by a tab; an empty string means no
        /// match. The == comparison is ordinal and case-sensitive, and ValidateState upper-cases
        /// the client's code, so the XML codes must be upper case to match. Comments and other
        /// non-element nodes are skipped.
        /// </summary>
        private string DALRATRAList(XmlDocument D, string StateCode)
        {
            string Result = string.Empty;
            XmlNodeList Nodes = D["Plans"].ChildNodes;
            foreach (XmlNode Node in Nodes)
            {
                if (Node is XmlElement)
                {
                    XmlElement Ele = (XmlElement)Node;
                    if (Ele.GetAttribute("State_Code") == StateCode)
                    {
                        Result += Ele.Name + System.Convert.ToChar(9);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Turns a filled plan record into a DALRATRAFormula. It decides eligibility, picks one of
        /// three factor formulas (tiered, split-date or age table) by which plan fields are set,
        /// applies caps and the survivor reduction, optionally averages salary over the final
        /// years, and sets IncomeAnnual = YOS × salary × Factor plus any cash bonus. It changes
        /// plan (NormalAge, Tier_1_pct, tier years, Average) along the way, so a record serves one
        /// call. Every step is written to MyDebug.
        /// </summary>
        private void CalcDALRATRABenefit(DALRATRA plan, DALRATRAFormula S, string StateCode, decimal SalaryAnnual,
            decimal SalaryIncPct, decimal DALRATRAReductionPct, decimal InflationPct, int RetAge, decimal YOS, int Yrs2Ret,int RetYr,int HireYear, Library.Debug MyDebug)
        {

            
            bool isValid = true;
           
            // S.Age keeps the retirement age as passed in, before the rules below may replace
            // RetAge. CalcIncomeStream's NY COLA eligibility reads this value.
            S.Age = RetAge;

            MyDebug.AppendText(plan.Description);
            MyDebug.EndOfLine();
            MyDebug.AppendText("Updated: " + plan.Rev_Date);
            MyDebug.EndOfLine();
            MyDebug.AppendText("Source: " + plan.URL);
            MyDebug.EndOfLine();
            MyDebug.EndOfLine();

            MyDebug.AppendText("Formula at " + S.Age.ToString() + " with " + YOS.ToString() + " years of service");
            MyDebug.EndOfLine();
            MyDebug.EndOfLine();

            // The annuity flag and the age factors are copied before the eligibility test, so they
            // are set even for an ineligible member.
            S.Annuity = plan.Annuity;
            S.AFactor50 = plan.AFactor50;
            S.AFactor51 = plan.AFactor51;
            S.AFactor52 = plan.AFactor52;
            S.AFactor53 = plan.AFactor53;
            S.AFactor54 = plan.AFactor54;
            S.AFactor55 = plan.AFactor55;
            S.AFactor56 = plan.AFactor56;
            S.AFactor57 = plan.AFactor57;
            S.AFactor58 = plan.AFactor58;
            S.AFactor59 = plan.AFactor59;
            S.AFactor60 = plan.AFactor60;
            S.AFactor61 = plan.AFactor61;
            S.AFactor62 = plan.AFactor62;
            S.AFactor63 = plan.AFactor63;
            S.AFactor64 = plan.AFactor64;
            S.AFactor65 = plan.AFactor65;
            S.AFactor66 = plan.AFactor66;
            S.AFactor67 = plan.AFactor67;
            S.AFactor68 = plan.AFactor68;
            S.AFactor69 = plan.AFactor69;
            S.AFactor70 = plan.AFactor70;

            decimal Factor = new decimal(0);
            decimal YearsT3 = new decimal(0);
            MyDebug.EndOfLine();
            // Meeting Rule80 (age plus service) makes the member eligible without checking
            // YearsMin or AgeMin, and moves RetAge to NormalAge so no early-retirement shortfall
            // is counted. For example, with Rule80 80, age 55 and 26 years, 81 ≥ 80 applies.
            if (plan.Rule80 > 0 && YOS + RetAge >= plan.Rule80)
            {
                RetAge = plan.NormalAge;
                MyDebug.AppendText("Rule of " + plan.Rule80.ToString() + " in effect for this calculation.");
                MyDebug.EndOfLine();
             
            }
            else if (YOS >= plan.YearsMin && RetAge >= plan.AgeMin)
            {
                // After this branch RetAge (65) is above NormalAge (62), so the NormalAge
                // shortfall computed later is negative.
                if (plan.Rule6210 > 0 && YOS >= plan.Rule6210 && RetAge >= 62)
                {
                    // Age 62 and YOS 10 Age reduces to 65	6.2%
                    RetAge = 65;
                    plan.NormalAge = 62;
                    MyDebug.AppendText("Full retirement: Age 62 with at least " + plan.Rule6210.ToString() + " years of service in effect.");
                    MyDebug.EndOfLine();
                }
                else if (plan.Rule6030 > 0 && YOS >= plan.Rule6030 && RetAge >= 60)
                {
                    // Age 60 and YOS 30 Age 65 % multiplied by MIN(5, (62 - Age))  6.0%
                    RetAge = 62;
                    plan.NormalAge = 62;
                    MyDebug.AppendText("Full retirement: Age 60 with at least " + plan.Rule6030.ToString() + " years of service in effect.");
                    MyDebug.EndOfLine();
                }
                else if (plan.NormalAge > 0 && RetAge >= plan.NormalAge)
                {
                    MyDebug.AppendText("Satisfied plan Normal Age of " + plan.NormalAge.ToString() + " for this calculation.");
                    MyDebug.EndOfLine();
                    if (StateCode == "MN") // Take Tier 2 as Tier 1 after age 62 (Minnesota)
                    {
                        plan.Tier_1_pct = plan.Tier_2_pct;
                    }
                }
                else if (plan.Age57Full > 0)
                {
                    // Age 57 at 25 years any retirement age factor is the A1 and reduction value is 0
                    if (YOS >= plan.Rule25)
                    {
                        plan.NormalAge = plan.Age57Full;
                    }
                }
                else if (plan.Rule25 > 0 && YOS >= plan.Rule25)
                {
                    RetAge = plan.NormalAge;
                    MyDebug.AppendText("Rule of " + plan.Rule25.ToString() + " in effect for this calculation.");
                    MyDebug.EndOfLine();

                }
            }
            else
            {
                // Failing both minimums marks the member ineligible; the else branch at the end
                // then zeroes income but keeps the DC settings.
                isValid = false;
            }

            if (isValid)
            {
                // Positive Tier_1_Years selects the tiered formula, a SplitDate2 year above 1900
                // selects the split-date formula, and otherwise the age table is used.
                if (plan.Tier_1_Years > 0)
                {
                    // Tier years above 1900 are treated as calendar years and turned into years
                    // since hire; for example, 2001 with a hire year of 1990 becomes 11. A hire
                    // after that year gives zero.
                    if (plan.Tier_1_Years > 1900)
                    {
                        plan.Tier_1_Years = plan.Tier_1_Years - HireYear;
                        if (plan.Tier_1_Years < 0)
                        {
                            plan.Tier_1_Years = 0;   
                        }

                    }
                    // YearsT3 is first the service beyond tier 1; if there is none, only the tier
                    // 1 rate applies.
                    YearsT3 = YOS - plan.Tier_1_Years;
                    if (YearsT3 > new decimal(0))
                    {
                        if (plan.Tier_2_Years > 1900)
                        {
                            // A calendar-year Tier_2_Years is counted from the end of tier 1. For
                            // example, 2011 with a hire year of 1990 and 11 tier 1 years gives
                            // 2011 − 2001 = 10.
                            plan.Tier_2_Years = plan.Tier_2_Years - (plan.Tier_1_Years + HireYear);
                            if (plan.Tier_2_Years < 0)
                            {
                                plan.Tier_2_Years = 0;
                            }
                        }
                        if (YearsT3 <= (decimal)plan.Tier_2_Years)
                        {
                            // A service-weighted blend of the tier rates, scaled by Year_Mult_Pct
                            // and rounded to five places. With 0.02 for 10 years and 0.025 for 5,
                            // YOS 15 gives (0.2 + 0.125) / 15 ≈ 0.021667 before scaling. A
                            // Year_Mult_Pct missing from the XML is zero and yields a zero factor.
                            Factor = (plan.Tier_1_pct * plan.Tier_1_Years + plan.Tier_2_pct * YearsT3) / YOS;
                            Factor = System.Math.Round(Factor * plan.Year_Mult_Pct, 5);
                        
                            MyDebug.AppendText("Retirement Factor:  " + Factor.ToString() + " = (" + plan.Tier_1_pct.ToString() + " * " 
                                + plan.Tier_1_Years.ToString() + " + " + plan.Tier_2_pct.ToString() + " * " + YearsT3.ToString()
                                + ") / " + YOS.ToString() + " * " + plan.Year_Mult_Pct.ToString());
                            MyDebug.EndOfLine();
                        }
                        else
                        {
                            YearsT3 -=  plan.Tier_2_Years;
                            // Service beyond tiers 1 and 2 all goes to the tier 3 rate;
                            // Tier_3_Years is not consulted.
                            Factor = (plan.Tier_1_pct * plan.Tier_1_Years + plan.Tier_2_pct * plan.Tier_2_Years + plan.Tier_3_pct * YearsT3) / YOS;
                            Factor = System.Math.Round(Factor * plan.Year_Mult_Pct, 5);
                            MyDebug.AppendText("Retirement Factor:  " + Factor.ToString() + " = (" + plan.Tier_1_pct.ToString() + " * " 
                                + plan.Tier_1_Years.ToString() + " + " + plan.Tier_2_pct.ToString() + " * " + plan.Tier_2_Years.ToString()
                                + " + " + plan.Tier_3_pct.ToString() + " * " + YearsT3.ToString() + ") / " + YOS.ToString() + " * " + plan.Year_Mult_Pct.ToString());
                            MyDebug.EndOfLine();
                        }
                    }
                    else
                    {
                        // When all service falls in tier 1, the factor is just the tier 1 rate
                        // scaled by Year_Mult_Pct.
                        Factor = System.Math.Round(plan.Tier_1_pct * plan.Year_Mult_Pct, 5);
                    
                        MyDebug.AppendText("Retirement Factor:  " + Factor.ToString() + " = " + plan.Tier_1_pct.ToString() + " * " + plan.Year_Mult_Pct.ToString());
                        MyDebug.EndOfLine();

                    }

                    // Y is service rounded to whole years (halves to even), used by the
                    // service-based shortfall checks.
                    int Y = System.Convert.ToInt32(System.Math.Round(YOS,0));
                    //Subtract for Early Retirement
                    if (plan.EarlyDecreasePct > new decimal(0)) // plan.EarlyDecreasePct is 6 of 5 %  DALRATRA 6;  CalPERS 5
                    {
                        // YearsReduced starts at 99, and each configured rule can only lower it,
                        // so the smallest shortfall among Rule80, NormalAge, Rule25 and Rule6210
                        // wins. If none of these rules is set, it stays 99.
                        decimal YearsReduced = new decimal(99);
                        if (plan.Rule80 > 0)
                        {
                            // Rule80 shortfall: with Rule80 85, rounded service 25 and RetAge 55,
                            // it is 85 − 80 = 5.
                            YearsReduced = plan.Rule80 - (Y + RetAge);
                        }
                        if (plan.NormalAge > 0)
                        {
                            // Years short of NormalAge. This is negative when an eligibility rule
                            // moved RetAge above NormalAge, for example 62 − 65 = −3.
                            decimal z1 = plan.NormalAge - RetAge;
                            if (z1 < YearsReduced)
                            {
                                YearsReduced = z1;
                            }
                        }
                        if (plan.Rule25 > 0)
                        {
                            decimal z1 = plan.Rule25 - Y;
                            if (z1 < YearsReduced)
                            {
                                YearsReduced = z1;
                            }
                        }
                        // If the member is already 62 or older, the shortfall is the service still
                        // missing for Rule6210. If not, the years until 62 count only when service
                        // by then would reach Rule6210.
                        if (plan.Rule6210 > 0) // Ohio
                        {
                            decimal z2 = 62 - RetAge;
                            if (z2 <= new decimal(0))
                            {
                                z2 = plan.Rule6210 - Y;
                                if (z2 < YearsReduced)
                                {
                                    YearsReduced = z2;   
                                }
                            }
                            else if (z2 < YearsReduced)
                            {
                                if (z2 + Y >= plan.Rule6210)
                                {
                                    YearsReduced = z2;
                                }
                            }
                        }

                        // The reduction is subtracted from Factor rather than scaling it. Three
                        // years short at 6 gives 3 × 6 × 0.01 = 0.18, rounded to four places. A
                        // zero or negative value means there is no shortfall.
                        decimal Reduction = System.Math.Round(YearsReduced * plan.EarlyDecreasePct * .01M, 4);
                        if (Reduction > new decimal(0))
                        {
                            Factor = System.Math.Round(Factor - Reduction, 4);
                            MyDebug.AppendText("Early Retirement: Short " + System.Math.Round(YearsReduced, 2).ToString() + " years."
                                + "   Factor Reduced by " + Reduction.ToString());
                            MyDebug.EndOfLine();
                            MyDebug.AppendText("Retirement Factor is Now: " + Factor.ToString());
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();
                        }
                        else  
                        {
                            // With no shortfall, a retirement age from 50 to 59 takes its factor
                            // directly from the Age50..Age59 table, replacing the tiered result,
                            // and other ages keep the tiered factor. An AgeNN attribute missing
                            // from the XML is zero, and that zero becomes the factor.
                            if (RetAge == 50)
                            {
                                Factor = plan.Age50;
                            }
                            else if (RetAge == 51)
                            {
                                Factor = plan.Age51;
                            }
                            else if (RetAge == 52)
                            {
                                Factor = plan.Age52;
                            }
                            else if (RetAge == 53)
                            {
                                Factor = plan.Age53;
                            }
                            else if (RetAge == 54)
                            {
                                Factor = plan.Age54;
                            }
                            else if (RetAge == 55)
                            {
                                Factor = plan.Age55;
                            }
                            else if (RetAge == 56)
                            {
                                Factor = plan.Age56;
                            }
                            else if (RetAge == 57)
                            {
                                Factor = plan.Age57;
                            }
                            else if (RetAge == 58)
                            {
                                Factor = plan.Age58;
                            }
                            else if (RetAge == 59)
                            {
                                Factor = plan.Age59;
                            }
                        }
                    }
                }
                else if (plan.SplitDate2.Year > 1900)
                {
                    // Service before the split is measured from S.DateHire. A hire after
                    // SplitDate2 gives a negative span, which is clamped to zero below.
                    TimeSpan span = plan.SplitDate2 - S.DateHire;
                    Decimal Years1 = Math.Round((decimal)span.Days / 365.25M, 2);
                    if(Years1 < 0) Years1 = 0;
                    if (Years1 > YOS) Years1 = YOS;
                    decimal Years2 = Math.Round(YOS - Years1, 2);
                    if (Years2 < 0) Years2 = 0;
                    if (Years2 > YOS) Years2 = YOS;
                    // A total percentage of service years times each period's rate. For example, a
                    // hire exactly 4383 days (12.00 years) before SplitDate2 with YOS 20 leaves 8
                    // later years; rates 0.02 and 0.025 give 0.24 + 0.20 = 0.44.
                    Factor = Math.Round(Years1 * plan.SplitRate1 + Years2 * plan.SplitRate2, 4);
                    if (Years1 == YOS)
                    {
                        MyDebug.AppendText("Number of years worked from Hire Date " + S.DateHire.ToShortDateString() + " = " + Years1.ToString());
                        MyDebug.EndOfLine();
                    }
                    else
                    {
                        MyDebug.AppendText("Number of years from Hire Date " + S.DateHire.ToShortDateString() + " to " + plan.SplitDate2.ToShortDateString() + " = " + Years1.ToString());
                        MyDebug.EndOfLine();
                    }
                    if (Years2 > new decimal(0))
                    {
                        MyDebug.AppendText("Number of years after " + plan.SplitDate2.ToShortDateString() + " = " + Years2.ToString());
                        MyDebug.EndOfLine();
                    }
                    MyDebug.AppendText("Retirement Percentage = (" + Years1.ToString() + " x " + plan.SplitRate1.ToString() + ") + (" + Years2.ToString() + " x " + plan.SplitRate2.ToString() + ") = " + Factor.ToString());
                    MyDebug.EndOfLine();
                    // This cap acts on the total percentage, before early reduction and before
                    // division by YOS.
                    if (plan.Cap > new decimal(0))
                    {
                        if (Factor > plan.Cap)
                        {
                            Factor = plan.Cap;
                            MyDebug.AppendText("Retirement Percentage Reduced by Cap. Now = " + Factor.ToString());
                            MyDebug.EndOfLine();
                        }
                    }
                   
                    decimal YearsReduced = new decimal(0);
                    // The shortfall starts as the years short of NormalAge. It may be negative, in
                    // which case no reduction applies.
                    YearsReduced = plan.NormalAge - RetAge;

                    if (plan.Age57Full > 0)
                    {
                        // Reaching Age57Full with Rule25 service removes the reduction entirely.
                        if (YOS >= plan.Rule25 && RetAge >= plan.Age57Full)
                        {
                            YearsReduced = 0;
                            MyDebug.AppendText("No " +
                                "reduction in benefits for early retirement: reached age " + plan.Age57Full.ToString() + " with " + plan.Rule25.ToString() + " years of service.");
                            MyDebug.EndOfLine();
                        }
                        else if (RetAge >= plan.Age57Full)
                        {
                            // Age 57 and over is the Age Reduction
                            decimal z1 = plan.Rule25 - YOS;
                            // Past Age57Full but short of Rule25 service, the shortfall is the
                            // smaller of the years to NormalAge and the service still missing.
                            if (YearsReduced > z1)
                            {
                                YearsReduced = z1;
                            }
                        }
                        else if (RetAge < plan.Age57Full)
                        {
                            // Before Age57Full, if service at that age would still be short of
                            // Rule25, the missing service counts; otherwise the years until
                            // Age57Full count. For example, RetAge 54, Age57Full 57, YOS 20 and
                            // Rule25 25 give 3 + 20 < 25, so 5 years.
                            decimal z1 = plan.Age57Full - RetAge;
                            if (z1 + YOS < plan.Rule25)
                            {
                                YearsReduced = plan.Rule25 - YOS;
                            }
                            else
                            {
                                YearsReduced = z1;
                            }
                        }
                    }
                    if (plan.Rule6030 > 0)  // New Jersey
                    {
                        // For this rule the counted shortfall never exceeds five years.
                        if (YearsReduced > new decimal(5))
                        {
                            YearsReduced = new decimal(5);
                        }
                    }
                    if (YearsReduced > new decimal(0) && plan.EarlyDecreasePct > new decimal(0)
                        ) // plan.EarlyDecreasePct is 6 of 5 %  DALRATRA 6;  CalPERS 5
                    {
                        
                        // This reduction scales the percentage: 3 years short at 5 gives 1 − 0.15
                        // = 0.85, so 0.44 becomes 0.374. The floor at zero stops a long shortfall
                        // from turning the percentage negative.
                        decimal Reduction = new decimal(1) - YearsReduced * plan.EarlyDecreasePct * .01M;
                        if (Reduction < new decimal(0))
                        {
                            Reduction = new decimal(0);
                        }
                        Factor = Factor * Reduction;
                        MyDebug.AppendText("Early Retirement: Short " + System.Math.Round(YearsReduced, 2).ToString()
                            + " years.   Factor multiplied by " + Reduction.ToString());
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("Retirement Percentage is Now: " + Factor.ToString());
                        MyDebug.EndOfLine();
                    }
                    MyDebug.EndOfLine();
                    // Dividing by YOS turns the total percentage into a per-year factor, so the
                    // common formula YOS × salary × Factor applies; 0.44 over 20 years becomes
                    // 0.022. A YOS of zero here raises DivideByZeroException.
                    Factor = Math.Round(Factor / YOS, 4);
                }
                else
                {
                    // Age-table formula: ages 45 and below share Age45, ages above 69 share Age70,
                    // and ages in between take their own entry. RetAge here may already have been
                    // moved by the eligibility rules.
                    if (RetAge <= 45)
                    {
                        Factor = plan.Age45;
                    }
                    else if (RetAge == 46)
                    {
                        Factor = plan.Age46;
                    }
                    else if (RetAge == 47)
                    {
                        Factor = plan.Age47;
                    }
                    else if (RetAge == 48)
                    {
                        Factor = plan.Age48;
                    }
                    else if (RetAge == 49)
                    {
                        Factor = plan.Age49;
                    }
                    else if (RetAge == 50)
                    {
                        Factor = plan.Age50;
                    }
                    else if (RetAge == 51)
                    {
                        Factor = plan.Age51;
                    }
                    else if (RetAge == 52)
                    {
                        Factor = plan.Age52;
                    }
                    else if (RetAge == 53)
                    {
                        Factor = plan.Age53;
                    }
                    else if (RetAge == 54)
                    {
                        Factor = plan.Age54;
                    }
                    else if (RetAge == 55)
                    {
                        Factor = plan.Age55;
                    }
                    else if (RetAge == 56)
                    {
                        Factor = plan.Age56;
                    }
                    else if (RetAge == 57)
                    {
                        Factor = plan.Age57;
                    }
                    else if (RetAge == 58)
                    {
                        Factor = plan.Age58;
                    }
                    else if (RetAge == 59)
                    {
                        Factor = plan.Age59;
                    }
                    else if (RetAge == 60)
                    {
                        Factor = plan.Age60;
                    }
                    else if (RetAge == 61)
                    {
                        Factor = plan.Age61;
                    }
                    else if (RetAge == 62)
                    {
                        Factor = plan.Age62;
                    }
                    else if (RetAge == 63)
                    {
                        Factor = plan.Age63;
                    }
                    else if (RetAge == 64)
                    {
                        Factor = plan.Age64;
                    }
                    else if (RetAge == 65)
                    {
                        Factor = plan.Age65;
                    }
                    else if (RetAge == 66)
                    {
                        Factor = plan.Age66;
                    }
                    else if (RetAge == 67)
                    {
                        Factor = plan.Age67;
                    }
                    else if (RetAge == 68)
                    {
                        Factor = plan.Age68;
                    }
                    else if (RetAge == 69)
                    {
                        Factor = plan.Age69;
                    }
                    else
                    {
                        Factor = plan.Age70;
                    }
                    MyDebug.AppendText("Retirement Factor at Age " + RetAge.ToString() + ":  " + Factor.ToString());
                    MyDebug.EndOfLine();
                    MyDebug.EndOfLine();
                    // Check for Years of Service modifier
                    if (YOS > new decimal(30))
                    {
                        // Service rounds to whole years, and a YearNN value is treated as a total
                        // for that much service. It replaces the factor only if it is larger, and
                        // is then divided back to a per-year figure.
                        int y2 = System.Convert.ToInt32(System.Math.Round(YOS,0));
                        decimal f1 = Factor;
                        switch (y2)
                        {
                            case 30:
                                if (Factor < plan.Year30) { Factor = plan.Year30; }
                                break;
                            case 31:
                                if (Factor < plan.Year31) { Factor = plan.Year31; }
                                break;
                            case 32:
                                if (Factor < plan.Year32) { Factor = plan.Year32; }
                                break;
                            case 33:
                                if (Factor < plan.Year33) { Factor = plan.Year33; }
                                break;
                            case 34:
                                if (Factor < plan.Year34) { Factor = plan.Year34; }
                                break;
                            case 35:
                                if (Factor < plan.Year35) { Factor = plan.Year35; }
                                break;
                            case 36:
                                if (Factor < plan.Year36) { Factor = plan.Year36; }
                                break;
                            case 37:
                                if (Factor < plan.Year37) { Factor = plan.Year37; }
                                break;
                            case 38:
                                if (Factor < plan.Year38) { Factor = plan.Year38; }
                                break;
                            case 39:
                                if (Factor < plan.Year39) { Factor = plan.Year39; }
                                break;
                            case 40:
                                if (Factor < plan.Year40) { Factor = plan.Year40; }
                                break;
                            case 41:
                                if (Factor < plan.Year41) { Factor = plan.Year41; }
                                break;
                            case 42:
                                if (Factor < plan.Year42) { Factor = plan.Year42; }
                                break;
                            case 43:
                                if (Factor < plan.Year43) { Factor = plan.Year43; }
                                break;
                            case 44:
                                if (Factor < plan.Year44) { Factor = plan.Year44; }
                                break;
                            case 45:
                                if (Factor < plan.Year45) { Factor = plan.Year45; }
                                break;
                        }
                        // The per-year value from the service table is used only when it beats the
                        // age factor. For example, age factor 0.02 and Year35 0.875 give 0.875 /
                        // 35 = 0.025. If Factor was already at least YearNN, the division falls
                        // below f1 and Factor stays; service rounding above 45 matches no case.
                        if (Factor / System.Convert.ToDecimal(y2) > f1)
                        {
                            Factor = Factor / System.Convert.ToDecimal(y2);
                            MyDebug.AppendText("Normal Factor = " + f1.ToString() + "   " + y2.ToString()
                                + " Years of Service Bonus Factor: " + Factor.ToString());
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();
                        }
                    }
                    // Bonus years are not added to Total Income included the Retirement object
                    // Note: Illinois calls their $2000 Effective January 1, 2005 a Nonscoring Bonus and refers to this at the 1.25% formula
                    if (plan.Bonus_1_Years > 0)
                    {
                        // Rounded service chooses the highest bonus tier reached: Bonus_3 if set
                        // and met, else Bonus_2, else Bonus_1. The bonus is added to the per-year
                        // factor, so in the final income it scales with YOS and salary.
                        int YOSx = System.Convert.ToInt32(System.Math.Round(YOS,0));
                        if (YOSx >= plan.Bonus_1_Years)
                        {
                            if (plan.Bonus_3_Years > 0 && YOSx >= plan.Bonus_3_Years)
                            {
                                Factor += plan.Bonus_3_Pct;
                            }
                            else if (plan.Bonus_2_Years > 0 && YOSx >= plan.Bonus_2_Years)
                            {
                                Factor += plan.Bonus_2_Pct;
                            }
                            else if (YOSx >= plan.Bonus_1_Years)
                            {
                                Factor += plan.Bonus_1_Pct;
                            }
                            MyDebug.AppendText("Retirement Factor increased to " + Factor.ToString() + "   for completing "
                                + YOSx.ToString() + " years of service");
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();
                        }
                    }
                    // Career bonus: service converted with Convert.ToInt32 is compared with
                    // Career_Years. A missing Career_Years is zero, so every member passes and
                    // Career_Factor (also zero if missing) is added. A positive Benefit_Cap clamps
                    // the result, and in that case nothing is logged.
                    if (System.Convert.ToInt32(YOS) >= plan.Career_Years)
                    {
                        Factor += plan.Career_Factor;
                        if (plan.Benefit_Cap > new decimal(0) && Factor > plan.Benefit_Cap)
                        {
                            Factor = plan.Benefit_Cap;
                        }
                        else
                        {
                            MyDebug.AppendText("Retirement Factor increased to " + Factor.ToString() + " for career bonus after completing "
                                + YOS.ToString() + " years of service");
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();
                        }
                    }
                    // Check for cash Bonus
                    if (RetYr < 2012)
                    {
                     
                        // The cash longevity bonus applies only when the retirement year is before
                        // the fixed year in the test above. Exactly 30 or 31 rounded years pick
                        // those amounts, and 32 or more actual years pick LongBonus32; BonusIncome
                        // is the monthly amount × 12.
                        if (System.Convert.ToInt32(YOS) == 30 && plan.LongBonus30 > 0)
                        {
                            S.BonusIncome = plan.LongBonus30 * 12;
                     
                            MyDebug.AppendText("30 Years of Service Longevity Bonus Salary: " + S.BonusIncome.ToString());
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();

                        }
                        else if (System.Convert.ToInt32(YOS) == 31 && plan.LongBonus31 > 0)
                        {
                            S.BonusIncome = plan.LongBonus31 * 12;
                
                            MyDebug.AppendText("31 Years of Service Longevity Bonus Salary: " + S.BonusIncome.ToString());
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();

                        }
                        else if (YOS >= new decimal(32) && plan.LongBonus32 > 0)
                        {
                            S.BonusIncome = plan.LongBonus32 * 12;
                  
                            MyDebug.AppendText("32 + Years of Service Longevity Bonus Salary: " + S.BonusIncome.ToString());
                            MyDebug.EndOfLine();
                            MyDebug.EndOfLine();
                        }
                    }
                }

                // This cap applies after any of the three formulas. For the split-date formula it
                // acts on the per-year factor, in addition to the earlier cap on the total.
                if (plan.Cap > new decimal(0) && Factor > plan.Cap)
                {
                    decimal FCalc = plan.Cap;
                    Factor = plan.Cap;
                    MyDebug.AppendText("Calculated Factor = " + FCalc.ToString() + "   " +
                    "Reduced Factor due to Plan Cap: " + Factor.ToString());
                    MyDebug.EndOfLine();
                    MyDebug.EndOfLine();
                }

                if (DALRATRAReductionPct > new decimal(0))
                {
                    // The survivor reduction scales the factor: 0.022 with a 0.10 rate becomes
                    // 0.0198, rounded to four places.
                    Factor = Math.Round(Factor * (new decimal(1) - DALRATRAReductionPct), 4);
                    MyDebug.AppendText("Retirement Factor Reduced by " + (DALRATRAReductionPct * 100M).ToString()
                       + "% Survivor Benefit Reduction Rate.");
                    MyDebug.EndOfLine();
                    MyDebug.AppendText("Final Retirement Factor = " + Factor.ToString());
                    MyDebug.EndOfLine();
                    MyDebug.EndOfLine();
                }
                if (plan.Name == "CalDALRATRA")
                {
                    if (YOS >= new decimal(25))
                    {
                        // For the plan whose Name is this literal, 25 or more years of service
                        // switch salary averaging on with a one-year window.
                        plan.Average = 1;
                    }
                }
                if (plan.Average > 0)
                {
                    int e=0;
  
                    // Averaging takes the entered salary as the current one and projects it to
                    // each of the final Average years before retirement, with YearInc running from
                    // Yrs2Ret − Average to Yrs2Ret − 1. With 60000, SalaryIncPct 0.03, Yrs2Ret 10
                    // and Average 3, years 7, 8 and 9 give about 73792, 76006 and 78286, an
                    // average of about 76028.
                    int YearInc = Yrs2Ret - plan.Average;
                    decimal SalaryAverage = new decimal(0);
                    decimal SalaryAnnualx = new decimal(0);
                    // Powers are taken in double and converted back to decimal for each projected
                    // salary.
                    double Salary = System.Convert.ToDouble(SalaryAnnual);
                    double SalaryIncrease = 1 + System.Convert.ToDouble(SalaryIncPct);
                    while (e < plan.Average)
                    {
                        // A negative YearInc, when retirement is sooner than the averaging window,
                        // deflates the salary for years before the present. Zero uses the salary
                        // as entered.
                        if (YearInc < 0)
                        {
                            double X1 = System.Math.Abs(System.Convert.ToDouble(YearInc));
                            SalaryAnnualx = System.Convert.ToDecimal(Salary / System.Math.Pow(SalaryIncrease, X1));

                        }
                        else if (YearInc > 0)
                        {
                            double X2 = System.Math.Abs(System.Convert.ToDouble(YearInc));
                            SalaryAnnualx = System.Convert.ToDecimal(Salary * System.Math.Pow(SalaryIncrease, X2));
                        }
                        else
                        {
                            SalaryAnnualx = SalaryAnnual;
                        }
                        SalaryAverage += SalaryAnnualx;
                        MyDebug.AppendText(YearInc.ToString() + "  SalaryAnnual = " + System.Math.Round(SalaryAnnualx, 0).ToString() 
                            + "   SalaryAverage = " + System.Math.Round(SalaryAverage, 0).ToString()) ;
                        MyDebug.EndOfLine();
                        e++;
                        YearInc++;
                    }
                    SalaryAnnual = System.Math.Round(SalaryAverage / plan.Average, 2);
                    MyDebug.AppendText("Average Salary Over Final " + plan.Average.ToString() + " Years = "
                        + System.Math.Round(SalaryAnnual, 0).ToString() );
                    MyDebug.EndOfLine();
                    MyDebug.EndOfLine();

                    if (StateCode == "OK")
                    {
                        int YearCurrent = System.DateTime.Now.Year;
                        // YearsX is the service earned before the fixed base year: rounded
                        // service, minus years still to go, minus years from that base year to the
                        // current calendar year. It matters only when positive.
                        int YearsX = System.Convert.ToInt32(YOS) - Yrs2Ret - (YearCurrent - 1995);
                        if (YearsX > 0)
                        {
                            decimal YearsY = YOS - YearsX;
                            decimal SalaryStatutory = new decimal(40000);
                            if (SalaryAnnual >= SalaryStatutory)
                            {

                                decimal SalaryAnnualy = SalaryAnnual;
                                decimal SalaryCalc1 = System.Math.Round(SalaryStatutory * YearsX, 0);
                                decimal SalaryCalc2 = System.Math.Round(SalaryAnnual, 0) * YearsY;
                                // Service before the base year is valued at the fixed statutory
                                // salary, and the rest at the average. With YearsX 5, YOS 30 and
                                // average 60000: (5 × 40000 + 25 × 60000) / 30 ≈ 56666.67.
                                // Averages below the statutory figure are left unchanged.
                                SalaryAnnual = System.Math.Round((SalaryCalc1 + SalaryCalc2) / YOS, 2);
                                MyDebug.AppendText("Oklahoma Average Salary, " + System.Math.Round(SalaryAnnual, 0).ToString() + ", is calculated as follows: ");
                                MyDebug.EndOfLine();
                                MyDebug.AppendText("   " + System.Math.Round(SalaryCalc1, 0).ToString() + " = " + YearsX.ToString()
                                    + " x " + System.Math.Round(SalaryStatutory, 0).ToString());
                                MyDebug.EndOfLine();
                                MyDebug.AppendText("       plus");
                                MyDebug.EndOfLine();
                                MyDebug.AppendText("   " + System.Math.Round(SalaryCalc2, 0).ToString() + " = " + System.Math.Round(YearsY, 2).ToString()
                                    + " x " + System.Math.Round(SalaryAnnualy, 0).ToString());
                                MyDebug.EndOfLine();
                                MyDebug.AppendText("       divided by " + YOS.ToString());
                                MyDebug.EndOfLine();
                            }
                        }

                    }
                }

                // Results and plan settings are copied onto the formula object that DoCalc reports
                // and that CalculateDCInflation and CalcIncomeStream read.
                S.Years = YOS;
                S.YrsAverage = plan.Average;
                S.PlanName = plan.Name;

                S.Factor = Factor;
                S.SalaryAnnual = SalaryAnnual;
                S.SalaryIncPct = SalaryIncPct;
                // Core income formula: 20 years × 76028.35 × 0.0198 ≈ 30107.23. IncomeTotal adds
                // the annual cash bonus.
                S.IncomeAnnual = YOS * SalaryAnnual * Factor;
                S.IncomeTotal = S.IncomeAnnual + S.BonusIncome;
                S.AKIncreasePct = plan.AKIncreasePct;
                S.AKIncreaseAge = plan.AKIncreaseAge;
                S.Source = plan.Source;
                S.COLA = plan.COLA;
                // COLA and COLA_Compound are limited to the inflation assumption. COLA_NY and
                // COLA_MA act as switches for their own formulas in CalcIncomeStream and are
                // copied unchanged.
                if (S.COLA > InflationPct)
                {
                    S.COLA = InflationPct;
                }
                S.COLA_NY = plan.COLA_NY;
                S.COLA_MA = plan.COLA_MA;
                S.COLA_Compound = plan.COLA_Compound;
                if (S.COLA_Compound > InflationPct)
                {
                    S.COLA_Compound = InflationPct;
                }
                S.COLA_Cap = plan.COLA_Cap;
                S.Salary_pct = plan.Salary_pct;
                S.Salary_pct2 = plan.Salary_pct2;
                S.Salary_pct3 = plan.Salary_pct3;
                S.Salary_Age = plan.Salary_Age;
                S.Salary_Age2 = plan.Salary_Age2;
                S.Salary_Age3 = plan.Salary_Age3;
                S.Career_Factor = plan.Career_Factor;
                S.Career_Years = plan.Career_Years;
                S.Benefit_Cap = plan.Benefit_Cap;
                S.Match_pct = plan.Match_pct;
                S.DC_Plan = plan.DC_Plan;
                // An empty Source falls back to the plan URL; a null Source here would throw on
                // Length.
                if (S.Source.Length == 0)
                {
                    S.Source = plan.URL;
                }
                S.Description = plan.Description;
                MyDebug.EndOfLine();
                MyDebug.AppendText("Benefit Calculation:");
                MyDebug.EndOfLine();
                MyDebug.AppendText("YOS * Salary * Factor");
                MyDebug.EndOfLine();
                MyDebug.AppendText(System.Math.Round(YOS, 2).ToString() + " * " + System.Math.Round(SalaryAnnual, 0).ToString() + 
                    " * " + System.Math.Round(Factor, 4).ToString() + " = " + System.Math.Round(S.IncomeAnnual, 0).ToString());
                MyDebug.EndOfLine();
                if (S.AKIncreasePct > new decimal(0))
                {
                    // If the increase age is already reached at the RetAge used here, the increase
                    // is built into income now and IncomeTotal is set equal to the raised
                    // IncomeAnnual. Otherwise CalcIncomeStream raises the rows at and after that
                    // age.
                    if (S.AKIncreaseAge <= RetAge)
                    {
                        MyDebug.AppendText("Alaska Regular Retirement of " + System.Math.Round(S.IncomeAnnual, 0).ToString()
                           + " increase by COLA benefit to " + System.Math.Round(S.IncomeAnnual * (new decimal(1) + S.AKIncreasePct), 0).ToString());
                        S.IncomeAnnual = S.IncomeAnnual * (new decimal(1) + S.AKIncreasePct);
                        S.IncomeTotal = S.IncomeAnnual;

                    }
                    else
                    {
                        MyDebug.AppendText("Alaska COLA provides an additional " + (S.AKIncreasePct * new decimal(100)).ToString()
                            + "% beginning at age " + S.AKIncreaseAge.ToString() + ".");
                    }
                    MyDebug.EndOfLine();
                }
                // Only one COLA style is logged, in the order compounded, simple, NY, MA, which
                // matches the order CalcIncomeStream checks simple before compound.
                if (S.COLA_Compound > new decimal(0))
                {
                    MyDebug.AppendText("COLA (Compounded) Factor = " + S.COLA_Compound.ToString());
                }
                else if (S.COLA > new decimal(0))
                {
                    MyDebug.AppendText("COLA (Simple) Factor = " + S.COLA.ToString());
                }
                else if (S.COLA_NY > new decimal(0))
                {
                    MyDebug.AppendText("New York COLA Formula in Effect");
                }
                else if (S.COLA_MA > new decimal(0))
                {
                    MyDebug.AppendText("Massachusetts COLA Formula in Effect (3% max of first $12,000)");
                }
                else
                {
                    MyDebug.AppendText("No COLA Formula");
                }
                if (S.COLA_Cap > new decimal(0))
                {
                    MyDebug.EndOfLine();
                    // The log shows COLA_Cap as a fraction of the compounded rate;
                    // CalcIncomeStream multiplies whichever rate applies by a positive COLA_Cap.
                    MyDebug.AppendText("COLA Capped at " + (S.COLA_Cap * new decimal(100)).ToString() + "% of "
                        + (S.COLA_Compound * new decimal(100)).ToString() + "%");
                }
                MyDebug.EndOfLine();
              
            }   // is valid
            else
            {
                // Ineligible members get zero pension income but keep the contribution rate, match
                // and DC flag, so VALUES still projects the employer DC balance. SalaryIncPct and
                // the COLA fields are not set on this path, so CalculateDCInflation keeps the
                // salary flat.
                S.IncomeAnnual = new decimal(0);
                S.IncomeTotal = new decimal(0);
                S.Salary_pct = plan.Salary_pct;
                S.Match_pct = plan.Match_pct;
                S.DC_Plan = plan.DC_Plan;
                MyDebug.AppendText("No Defined Benefit: Not eligible. Possible reasons:");
                MyDebug.EndOfLine();
                MyDebug.AppendText(" - Not worked minimum years (" + plan.YearsMin.ToString() + " required)");
                MyDebug.EndOfLine();
                MyDebug.AppendText(" - Hasn't reached minimum retirement age (age " + plan.AgeMin.ToString() + " required)");
                MyDebug.EndOfLine();
                MyDebug.AppendText(" - Participating in Defined Contribution Plan, not Defined Benefit Plan.)");
                MyDebug.EndOfLine();
            }


        }   // End function

        /// <summary>
        /// Estimates annual SS income from a salary that the callers have already grown to the SS
        /// start year. Monthly salary is capped, split into three bands weighted 0.9, 0.32 and
        /// 0.15, adjusted for claiming age against a birth-year normal age, and reduced when SS
        /// starts after retirement. An SSRetAge of 61 or below skips the banding, so the result is
        /// zero.
        /// </summary>
        private decimal CalculateSSIncome(decimal SalaryAnnual, int SSRetAge, int RetAge,DateTime DateHire, DateTime DOB)
        {
            decimal[] SSTable = { 612, 3689, 10000 };
            decimal[] SSWavg = { .9M, .32M, .15M };
            decimal X1 = new decimal(0);
            decimal SalaryMonthly = SalaryAnnual / new decimal(12);
            int SSNormAge = 65;
           
            if (SSRetAge > 61)
            {
                // Monthly salary above 8125 is held at 8125, so any annual salary above 97500
                // gives the same result.
                if (SalaryMonthly > new decimal(8125))
                {
                    SalaryMonthly = new decimal(8125);
                }
                // Band example, monthly 5000: 612 × 0.9 = 550.80, then 3689 × 0.32 = 1180.48, then
                // the remaining 699 × 0.15 = 104.85, total 1836.13. Once the salary is used up,
                // later bands add nothing.
                for (int i = 0; i < 3; i++)
                {
                    if (SalaryMonthly >= SSTable[i])
                    {
                        X1 += SSTable[i] * SSWavg[i];
                        SalaryMonthly -= SSTable[i];
                    }
                    else
                    {
                        X1 += SalaryMonthly * SSWavg[i];
                        SalaryMonthly = new decimal(0);
                    }
                }

                //  Difference between full retirement age and "Age Chosen" in the 
                //  Social Security estimator calculations
                if (DOB.Year > 1942 && DOB.Year < 1960)
                {
                    // Birth years inside the first range use 66, later years use 67, and earlier
                    // years keep 65.
                    SSNormAge = 66;
                } 
                else if (DOB.Year > 1959)
                {
                    SSNormAge = 67;
                }

                if (SSRetAge > SSNormAge) // Increase age
                {
                    int SSGain = SSRetAge;
                    // The delay credit is 8% per year past the normal age, counting only up to 69.
                    // Claiming at 70 with normal age 67 counts 2 years, factor 1.16.
                    if (SSGain > 69)
                    {
                        SSGain = 69;
                    }
                    int SSAges = SSGain - SSNormAge;
                    X1 *= (1 + (SSAges * .08M));
                }
                else if (SSRetAge < SSNormAge) // Decrease age
                {
                    // Early claiming: for up to three years short, each year costs 0.06666667.
                    // Beyond three years the factor is 0.8 minus 0.05 per further year, so normal
                    // age 67 claimed at 62 gives 0.8 − 2 × 0.05 = 0.70, and at 64 gives about
                    // 0.80.
                    int SSLoss = SSNormAge - SSRetAge;
                    if (SSLoss < 4) // 5/9 = .55555
                    {
                        X1 *= (1 - (0.06666667M * SSLoss));
                    }
                    else
                    {
                        decimal SSLoss1 = (SSLoss - 3) * 0.05M;
                        X1 *= (.8M - SSLoss1);
                    }
                }
            }
            // SS starting after retirement cuts the estimate by 1/80 per year of gap; five years
            // gives 1 − 5/80 = 0.9375.
            if (SSRetAge > RetAge) // Reduce due to earned income
            {
                decimal EarnedIncomeYears = System.Convert.ToDecimal(SSRetAge - RetAge);
                decimal EarnedIncomeRet = 1 - (EarnedIncomeYears / 80);
                X1 *= EarnedIncomeRet;
            }
            // The monthly amount is made annual and rounded to cents.
            return System.Math.Round(X1 * 12, 2);

        }
        /// <summary>
        /// Future value with one payment added before each period's growth, repeated n times. pv
        /// 1000, pmt 100, i 0.05 and n 2 give 1100 × 1.05 = 1155, then 1255 × 1.05 = 1317.75. With
        /// pmt 0 it is plain compounding, and n of zero or less returns pv.
        /// </summary>
        private decimal CalculateDC(decimal pv, decimal pmt, decimal i, int n)
        {
            int X = 0;
            decimal pvx;
            pvx = pv;
            while (X < n)
            {
                pvx = (pvx + pmt) * (1 + i);
                X = X + 1;
            }
            return pvx;

        }
        /// <summary>
        /// Grows three pots together for n years: the own plan (pv, pmt, i), the employer DC pot
        /// (ERDC_Balance, salary × contribution rates, ERDC_Pct, only when DC_Plan is 1), and other
        /// savings (OtherValue, OtherCont, OtherRoR). Own-plan and other contributions rise by
        /// IncPct each year, and salary rises by S.SalaryIncPct. It fills Accum row by row and
        /// returns the own-plan total, with the other two pots returned by ref.
        /// </summary>
        private decimal CalculateDCInflation(DALRATRAFormula S, AccumStream Accum, decimal ERDC_Balance, decimal ERDC_Pct
            , ref decimal ERDC_fv, decimal pv, decimal pmt, decimal i, decimal OtherValue, decimal OtherCont,decimal OtherRoR
            , ref decimal Other_fv, int n, decimal IncPct, decimal SalaryAnnual, int AgeNow, bool isDebug, Library.Debug MyDebug)
        {
            int X = 0;
            decimal pvx;
            pvx = pv;
            decimal SalaryMatch = new decimal(0);
            decimal IncRate = new decimal(0);
            // The employer pot is active only when DC_Plan is 1. It restarts from ERDC_Balance,
            // and the first year's contribution uses Salary_pct whatever the age. Otherwise
            // ERDC_fv keeps the caller's value and SalaryMatch stays zero.
            if (S.DC_Plan == 1)
            {
                ERDC_fv = ERDC_Balance;
                SalaryMatch = SalaryAnnual * (S.Match_pct + S.Salary_pct);
                IncRate = new decimal(1) + S.SalaryIncPct;
            }
            // Other savings always restart from OtherValue, so repeated calls from the
            // contribution search do not build on earlier results.
            Other_fv = OtherValue;
            decimal OtherRate = 1 + OtherRoR; 
            decimal Dollars = OtherCont;

            // The debug block logs the inputs and a header for the per-year table written inside
            // the loop.
            if (isDebug)
            {
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();
                MyDebug.AppendText("Calculate Growth of 403(b) Plan, Employer DC Plan, Other Plans");
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();
                MyDebug.AppendText("PV = " + System.Math.Round(pv, 2).ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("i = " + System.Math.Round(i, 4).ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("Inflation pct = " + System.Math.Round(IncPct, 4).ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("Annual Pmt = " + System.Math.Round(pmt, 2).ToString());
                MyDebug.EndOfLine();

                MyDebug.AppendText("ERDC_PV = " + System.Math.Round(ERDC_Balance, 2).ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("ERDC_i = " + System.Math.Round(ERDC_Pct, 4).ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("ERDC Annual Pmt = " + System.Math.Round(SalaryMatch, 2).ToString()
                + "  SalaryAnnual = " + SalaryAnnual.ToString() +  "   Match_pct = " + S.Match_pct.ToString() 
                + "   Salary_pct = " + S.Salary_pct.ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("Other PV = " + Other_fv.ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("Other Annual Pmt = " + Dollars.ToString());
                MyDebug.EndOfLine();
                MyDebug.AppendText("Other Annual i = " + OtherRoR.ToString());
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();

                MyDebug.AppendText("Yr      403 b pmt    403 b Accum   er dc pmt er dc Accum       other pmt  other Accum");
                MyDebug.EndOfLine();
                MyDebug.AppendText("-------------------------------------------------------------------------------------");
                MyDebug.EndOfLine();
            }

            while (X < n)
            {

                // Other pot: this year's contribution is added, then the total grows by OtherRoR.
                // The contribution then grows by IncPct for next year and is kept from going
                // negative.
                Other_fv = (Other_fv + Dollars) * OtherRate;
                // Inflation increase to dollars
                Dollars = Dollars * (1 + IncPct);
                if (Dollars < 0) { Dollars = new decimal(0); }
                // The own plan and employer pot use the same add-then-grow step as CalculateDC, at
                // rates i and ERDC_Pct. With pv 10000, pmt 3000 and i 0.06, the first year ends at
                // 13780.
                pvx = (pvx + pmt) * (1 + i);
                ERDC_fv = (ERDC_fv + SalaryMatch) * (1 + ERDC_Pct);
                // Row X records the age counted from AgeNow, the contribution made that year and
                // the own-plan balance after growth.
                Accum.Age[X] = AgeNow + X;
                Accum.PMT[X] = pmt;

                Accum.FV[X] = pvx;
                X = X + 1;
                if (isDebug)
                {
                    MyDebug.AppendNumber(2, System.Convert.ToDecimal(X), 0);
                    MyDebug.AppendNumber(14, pmt, 2);
                    MyDebug.AppendNumber(14, pvx, 2);
                    MyDebug.AppendNumber(14, SalaryMatch, 2);
                    MyDebug.AppendNumber(14, ERDC_fv, 2);
                    MyDebug.AppendNumber(14, Dollars, 2);
                    MyDebug.AppendNumber(14, Other_fv, 2);
                    MyDebug.EndOfLine();
                }

                // Increase annual deposit by inflation rate
                pmt = pmt * (1 + IncPct);
                // Salary grows first, and then the employer contribution for the next year uses
                // the band reached at age X + AgeNow: below Salary_Age the first rate, below
                // Salary_Age2 the second, otherwise the third.
                SalaryAnnual = SalaryAnnual * IncRate;
                if (S.DC_Plan == 1)
                {
                    if (X + AgeNow < S.Salary_Age)
                    {
                        SalaryMatch = SalaryAnnual * (S.Match_pct + S.Salary_pct);
                    }
                    else if (X + AgeNow < S.Salary_Age2)
                    {
                        SalaryMatch = SalaryAnnual * (S.Match_pct + S.Salary_pct2);
                    }
                    else
                    {
                        SalaryMatch = SalaryAnnual * (S.Match_pct + S.Salary_pct3);
                    }
                }

            }
            // Returns the own-plan value after n years; n of zero returns pv and leaves Accum
            // untouched.
            return pvx;

        }
        /// <summary>
        /// Lays out one row per retirement year with need, SS, pension, other savings, own DC and
        /// gap. The need is the inflated goal; SS and pension grow by their own rules. Shortfalls
        /// are met first from other savings, then from the employer DC balance (ERDC_fv), then from
        /// the own DC value (DCPlanValue). It returns the sum of yearly gaps discounted at the DC
        /// return, and through ref it returns totals, years the DC lasted and the age it ran out.
        /// </summary>
        private decimal CalcIncomeStream(DALRATRAFormula S, IncomeStream Inc, int RetAge, decimal GoalInflation, decimal DCPlanValue,
            decimal SSIncomeAnnual, int SSRetAge, int LifeExpAge, decimal InflationPct, decimal RoRPctDC, decimal Other_fv, decimal OtherRoR,
            ref decimal TotalGap, ref int DCYrs, ref int AgeDCDry, ref decimal GoalReq, ref decimal GoalActual, 
            ref decimal GoalDALRATRA, ref decimal GoalSS, ref decimal GoalDC, ref decimal GoalOther,
            decimal ERDC_Pct, ref decimal ERDC_fv,Library.Debug MyDebug, bool isDebug)
        {
            double X = 0;
            // Rows run from RetAge up to but not including LifeExpAge, so RetAge 62 and LifeExpAge
            // 90 give 28 rows for ages 62 to 89. IncomeStream holds 99 rows.
            int AgeDiff = LifeExpAge - RetAge;
            double YearInc = System.Convert.ToDouble(AgeDiff);

            double Running = 0;
            double Running1 = 0;
            // Amount is the yearly growth factor of the own DC balance and, raised to the row
            // number, the discount factor for the gap.
            decimal Amount = new decimal(1) + RoRPctDC;
            double Inf = 1 + System.Convert.ToDouble(InflationPct);
            decimal InfR = new decimal(0);
            decimal AmountR = new decimal(0);
            decimal GAPR = new decimal(0);
            decimal SS = new decimal(0);
            decimal DALRATRA = new decimal(0);
            // ERDCValue tracks the own DC balance as it is drawn down; ERDCValueInc tracks the
            // employer DC balance, which is drawn first.
            decimal ERDCValue = DCPlanValue;
            decimal ERDCRoR = new decimal(1) + ERDC_Pct;
            decimal ERDCValueInc = ERDC_fv;
            decimal ERDCPerPayment = new decimal(0);

            // Outputs are zeroed on entry because DoCalc calls this repeatedly during the
            // contribution search and reads the totals after the last call.
            GoalReq = new decimal(0);
            GoalActual = new decimal(0);
            GoalDALRATRA = new decimal(0);
            GoalSS = new decimal(0);
            GoalDC = new decimal(0);
            GoalOther = new decimal(0);
            DCYrs = 0;
            AgeDCDry = RetAge;
            TotalGap = new decimal(0);
            decimal OtherRoR1 = new decimal(1) + OtherRoR;
            decimal Other_fv1 = Other_fv;

            // When the plan converts the employer balance and RetAge is 50 to 70, balance × age
            // factor becomes a fixed yearly addition to the pension column, for example 200000 ×
            // 0.06 = 12000. The balance is then zeroed so it is not also drawn down. Outside that
            // age range the balance stays and is drawn like savings.
            if (S.Annuity == 1)
            {
                decimal AnnuityFactor = new decimal(0);
                if (RetAge > 49 && RetAge < 71)
                {
                    if (RetAge == 50)
                    {
                        AnnuityFactor = S.AFactor50;
                    }
                    else if (RetAge == 51)
                    {
                        AnnuityFactor = S.AFactor51;
                    }
                    else if (RetAge == 52)
                    {
                        AnnuityFactor = S.AFactor52;
                    }
                    else if (RetAge == 53)
                    {
                        AnnuityFactor = S.AFactor53;
                    }
                    else if (RetAge == 54)
                    {
                        AnnuityFactor = S.AFactor54;
                    }
                    else if (RetAge == 55)
                    {
                        AnnuityFactor = S.AFactor55;
                    }
                    else if (RetAge == 56)
                    {
                        AnnuityFactor = S.AFactor56;
                    }
                    else if (RetAge == 57)
                    {
                        AnnuityFactor = S.AFactor57;
                    }
                    else if (RetAge == 58)
                    {
                        AnnuityFactor = S.AFactor58;
                    }
                    else if (RetAge == 59)
                    {
                        AnnuityFactor = S.AFactor59;
                    }
                    else if (RetAge == 60)
                    {
                        AnnuityFactor = S.AFactor60;
                    }
                    else if (RetAge == 61)
                    {
                        AnnuityFactor = S.AFactor61;
                    }
                    else if (RetAge == 62)
                    {
                        AnnuityFactor = S.AFactor62;
                    }
                    else if (RetAge == 63)
                    {
                        AnnuityFactor = S.AFactor63;
                    }
                    else if (RetAge == 64)
                    {
                        AnnuityFactor = S.AFactor64;
                    }
                    else if (RetAge == 65)
                    {
                        AnnuityFactor = S.AFactor65;
                    }
                    else if (RetAge == 66)
                    {
                        AnnuityFactor = S.AFactor66;
                    }
                    else if (RetAge == 67)
                    {
                        AnnuityFactor = S.AFactor67;
                    }
                    else if (RetAge == 68)
                    {
                        AnnuityFactor = S.AFactor68;
                    }
                    else if (RetAge == 69)
                    {
                        AnnuityFactor = S.AFactor69;
                    }
                    else if (RetAge == 70)
                    {
                        AnnuityFactor = S.AFactor70;
                    }
                    ERDCPerPayment = ERDCValueInc * AnnuityFactor;
                    if (isDebug)
                    {
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("Employer Defined Contribution Plan Value: " + System.Math.Round(ERDCValueInc,0).ToString());
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("Exchanged for " + System.Math.Round(ERDCPerPayment, 2).ToString() 
                            + " annual income added to pension column on report");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("Annual Income based on annual income factor of " + AnnuityFactor.ToString());
                        MyDebug.EndOfLine();
                    }
                    ERDCValueInc = new decimal(0);
                }
            }

            int J = 0;
            int SSYears = 0;
            while (X < YearInc)
            {
         
                // Growth factors for row X are recomputed with Math.Pow in double and converted to
                // decimal. InfR inflates the need, and AmountR discounts the gap.
                Running = Math.Pow(Inf, X);
                InfR = System.Convert.ToDecimal(Running);

                Running1 = Math.Pow(System.Convert.ToDouble(Amount), X);
                AmountR = System.Convert.ToDecimal(Running1);
                J = System.Convert.ToInt32(X);
                Inc.Age[J] = RetAge + J;
                // Row 0's need equals the inflated goal at retirement; each later row grows it by
                // one more year of inflation.
                Inc.Need[J] = GoalInflation * InfR;
                GoalReq = GoalReq + Inc.Need[J];

                // SS starts at SSRetAge at the base amount and then grows by inflation per year
                // since the start. With RetAge 62 and SSRetAge 67, row 5 has the base and row 6
                // has base × (1 + inflation). Earlier rows are not written here.
                if (J + RetAge >= SSRetAge)
                {
                    if (J + RetAge == SSRetAge)
                    {
                        Inc.SS[J] = SSIncomeAnnual;
                    }
                    else
                    {
                        SSYears++;
                        double XInf = System.Math.Pow(Inf, (double)SSYears);
                        Inc.SS[J] = SSIncomeAnnual * System.Convert.ToDecimal(XInf);

                    }
                }
                // Each row starts from the pension total at retirement. At most one COLA branch
                // below adjusts it, checked in the order simple, compound, NY, MA.
                Inc.DALRATRA[J] = S.IncomeTotal;
                if (S.COLA > new decimal(0) && J > 0)
                {
                    decimal Cola = S.COLA;
                    if (Cola > InflationPct)
                    {
                        Cola = InflationPct;
                    }
                    decimal ColaCap = S.COLA_Cap;
                    if (ColaCap > new decimal(0))
                    {
                        Cola *= ColaCap;
                    }
                    // Simple COLA adds a fixed step per year, based on row 0's final pension
                    // value, which already includes ERDCPerPayment and any employer-balance draw.
                    // With row 0 at 30000, COLA 0.02 and no cap, row 3 gets 30000 + 3 × 600 =
                    // 31800 before that row's own additions.
                    decimal ColaFactor = Cola * Inc.DALRATRA[0];
                    Inc.DALRATRA[J] += (ColaFactor * J);
                }
                else if (S.COLA_Compound > new decimal(0) && J > 0)
                {
                    // Compound COLA multiplies the base by (1 + Cola)^X after limiting Cola to
                    // inflation and scaling it by a positive COLA_Cap. A base of 30000 at 0.02
                    // gives 30600 in row 1 and 31212 in row 2.
                    double Cola = System.Convert.ToDouble(S.COLA_Compound);
                    double ColaCap = System.Convert.ToDouble(S.COLA_Cap);
                    double Inflation = System.Convert.ToDouble(InflationPct);
                    if (Cola > Inflation)
                    {
                        Cola = Inflation;
                    }
                    if (ColaCap > 0)
                    {
                        Cola *= ColaCap;
                    }
                    double Colainf = System.Math.Pow(1 + Cola, X);
                    Inc.DALRATRA[J] *= System.Convert.ToDecimal(Colainf);

                }
                else if (S.COLA_NY > new decimal(0) && J == 0)
                {
                    // do it in the loop
                    if (isDebug)
                    {
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("NY DALRATRA Income Calculations");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("Yr     Cola Part   Non-Cola     Total Income");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("--------------------------------------------");
                        MyDebug.EndOfLine();
        
                    }
                }
                else if (S.COLA_NY > new decimal(0) && J > 0)
                {
                    // The grouping is (age 60 and 5 years) or (age 55 and 10 years), using S.Age
                    // and S.Years; otherwise the row keeps the flat total. The rate is half of
                    // inflation rounded to three places, held between 0.01 and 0.03.
                    if (S.Age >= 60 && S.Years >= new decimal(5) || S.Age >= 55 && S.Years >= new decimal(10))
                    {
                        decimal Cola = System.Math.Round(InflationPct * new decimal(.5), 3);
                        if (Cola < new decimal(.01))
                        {
                            Cola = new decimal(.01);
                        }
                        else if (Cola > new decimal(.03))
                        {
                            Cola = new decimal(.03);
                        }
                        // Only the first 18000 compounds. With inflation 0.03 the rate is 0.015,
                        // so a 30000 pension in row 2 is 18000 × 1.015² + 12000 ≈ 30544.05. A
                        // total under 18000 compounds in full.
                        decimal First18 = new decimal(18000);
                        decimal Second18 = S.IncomeAnnual - First18;
                        if (S.IncomeTotal < new decimal(18000))
                        {
                            First18 = S.IncomeTotal;
                            Second18 = new decimal(0);
                        }
                        First18 = First18 * System.Convert.ToDecimal(System.Math.Pow(1 + System.Convert.ToDouble(Cola), X));

                        Inc.DALRATRA[J] = Second18 + First18;
                        if (isDebug)
                        {
                            MyDebug.AppendText(J.ToString() + "      " + System.Math.Round(First18, 0).ToString() + "           " + System.Math.Round(Second18, 0) + "          " + System.Math.Round(Inc.DALRATRA[J], 0));
                            MyDebug.EndOfLine();
                        }
                    }
                }
                else if (S.COLA_MA > new decimal(0) && J == 0)
                {
                    if (isDebug)
                    {
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("MA DALRATRA Income Calculations");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("Yr     Cola Part   Non-Cola     Total Income");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("--------------------------------------------");
                        MyDebug.EndOfLine();
                    }
                }
                else if (S.COLA_MA > new decimal(0) && J > 0)
                {
                    // The MA rate is inflation capped at 0.03, and it compounds only on the first
                    // 12000; a total under 12000 compounds in full.
                    decimal Cola = InflationPct;
                    if (Cola > new decimal(.03))
                    {
                        Cola = new decimal(.03);
                    }
                    decimal First12 = new decimal(12000);
                    decimal Second12 = S.IncomeAnnual - First12;
                    if (S.IncomeTotal < new decimal(12000))
                    {
                        First12 = S.IncomeTotal;
                        Second12 = new decimal(0);
                    }
                    First12 = First12 * System.Convert.ToDecimal(System.Math.Pow(1 + System.Convert.ToDouble(Cola), X));

                    Inc.DALRATRA[J] = Second12 + First12;
                    if (isDebug)
                    {
                        MyDebug.AppendText(J.ToString() + "      " + System.Math.Round(First12, 0).ToString() + "           " + System.Math.Round(Second12, 0) + "          " + System.Math.Round(Inc.DALRATRA[J], 0));
                        MyDebug.EndOfLine();
                    }
                }
                // When the increase age falls after RetAge, rows at or beyond that age are raised
                // by AKIncreasePct on top of any COLA.
                if (S.AKIncreasePct > 0 && S.AKIncreaseAge > RetAge && J + RetAge >= S.AKIncreaseAge)
                {
                    Inc.DALRATRA[J] = Inc.DALRATRA[J] * (1 + S.AKIncreasePct);
                }
                // The annuity payment is added after this row's COLA step, so the COLA branches do
                // not raise it directly.
                Inc.DALRATRA[J] += ERDCPerPayment;
                // SS here holds the row's guaranteed income: SS plus the pension column.
                SS = Inc.SS[J] + Inc.DALRATRA[J];

                // Other savings cover any shortfall first. If the balance exceeds the shortfall,
                // it pays it and the rest grows by OtherRoR; otherwise the whole remaining balance
                // is paid out and the pot stays empty from then on.
                if (Other_fv1 > new decimal(0))
                {
                    DALRATRA = Inc.Need[J] - SS;
                    if (DALRATRA < new decimal(0))
                    {
                        DALRATRA = new decimal(0);
                    }
                    if (DALRATRA < Other_fv1)
                    {
                        Other_fv1 -= DALRATRA;
                        Inc.Other[J] = DALRATRA;
                        DALRATRA = new decimal(0);
                        Other_fv1 = Other_fv1 * OtherRoR1;
                    }
                    else
                    {
                        Inc.Other[J] = Other_fv1;
                        DALRATRA = DALRATRA - ERDCValueInc;
                        Other_fv1 = new decimal(0);
                    }
                }
 

                // What is still unmet after Other is drawn from the employer balance and then from
                // the own DC balance, in that order.
                SS += Inc.Other[J];
                if (SS < Inc.Need[J])
                {
                    DALRATRA = Inc.Need[J] - SS;
                    if (DALRATRA < new decimal(0))
                    {
                        DALRATRA = new decimal(0);
                    }
                    // Employer balance: if it exceeds the shortfall, the draw is added to the
                    // pension column and the rest grows by ERDC_Pct. Otherwise whatever is left is
                    // added and the balance becomes zero.
                    if (DALRATRA < ERDCValueInc)
                    {
                        ERDCValueInc -= DALRATRA;
                        Inc.DALRATRA[J] = Inc.DALRATRA[J] + DALRATRA;
                        DALRATRA = new decimal(0);
                        ERDCValueInc = ERDCValueInc * ERDCRoR;

                    }
                    else
                    {
                        if (ERDCValueInc > new decimal(0))
                        {
                            Inc.DALRATRA[J] = Inc.DALRATRA[J] + ERDCValueInc;
                        }
                        DALRATRA = DALRATRA - ERDCValueInc;
                        ERDCValueInc = new decimal(0);
                    }
                    // Own DC: if the balance exceeds what is still unmet, it pays it, one more DC
                    // year is counted, and the rest grows by Amount. Otherwise its last positive
                    // balance is paid, AgeDCDry records that row's age, and the remainder becomes
                    // the gap.
                    if (DALRATRA < ERDCValue)
                    {
                        ERDCValue -= DALRATRA;
                        Inc.DC[J] = DALRATRA;
                        DALRATRA = new decimal(0);
                        DCYrs = DCYrs + 1;
                        ERDCValue = ERDCValue * Amount;
                    }
                    else
                    {
                        if (ERDCValue > new decimal(0))
                        {
                            AgeDCDry = Inc.Age[J];
                            Inc.DC[J] = ERDCValue;
                        }
                        else
                        {
                            Inc.DC[J] = new decimal(0);
                        }
                        DALRATRA = DALRATRA - ERDCValue;
                        ERDCValue = new decimal(0);
                    }
                }
                else
                {
                    // With no shortfall this row, nothing is drawn and the own DC balance still
                    // grows.
                    DALRATRA = new decimal(0);
                    ERDCValue = ERDCValue * Amount;
                }
                GoalSS = GoalSS + Inc.SS[J];
                GoalDALRATRA = GoalDALRATRA + Inc.DALRATRA[J];
                GoalDC = GoalDC + Inc.DC[J];
                GoalOther = GoalOther + Inc.Other[J];
                // The gap is the unmet part of the need. It is never negative, since each draw
                // removes at most what the pot holds.
                Inc.Gap[J] = DALRATRA;
                TotalGap = TotalGap + DALRATRA;

                // Gaps are discounted at the DC return, so a 5000 gap in row 10 at 0.06 adds 5000
                // / 1.06^10 ≈ 2791.97.
                GAPR = GAPR + (Inc.Gap[J] / AmountR);

                // Value is the own DC plus other savings left after the row. DALRATRAValue is the
                // employer balance left, which DoCalc watches for the age it runs out.
                Inc.Value[J] = ERDCValue + Other_fv1;
                Inc.DALRATRAValue[J] = ERDCValueInc;
                X = X + 1;
            }
            // Balances left at life expectancy count toward GoalDC and GoalOther, so GoalActual
            // includes money never drawn.
            GoalDC = GoalDC + ERDCValue;
            GoalOther = GoalOther + Other_fv1;
            GoalActual = GoalSS + GoalDALRATRA + GoalDC + GoalOther;
 
            decimal PVGap1 = 0;
            // Returns the discounted gap total, or zero when nothing was unmet.
            if (GAPR > new decimal(0))
            {
                PVGap1 = GAPR;
            }
            else
            {
                PVGap1 = new decimal(0);

            }
            return PVGap1;
        }

        /// <summary>
        /// Goal minus pension and SS, floored at zero, so surplus income never shows as a negative
        /// shortage.
        /// </summary>
        private decimal CalcIncomeShortage(decimal GoalInflation, decimal DALRATRAIncome, decimal SSIncome)
        {
            decimal IncomeShortage = GoalInflation - DALRATRAIncome - SSIncome;
            if (IncomeShortage < new decimal(0))
            {
                IncomeShortage = new decimal(0);
            }
            return IncomeShortage;
        }
        /// <summary>
        /// Months = (LifeExpAge − RetAge) × 12 and the monthly rate is RoRPctDC / 12. These are
        /// passed with the DC value and a true flag to Library.Financial.PMT, and the result is
        /// negated; DoCalc multiplies it by 12.
        /// </summary>
        private decimal CalcPlanIncomeMonthly(int RetAge, int LifeExpAge, decimal RoRPctDC, decimal fv)
        {
            double Months = System.Convert.ToDouble((LifeExpAge - RetAge) * 12);
            double MonthlyRate = (System.Convert.ToDouble(RoRPctDC) / 12);
            double FutureValue = System.Convert.ToDouble(fv);
            return System.Convert.ToDecimal(-Library.Financial.PMT(0, FutureValue, MonthlyRate, Months, true));

        }
        /// <summary>
        /// Age in whole years on DateRetire: the year difference, less one if the birthday has not
        /// yet come that year. Someone born on 15 June turns 65 on the 15 June 65 calendar years
        /// later; one day earlier gives 64. Any result below zero becomes −1.
        /// </summary>
        private int CalculateRetAge(DateTime DateBirth, DateTime DateRetire)
        {
            int RetAge = -1;
            RetAge = DateRetire.Year - DateBirth.Year;
            if (DateRetire.Month < DateBirth.Month) { RetAge--; }
            else if (DateRetire.Month == DateBirth.Month
                && DateRetire.Day < DateBirth.Day) { RetAge--; }
            if (RetAge < 0) { RetAge = -1; }
            return RetAge;
        }

        private decimal CalculateYOS(DateTime DateHire, DateTime DateRetire, decimal YrsSvcCreditAdj)
        {
            decimal YOS = new decimal(0);
            // Elapsed days divided by 365.25 plus the credit adjustment, never negative. For
            // example, 7305 days is 20.0 years, and an adjustment of 1.5 gives 21.5.
            YOS = (decimal)(DateRetire - DateHire).Days / new decimal(365.25) + YrsSvcCreditAdj;
            if (YOS < new decimal(0)) { YOS = new decimal(0); }
            return YOS;
        }
        /// <summary>
        /// Paychecks per year must be 1 to 52, for example 26; 0 and 53 are rejected.
        /// </summary>
        private int ValidatePaychecks(Library.Packet DataIn)
        {
            int Paychecks = DataIn.GetInt32("PaychecksDC");
            if (Paychecks < 1 || Paychecks > 52)
            {
                throw new Exception("Invalid number of paychecks.");
            }
            return Paychecks;

        }
        /// <summary>
        /// With RetAge 62, life expectancy must be at least 64.
        /// </summary>
        private int ValidateLifeExpAge(Library.Packet DataIn, int RetAge)
        {
            int LifeExpAge = DataIn.GetInt32("LifeExpAge");
            if (LifeExpAge < RetAge + 2)
            {
                throw new Exception("Invalid Life Expectancy Age.");
            }
            return LifeExpAge;

        }
        /// <summary>
        /// Salary must be between 1 and 1000000 inclusive.
        /// </summary>
        private decimal ValidateSalary(Library.Packet DataIn)
        {

            decimal Salary = DataIn.GetDecimal("SalaryAnnual");

            if (Salary < new decimal(1) || Salary > new decimal(1000000))
            {
                throw new Exception("Invalid Salary.");
            }
            return Salary;
        }

        /// <summary>
        /// Fills plan either from the XML, for a known plan matched by its Name attribute among the
        /// state's elements, or from the Unknown* inputs as a DC-only plan. It throws for an empty
        /// name or for a known name that is not found, and returns the trimmed name.
        /// </summary>
        private string ValidateDALRATRAPlanName(string StateCode, XmlDocument d, Library.Packet DataIn, DALRATRA plan)
        {
            string DALRATRAPlanName = string.Empty;
            // KnownPlan = 1 Identifies a pre-defined pension plan.  0 Identifies an unknown plan
            if (DataIn.GetBoolean("KnownPlan"))
            {
                DALRATRAPlanName = DataIn.GetString("DALRATRAPlanName").Trim();
                if (DALRATRAPlanName.Length == 0)
                {
                    throw new Exception("Invalid DALRATRA Plan Name.");
                }
                bool NameFound = false;
                // Only elements listed for the client's state are searched, so a correct name
                // under another state code is reported as invalid.
                string Tmp = DALRATRAList(d, StateCode);
                string[] Tmp1 = Tmp.Split('\t');
                int I = 0;

                // Any exception while walking the list or copying the matching element is
                // swallowed. Since NameFound is set only after the copy finishes, such a failure
                // surfaces as the invalid-name exception below.
                try
                {

                    while (Tmp1[I].Length > 0)
                    {
                        if (d["Plans"][Tmp1[I]].HasAttribute("Name"))
                        {
                            // Matching is exact and case-sensitive against the trimmed input.
                            if (d["Plans"][Tmp1[I]].GetAttribute("Name") == DALRATRAPlanName)
                            {
                                DALRATRADetails(d, plan, Tmp1[I]);
                                NameFound = true;
                                break;
                            }
                        }

                        I = I + 1;
                    }
                }
                catch
                {

                }

                if (NameFound == false)
                {
                    throw new Exception("Invalid DALRATRA Plan Name.");
                }
            }
            else
            {
                // Unknown plan: the record has no tiers, split date, rules or age factors.
                // CalcDALRATRABenefit therefore finds no minimums, takes the age-table path with
                // all-zero factors and produces zero pension income, while DC_Plan 1 lets the
                // employer contributions be projected.
                DALRATRAPlanName = DataIn.GetString("UnknownName").Trim();
                if (DALRATRAPlanName.Length == 0)
                {
                    throw new Exception("Invalid DALRATRA Plan Name.");
                }
                plan.User_Defined = true;
                plan.Name = DALRATRAPlanName;
                plan.Description = DALRATRAPlanName;
                plan.Source = "the plan documents ";
                plan.Rev_Date = System.DateTime.Today.ToString();
                // The employee rate is the base percentage plus the additional percentage
                // supplied.
                plan.Salary_pct = DataIn.GetDecimal("UnknownSalaryPct") + DataIn.GetDecimal("UnknownSalaryPctAdd");
                plan.Salary_Age = 99;   // the one rate at every age, as a listed plan with Salary_Age="99"
                plan.Match_pct = DataIn.GetDecimal("UnknownMatchPct");
                plan.DC_Plan = 1;

            }
            return DALRATRAPlanName;
        }

        private DateTime ValidateDateRetire(Library.Packet DataIn)
        {

            DateTime DateRetire = DataIn.GetDateTime("DateRetire");
            // A retirement date earlier than the current moment is rejected. Because DateTime.Now
            // includes the time of day, a date of today at midnight fails as well.
            if (DateRetire.Ticks < DateTime.Now.Ticks)
            {
                throw new Exception("Invalid Retirement Date.");
            }
            return DateRetire;

        }

        private DateTime ValidateDateIllustration(Library.Packet DataIn)
        {

            DateTime DateIllustration = DataIn.GetDateTime("DateIll");
            // Year 1 is the year of DateTime.MinValue and is treated as no date given, so the
            // illustration starts now.
            if (DateIllustration.Year == 1)
            {
                DateIllustration = DateTime.Now;
            }
            return DateIllustration;

        }
        private DateTime ValidateDateHire(Library.Packet DataIn)
        {
            DateTime DateHire;
            DateHire = DataIn.GetDateTime("DateHire");
            // The hire year must lie between the fixed lower bound and the current year,
            // inclusive.
            if (DateHire.Year < 1955 || DateHire.Year > System.DateTime.Today.Year)
            {
                throw new Exception("Invalid Date of Hire.");
            }
            return DateHire;
        }

        private DateTime ValidateDOB(Library.Packet DataPerson)
        {
            DateTime ClientDOB;
            if (DataPerson.TestValue("ClientDOB"))
            {
                ClientDOB = DataPerson.GetDateTime("ClientDOB");
            }
            else
            {
                // Without ClientDOB, the date is today minus ClientAge years, and it is stored
                // back into DataPerson so later reads of the same packet find a date.
                ClientDOB = System.DateTime.Today.AddYears((DataPerson.GetInt32("ClientAge")) * -1);
                DataPerson["ClientDOB"] = ClientDOB;
            }
            // Birth years before the fixed lower bound or after the current year are rejected.
            if (ClientDOB.Year < 1925 || ClientDOB.Year > System.DateTime.Today.Year)
            {
                throw new Exception("Invalid Date of Birth.");
            }
            return ClientDOB;
        }
 
        /// <summary>
        /// Throws when a first or last name is present but empty. The string parameters are passed
        /// by value, so the names read here do not reach the caller.
        /// </summary>
        private void ValidateClientName(Library.Packet DataPerson, string NameFirst, string NameMiddle, string NameLast)
        {
            if (DataPerson.TestValue("ClientNameFirst"))
            {
                NameFirst = DataPerson.GetString("ClientNameFirst");
                if (NameFirst.Length == 0) { throw new Exception("Invalid first name"); }
            }
            if (DataPerson.TestValue("ClientNameMid"))
            {
                NameMiddle = DataPerson.GetString("ClientNameMid");
            }
            if (DataPerson.TestValue("ClientNameLast"))
            {
                NameLast = DataPerson.GetString("ClientNameLast");
                if (NameLast == null || NameLast.Length == 0) { throw new Exception("Invalid last name"); }
            }
        }

        private string ValidateState(Library.Packet DataPerson)
        {
            // The state code is trimmed and upper-cased and must be exactly two characters, so "
            // oh" becomes "OH".
            string StateCode = DataPerson.GetString("ClientStateCode").Trim().ToUpper();
            if (StateCode.Length != 2)
            {
                throw new Exception("Invalid state code.");
            }
            return StateCode;
        }

        /// <summary>
        /// Per-year accumulation rows filled by CalculateDCInflation, indexed by years from now,
        /// with 99 entries per array.
        /// </summary>
        public class AccumStream
        {
            public int[] Age = new int[99];
            public decimal[] PMT = new decimal[99];
            public decimal[] FV = new decimal[99];
            public AccumStream()
            {
            }
        }
        /// <summary>
        /// Per-year retirement rows filled by CalcIncomeStream, indexed by years after retirement.
        /// DoCalc stops reading at the first zero Age; each array holds 99 entries.
        /// </summary>
        public class IncomeStream
        {
            public int[] Age = new int[99];
            public decimal[] Need = new decimal[99];
            public decimal[] SS = new decimal[99];
            /// <summary>
            /// DALRATRA is the pension column: base income with COLA, plus any annuity payment and
            /// employer-balance draws.
            /// </summary>
            public decimal[] DALRATRA = new decimal[99];
            /// <summary>
            /// DALRATRAValue is the employer DC balance remaining after each row.
            /// </summary>
            public decimal[] DALRATRAValue = new decimal[99];
            public decimal[] DC = new decimal[99];
            /// <summary>
            /// Value is the own DC plus other savings remaining after each row.
            /// </summary>
            public decimal[] Value = new decimal[99];
            public decimal[] Other = new decimal[99];
            public decimal[] Gap = new decimal[99];
            public IncomeStream()
            {
            }

        }

        /// <summary>
        /// Plan terms read from one XML element by DALRATRADetails or built from user inputs.
        /// Fields left unset are zero, null or DateTime.MinValue, which most checks treat as a rule
        /// being off. CalcDALRATRABenefit changes NormalAge, Tier_1_pct, tier years and Average, so
        /// an instance serves one calculation.
        /// </summary>
        public class DALRATRA
        {
            public bool User_Defined;
            public string Name;
            public string State_Code;
            public string Description;
            public DateTime DateEffective;
            public DateTime DateExpire;
            public string Comment;
            public string Source;
            public string URL;
            public string Entered_by;
            public string Rev_Date;
            public string XML;
            public decimal Salary_pct;
            public decimal Salary_pct2;
            public decimal Salary_pct3;
            public int Salary_Age;
            public int Salary_Age2;
            public int Salary_Age3;
            public decimal Career_Factor;
            public int Career_Years;
            public decimal Benefit_Cap;
            public decimal Match_pct;
            /// <summary>
            /// DC_Plan 1 turns on the employer DC projection in CalculateDCInflation and the
            /// run-out age in DoCalc.
            /// </summary>
            public int DC_Plan;
            /// <summary>
            /// Annuity 1 converts the employer DC balance into yearly income using the AFactor
            /// entry for the retirement age.
            /// </summary>
            public int Annuity;
            public decimal AFactor50;
            public decimal AFactor51;
            public decimal AFactor52;
            public decimal AFactor53;
            public decimal AFactor54;
            public decimal AFactor55;
            public decimal AFactor56;
            public decimal AFactor57;
            public decimal AFactor58;
            public decimal AFactor59;
            public decimal AFactor60;
            public decimal AFactor61;
            public decimal AFactor62;
            public decimal AFactor63;
            public decimal AFactor64;
            public decimal AFactor65;
            public decimal AFactor66;
            public decimal AFactor67;
            public decimal AFactor68;
            public decimal AFactor69;
            public decimal AFactor70;
            /// <summary>
            /// NormalAge is the age without early reduction; eligibility rules may overwrite it
            /// during the calculation.
            /// </summary>
            public int NormalAge;
            public int Rule80;
            public int Rule25;
            public int Age57Full;
            public int Rule6210;
            public int Rule6030;
            public decimal COLA;
            public decimal COLA_NY;
            public decimal COLA_MA;
            public decimal COLA_Compound;
            public decimal COLA_Cap;
            public int AKIncreaseAge;
            public decimal AKIncreasePct;
            /// <summary>
            /// A positive Cap limits the factor; for split-date plans it also limits the total
            /// percentage.
            /// </summary>
            public decimal Cap;
            public int SSI;
            public decimal EarlyDecreasePct;
            public DateTime SplitDate1;
            /// <summary>
            /// A SplitDate2 year above 1900 selects the split-date formula when Tier_1_Years is
            /// zero.
            /// </summary>
            public DateTime SplitDate2;
            public DateTime SplitDate3;
            public decimal SplitRate1;
            public decimal SplitRate2;
            public decimal SplitRate3;
            public decimal Tier_1_pct;
            public decimal Tier_2_pct;
            public decimal Tier_3_pct;
            /// <summary>
            /// Tier years are service years, or calendar years when above 1900, converted relative
            /// to the hire year.
            /// </summary>
            public int Tier_1_Years;
            public int Tier_2_Years;
            public int Tier_3_Years;
            /// <summary>
            /// Year_Mult_Pct scales the tiered factor; when it is zero the tiered factor is zero.
            /// </summary>
            public decimal Year_Mult_Pct;
            public decimal Bonus_1_Pct;
            public decimal Bonus_2_Pct;
            public decimal Bonus_3_Pct;
            public int Bonus_1_Years;
            public int Bonus_2_Years;
            public int Bonus_3_Years;
            /// <summary>
            /// Age45 to Age70 form the age-table factors; ages outside the range use the nearest
            /// end.
            /// </summary>
            public decimal Age45;
            public decimal Age46;
            public decimal Age47;
            public decimal Age48;
            public decimal Age49;
            public decimal Age50;
            public decimal Age51;
            public decimal Age52;
            public decimal Age53;
            public decimal Age54;
            public decimal Age55;
            public decimal Age56;
            public decimal Age57;
            public decimal Age58;
            public decimal Age59;
            public decimal Age60;
            public decimal Age61;
            public decimal Age62;
            public decimal Age63;
            public decimal Age64;
            public decimal Age65;
            public decimal Age66;
            public decimal Age67;
            public decimal Age68;
            public decimal Age69;
            public decimal Age70;
            /// <summary>
            /// Year30 to Year45 are service totals compared against the age factor after more than
            /// 30 years.
            /// </summary>
            public decimal Year30;
            public decimal Year31;
            public decimal Year32;
            public decimal Year33;
            public decimal Year34;
            public decimal Year35;
            public decimal Year36;
            public decimal Year37;
            public decimal Year38;
            public decimal Year39;
            public decimal Year40;
            public decimal Year41;
            public decimal Year42;
            public decimal Year43;
            public decimal Year44;
            public decimal Year45;
            public int YearsMin;
            public int AgeMin;
            public int LongBonus30;
            public int LongBonus31;
            public int LongBonus32;
            /// <summary>
            /// Average is the number of final salary years averaged, with zero meaning the entered
            /// salary.
            /// </summary>
            public int Average;

        }
        /// <summary>
        /// Result of CalcDALRATRABenefit: factor, service, salary basis, incomes and the plan
        /// settings that CalculateDCInflation, CalcIncomeStream and DoCalc's output need later.
        /// </summary>
        public class DALRATRAFormula
        {
            public DateTime DateHire;
            /// <summary>
            /// Age is the retirement age passed in, before any rule adjustment.
            /// </summary>
            public int Age;
            /// <summary>
            /// BonusIncome is the annual cash bonus, included in IncomeTotal but not in
            /// IncomeAnnual.
            /// </summary>
            public int BonusIncome;
            /// <summary>
            /// Factor is per year of service, so income is Years × SalaryAnnual × Factor.
            /// </summary>
            public decimal Factor;
            public decimal Years;
            public int YrsAverage;
            public decimal IncomeAnnual;
            public decimal IncomeTotal;
            public decimal SalaryAnnual;
            public decimal SalaryIncPct;
            public int SSI;
            public decimal EarlyDecreasePct;
            public DateTime SplitDate1;
            public DateTime SplitDate2;
            public DateTime SplitDate3;
            public decimal SplitRate1;
            public decimal SplitRate2;
            public decimal SplitRate3;
            public decimal Salary_pct;
            public decimal Salary_pct2;
            public decimal Salary_pct3;
            public decimal Salary_Age;
            public decimal Salary_Age2;
            public decimal Salary_Age3;
            public decimal Career_Factor;
            public int Career_Years;
            public decimal Benefit_Cap;
            public decimal Match_pct;
            public int DC_Plan;
            public int Annuity;
            public decimal AFactor50;
            public decimal AFactor51;
            public decimal AFactor52;
            public decimal AFactor53;
            public decimal AFactor54;
            public decimal AFactor55;
            public decimal AFactor56;
            public decimal AFactor57;
            public decimal AFactor58;
            public decimal AFactor59;
            public decimal AFactor60;
            public decimal AFactor61;
            public decimal AFactor62;
            public decimal AFactor63;
            public decimal AFactor64;
            public decimal AFactor65;
            public decimal AFactor66;
            public decimal AFactor67;
            public decimal AFactor68;
            public decimal AFactor69;
            public decimal AFactor70;

            public decimal COLA;
            public decimal COLA_NY;
            public decimal COLA_MA;
            public decimal COLA_Compound;
            public decimal COLA_Cap;
            public int AKIncreaseAge;
            public decimal AKIncreasePct;
            public string PlanName;
            public string Source;
            public string Description;
        }

    }
}
