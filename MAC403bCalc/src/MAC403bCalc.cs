/*
 * Works out a person's yearly contribution maximum from a packet of inputs and writes the figures
 * to DataOut. DoCalc takes the plan year from DateIll and the age from the date of birth or a
 * stored age. For the VALUES action it builds a Plan403b table of per-year limits, runs four
 * worksheets on it, and combines their finished values in Formula403b, so all four must exist
 * first; each intermediate figure is written out as formatted text. CALCBASIC skips the worksheets
 * and splits the base limit and age-50 catch-up against salary alone. Exceptions inside the
 * calculation go to the Debug object and are not rethrown.
 */
using Library;
using System;

namespace MAC403bCalc
{
    public class MAC403bCalc : BaseCalc
    {
        public MAC403bCalc()
        {
            AssemblyInfo assyInfo = new AssemblyInfo();
            VNum = assyInfo.Version.ToString();
            Comment = assyInfo.Description;
            RPath = assyInfo.RPath;
            // This replaces the version read from AssemblyInfo, so the Version key DoCalc writes
            // carries this literal.
            VNum = "2017.1.0";
        }

        public override void DoCalc(Packet DataPerson, Packet DataIn, Packet DataOut, string Action)
        {
            // Earlier outputs are cleared first, so a failed run leaves only Version, the Debug
            // path if set, and whatever keys were written before the exception.
            DataOut.Reset();
            DataOut["Version"] = VNum;
            string Path = string.Empty;
            // Debug output is switched on only by a Debug value of 1; the log path under RPath is
            // also returned so the caller can find it.
            if (DataIn.GetInt32("Debug") == 1)
            {
                Path = RPath + "Debug.txt";
                DataOut["Debug"] = Path;
            }
            Debug Dbg = new Debug(Path);
            // An unknown action, a failed read or any other exception in this block is handed to
            // Dbg.Exception, and Dbg.EndOfData still runs afterwards.
            try
            {
                DateTime DateIll = DataIn.GetDateTime("DateIll");
                // The plan year is the calendar year of DateIll; it selects every limit in
                // Plan403b and the Dec 31 end date in Worksheet4.
                int XYear = DateIll.Year;
                int XAge;
                // Age is a difference of calendar years with month and day ignored: a DOB of
                // 1970-11-30 with DateIll in 2020 gives 50, even before that birthday. Without
                // ClientDOB the stored ClientAge is used as given.
                if (DataPerson.TestValue("ClientDOB"))
                {
                    DateTime DOB = DataPerson.GetDateTime("ClientDOB");
                    XAge = XYear - DOB.Year;
                }
                else
                {
                    XAge = DataPerson.GetInt32("ClientAge");
                }
                DateTime XEEDate = DataIn.GetDateTime("DateHire");
                string EmployerName = DataIn.GetString("EmployerName");
                decimal XAnnual = DataIn.GetDecimal("SalaryAnnual");
                decimal PctDB = DataIn.GetDecimal("DBPercent");
                decimal DCC = DataIn.GetDecimal("DCAmount");
                decimal ThisDC = DataIn.GetDecimal("ThisContrib");
                decimal OtherDC = DataIn.GetDecimal("OtherContrib");
                decimal PDCC = DataIn.GetDecimal("PriorDCContrib");
                decimal PLTSA = DataIn.GetDecimal("PriorLimitContrib");
                bool isOrg = DataIn.GetBoolean("Organization");
                // For a year outside 2002–2025, TSA.Year becomes 0, Limit and Catchup stay 0 and
                // Limit415 is 40000. Worksheet3 and Worksheet4 still receive the unchanged XYear.
                Plan403b TSA = new Plan403b(XYear);
                // Matching is case-insensitive after trimming, so " values " selects VALUES.
                switch (Action.Trim().ToUpper())
                {
                    case "VALUES":
                        Worksheet1 WS1 = new Worksheet1(TSA, XAnnual, PctDB, DCC);
                        Worksheet2 WS2 = new Worksheet2(TSA, ThisDC, OtherDC);
                        Worksheet3 WS3 = new Worksheet3(TSA, XYear, XAge);
                        // PriorDCContrib and PriorLimitContrib become Worksheet4's two prior
                        // totals, and the Organization flag becomes its isEdu switch.
                        Worksheet4 WS4 = new Worksheet4(XEEDate, XYear, PDCC, PLTSA, isOrg);
                        Formula403b Final = new Formula403b(WS1, WS2, WS3, WS4);

                        // Yeer reports TSA.Year, which reads 0 for an out-of-range year instead of
                        // XYear.
                        DataOut["Yeer"] = TSA.Year;
                        DataOut["Cap415"] = TextForm.SetReal(Convert.ToDecimal(Final.Cap415), 0);
                        DataOut["XMAA"] = TextForm.SetReal(Final.MaximumAddition, 0);
                        DataOut["AddThree"] = TextForm.SetReal(Final.AddLines, 0);
                        DataOut["XMAC"] = TextForm.SetReal(Final.Result, 0);
                        DataOut["AnnualSalary"] = TextForm.SetReal(XAnnual, 0);
                        DataOut["PctDB"] = TextForm.SetPercent(PctDB, 2);
                        DataOut["DBCont"] = TextForm.SetReal(WS1.DBCont, 0);
                        DataOut["DCCont"] = TextForm.SetReal(WS1.DCCont, 0);
                        DataOut["PreTax"] = TextForm.SetReal(WS1.Pretax, 0);
                        DataOut["Worksheet1"] = TextForm.SetReal(WS1.Result, 0);
                        DataOut["PlanLimit"] = TextForm.SetReal(Convert.ToDecimal(WS2.YearLimit), 0);
                        DataOut["ElectThis"] = TextForm.SetReal(WS2.ThisERDC, 0);
                        DataOut["ElectOther"] = TextForm.SetReal(WS2.OtherERDC, 0);
                        DataOut["PreRPC"] = TextForm.SetReal(WS2.TotalDC, 0);
                        DataOut["Worksheet2"] = TextForm.SetReal(WS2.Result, 0);
                        DataOut["Catchup50"] = TextForm.SetReal(Convert.ToDecimal(WS3.LimitAge50), 0);
                        DataOut["XAge"] = XAge.ToString();
                        // The DOB text is for display only; without ClientDOB it is a single
                        // space.
                        if (DataPerson.TestValue("ClientDOB"))
                        {
                            DateTime DOB = DataPerson.GetDateTime("ClientDOB");
                            DataOut["DOB"] = "based on date of birth of " + DOB.ToString("MMMM d, yyyy");
                        }
                        else
                        {
                            DataOut["DOB"] = " ";
                        }
                        DataOut["Worksheet3"] = TextForm.SetReal(Convert.ToDecimal(WS3.Result), 0);
                        DataOut["YOS"] = TextForm.SetReal(WS4.FullYears, 2);
                        DataOut["XEEDate"] = XEEDate.ToString("MMMM d, yyyy");
                        DataOut["X5KYOS"] = TextForm.SetReal(WS4.FiveGrandTimes, 0);
                        DataOut["PriorTSA"] = TextForm.SetReal(WS4.TotalPrior, 0);
                        DataOut["PriorExcess"] = TextForm.SetReal(WS4.TotalPriorLong, 0);
                        DataOut["XLimit1"] = TextForm.SetReal(WS4.Limit1, 0);
                        DataOut["XLimit2"] = TextForm.SetReal(WS4.Limit2, 0);
                        DataOut["XLimit3"] = TextForm.SetReal(WS4.Limit3, 0);
                        DataOut["Worksheet4"] = TextForm.SetReal(WS4.Result, 0);
                        break;

                    case "CALCBASIC":
                        // The limits are ints, cast to decimal so salary can reduce them.
                        decimal Max = (decimal)TSA.Limit;
                        decimal Cat = (decimal)TSA.Catchup;
                        if (XAge < 50)
                        {
                            Cat = 0;
                        }
                        // When salary cannot cover limit plus catch-up, the catch-up is kept and
                        // the base limit shrinks. In 2020 at age 55 with salary 20000, Max is
                        // 20000 - 6000 = 14000 and Cat stays 6000. With salary 4000, Max would be
                        // -2000, so Max is set to 0 and Cat drops to 4000, keeping the total equal
                        // to salary.
                        if (XAnnual < Max + Cat)
                        {
                            Max = XAnnual - Cat;
                            if (Max < 0)
                            {
                                Cat += Max;
                                Max = 0;
                            }
                        }
                        // Math.Round without a mode uses banker's rounding, so a half goes to the
                        // even whole number.
                        DataOut["403bLimit"] = Math.Round(Max, 0);
                        DataOut["403bCatchup"] = Math.Round(Cat, 0);
                        DataOut["403bMaximum"] = Math.Round((Max + Cat), 0);
                        break;

                    // The catch below traps this, so an unknown action ends as a Dbg.Exception
                    // message rather than an error for the caller.
                    default: throw new Exception("Unknown action \"" + Action + "\"");
                }
            }
            catch (Exception e)
            {
                Dbg.Exception(e.Message);
            }
            Dbg.EndOfData();
        }

