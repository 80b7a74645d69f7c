/*
 * Drives a paycheck comparison form: text boxes hold the current and new pre-tax contribution, the
 * employer match is derived from a match-type dropdown, and the entries are pulled into data sets
 * and passed to a calculation named PaycheckCalc. That calculation runs either through a service
 * call or a local invoke, depending on p_mode. Results feed a chain of cached stages (values,
 * graph make, graph show, output, preview), each guarded by a Valid flag and built on demand by a
 * Do method that first makes sure the stage before it is valid. Any edit calls NoValue, which
 * clears the values flag and cascades through the No methods so every later stage is rebuilt. Form
 * events also save store data on closing and persist the chosen font size and window scaling.
 */
using Library;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace PaycheckForm
{
public partial class PaycheckForm:
BaseForm
{
    #region "Form Specific"
    /// <summary>
    /// Derives the current employee contribution as a percentage of gross and writes it to two
    /// decimals. For example, 150 on a gross of 3000 gives 150 / 3000 * 100 = 5, shown through
    /// SetPercent. A zero gross short-circuits to 0.00%, so the division never divides by zero.
    /// </summary>
    private void CalcPreEmployeePct
    (
    )
    {
        decimal t_gross;
        decimal t_pct;
        decimal t_amt;

        t_gross = TextForm.GetDecimal(TextGross.Text);
        if (t_gross == 0)
        {
            TextPreEmployeePct.Text = "0.00%";
            return;
        }

        t_amt = TextForm.GetDecimal(TextPreEmployeeAmt.Text);
        t_pct = t_amt / t_gross * 100;
        TextPreEmployeePct.Text = TextForm.SetPercent(t_pct,2);
        return;
    }

    /// <summary>
    /// Computes the employer match for the current contribution from the match type in
    /// DropPreEmployerMatch. Index 0 gives no match. Index 1 pays a flat percent of gross taken
    /// from TextPreEmployerPct. Index 2 matches the employee amount dollar for dollar. Index 3
    /// matches the employee amount but caps it at a percent of gross taken from TextPreEmployerCap.
    /// Any other index, including -1 when nothing is selected, leaves the amount at zero.
    /// </summary>
    private void CalcPreEmployerAmt
    (
    )
    {
        decimal t_amt;
        int t_select;
        decimal t_gross;
        decimal t_pct;
        decimal t_cap;
        decimal t_limit;

        // Starts at zero so the no-match and unselected cases still write $0.00.
        t_amt = 0;
        t_select = this.DropPreEmployerMatch.SelectedIndex;

        switch (t_select)
        {
            case 0:
                //nothing;
                break;
            // Example: gross 3000 and percent 3 give 3000 * 3 / 100 = 90, whatever the employee
            // contributes.
            case 1:
                t_gross = TextForm.GetDecimal(TextGross.Text);
                t_pct =   TextForm.GetDecimal(TextPreEmployerPct.Text);
                t_amt =   t_gross * t_pct / 100;
                break;
            case 2:
                t_amt =   TextForm.GetDecimal(TextPreEmployeeAmt.Text);
                break;
            // Example: employee 200, gross 3000 and cap 4 give a limit of 3000 * 4 / 100 = 120, so
            // the match is cut to 120; an employee amount of 100 stays at 100.
            case 3:
                t_amt =   TextForm.GetDecimal(TextPreEmployeeAmt.Text);
                t_gross = TextForm.GetDecimal(TextGross.Text);
                t_cap =   TextForm.GetDecimal(TextPreEmployerCap.Text);
                t_limit = t_gross * t_cap / 100;
                if (t_amt > t_limit)
                {
                    t_amt = t_limit;
                }
                break;
            default:
                //nothing;
                break;
        }
        TextPreEmployerAmt.Text = TextForm.SetDollar(t_amt,2);
        return;
    }

    /// <summary>
    /// Turns the new contribution percentage into dollars of gross; for example, 6 on 3000 gives
    /// 180. It then recomputes the percentage back from the formatted dollar text, so the percent
    /// box agrees with the amount actually displayed.
    /// </summary>
    private void CalcNewEmployeeAmt
    (
    )
    {
        decimal t_gross;
        decimal t_pct;
        decimal t_amt;

        t_gross = TextForm.GetDecimal(TextGross.Text);
        t_pct = TextForm.GetDecimal(TextNewEmployeePct.Text);
        t_amt = t_gross * t_pct / 100;
        TextNewEmployeeAmt.Text = TextForm.SetDollar(t_amt,2);
        CalcNewEmployeePct();

        return;
    }

    /// <summary>
    /// Same as CalcPreEmployeePct but for the new contribution, with the same zero-gross guard that
    /// writes 0.00% instead of dividing.
    /// </summary>
    private void CalcNewEmployeePct
    (
    )
    {
        decimal t_gross;
        decimal t_pct;
        decimal t_amt;

        t_gross = TextForm.GetDecimal(TextGross.Text);
        if (t_gross == 0)
        {
            TextNewEmployeePct.Text = "0.00%";
            return;
        }

        t_amt = TextForm.GetDecimal(TextNewEmployeeAmt.Text);
        t_pct = t_amt / t_gross * 100;
        TextNewEmployeePct.Text = TextForm.SetPercent(t_pct,2);
        return;
    }

    /// <summary>
    /// Applies the same match rules as CalcPreEmployerAmt, but types 2 and 3 use the new
    /// contribution as the employee amount. The match type, percent and cap all come from the Pre
    /// controls, so one set of match settings governs both the current and the new scenario.
    /// </summary>
    private void CalcNewEmployerAmt
    (
    )
    {
        decimal t_amt;
        int t_select;
        decimal t_gross;
        decimal t_pct;
        decimal t_cap;
        decimal t_limit;

        t_amt = 0;
        t_select = this.DropPreEmployerMatch.SelectedIndex;

        switch (t_select)
        {
            case 0:
                //nothing;
                break;
            case 1:
                t_gross = TextForm.GetDecimal(TextGross.Text);
                t_pct =   TextForm.GetDecimal(TextPreEmployerPct.Text);
                t_amt =   t_gross * t_pct / 100;
                break;
            case 2:
                t_amt =   TextForm.GetDecimal(TextNewEmployeeAmt.Text);
                break;
            case 3:
                t_amt =   TextForm.GetDecimal(TextNewEmployeeAmt.Text);
                t_gross = TextForm.GetDecimal(TextGross.Text);
                t_cap =   TextForm.GetDecimal(TextPreEmployerCap.Text);
                t_limit = t_gross * t_cap / 100;
                if (t_amt > t_limit)
                {
                    t_amt = t_limit;
                }
                break;
            default:
                //nothing;
                break;
        }
        TextNewEmployerAmt.Text = TextForm.SetDollar(t_amt,2);
        return;
    }

    /// <summary>
    /// Enables only the input the chosen match type uses and blanks the others. The percent box is
    /// enabled for type 1 and the cap box for type 3. Neither is enabled for types 0 and 2, or when
    /// nothing is selected. A newly enabled box that is empty is seeded with a formatted zero
    /// percent; existing text is kept so switching back does not lose an entry.
    /// </summary>
    private void ResolveEmployerMatch
    (
    )
    {
        int t_select;

        t_select = this.DropPreEmployerMatch.SelectedIndex;
        if (t_select != -1)
        {
            switch (t_select)
            {
                case 0:
                    TextPreEmployerPct.Text = String.Empty;
                    TextPreEmployerPct.Enabled = false;
                    TextPreEmployerCap.Text = String.Empty;
                    TextPreEmployerCap.Enabled = false;
                    break;
                case 1:
                    TextPreEmployerPct.Enabled = true;
                    if (TextPreEmployerPct.Text.Length == 0)
                    {
                        TextPreEmployerPct.Text = TextForm.SetPercent(0,2);;
                    }

                    TextPreEmployerCap.Text = String.Empty;
                    TextPreEmployerCap.Enabled = false;
                    break;
                case 2:
                    TextPreEmployerPct.Text = String.Empty;
                    TextPreEmployerPct.Enabled = false;
                    TextPreEmployerCap.Text = String.Empty;
                    TextPreEmployerCap.Enabled = false;
                    break;
                case 3:
                    TextPreEmployerPct.Text = String.Empty;
                    TextPreEmployerPct.Enabled = false;
                    TextPreEmployerCap.Enabled = true;
                    if (TextPreEmployerCap.Text.Length == 0)
                    {
                        TextPreEmployerCap.Text = TextForm.SetPercent(0,2);
                    }
                    break;
                default:
                    //nothing;
                    break;
            }
        }
        else
        {
            TextPreEmployerPct.Text = String.Empty;
            TextPreEmployerPct.Enabled = false;
            TextPreEmployerCap.Text = String.Empty;
            TextPreEmployerCap.Enabled = false;
        }
        // Both employer amounts are recalculated last, after the boxes are set, because both read
        // the percent and cap fields this method may have just blanked.
        CalcPreEmployerAmt();
        CalcNewEmployerAmt();
        return;
    }

    private void ResolveAssumptions
    (
    )
    {
        // The assumptions group is editable only while RadioGraph1 is checked.
        this.GroupAssumptions.Enabled = this.RadioGraph1.Checked;
        return;
    }

    /// <summary>
    /// Reruns the Values calculation into DataOut with the current DataIn, then forces the graph to
    /// be rebuilt and redrawn and discards any built output. It does not pull the form fields
    /// first, so DataIn holds whatever the last pull left in it.
    /// </summary>
    private void ResolveRetFundGraph
    (
    )
    {
        QuoteDirty = true;
        // Lets pending paint and input messages run before the wait cursor goes up and the
        // blocking calculation starts.
        Application.DoEvents();
        this.Cursor = Cursors.WaitCursor;

        if (p_mode == ProxyMode.Service)
        {
            BaseCalcLoad.Service
                (
                this,
                p_setup,
                ServiceURL,
                ServiceTimeout,
                ServiceGate,
                ServiceKey,
                "PaycheckCalc",
                DataPerson,
                DataIn,
                DataOut,
                "Values"
                );
        }
        else
        {
            BaseCalcLoad.Invoke
                (
                RPath,
                "PaycheckCalc",
                DataPerson,
                DataIn,
                DataOut,
                "Values"
                );
        }
        this.Cursor = Cursors.Default;

        // Both graph flags are cleared so that DoGraphShow passes its guard and, through
        // DoGraphMake, regenerates and redraws the graph. DoGraphMake also calls DoValue, which
        // returns at once while ValidValue is still true.
        ValidGraphMake = false;
        ValidGraphShow = false;
        DoGraphShow();
        // Output rendered from the earlier results is dropped so the next preview reprints from
        // the new ones.
        NoOutput();
        return;
    }

    // Application specific functions

    private void ResetContribution
    (
    )
    {
        // Restores the new contribution to the current one, then recomputes its percentage and the
        // new employer match from it.
        TextNewEmployeeAmt.Text = TextPreEmployeeAmt.Text;
        CalcNewEmployeePct();
        CalcNewEmployerAmt();
        return;
    }

    private void ResetSavings
    (
    )
    {
        // Copies the after-savings amount back into the new savings field; no recalculation
        // follows.
        TextNewSavings.Text = TextAfterSavings.Text;
        return;
    }

    private void TransferSavings
    (
    )
    {
        // Moves the whole after-tax savings into the pre-tax contribution: the new contribution
        // becomes the current contribution plus savings (200 plus 50 gives 250), its percent and
        // match are recomputed, and new savings is zeroed.
        decimal t_old;
        decimal t_new;

        t_old = TextForm.GetDecimal(TextPreEmployeeAmt.Text);
        t_new = TextForm.GetDecimal(TextAfterSavings.Text);
        TextNewEmployeeAmt.Text = TextForm.SetDollar(t_old + t_new,2);
        CalcNewEmployeePct();
        CalcNewEmployerAmt();
        TextNewSavings.Text = "$0.00";
        return;
    }

    /// <summary>
    /// Selects the item equal to i. Items are unboxed as int, so the list must hold ints, as
    /// PayPerYearFill adds them. If nothing matches, the first item is selected; an empty list is
    /// left untouched.
    /// </summary>
    private void PayPerYearFind
    (
    ComboBox c,
    int      i
    )
    {
        int t_count;
        int t_index;
        bool t_found;

        t_count = c.Items.Count;
        if (t_count > 0)
        {
            t_found = false;
            for (t_index=0; t_index<t_count; t_index++)
            {
                if ((int)c.Items[t_index] == i)
                {
                    c.SelectedIndex = t_index;
                    t_found = true;
                    break;
                }
            }
            if (!t_found)
            {
                c.SelectedIndex = 0;
            }
        }
        return;
    }

    private void PayPerYearFill
    (
    ComboBox c
    )
    {
        int t_per;

        // Refills the list with the integers 1 through 52, so each value sits at index value - 1.
        c.Items.Clear();
        for (t_per = 0; t_per < 52; t_per ++)
        {
            c.Items.Add(t_per + 1);
        }
        return;
    }

    /// <summary>
    /// Same lookup as PayPerYearFind, used for the year list: an exact int match, else the first
    /// item, else nothing when the list is empty.
    /// </summary>
    private void NumYearsFind
    (
    ComboBox c,
    int      i
    )
    {
        int t_count;
        int t_index;
        bool t_found;

        t_count = c.Items.Count;
        if (t_count > 0)
        {
            t_found = false;
            for (t_index=0; t_index<t_count; t_index++)
            {
                if ((int)c.Items[t_index] == i)
                {
                    c.SelectedIndex = t_index;
                    t_found = true;
                    break;
                }
            }
            if (!t_found)
            {
                c.SelectedIndex = 0;
            }
        }
        return;
    }

    private void NumYearsFill
    (
    ComboBox c,
    int      year_from,
    int      year_to
    )
    {
        // Adds every integer from year_from to year_to inclusive; 1 and 40 give 40 items. If
        // year_to is below year_from, the count is zero or negative and the list stays empty.
        int t_count;
        int t_per;

        c.Items.Clear();
        t_count = year_to - year_from + 1;
        for (t_per = 0; t_per < t_count; t_per ++)
        {
            c.Items.Add(year_from + t_per);
        }
        return;
    }
    #endregion

    #region "Decision Functions"
    /// <summary>
    /// Runs the calculation in Find mode to solve for one input, writing the answer into DataFind.
    /// Entries are validated first. A Validation exception switches to the tab holding the
    /// offending control, focuses it and shows the message, and the find is then skipped. With
    /// find_type 0 the solved new employee contribution replaces the new contribution box, and its
    /// percent and match are recomputed.
    /// </summary>
    private void DoFind
    (
    int     find_type,
    decimal find_target
    )
    {
        bool t_error;

        QuoteDirty = true;
        Application.DoEvents();
        t_error = false;

        try
        {
            // Each pull copies form entries into its data set and can throw Validation; the first
            // failure stops the remaining pulls.
            PullDataDescribe(false);
            PullDataPerson(false);
            PullDataIn(false);
        }
        catch (Validation e)
        {
            t_error = true;
            TabMain.SelectedTab = e.TheTab;
            e.TheControl.Focus();
            MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
        }
        if (!t_error)
        {
            // The solver's type and target travel in DataIn alongside the freshly pulled entries.
            DataIn["FindType"] = find_type;
            DataIn["FindTarget"] = find_target;

            this.Cursor = Cursors.WaitCursor;
            if (p_mode == ProxyMode.Service)
            {
                BaseCalcLoad.Service
                    (
                    this,
                    p_setup,
                    ServiceURL,
                    ServiceTimeout,
                    ServiceGate,
                    ServiceKey,
                    "PaycheckCalc",
                    DataPerson,
                    DataIn,
                    DataFind,
                    "Find"
                    );
            }
            else
            {
                BaseCalcLoad.Invoke
                    (
                    RPath,
                    "PaycheckCalc",
                    DataPerson,
                    DataIn,
                    DataFind,
                    "Find"
                    );
            }

            // Only type 0 has a result to apply; any other type runs the solver but changes
            // nothing on the form.
            switch (find_type)
            {
            case 0://EmployeeAmt
                TextNewEmployeeAmt.Text = TextForm.SetDollar(DataFind.GetDecimal("NewEmployeeAmt"),2);
                CalcNewEmployeePct();
                CalcNewEmployerAmt();
                break;
            default:
                break;
            }
            // The contribution has changed, so the cached values and everything built on them are
            // invalidated.
            NoValue();
            this.Cursor = Cursors.Default;
        }
        return;
    }

    /// <summary>
    /// Builds the Values results once and caches them behind ValidValue; later calls return the
    /// cached flag without recalculating. When the new net pay comes back negative, it adjusts the
    /// inputs and calls itself again. First the shortfall is taken from new savings; if savings
    /// cannot cover it, savings is zeroed and DoFind solves for a contribution that absorbs the
    /// rest. Only a non-negative net pay sets ValidValue, pushes DataOut to the form and loads the
    /// graph and presentation name lists. It returns false when validation fails.
    /// </summary>
    private bool DoValue
    (
    )
    {
        bool t_error;
        decimal t_net;
        decimal t_save;
        decimal t_over;
        string s_graph;
        string s_present;
        string[] g_set;
        string[] p_set;
        char[] t_delimiter;

        if (!ValidValue)
        {
            QuoteDirty = true;
            Application.DoEvents();
            t_error = false;

            try
            {
                PullDataDescribe(false);
                PullDataPerson(false);
                PullDataIn(false);
            }
            catch (Validation e)
            {
                t_error = true;
                TabMain.SelectedTab = e.TheTab;
                e.TheControl.Focus();
                MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            if (!t_error)
            {
                this.Cursor = Cursors.WaitCursor;
                if (p_mode == ProxyMode.Service)
                {
                    BaseCalcLoad.Service
                        (
                        this,
                        p_setup,
                        ServiceURL,
                        ServiceTimeout,
                        ServiceGate,
                        ServiceKey,
                        "PaycheckCalc",
                        DataPerson,
                        DataIn,
                        DataOut,
                        "Values"
                        );
                }
                else
                {
                    BaseCalcLoad.Invoke
                        (
                        RPath,
                        "PaycheckCalc",
                        DataPerson,
                        DataIn,
                        DataOut,
                        "Values"
                        );
                }
                t_net = DataOut.GetDecimal("NewNetPay");
                if (t_net < 0)
                {
                    // t_net is negative, so adding it lowers savings by the shortfall: savings 300
                    // and net -100 give 200, which becomes the new savings.
                    t_save = DataIn.GetDecimal("NewSavings") + t_net;
                    if (t_save < 0)
                    {
                        // Change savings to zero
                        TextNewSavings.Text = "$0.00";

                        // Find a new contribution to makeup excess overfunding
                        t_over = DataOut.GetDecimal("DeltaNetPay") - t_save;
                        // t_save is negative here, so subtracting it adds the part savings could
                        // not cover; for example, DeltaNetPay 400 and t_save -50 give a target of
                        // 450.
                        DoFind(0,t_over);
                    }
                    else
                    {
                        // Change savings to positive
                        TextNewSavings.Text = TextForm.SetDollar(t_save,2);
                    }
                    // The recursive call re-pulls the edited fields and recalculates. It repeats
                    // until net pay is not negative or validation fails.
                    DoValue();
                }
                else
                {
                    ValidValue = true;
                    PushDataOut();
                    // GraphList is a comma-separated list of graph names. An empty string is kept
                    // as an empty array, because Split on an empty string would return one empty
                    // name.
                    s_graph = DataOut.GetString("GraphList");
                    g_set = new string[0];
                    if (s_graph.Length > 0)
                    {
                        t_delimiter = new char[] { ',' };
                        g_set = s_graph.Split(t_delimiter);
                    }
                    GraphNameList(g_set);

                    s_present = "\tFutureName";
                    p_set = new string[0];
                    if (s_present.Length > 0)
                    {
                        t_delimiter = new char[] { };
                        p_set = s_present.Trim().Split(t_delimiter);
                    }
                    PresentNameList(p_set);
                }
                // The cursor is reset inside the no-error branch; a validation failure never set
                // the wait cursor.
                this.Cursor = Cursors.Default;
            }
        }
        return ValidValue;
    }

    /// <summary>
    /// Makes the graph only after values are valid. The &amp;&amp; short-circuits, so DoValue runs
    /// only while the graph is stale. The graph name comes from the selected graph control through
    /// GraphNameGet. An empty name leaves ValidGraphMake false, so the next call tries again.
    /// </summary>
    private bool DoGraphMake
    (
    )
    {
        string g_name;

        if ((!ValidGraphMake) && DoValue())
        {
            QuoteDirty = true;
            Application.DoEvents();
            g_name = GraphNameGet(GraphControl());
            if (g_name.Length > 0)
            {
                GraphInvoke(g_name,TheGraph);
                LabelGraphText.Text = TheGraph.Description;
                ValidGraphMake = true;
            }
        }
        return ValidGraphMake;
    }

    private bool DoGraphShow
    (
    )
    {
        // Draws TheGraph into PictureGraph, first making it through DoGraphMake if needed. One
        // call from the graph tab therefore builds whichever stages are missing.
        if ((!ValidGraphShow) && DoGraphMake())
        {
            Application.DoEvents();
            GraphDisplay(TheGraph,PictureGraph);
            ValidGraphShow = true;
        }
        return ValidGraphShow;
    }

    /// <summary>
    /// Renders the client report into TheCanvas once values are valid. In the two store modes, the
    /// advisor name, advisor company and client name are required, and a missing one is reported
    /// like any field error. The print calculation runs only when at least one page is selected.
    /// Otherwise the canvas is merely reset and output still counts as valid.
    /// </summary>
    private bool DoOutput
    (
    )
    {
        bool t_error;
        string t_printer;

        if ((!ValidOutput) && DoValue())
        {
            QuoteDirty = true;
            Application.DoEvents();
            t_error = false;

            try
            {
                if (Mode == BaseFormMode.StoreDisk || Mode == BaseFormMode.StoreInternet)
                {
                    // The checks run in this order, so only the first missing entry is reported.
                    if (DataPerson.GetString("AgentName").Length == 0)
                    {
                        throw new Validation(
                            "Enter the advisor name",
                            TextAgentNameFirst
                            );
                    }
                    if (DataPerson.GetString("AgentAgency").Length == 0)
                    {
                        throw new Validation(
                            "Enter the advisor company",
                            TextAgentAgency
                            );
                    }
                    if (DataPerson.GetString("ClientName").Length == 0)
                    {
                        throw new Validation(
                            "Enter the client name",
                            TextClientNameFirst
                            );
                    }
                }
                PullDataOptPrint(false);
            }
            catch (Validation e)
            {
                t_error = true;
                TabMain.SelectedTab = e.TheTab;
                e.TheControl.Focus();
                MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            if (!t_error)
            {
                this.Cursor = Cursors.WaitCursor;
                t_printer = DataOptPrint.GetString("Printer");
                // The canvas is cleared for the chosen printer before any pages are drawn into it.
                TheCanvas.Reset(t_printer);
                if ((DataOptPrint.GetInt32("PageCover") == 1) ||
                    (DataOptPrint.GetInt32("PageDisclosure") == 1) ||
                    (DataOptPrint.GetInt32("PageOverview") == 1) ||
                    (DataOptPrint.GetInt32("PageComparison") == 1) ||
                    (DataOptPrint.GetInt32("PageGraph") == 1)
                   )
                {
                    if (p_mode == ProxyMode.Service)
                    {
                        BasePrintLoad.Service
                            (
                            this,
                            p_setup,
                            ServiceURL,
                            ServiceTimeout,
                            ServiceGate,
                            ServiceKey,
                            "PaycheckPrint",
                            "TIFF",
                            DataPerson,
                            DataIn,
                            DataOut,
                            DataOptPrint,
                            TheCanvas
                            );
                    }
                    else
                    {
                        BasePrintLoad.Invoke
                            (
                            RPath,
                            "PaycheckPrint",
                            DataPerson,
                            DataIn,
                            DataOut,
                            DataOptPrint,
                            TheCanvas
                            );
                    }
                }
                ValidOutput = true;
                this.Cursor = Cursors.Default;
            }
        }
        return ValidOutput;
    }

    private bool DoPreview
    (
    )
    {
        int t_resolution;

        // Shows the built output in PreviewPrint. PageMaxWidth is divided by 1440 after a decimal
        // cast, which keeps the fraction: 12240 gives 8.5 rather than the 8 that integer division
        // would give. PixelPerInch turns that width into the draw resolution.
        if ((!ValidPreview) && DoOutput())
        {
            Application.DoEvents();
            t_resolution = PreviewPrint.PixelPerInch((decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH);
            TheCanvas.DrawResolution = t_resolution;
            TheCanvas.ToPreview(PreviewPrint);
            ValidPreview = true;
        }
        return ValidPreview;
    }

    /// <summary>
    /// Invalidates the values and, only if they were valid, the graph and output built from them.
    /// The No chain mirrors the Do chain, so clearing one stage clears every stage after it. When
    /// values are already invalid, only QuoteDirty is set.
    /// </summary>
    private void NoValue
    (
    )
    {
        QuoteDirty = true;
        if (ValidValue)
        {
            ValidValue = false;
            NoGraphMake();
            NoOutput();
        }
        return;
    }

    /// <summary>
    /// Drops the graph data and its description text, then the displayed image, only when a graph
    /// was made.
    /// </summary>
    private void NoGraphMake
    (
    )
    {
        QuoteDirty = true;
        if (ValidGraphMake)
        {
            ValidGraphMake = false;
            TheGraph.Reset();
            LabelGraphText.Text = String.Empty;
            NoGraphShow();
        }
        return;
    }

    private void NoGraphShow
    (
    )
    {
        // Clears the displayed image so a stale graph is never shown beside new values.
        if (ValidGraphShow)
        {
            ValidGraphShow = false;
            PictureGraph.Image = null;
        }
        return;
    }

    /// <summary>
    /// Empties the canvas, then the preview that was drawn from it.
    /// </summary>
    private void NoOutput
    (
    )
    {
        QuoteDirty = true;
        if (ValidOutput)
        {
            ValidOutput = false;
            TheCanvas.Reset(String.Empty);
            NoPreview();
        }
        return;
    }

    private void NoPreview
    (
    )
    {
        // Resets the preview control only if it currently holds pages.
        if (ValidPreview)
        {
            ValidPreview = false;
            PreviewPrint.Reset();
        }
        return;
    }

    // Character size
    private int GetFontSize
    (
    )
    {
        // The size is kept as an index that also matches menu positions in MainViewSize.
        return font_size;
    }

    private float GetFontFactor
    (
    int f_size
    )
    {
        // Maps the size index to the scaling factor used for the form and its dialogs.
        return FontSize.Factor(f_size);  
    }

    // Window Sizer
    private void FontSizeChange
    (
    int f_size
    )
    {
        // Stores the index, rechecks the menu, rescales the form and persists the choice as the
        // FontSize token, so the size survives a restart.
        font_size = f_size;
        FontSizeMenu();
        ResolveSizer();
        Init.TokenSet("FontSize",font_size);
        return;
    }

    private void FontSizeMenu
    (
    )
    {
        // Checks the menu entry whose position equals font_size, so the FontFactor values must
        // line up with the order of the MainViewSize items.
        int t_count;
        int t_index;

        t_count = MainViewSize.MenuItems.Count;
        for (t_index = 0; t_index < t_count; t_index++ )
        {
            if (t_index == font_size)
            {
                MainViewSize.MenuItems[t_index].Checked = true;
            }
            else
            {
                MainViewSize.MenuItems[t_index].Checked = false;
            }
        }
        return;
    }

    private void ResolveSizer
    (
    )
    {
        float f_factor;

        // Establish sizer
        f_factor = GetFontFactor(GetFontSize());//Font Sizer
        // The factor is applied to the sizer first, then used to set the minimum form size.
        TheSizer.Update(f_factor);
        TheSizer.FormMin(f_factor);
        return;
    }

    #endregion

    #region "Form Events"
    private void PaycheckForm_Load
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Scaling is applied before Init.FormLoad runs.
        ResolveSizer();
        Init.FormLoad(this);
    }

    private void PaycheckForm_Closing
    (
    System.Object   sender,
    CancelEventArgs e
    )
    {
        // What closing does depends on Mode. StoreDisk pulls every data set and saves it as the
        // default. StoreInternet cancels the close if StoreResolve returns false. VolatileData
        // with an OK result requires the output to build and, when the description tab is present,
        // a description; otherwise the close is cancelled. XMLImport does nothing.
        switch (Mode)
        {
        case BaseFormMode.StoreDisk:
            PullDataDescribe(true);
            PullDataPerson(true);
            PullDataIn(true);
            PullDataOptPrint(true);
            StoreSaveDefault();
            break;
        case BaseFormMode.StoreInternet:
            if (!StoreResolve())
            {
                e.Cancel = true;
            }
            break;
        case BaseFormMode.VolatileData:
            if (DialogResult == DialogResult.OK)
            {
                // DoOutput also builds the values, so a validation error or a missing advisor or
                // client name keeps the form open.
                if (DoOutput())
                {
                    if (TabMain.TabPages.Contains(PageDescription) &&
                        DataDescribe.GetString("Description").Length == 0
                       )
                    {
                        TabMain.SelectedTab = PageDescription;
                        TextDescription.Focus();
                        MessageBox.Show("Enter a description",
                            "Error",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            break;
        case BaseFormMode.XMLImport:
            //nothing;
            break;
        }

        // Form state is saved through Init.FormSave only when the close actually goes ahead.
        if (!e.Cancel)
        {
            Init.FormSave(this);
        }
        return;
    }

    private void PaycheckForm_Activated
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Shows the tutorial at most once. The AutoTutorial token is cleared after the first
        // activation whether it was true or false, so later activations skip the check.
        if (Init.Exists("AutoTutorial"))
        {
            if (Init.GetBoolean("AutoTutorial"))
            {
                ShowTutorial();
            }
            Init.TokenClear("AutoTutorial");
        }
        return;
    }
    #endregion

    #region "Main Menu Events"
    private void MainFileNew_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // A new record is started only when StoreResolve returns true; otherwise the current data
        // stays.
        if (StoreResolve())
        {
              StoreReset();
              StoreNew();
        }
        return;
    }

    private void MainFileOpen_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Loading likewise waits on StoreResolve returning true.
        if (StoreResolve())
        {
            StoreLoad();
        }
        return;
    }

    private void MainFileSave_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Only results that calculate are saved; a validation error leaves nothing saved.
        if (DoValue())
        {
            StoreSave();
        }
        return;
    }

    private void MainFileSaveDefault_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Saves the current entries as defaults without calculating or validating them through
        // DoValue.
        PullDataDescribe(true);
        PullDataPerson(true);
        PullDataIn(true);
        PullDataOptPrint(true);
        StoreSaveDefault();
        return;
    }


    private void MainFileBackup_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Backup and restore both receive the current font factor along with the form and Init.
        TheStore.Backup(this,Init,GetFontFactor(GetFontSize()));
        return;
    }

    private void MainFileRestore_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        TheStore.Restore(this,Init,GetFontFactor(GetFontSize()));
        return;
    }

    private void MainFileUpdate_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        if (IsBetaUpgrade)
        {
            MessageBox.Show(this,"This beta version of the software cannot use internet update.","Beta Version",MessageBoxButtons.OK,MessageBoxIcon.Information);
            return;
        }
        // A Yes from the update prompt sets DialogResult to Ignore for whoever showed this form.
        if (AppUpdate.UpdateAsk(this,GetFontFactor(GetFontSize()),p_setup,false) == DialogResult.Yes)
        {
            DialogResult = DialogResult.Ignore;
        }
        return;
    }

    private void MainFileExit_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Cancel differs from the OK result that the VolatileData close path checks, so exiting
        // skips its output and description checks.
        DialogResult = DialogResult.Cancel;
        return;
    }

    private void MainViewSizeSmallest_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Each size item passes its FontFactor value as the index, which FontSizeMenu also uses as
        // the menu position.
        FontSizeChange((int)FontFactor.Smallest);
        return;
    }

    private void MainViewSizeSmall_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        FontSizeChange((int)FontFactor.Small);
        return;
    }

    private void MainViewSizeMedium_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        FontSizeChange((int)FontFactor.Medium);
        return;
    }

    private void MainViewSizeLarge_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        FontSizeChange((int)FontFactor.Large);
        return;
    }

    private void MainViewSizeLargest_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        FontSizeChange((int)FontFactor.Largest);
        return;
    }

    private void MainHelpContents_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        ShowHelpFile(String.Empty);
        return;
    }

    private void MainHelpTutorial_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        ShowTutorial();
        return;
    }

    private void MainHelpAbout_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        string t_code;
        t_code = CRecord.code;
        string t_on;
        t_on = CRecord.date_on;
        string t_off;
        t_off = CRecord.date_off;
        // The dialog receives RName and CRecord's code, date_on and date_off, along with
        // UpdateNext and CompanyLink.
        FormAbout d = new FormAbout(RName,t_code,t_on,t_off,UpdateNext,CompanyLink);
        d.Text = "About " + NameProduct;
        d.ShowDialog(this);
        d.Dispose();
        return;
    }
    #endregion

    #region "Main Events"
    private void TabMain_SelectedIndexChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Builds whatever the newly selected tab displays: the options and presentation tabs need
        // values, the graph tab needs the drawn graph, and the preview tab needs rendered pages.
        // Each Do call returns immediately when its stage is already valid. The IsHandleCreated
        // check skips this work before the window exists, such as during setup.
        if (this.IsHandleCreated)
        {
            Application.DoEvents();
            switch(TabMain.SelectedTab.Name)
            {
            case "PageOptions":
                DoValue();
                break;
            case "PageGraph":
                DoGraphShow();
                break;
            case "PagePreview":
                DoPreview();
                break;
            case "PagePresent":
                DoValue();
                break;
            }
        }
        return;
    }
    #endregion

    #region "Store Events"
    #region "Advisor Panel"
    private void TextAgentNameFirst_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Every advisor field feeds the report, so any edit invalidates the values and everything
        // built from them.
        NoValue();
        return;
    }

    private void TextAgentNameMiddle_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentNameLast_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentAgency_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentAddress_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentCity_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void DropAgentState_SelectedIndexChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentZip_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentPhone_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentEMail_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextAgentLicense_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }
    #endregion

    #region "Broker Panel"
    private void TextBrokerName_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Broker fields invalidate the cached stages the same way the advisor fields do.
        NoValue();
        return;
    }

    private void TextBrokerAddress_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextBrokerCity_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void DropBrokerState_SelectedIndexChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextBrokerZip_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextBrokerPhone_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }
    #endregion

    #region "Client Panel"
    private void TextClientNameFirst_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Client fields invalidate the cached stages the same way.
        NoValue();
        return;
    }

    private void TextClientNameMiddle_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextClientNameLast_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextClientAddress_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextClientCity_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void DropClientState_SelectedIndexChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // When TheState reports a different state, the status list is repopulated for it before
        // the values are invalidated.
        if (TheState.Changed((StateItem)DropClientState.SelectedItem))
        {
            Application.DoEvents();
            StatePopulate(DropStateStatus);
        }
        NoValue();
        return;
    }

    private void TextClientZip_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextClientPhone_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextClientEMail_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void CheckClientDOB_CheckedChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Passes the checkbox state to ResolveDOB, then invalidates.
        ResolveDOB(CheckClientDOB.Checked);
        NoValue();
        return;
    }

    private void DateClientDOB_ValueChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void DateClientDOB_Leave
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // The age text is recomputed only when TheAge reports the date changed. The TextChanged
        // handler on TextClientAge then invalidates the values.
        if (TheAge.Changed(DateClientDOB.Value))
        {
            TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
        }
        return;
    }

    private void TextClientAge_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void TextClientAge_Leave
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Normalizes the age by parsing and reformatting it, then passes the number to TheAge so
        // its state follows a typed age.
        TextClientAge.Text = TextForm.SetInteger(TextForm.GetInt32(TextClientAge.Text));
        TheAge.Changed(TextForm.GetInt32(TextClientAge.Text));
        return;
    }

    private void RadioClientSexMale_CheckedChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void RadioClientSexFemale_CheckedChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }

    private void PushNotes_Click
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Notes are edited in a dialog whose Init has this form's Init as parent. Only OK copies
        // them back into client_notes and invalidates.
        FormNotes d = new FormNotes(GetFontFactor(GetFontSize()));
        d.Init.Parent = Init;
        d.TextNotes.Text = client_notes;
        if (d.ShowDialog(this) == DialogResult.OK)
        {
            client_notes = d.TextNotes.Text;
            NoValue();
        }
        d.Dispose();
        return;
    }
    #endregion
    #endregion

    #region "Option Events"
    private void TextDescription_TextChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        NoValue();
        return;
    }
    #endregion

    #region "Page Events"
    #region "Growth Panel"
    private void TextGross_Enter
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Saves the displayed text in Tag and shows the bare number for editing. TextGross_Leave
        // compares against Tag to tell whether anything really changed.
        TextGross.Tag = TextGross.Text;
        TextGross.Text = TextForm.GetDecimal(TextGross.Text).ToString();
        return;
    }

    private void TextGross_Leave
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Reformats as dollars with negatives clamped to zero, so -50 becomes $0.00. Only a change
        // from the text on entry invalidates and recalculates the current and new percent and match;
        // tabbing through without editing keeps the cached values.
        TextGross.Text = TextForm.SetDollar(Math.Max(0,TextForm.GetDecimal(TextGross.Text)),2);
        if (TextGross.Text != (string)TextGross.Tag)
        {
            NoValue();
            CalcPreEmployeePct();
            CalcPreEmployerAmt();
            CalcNewEmployeePct();
            CalcNewEmployerAmt();
        }
    }

    private void DropPayPerYear_SelectedIndexChanged
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // A different pay frequency invalidates the values and later stages.
        NoValue();
        return;
    }

    private void TextPreEmployeeAmt_Enter
    (
    System.Object   sender,
    System.EventArgs e
    )
    {
        // Same entry step as TextGross_Enter: the formatted text goes to Tag and the plain number
        // is shown for editing.
        TextPreEmployeeAmt.Tag = TextPreEmployeeAmt.Text;
        TextPreEmployeeAmt.Text = TextForm.GetDecimal(TextPreEmployeeAmt.Text).ToString();
        return;
    }
    #endregion
    #endregion
}
}
