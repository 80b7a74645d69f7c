/*
 * Computes a per-paycheck breakdown and what-if figures for changing a pre-tax retirement
 * contribution, returning results through the DataOut packet. DoCalc first reads parameters from
 * an embedded init resource and the input packets, then totals current pre-tax, withholding and
 * after-tax amounts and rejects inconsistent inputs, then runs the requested Action. Federal and
 * state withholding come from a separate WithholdCalc module invoked through BaseCalcLoad by
 * GetWithholding and GetTableList. Every step writes to the shared MyDebug log, which DoCalc
 * recreates on each call, so the helper methods only work after DoCalc has set it.
 */
using System;
using Library;

namespace PaycheckCalc
{
    /// <summary>
    /// Calculator plugged in through BaseCalc: callers construct it once and call DoCalc with an
    /// action name, reading results from DataOut.
    /// </summary>
    public class PaycheckCalc : BaseCalc
    {
        /// <summary>
        /// Debug log shared by DoCalc and every helper method; DoCalc replaces it at the start of
        /// each call, so helpers write into the log of the current call.
        /// </summary>
        Debug MyDebug;

        /// <summary>
        /// Sets VNum, Comment and RPath on the base class from assembly metadata; RPath is later
        /// used as the prefix for the debug file, the resource file and the WithholdCalc module.
        /// </summary>
        public PaycheckCalc()
            : base()
        {
            // AssemblyInfo supplies the version, description and RPath values copied below.
            AssemblyInfo MyAssemblyInfo = new AssemblyInfo();

            VNum    = MyAssemblyInfo.Version.ToString();
            Comment = MyAssemblyInfo.Description;
            RPath   = MyAssemblyInfo.RPath;
            VNum    = "1";
        }