        /// <summary>
        /// Holds the limits for one plan year; the constructors and the Year setter all call
        /// SetLimits, so the limits follow year.
        /// </summary>
        public class Plan403b
        {   // Maximum annual deferrals by year
            private int year;
            private int limit;
            private int catchup;
            private int limit415;

            public Plan403b(int PlanYear)
            {
                year = PlanYear;
                SetLimits();
            }

            /// <summary>
            /// Uses the current calendar year from the local clock.
            /// </summary>
            public Plan403b()
            {
                year = DateTime.Now.Year;
                SetLimits();
            }

            public int Year
            { get { return year; } set { year = value; SetLimits(); } }

            public int Limit
            { get { return limit; } }

            public int Catchup
            { get { return catchup; } }

            public int Limit415
            { get { return limit415; } }

            /// <summary>
            /// Only years 2002 to 2025 assign limit and catchup. Outside that range year is forced
            /// to 0 and those two fields are left as they were, which is 0 on a new object.
            /// </summary>
            private void SetLimits()
            {
                if (year < 2002 || year > 2025)
                {
                    year = 0;
                }
                else
                {
                    // Years from 2017 through 2025 share one value. For 2002 to 2006, the last
                    // branch gives 10000 plus 1000 per year after 2001: 2002 gives 11000 and 2006
                    // gives 15000.
                    if (year >= 2017) { limit = 18000; }
                    else if (year == 2016) { limit = 18000; }
                    else if (year == 2015) { limit = 18000; }
                    else if (year == 2014) { limit = 17500; }
                    else if (year == 2013) { limit = 17500; }
                    else if (year == 2012) { limit = 17000; }
                    else if (year > 2008) { limit = 16500; }
                    else if (year > 2006) { limit = 15500; }
                    else { limit = 10000 + ((year - 2001) * 1000); }

                    // Catch-up steps the same way: 2002 gives 1000, 2005 gives 4000, and 2006 to
                    // 2008 give 5000.
                    if (year > 2014) { catchup = 6000; }
                    else if (year > 2008) { catchup = 5500; }
                    else if (year > 2005) { catchup = 5000; }
                    else { catchup = (year - 2001) * 1000; }
                }
                // Limit415 is set for every year, including a year already forced to 0, which
                // falls into the first branch and gets 40000. Years after 2017 keep 54000.
                if (year < 2004) { limit415 = 40000; }
                else if (year == 2004) { limit415 = 41000; }
                else if (year == 2005) { limit415 = 42000; }
                else if (year == 2006) { limit415 = 44000; }
                else if (year == 2007) { limit415 = 45000; }
                else if (year == 2008) { limit415 = 46000; }
                else if (year == 2009) { limit415 = 49000; }
                else if (year == 2010) { limit415 = 49000; }
                else if (year == 2011) { limit415 = 49000; }
                else if (year == 2012) { limit415 = 50000; }
                else if (year == 2013) { limit415 = 51000; }
                else if (year == 2014) { limit415 = 52000; }
                else if (year == 2015) { limit415 = 53000; }
                else if (year == 2016) { limit415 = 53000; }
                else if (year == 2017) { limit415 = 54000; }
                else { limit415 = 54000; }
            }
        }

        /// <summary>
        /// The ceiling is includable pay plus catch-up, and the result is the smaller of that
        /// ceiling and the sum of catch-up, remaining base limit and long-service amount.
        /// </summary>
        public class Formula403b
        {
            private decimal general;
            private int cap415;
            private int age50;
            private decimal max;
            private decimal deferrallimit;
            private decimal longlimit;
            private decimal total;
            private decimal result;

            public Formula403b(Worksheet1 WS1, Worksheet2 WS2, Worksheet3 WS3, Worksheet4 WS4)
            {
                general = WS1.Result;
                cap415 = WS1.Limit415;
                age50 = WS3.Result;
                // Worksheet1 already caps its Result at Limit415, so this Min returns general.
                // Example for 2018: salary 60000 with 5 percent DB and 2000 DC leaves 55000,
                // capped to 54000; at age 52 the 6000 catch-up makes max 60000.
                max = Math.Min(general, cap415) + age50;
                deferrallimit = WS2.Result;
                longlimit = WS4.Result;
                total = age50 + deferrallimit + longlimit;
                // Continuing the example: deferrals of 3000 and 1000 leave 14000 in Worksheet2,
                // and with no long-service amount total is 6000 + 14000 = 20000, so Result is
                // 20000.
                result = Math.Min(max, total);
            }