        /*******************************************
            Main function
        *******************************************/
        public override void DoCalc(Packet DataPerson, Packet DataIn, Packet DataOut, string Action)
        {
            // Reset runs before anything else so no key from a previous call leaks into this
            // result; keys written later stay in DataOut even if an exception stops the
            // calculation part way.
            DataOut.Reset();
            DataOut["Version"] = VNum;

            // Setup the debug output
            int i;
            int L, U;
            string DebugFile = string.Empty;

            // A debug file path is built and reported only when the input Debug flag is exactly 1;
            // otherwise the log is constructed with an empty path.
            if (DataIn.GetInt32("Debug") == 1) {
                DebugFile = RPath + @"PaycheckCalc.txt";
                DataOut["Debug"] = DebugFile;
            }

            // Created before the try block so the catch handler and EndOfData below always have a
            // log to write to.
            MyDebug = new Debug(DebugFile);

            // Every failure inside, including the validation exceptions thrown below, is caught
            // and sent to the debug log rather than propagated to the caller.
            try
            {
                ResLoad MyRes = new ResLoad();

                InitFile ini = new InitFile();
                // Reads the init text from a resource inside the PaycheckCalc.NETRes file under
                // RPath; FICASS and FICAMedicare below are the rates later multiplied by gross
                // pay.
                ini.FileText(MyRes.LoadString(RPath + @"PaycheckCalc.NETRes|CalcParams.Init"));
                ini.GetDecimal("Limit402g");
                decimal FICASS = ini.GetDecimal("FICASS");
                decimal FICAMedicare = ini.GetDecimal("FICAMedicare");

                // Input parameters
                string BaseStateCode = "US";
                // Trimmed and upper-cased so the state code passed to WithholdCalc does not depend
                // on how the client record was typed.
                string StateCode = DataPerson.GetString("ClientStateCode").Trim().ToUpper();
                decimal GrossPaycheck = DataIn.GetDecimal("GrossPaycheck");
                int PaychecksPerYear = DataIn.GetInt32("PaychecksPerYear");
                decimal PreEmployeeAmt = DataIn.GetDecimal("PreEmployeeAmt");
                decimal PreDBPlan = DataIn.GetDecimal("PreDBPlan");
                decimal PreLife = DataIn.GetDecimal("PreLife");
                decimal PreHealth = DataIn.GetDecimal("PreHealth");
                decimal PreOther = DataIn.GetDecimal("PreOther");
                decimal PreEmployerAmt = DataIn.GetDecimal("PreEmployerAmt");
                decimal AfterSavings = DataIn.GetDecimal("AfterSavings");
                decimal AfterUnion = DataIn.GetDecimal("AfterUnion");
                decimal AfterDBPlan = DataIn.GetDecimal("AfterDBPlan");
                decimal AfterLife = DataIn.GetDecimal("AfterLife");
                decimal AfterHealth = DataIn.GetDecimal("AfterHealth");
                decimal AfterOther = DataIn.GetDecimal("AfterOther");
                string FederalStatus = DataIn.GetString("FederalStatus");
                int FederalExempt = DataIn.GetInt32("FederalExempt");
                decimal FederalAdd = DataIn.GetDecimal("FederalAdd");
                string StateStatus = DataIn.GetString("StateStatus");
                int StateExempt = DataIn.GetInt32("StateExempt");
                decimal StateAdd = DataIn.GetDecimal("StateAdd");
                decimal WithFederal = DataIn.GetDecimal("WithFederal");
                decimal WithState = DataIn.GetDecimal("WithState");
                decimal FICASS_1 = DataIn.GetDecimal("FICASS");
                decimal FICAMedicare_1 = DataIn.GetDecimal("FICAMedicare");
                decimal NewEmployeeAmt = DataIn.GetDecimal("NewEmployeeAmt");
                decimal NewEmployerAmt = DataIn.GetDecimal("NewEmployerAmt");
                decimal NewSavings = DataIn.GetDecimal("NewSavings");

                // The parameter dump below only writes to the log; it does not change any value
                // used by the calculation.
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();

                // Debug parameter info
                MyDebug.AppendText("Parameters:");
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();
                MyDebug.AppendText("  State Code          = '" + StateCode + @"'");
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Gross Pay           = ");
                MyDebug.AppendNumber(12, GrossPaycheck, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Paychecks Per Year  = ");
                MyDebug.AppendNumber(12, PaychecksPerYear);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Pre-Tax Employee    = ");
                MyDebug.AppendNumber(12, PreEmployeeAmt, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Pre-Tax DB Plan     = ");
                MyDebug.AppendNumber(12, PreDBPlan, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Pre-Tax Life        = ");
                MyDebug.AppendNumber(12, PreLife, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Pre-Tax Health      = ");
                MyDebug.AppendNumber(12, PreHealth, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Pre-Tax Other       = ");
                MyDebug.AppendNumber(12, PreOther, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Pre-Tax Employer    = ");
                MyDebug.AppendNumber(12, PreEmployerAmt, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  After-Tax Savings   = ");
                MyDebug.AppendNumber(12, AfterSavings, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  After-Tax Union     = ");
                MyDebug.AppendNumber(12, AfterUnion, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  After-Tax DB Plan   = ");
                MyDebug.AppendNumber(12, AfterDBPlan, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  After-Tax Life      = ");
                MyDebug.AppendNumber(12, AfterLife, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  After-Tax Health    = ");
                MyDebug.AppendNumber(12, AfterHealth, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  After-Tax Other     = ");
                MyDebug.AppendNumber(12, AfterOther, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Federal Table       = '" + FederalStatus + @"'");
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Federal Exemptions  = ");
                MyDebug.AppendNumber(12, FederalExempt);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Federal Additional  = ");
                MyDebug.AppendNumber(12, FederalAdd, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  State Table         = '" + StateStatus + @"'");
                MyDebug.EndOfLine();
                MyDebug.AppendText("  State Exemptions    = ");
                MyDebug.AppendNumber(12, StateExempt);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  State Additional    = ");
                MyDebug.AppendNumber(12, StateAdd, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Withholding Federal = ");
                MyDebug.AppendNumber(12, WithFederal, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Withholding State   = ");
                MyDebug.AppendNumber(12, WithState, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  FICA SS             = ");
                MyDebug.AppendNumber(12, FICASS_1, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  FICA Medicare       = ");
                MyDebug.AppendNumber(12, FICAMedicare_1, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  New Employee        = ");
                MyDebug.AppendNumber(12, NewEmployeeAmt, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  New Employer        = ");
                MyDebug.AppendNumber(12, NewEmployerAmt, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  New Savings         = ");
                MyDebug.AppendNumber(12, NewSavings, 2);
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();

                // Pre/Withtholding/After totals
                decimal CurrentAfterTax, CurrentPreTax, CurrentWithholding, CurrentTaxablePay;

                // Current pre-tax total sums the employee contribution and other pre-tax
                // deductions; the employer amount is left out because it does not reduce the
                // paycheck.
                CurrentPreTax = PreEmployeeAmt + PreDBPlan + PreLife + PreHealth + PreOther;
                // Current withholding uses the amounts entered by the caller, not calculated ones;
                // the FICA amounts entered here are reused unchanged in every new-pay figure
                // below.
                CurrentWithholding = WithFederal + WithState + FICASS_1 + FICAMedicare_1;
                CurrentAfterTax = AfterSavings + AfterUnion + AfterDBPlan + AfterLife + AfterHealth + AfterOther;

                MyDebug.AppendText("  Current Pre-Tax     = ");
                MyDebug.AppendNumber(12, CurrentPreTax, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Current Withholding = ");
                MyDebug.AppendNumber(12, CurrentWithholding, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Current After-Tax   = ");
                MyDebug.AppendNumber(12, CurrentAfterTax, 2);
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();

                // Taxable/Net totals
                decimal CurrentNetPay;

                // These checks run before the action switch, so every action, including the table
                // list actions, fails when the current figures are inconsistent.
                CurrentTaxablePay = GrossPaycheck - CurrentPreTax;

                // Checked in order: pre-tax above gross first, then withholding above taxable pay,
                // then after-tax above what remains; the first failure ends the call.
                if (CurrentTaxablePay < 0)
                    throw new Exception("The current pre-tax deductions exceed gross pay.");

                if (CurrentTaxablePay < CurrentWithholding)
                    throw new Exception("The current withholding exceeds taxable pay.");

                // Example: gross 2000, pre-tax 300, withholding 400, after-tax 100 gives taxable
                // 1700 and net 1200.
                CurrentNetPay = CurrentTaxablePay - CurrentWithholding - CurrentAfterTax;

                if (CurrentNetPay < 0)
                    throw new Exception("The current after-tax deductions exceed after-tax pay.");

                MyDebug.AppendText("  Current Taxable     = ");
                MyDebug.AppendNumber(12, CurrentTaxablePay, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Current Net         = ");
                MyDebug.AppendNumber(12, CurrentNetPay, 2);
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();

                // 401k info
                decimal RetFundValue, RetFundRoR;
                int YearAccumulate, YearWait;

                // Retirement projection inputs, used only by the VALUES action; RetFundRoR is a
                // percentage, divided by 100 when the growth factors are built.
                RetFundValue = DataIn.GetDecimal("RetFundValue");
                RetFundRoR = DataIn.GetDecimal("RetFundRoR");
                YearAccumulate = DataIn.GetInt32("YearAccumulate");
                YearWait = DataIn.GetInt32("YearWait");

                MyDebug.AppendText("  Fund Value          = ");
                MyDebug.AppendNumber(12, RetFundValue, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Fund Rate of Return = ");
                MyDebug.AppendNumber(12, RetFundRoR, 2);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Years Accumulate    = ");
                MyDebug.AppendNumber(12, YearAccumulate);
                MyDebug.EndOfLine();
                MyDebug.AppendText("  Years Wait          = ");
                MyDebug.AppendNumber(12, YearWait);
                MyDebug.EndOfLine();
                MyDebug.EndOfLine();

                string[] list;
                decimal Withhold_A, Withhold_B, FICASS_2, FICAMedicare_2;
                int iType;
                decimal iTarget;
                decimal Withhold_C, Withhold_D, Withhold_E, Withhold_F, Withhold_G;
                decimal NewTaxablePay, NewWithholding;
                int iReturn;
                decimal NewPreTax, NewFederal, NewState, NewAfterTax, NewNetPay;
                decimal CurrentTaxBracket, CurrentDepositAmt, NewDepositAmt, DeltaDepositAmt,
                    RetFundValueNA, RetFundValueWX, RetFundValueNew, RetFundValueW1, RetFundValueW5,
                    AccumTSA, AccumTaxed, AccumWait1, AccumWait5;

                // Action is trimmed and upper-cased, so matching is case-insensitive; any name not
                // listed reaches the default case and is logged as an error.
                switch (Action.Trim().ToUpper())
                {
                    // ***************************************
                    case "TABLEFEDERAL":
                        // Federal tables are requested with the fixed code "US"; a null list means
                        // WithholdCalc returned no Table array and nothing is written.
                        list = GetTableList(BaseStateCode);
                        if (list != null)
                            for (i = 0, U = list.Length; i < U; i++)
                                DataOut["Table", i] = list[i];
                        break;

                    // ***************************************
                    case "TABLESTATE":
                        // Same as the federal case but with the client's state code, so the
                        // available tables depend on the client record.
                        list = GetTableList(StateCode);
                        if (list != null)
                            for (i = 0, U = list.Length; i < U; i++)
                                DataOut["Table", i] = list[i];
                        break;

                    // ***************************************
                    case "CALCWITHFEDERAL":
                        // Withholding is computed on current taxable pay (gross minus current
                        // pre-tax), and the federal additional amount is added inside
                        // GetWithholding.
                        Withhold_A = GetWithholding(BaseStateCode, CurrentTaxablePay, PaychecksPerYear, FederalStatus, FederalExempt, FederalAdd);
                        DataOut["WithFederal"] = Withhold_A;
                        break;

                    // ***************************************
                    case "CALCWITHSTATE":
                        Withhold_B = GetWithholding(StateCode, CurrentTaxablePay, PaychecksPerYear, StateStatus, StateExempt, StateAdd);
                        DataOut["WithState"] = Withhold_B;
                        break;

                    // ***************************************
                    case "CALCFICASS":
                        // FICA is computed on gross pay, not on taxable pay, using the rate from
                        // the init resource.
                        FICASS_2 = GetFICASS(GrossPaycheck, FICASS);
                        DataOut["FICASS"] = FICASS_2;
                        break;

                    // ***************************************
                    case "CALCFICAMEDICARE":
                        FICAMedicare_2 = GetFICAMedicare(GrossPaycheck, FICAMedicare);
                        DataOut["FICAMedicare"] = FICAMedicare_2;
                        break;

                    // **************************************************
                    case "FIND":
                        // FindType picks which input the search adjusts; only type 0, the employee
                        // pre-tax amount, is handled.
                        iType = DataIn.GetInt32("FindType");

                        // Rejects every nonzero value, matching the single case in the switches
                        // below.
                        if ((iType < 0) || (iType > 0))
                            throw new Exception("Invalid \"FindType\"");

                        iTarget = DataIn.GetDecimal("FindTarget");

                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("FIND");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"----");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("  Find Type           = ");
                        MyDebug.AppendNumber(12, iType);
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("  Find Target         = ");
                        MyDebug.AppendNumber(12, iTarget, 2);
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();

                        // Computes withholding at current taxable pay so the difference from the
                        // entered amounts can be carried into every trial below.
                        Withhold_C = GetWithholding(BaseStateCode, CurrentTaxablePay, PaychecksPerYear, FederalStatus, FederalExempt, FederalAdd);
                        Withhold_D = GetWithholding(StateCode, CurrentTaxablePay, PaychecksPerYear, StateStatus, StateExempt, StateAdd);
                        // Adjustment = calculated minus entered; example: calculated 210, entered
                        // 200 gives 10, which each trial subtracts from its own calculated
                        // withholding.
                        Withhold_E = Withhold_C - WithFederal;
                        Withhold_F = Withhold_D - WithState;

                        // U is reused as the number of halvings: the step starts at 2^30/100 =
                        // 10,737,418.24 and each attempt halves it, so after 30 halvings it is
                        // 0.01.
                        U = 30;
                        Withhold_G = (decimal)Math.Pow(2, U) / 100;

                        // The search starts from a zero employee contribution, not from the
                        // current one.
                        NewEmployeeAmt = new decimal(0);

                        // Binary search over the employee contribution with at most 31 attempts;
                        // each attempt computes the net pay change that contribution would give
                        // and moves toward the target.
                        for (i = 0; i <= U; i++)
                        {
                            MyDebug.EndOfLine();
                            MyDebug.AppendText(@"  ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~");
                            MyDebug.EndOfLine();
                            MyDebug.AppendText("  Attempt " + i.ToString().PadLeft(2, ' ') + "          = ");
                            MyDebug.AppendNumber(12, NewEmployeeAmt, 2);
                            MyDebug.EndOfLine();

                            // Only the local PreEmployeeAmt is replaced, so the trial value
                            // affects this search alone.
                            switch (iType)
                            {
                                case 0:
                                    PreEmployeeAmt = NewEmployeeAmt;
                                    break;
                            }

                            // iReturn is the search direction: -1 lowers the contribution, 0
                            // stops, +1 raises it.
                            iReturn = 0;

                            // Calculate New Taxable Pay using PreEmployeeAmt
                            NewPreTax = PreEmployeeAmt + PreDBPlan + PreLife + PreHealth + PreOther;

                            NewTaxablePay = GrossPaycheck - NewPreTax;

                            // A contribution larger than gross pay counts as too high, so the
                            // search steps back down.
                            if (NewTaxablePay < 0)
                            {
                                iReturn = -1;
                                MyDebug.AppendText(@"  (negative taxable pay)");
                                MyDebug.EndOfLine();
                            }
                            else
                            {
                                // Calculate New Withholding using NewTaxablePay
                                Withhold_C = GetWithholding(BaseStateCode, NewTaxablePay, PaychecksPerYear, FederalStatus, FederalExempt, FederalAdd);
                                Withhold_D = GetWithholding(StateCode, NewTaxablePay, PaychecksPerYear, StateStatus, StateExempt, StateAdd);
                                // Keeps the gap between entered and calculated withholding;
                                // example: new calculated 180 with adjustment 10 gives 170.
                                NewFederal = Withhold_C - Withhold_E;
                                NewState = Withhold_D - Withhold_F;

                                NewWithholding = NewFederal + NewState + FICASS_1 + FICAMedicare_1;

                                // Calculate Net Pay using NewTaxablePay, NewWithholding, and AfterTax
                                NewAfterTax = NewSavings + AfterUnion + AfterDBPlan + AfterLife + AfterHealth + AfterOther;

                                // New after-tax uses NewSavings in place of the current after-tax
                                // savings; the other after-tax deductions stay as entered.
                                NewNetPay = NewTaxablePay - NewWithholding - NewAfterTax;

                                // A negative net pay also means the contribution is too high, so
                                // it is treated like the negative taxable case.
                                if (NewNetPay < 0)
                                {
                                    iReturn = -1;
                                    MyDebug.AppendText(@"  (negative net pay)");
                                    MyDebug.EndOfLine();
                                }
                                else
                                {
                                    // Compares the net pay change with the target: example current
                                    // net 1200, target -50, trial net 1160 gives sign(10) = +1, so
                                    // the contribution is raised to lower net pay further.
                                    iReturn = Math.Sign(NewNetPay - CurrentNetPay - iTarget);

                                    MyDebug.EndOfLine();
                                    // Maps -1, 0 and +1 to the labels lower, found and higher by
                                    // shifting the sign into array index 0 to 2.
                                    MyDebug.AppendText(@"  (answer = " + new string[] { "lower", "found", "higher" }[iReturn + 1] + @")");
                                    MyDebug.EndOfLine();
                                }
                            }

                            // Stops on an exact match, or at the first attempt when even a zero
                            // contribution is too much, leaving the result at zero.
                            if ((iReturn == 0) || ((i == 0) && (iReturn == -1)))
                                break;

                            // Halving happens before the move, so the first move is 5,368,709.12
                            // and the last, after attempt 30, is 0.005.
                            Withhold_G *= 0.5m;

                            // Adds or subtracts the step in the direction given by iReturn; the
                            // amount can pass through negative values while the search narrows.
                            NewEmployeeAmt += Withhold_G * iReturn;

                        }

                        MyDebug.EndOfLine();
                        MyDebug.AppendText("  Final Result        = ");
                        MyDebug.AppendNumber(12, NewEmployeeAmt, 2);
                        MyDebug.EndOfLine();

                        switch (iType)
                        {
                            case 0:
                                // Subtracting 0.001 before rounding sends a half-cent result down:
                                // 123.455 becomes 123.454 and rounds to 123.45 instead of landing
                                // on a midpoint.
                                DataOut["NewEmployeeAmt"] = Math.Round(NewEmployeeAmt - 0.001m, 2);
                                break;
                        }

                        break;

                    // **************************************************
                    case "VALUES":
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText("VALUES");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"------");
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();

                        // Withholding Adjust
                        Withhold_C = GetWithholding(BaseStateCode, CurrentTaxablePay, PaychecksPerYear, FederalStatus, FederalExempt, FederalAdd);
                        // Same adjustment as in FIND: calculated withholding at current taxable
                        // pay minus the entered amounts.
                        Withhold_D = GetWithholding(StateCode, CurrentTaxablePay, PaychecksPerYear, StateStatus, StateExempt, StateAdd);
                        Withhold_E = Withhold_C - WithFederal;
                        Withhold_F = Withhold_D - WithState;

                        // Withholding Adjust for Federal and State
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"  Old Withholding:");
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"            Calculated    - Entered     = Adjustment");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"    Federal ");
                        MyDebug.AppendNumber(14, Withhold_C, 2);
                        MyDebug.AppendNumber(14, WithFederal, 2);
                        MyDebug.AppendNumber(14, Withhold_E, 2);
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"    State   ");
                        MyDebug.AppendNumber(14, Withhold_D, 2);
                        MyDebug.AppendNumber(14, WithState, 2);
                        MyDebug.AppendNumber(14, Withhold_F, 2);
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();

                        // Calc Pre-Tax Calculate New Taxable Pay
                        NewPreTax = NewEmployeeAmt + PreDBPlan + PreLife + PreHealth + PreOther;

                        // The new pre-tax total uses the NewEmployeeAmt input, for example the
                        // value FIND returned, in place of the current employee contribution.
                        NewTaxablePay = GrossPaycheck - NewPreTax;

                        // Unlike FIND, a revised contribution above gross pay ends the call
                        // instead of being corrected.
                        if (NewTaxablePay < 0)
                            throw new Exception("The revised pre-tax deductions exceed gross pay.");

                        MyDebug.AppendText(@"  New Pre-Tax         = ");
                        MyDebug.AppendNumber(12, NewPreTax, 2);
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"  New Taxable         = ");
                        MyDebug.AppendNumber(12, NewTaxablePay, 2);
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();

                        // Withholding using NewTaxablePay
                        Withhold_C = GetWithholding(BaseStateCode, NewTaxablePay, PaychecksPerYear, FederalStatus, FederalExempt, FederalAdd);
                        Withhold_D = GetWithholding(StateCode, NewTaxablePay, PaychecksPerYear, StateStatus, StateExempt, StateAdd);
                        // New withholding is the calculated amount at the new taxable pay minus
                        // the adjustment, the same rule each FIND trial uses.
                        NewFederal = Withhold_C - Withhold_E;
                        NewState = Withhold_D - Withhold_F;

                        // New Withholding
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"  New Withholding:");
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"            Calculated    + Adjustment  = New");
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"    Federal ");
                        MyDebug.AppendNumber(14, Withhold_C, 2);
                        MyDebug.AppendNumber(14, Withhold_E, 2);
                        MyDebug.AppendNumber(14, NewFederal, 2);
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"    State   ");
                        MyDebug.AppendNumber(14, Withhold_D, 2);
                        MyDebug.AppendNumber(14, Withhold_F, 2);
                        MyDebug.AppendNumber(14, NewState, 2);
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();

                        // FICA stays at the entered amounts because it is based on gross pay,
                        // which the contribution does not change here.
                        NewWithholding = NewFederal + NewState + FICASS_1 + FICAMedicare_1;
                        NewAfterTax = NewSavings + AfterUnion + AfterDBPlan + AfterLife + AfterHealth + AfterOther;
                        NewNetPay = NewTaxablePay - NewWithholding - NewAfterTax;

                        MyDebug.AppendText(@"  New Withholding     = ");
                        MyDebug.AppendNumber(12, NewWithholding, 2);
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"  New After-Tax       = ");
                        MyDebug.AppendNumber(12, NewAfterTax, 2);
                        MyDebug.EndOfLine();
                        MyDebug.AppendText(@"  New Net             = ");
                        MyDebug.AppendNumber(12, NewNetPay, 2);
                        MyDebug.EndOfLine();
                        MyDebug.EndOfLine();

                        // Deltas are new minus current, so a positive DeltaEmployeeAmt means a
                        // larger contribution.
                        DataOut["DeltaEmployeeAmt"] = NewEmployeeAmt - PreEmployeeAmt;
                        DataOut["DeltaEmployerAmt"] = NewEmployerAmt - PreEmployerAmt;
                        DataOut["DeltaSavings"] = NewSavings - AfterSavings;

                        DataOut["CurrentPreTax"] = CurrentPreTax;
                        DataOut["CurrentTaxablePay"] = CurrentTaxablePay;
                        DataOut["CurrentWithholding"] = CurrentWithholding;
                        DataOut["CurrentAfterTax"] = CurrentAfterTax;
                        DataOut["CurrentNetPay"] = CurrentNetPay;

                        DataOut["NewPreTax"] = NewPreTax;
                        DataOut["NewTaxablePay"] = NewTaxablePay;
                        DataOut["NewWithholding"] = NewWithholding;
                        DataOut["NewAfterTax"] = NewAfterTax;
                        DataOut["NewNetPay"] = NewNetPay;

                        DataOut["DeltaTaxablePay"] = NewTaxablePay - CurrentTaxablePay;
                        DataOut["DeltaNetPay"] = NewNetPay - CurrentNetPay;

                        DataOut["AdjustFederal"] = Withhold_E;
                        DataOut["AdjustState"] = Withhold_F;
                        DataOut["NewFederal"] = NewFederal;
                        DataOut["NewState"] = NewState;
                        DataOut["DeltaFederal"] = NewFederal - WithFederal;
                        DataOut["DeltaState"] = NewState - WithState;

                        // 401-k projection
                        RetFundValueNA = RetFundValue;
                        // Five fund balances start from the same current value: current deposits,
                        // switch after YearWait years, new deposits from the start, switch after
                        // one year and switch after five years.
                        RetFundValueWX = RetFundValue;
                        RetFundValueNew = RetFundValue;
                        RetFundValueW1 = RetFundValue;
                        RetFundValueW5 = RetFundValue;

                        // These accumulate only the change in deposit amount, not the whole fund,
                        // so they show the value of the change alone.
                        AccumTSA = new decimal(0);
                        AccumTaxed = new decimal(0);
                        AccumWait1 = new decimal(0);
                        AccumWait5 = new decimal(0);

                        // Deposits per paycheck include the employer amount, unlike the pre-tax
                        // total used for taxable pay.
                        CurrentDepositAmt = PreEmployeeAmt + PreEmployerAmt;
                        NewDepositAmt = NewEmployeeAmt + NewEmployerAmt;
                        // Below, Withhold_F and Withhold_G are reused for withholding at one
                        // dollar above NewTaxablePay; the state adjustment was already written to
                        // AdjustState, and Withhold_C and Withhold_D still hold withholding at
                        // NewTaxablePay.
                        DeltaDepositAmt = NewDepositAmt - CurrentDepositAmt;

                        // Calculate Federal Tax Bracket
                        Withhold_F = GetWithholding(BaseStateCode, NewTaxablePay + 1, PaychecksPerYear, FederalStatus, FederalExempt, FederalAdd);

                        // Calculate State Tax Bracket
                        Withhold_G = GetWithholding(StateCode, NewTaxablePay + 1, PaychecksPerYear, StateStatus, StateExempt, StateAdd);

                        // Calculate Tax Bracket Ratio
                        CurrentTaxBracket = (Withhold_F + Withhold_G) - (Withhold_C + Withhold_D);

                        // Limit tax bracket ratio
                        if (CurrentTaxBracket < 0)
                            CurrentTaxBracket = 0;
                        else if (CurrentTaxBracket > 0.6m)
                            CurrentTaxBracket = 0.6m;

                        // The bracket is the extra combined withholding caused by one more dollar
                        // of pay, held between 0 and 0.6; the additional amounts cancel in the
                        // difference. Example: bracket 0.35 and a deposit change of 100 give an
                        // after-tax deposit of 65.00.
                        decimal AfterTaxDeposit = Math.Round(DeltaDepositAmt * (1 - CurrentTaxBracket), 2);

                        // Growth rate for money kept outside the plan, reduced by the same
                        // bracket; example: 7 percent and bracket 0.35 give 4.55 percent.
                        decimal RetFundValueRoR = RetFundRoR * (1 - CurrentTaxBracket);

                        DataOut["CurrentDeposit"] = CurrentDepositAmt;
                        DataOut["NewDeposit"] = NewDepositAmt;
                        DataOut["DeltaDeposit"] = NewDepositAmt - CurrentDepositAmt;

                        // Annual figures multiply per-paycheck amounts by PaychecksPerYear without
                        // compounding.
                        DataOut["AnnDepositTSA"] = DeltaDepositAmt * PaychecksPerYear;
                        DataOut["AnnDepositTaxed"] = AfterTaxDeposit * PaychecksPerYear;
                        // Per-year tax difference between depositing the change before tax and
                        // saving its after-tax equivalent.
                        DataOut["AnnDepositDiff"] = (DeltaDepositAmt - AfterTaxDeposit) * PaychecksPerYear;

                        DataOut["TaxBracket"] = CurrentTaxBracket;

                        // Per-paycheck growth factor from the yearly rate: 7 percent over 26
                        // paychecks gives 1.07^(1/26), about 1.0026, so 26 steps compound back to
                        // 1.07.
                        decimal RoR_A = (decimal)Math.Pow((double)(1m + RetFundRoR * 0.01m), 1d / PaychecksPerYear);
                        // Same conversion for the after-tax rate, used only for AccumTaxed.
                        decimal RoR_B = (decimal)Math.Pow((double)(1m + RetFundValueRoR * 0.01m), 1d / PaychecksPerYear);

                        // Outer loop runs one pass per projected year; when YearAccumulate is zero
                        // or less nothing compounds, every cost below is zero and no yearly arrays
                        // are written.
                        for (L = 0; L < YearAccumulate; L++)
                        {
                            // Each paycheck adds its deposit first and then applies one period of
                            // growth, so a deposit earns growth in the period it is made.
                            for (i = 0; i < PaychecksPerYear; i++)
                            {
                                // Pre-tax change grows at the full rate while its after-tax
                                // equivalent grows at the taxed rate; their gap is reported as
                                // AccumDiff.
                                AccumTSA = (AccumTSA + DeltaDepositAmt) * RoR_A;
                                AccumTaxed = (AccumTaxed + AfterTaxDeposit) * RoR_B;

                                // Baseline that keeps current deposits for the whole projection.
                                RetFundValueNA = (RetFundValueNA + CurrentDepositAmt) * RoR_A;

                                // Uses current deposits for the first YearWait years and new
                                // deposits afterwards; a YearWait of zero makes it match
                                // RetFundValueNew.
                                if (L < YearWait)
                                    RetFundValueWX = (RetFundValueWX + CurrentDepositAmt) * RoR_A;
                                else
                                    RetFundValueWX = (RetFundValueWX + NewDepositAmt) * RoR_A;

                                RetFundValueNew = (RetFundValueNew + NewDepositAmt) * RoR_A;

                                // Fixed one-year delay; AccumWait1 only starts collecting the
                                // deposit change once the switch happens.
                                if (L < 1)
                                    RetFundValueW1 = (RetFundValueW1 + CurrentDepositAmt) * RoR_A;
                                else
                                {
                                    RetFundValueW1 = (RetFundValueW1 + NewDepositAmt) * RoR_A;
                                    AccumWait1 = (AccumWait1 + DeltaDepositAmt) * RoR_A;
                                }

                                // Fixed five-year delay; with five or fewer projection years
                                // AccumWait5 stays zero.
                                if (L < 5)
                                    RetFundValueW5 = (RetFundValueW5 + CurrentDepositAmt) * RoR_A;
                                else
                                {
                                    RetFundValueW5 = (RetFundValueW5 + NewDepositAmt) * RoR_A;
                                    AccumWait5 = (AccumWait5 + DeltaDepositAmt) * RoR_A;
                                }
                            }

                            // Year-end balances are indexed by year starting at 0 and rounded only
                            // on output, so compounding keeps full precision.
                            DataOut["RetFundCurrent", L] = Math.Round(RetFundValueNA, 2);
                            DataOut["RetFundWait", L] = Math.Round(RetFundValueWX, 2);
                            DataOut["RetFundNew", L] = Math.Round(RetFundValueNew, 2);
                        }

                        // Compare New TA to Old TA
                        DataOut["CostOfNoChange"] = Math.Round(RetFundValueNew - RetFundValueNA, 2);
                        // Each cost is the projected final balance lost by not switching to new
                        // deposits right away, relative to the scenario named.
                        DataOut["CostOfWaitX"] = Math.Round(RetFundValueNew - RetFundValueWX, 2);
                        DataOut["CostOfWait1"] = Math.Round(RetFundValueNew - RetFundValueW1, 2);
                        DataOut["CostOfWait5"] = Math.Round(RetFundValueNew - RetFundValueW5, 2);

                        // TSA
                        DataOut["AccumTSA"] = Math.Round(AccumTSA, 2);
                        // Rounded separately, so AccumDiff is rounded from the unrounded values
                        // and may differ by a cent from subtracting the two outputs.
                        DataOut["AccumTaxed"] = Math.Round(AccumTaxed, 2);
                        // Difference between the pre-tax and after-tax paths for the deposit
                        // change at the end of the projection.
                        DataOut["AccumDiff"] = Math.Round(AccumTSA - AccumTaxed, 2);

                        // Compare New TSA to Old TSA
                        DataOut["Cost2Wait1"] = Math.Round(AccumTSA - AccumWait1, 2);
                        // Value of the deposit change lost by starting it after one or five years
                        // instead of at once.
                        DataOut["Cost2Wait5"] = Math.Round(AccumTSA - AccumWait5, 2);

                        // Builds a tab-separated list that becomes comma-separated: "Compare"
                        // alone, or "Compare,Retire" when either deposit amount is positive.
                        string s = "\t";

                        s += "Compare\t";

                        if ((CurrentDepositAmt > 0) || (NewDepositAmt > 0))
                            s += "Retire\t";

                        // Trim removes the leading and trailing tabs before the remaining tabs
                        // become commas.
                        DataOut["GraphList"] = s.Trim().Replace("\t", ",");

                        break;

                    // **************************************************

                    default:
                        // Unknown actions throw inside the try block, so they end up in the debug
                        // log like any other error.
                        throw new Exception(@"Unknown action """ + Action + @"""");
                }
            }
            catch (Exception E)
            {
                // Only the message reaches the log; DoCalc returns normally and the caller gets
                // whatever keys were written before the failure.
                MyDebug.Exception(E.Message);
            }

            // Runs after both normal completion and a caught exception, so the log is finished on
            // every path.
            MyDebug.EndOfData();
        }

        /// <summary>
        /// Asks WithholdCalc for the names of the withholding tables for a state code; returns null
        /// when the reply has no Table array, so callers must check for null.
        /// </summary>
        private string[] GetTableList(string state_code)
        {
            // Stays null unless the reply contains a Table array.
            string[] result = null;

            MyDebug.EndOfLine();
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"GET TABLE LIST:");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  State Code          = '" + state_code + @"'");
            MyDebug.EndOfLine();

            MyDebug.EndOfLine();
            MyDebug.AppendText(@"Invoke WithholdCalc.dll Action 'TableList'");
            MyDebug.EndOfLine();

            Packet DataPerson = new Packet();
            Packet DataIn = new Packet();
            Packet DataOut = new Packet();

            // The debug flag is passed on so WithholdCalc keeps its own log only when this
            // calculator is recording one.
            DataIn["Debug"] = MyDebug.IsRecording ? 1 : 0;
            DataIn["TaxStateCode"] = state_code;

            // Empty DataPerson packet: WithholdCalc gets the state code only through DataIn.
            BaseCalcLoad.Invoke(RPath, @"WithholdCalc", DataPerson, DataIn, DataOut, @"TableList");

            // When WithholdCalc reports a debug file, its contents are copied into this log
            // between separator lines so one file shows the whole call chain.
            if (DataOut.TestValue("Debug"))
            {
                MyDebug.AppendText(@"========================================================");
                MyDebug.EndOfLine();
                MyDebug.AppendFile(DataOut.GetString("Debug"));
                MyDebug.EndOfLine();
                MyDebug.AppendText(@"========================================================");
                MyDebug.EndOfLine();
            }

            // Copies the table names in order; an array of size zero gives an empty array rather
            // than null.
            if (DataOut.TestArray("Table"))
            {
                int Size = DataOut.SizeArray("Table");
                result = new string[Size];

                for (int i = 0; i < Size; i++)
                {
                    result[i] = DataOut.GetString("Table", i);
                    MyDebug.AppendText(@"  - '" + result[i] + @"'");
                    MyDebug.EndOfLine();
                }

                MyDebug.AppendText(@"      " + Size.ToString() + @" Item(s).");
                MyDebug.EndOfLine();
            }

            return result;
        }

        /// <summary>
        /// Calls WithholdCalc's Values action for one paycheck and adds the flat additional amount
        /// afterwards; the additional amount is never sent to WithholdCalc. Fresh packets are built
        /// on every call, and FIND calls it twice per attempt.
        /// </summary>
        private decimal GetWithholding(string state_code, decimal tax_pay, int pay_per_year, string table_name, int exemptions, decimal additional)
        {
            decimal result = 0;

            MyDebug.EndOfLine();
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"GET WITHHOLDING:");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  State Code          = '" + state_code + @"'");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Taxable Pay         = ");
            MyDebug.AppendNumber(12, tax_pay, 2);
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Paychecks Per Year  = ");
            MyDebug.AppendNumber(12, pay_per_year);
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Table Name          = '" + table_name + @"'");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Exemptions          = ");
            MyDebug.AppendNumber(12, exemptions);
            MyDebug.EndOfLine();

            MyDebug.EndOfLine();
            MyDebug.AppendText(@"Invoke WithholdCalc.dll Action 'Values'");
            MyDebug.EndOfLine();

            Packet DataPerson = new Packet();
            Packet DataIn = new Packet();
            Packet DataOut = new Packet();

            // Same debug handshake as GetTableList: WithholdCalc records only when this log is
            // recording.
            DataIn["Debug"] = MyDebug.IsRecording ? 1 : 0;
            DataIn["TaxStateCode"] = state_code;
            DataIn["SalaryPerPaycheck"] = tax_pay;
            DataIn["PaychecksPerYear"] = pay_per_year;
            DataIn["TableName"] = table_name;
            DataIn["Exemptions"] = exemptions;

            // The taxable pay goes out under the key SalaryPerPaycheck, so WithholdCalc works on
            // pay after pre-tax deductions.
            BaseCalcLoad.Invoke(RPath, @"WithholdCalc", DataPerson, DataIn, DataOut, @"Values");

            // Nested debug output from WithholdCalc is copied inline, as in GetTableList.
            if (DataOut.TestValue("Debug"))
            {
                MyDebug.AppendText(@"========================================================");
                MyDebug.EndOfLine();
                MyDebug.AppendFile(DataOut.GetString("Debug"));
                MyDebug.EndOfLine();
                MyDebug.AppendText(@"========================================================");
                MyDebug.EndOfLine();
            }

            // WithholdingTax is the per-paycheck amount WithholdCalc returns for the given table
            // and exemptions.
            decimal withholding_1 = DataOut.GetDecimal("WithholdingTax");

            // Example: 150.00 from WithholdCalc plus 20.00 additional returns 170.00; because the
            // same amount is added at both pay levels, it cancels in the bracket calculation.
            result = withholding_1 + additional;

            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Withholding         = ");
            MyDebug.AppendNumber(12, withholding_1, 2);
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Additional          = ");
            MyDebug.AppendNumber(12, additional, 2);
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"                        ------------");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Result              = ");
            MyDebug.AppendNumber(12, result, 2);
            MyDebug.EndOfLine();

            return result;
        }

        /// <summary>
        /// Social Security tax as a flat rate times gross pay, with no rounding; the factor is
        /// logged to four decimals.
        /// </summary>
        private decimal GetFICASS(decimal gross_pay, decimal factor)
        {
            // Example: gross 2000 with factor 0.05 gives 100.00.
            decimal result = gross_pay * factor;

            MyDebug.EndOfLine();
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"GET FICA SS:");
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"  Gross Pay           = ");
            MyDebug.AppendNumber(12, gross_pay, 2);
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"  Factor              = ");
            MyDebug.AppendNumber(12, factor, 4);
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"                        ------------");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Result              = ");
            MyDebug.AppendNumber(12, result, 2);
            MyDebug.EndOfLine();

            return result;
        }

        /// <summary>
        /// Medicare tax computed the same way as GetFICASS, with its own rate from the init
        /// resource.
        /// </summary>
        private decimal GetFICAMedicare(decimal gross_pay, decimal factor)
        {
            // Not rounded here; CALCFICAMEDICARE writes the full-precision product to DataOut.
            decimal result = gross_pay * factor;

            MyDebug.EndOfLine();
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"GET FICA MEDICARE:");
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"  Gross Pay           = ");
            MyDebug.AppendNumber(12, gross_pay, 2);
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"  Factor              = ");
            MyDebug.AppendNumber(12, factor, 4);
            MyDebug.EndOfLine();

            MyDebug.AppendText(@"                        ------------");
            MyDebug.EndOfLine();
            MyDebug.AppendText(@"  Result              = ");
            MyDebug.AppendNumber(12, result, 2);
            MyDebug.EndOfLine();

            return result;
        }

    }
}