            public decimal General
            { get { return general; } }

            public int Cap415
            { get { return cap415; } }

            public int Age50
            { get { return age50; } }

            public decimal MaximumAddition
            { get { return max; } }

            public decimal DeferralLimit
            { get { return deferrallimit; } }

            public decimal LongLimit
            { get { return longlimit; } }

            public decimal AddLines
            { get { return total; } }

            public decimal Result
            { get { return result; } }
        }

        public class Worksheet1
        {
            private decimal salary;
            private decimal dbCont;
            private decimal dbPct;
            private decimal dcCont;
            private decimal pretax;
            private decimal includable;
            private int limit415;


            /// <summary>
            /// dbpct is a percentage number scaled by 0.01, so 5 on a salary of 60000 gives dbCont
            /// 3000. pre is the DC amount added to it to form pretax.
            /// </summary>
            public Worksheet1(Plan403b TSA, decimal sal, decimal dbpct, decimal pre)
            {
                salary = sal;
                dbPct = dbpct;
                dbCont = dbPct * 0.01M * salary;
                dcCont = pre;
                pretax = dbCont + dcCont;
                limit415 = TSA.Limit415;
                // Includable pay is salary minus pretax, cut to the plan year's Limit415 and then
                // raised to 0 if negative, so Result stays between 0 and Limit415.
                includable = salary - pretax;
                if (includable > limit415)
                {
                    includable = limit415;
                }
                if (includable < 0)
                {
                    includable = 0;
                }
            }

            public decimal Salary
            { get { return salary; } }

            public decimal DBPct
            { get { return dbPct; } }

            public decimal DBCont
            { get { return dbCont; } }

            public decimal DCCont
            { get { return dcCont; } }

            public decimal Pretax
            { get { return pretax; } }

            public int Limit415
            { get { return limit415; } }

            public decimal Result
            { get { return includable; } }
        }

        public class Worksheet2
        {
            private int yearlimit;
            private decimal thiserdc;
            private decimal othererdc;
            private decimal totaldc;
            private decimal electivelimit;

            /// <summary>
            /// Result is the year's base limit minus deferrals in both plans, floored at 0: limit
            /// 18000 less 3000 and 1000 gives 14000, and deferrals totalling 20000 give 0.
            /// </summary>
            public Worksheet2(Plan403b TSA, decimal terdc, decimal oerdc)
            {
                yearlimit = TSA.Limit;
                thiserdc = terdc;
                othererdc = oerdc;
                totaldc = thiserdc + othererdc;
                electivelimit = yearlimit - totaldc;
                if (electivelimit < 0)
                {
                    electivelimit = 0;
                }
            }

            public int YearLimit
            { get { return yearlimit; } }

            public decimal ThisERDC
            { get { return thiserdc; } }

            public decimal OtherERDC
            { get { return othererdc; } }

            public decimal TotalDC
            { get { return totaldc; } }

            public decimal Result
            { get { return electivelimit; } }
        }

        public class Worksheet3
        {
            private int limitage50;
            private int age;
            private int planyear;
            private int result;

            /// <summary>
            /// LimitAge50 always holds the year's catch-up for display. Result equals it only at
            /// age 50 or over, so age 49 gives 0.
            /// </summary>
            public Worksheet3(Plan403b TSA, int year, int agenow)
            {
                age = agenow;
                planyear = year;
                limitage50 = TSA.Catchup;
                if (age >= 50)
                {
                    result = TSA.Catchup;
                }
                else
                {
                    result = 0;
                }
            }

            public int LimitAge50
            { get { return limitage50; } }

            public int Result
            { get { return result; } }

            public int Age
            { get { return age; } }

            public int PlanYear
            { get { return planyear; } }
        }

        public class Worksheet4
        {
            private decimal fullyears;
            private decimal fivegrandtimes;
            private decimal limit1;
            private decimal limit2;
            private decimal limit3;
            private decimal longlimit;
            private decimal eePrior;
            private decimal eePriorLong;
            private DateTime ERDate;
            private DateTime Dec31;

            /// <summary>
            /// Service runs from erdate to Dec 31 of planyear, as whole days divided by 365.25 and
            /// rounded to two places. A hire on 2000-01-01 with plan year 2017 gives 6574 days, or
            /// 17.9986 years, which rounds to 18.00.
            /// </summary>
            public Worksheet4(DateTime erdate, int planyear, decimal eeprior, decimal eepriorlong, bool isEdu)
            {
                eePrior = eeprior;
                ERDate = erdate;
                eePriorLong = eepriorlong;
                Dec31 = new DateTime(planyear, 12, 31);
                TimeSpan DateDiff = Dec31.Subtract(ERDate);
                fullyears = Math.Round(DateDiff.Days / 365.25M, 2);
                // The 15-year test uses the rounded figure, so 14.996 counts as 15.00. A hire date
                // after Dec 31 gives negative years and takes the zero branch.
                if (fullyears >= 15)
                {
                    // Any amount is allowed only when isEdu is true; otherwise every figure,
                    // including Result, is 0.
                    if (isEdu)
                    {
                        fivegrandtimes = fullyears * 5000;
                        limit1 = fivegrandtimes - eePrior;
                        if (limit1 < 0)
                        {
                            limit1 = 0;
                        }
                        limit2 = 15000 - eePriorLong;        // 2 -- up to $15,000
                        if (limit2 < 0)
                        {
                            limit2 = 0;
                        }
                        limit3 = 3000;                       // 3 -- up to $3,000
                        // Result is the smallest of the three. With 18 years, 70000 prior and
                        // 10000 prior long-service, limit1 is 90000 - 70000 = 20000, limit2 is
                        // 5000 and limit3 is 3000, so Result is 3000.
                        longlimit = Math.Min(limit1, Math.Min(limit2, limit3));
                    }
                    else { fivegrandtimes = 0; limit1 = 0; limit2 = 0; limit3 = 0; longlimit = 0; }
                }
                else { fivegrandtimes = 0; limit1 = 0; limit2 = 0; limit3 = 0; longlimit = 0; }
            }

            public decimal FullYears
            { get { return fullyears; } }
            public DateTime EmploymentDate
            { get { return ERDate; } }
            public decimal FiveGrandTimes
            { get { return fivegrandtimes; } }
            public decimal TotalPrior
            { get { return eePrior; } }
            public decimal TotalPriorLong
            { get { return eePriorLong; } }
            public decimal Limit1
            { get { return limit1; } }
            public decimal Limit2
            { get { return limit2; } }
            public decimal Limit3
            { get { return limit3; } }
            public decimal Result
            { get { return longlimit; } }
        }
    }
}
