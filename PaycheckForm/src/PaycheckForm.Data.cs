/*
 * Copies values between the paycheck form's controls and the keyed stores DataPerson, DataIn,
 * DataOut, DataOptPrint and DataOptGraph. Each Pull method resets its store and fills it from
 * trimmed control text. Each Push method works the other way, writing stored values back into the
 * controls and rerunning the form's calc helpers so derived boxes agree. PullDataIn also checks
 * that deductions and withholding fit inside gross pay unless mute is set, and it can lower the
 * new employee contribution and rewrite that part of the form. The Graph and Present sections
 * drive radio-button groups by their Tag strings, and GraphInvoke and GraphDisplay load a graph
 * and draw it into a picture box.
 */
#region Using directives

using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using Library;

#endregion

namespace PaycheckForm
{
public partial class PaycheckForm : Library.BaseForm
{
//----
//
// Pull data (form -> data)
//----

void PullDataPerson(bool mute)
   {
    string agent_name_first;
    string agent_name_middle;
    string agent_name_last;
    string agent_name;
    string client_name_first;
    string client_name_middle;
    string client_name_last;
    string client_name;
    string client_name_reverse;
    StateItem si;

    // Only Edit and Add modes copy person data; in any other mode the method returns before the
    // reset, so DataPerson keeps what it already held.
    switch (Mode)
       {
        default:
            return;
        case Library.BaseFormMode.Edit:
        case Library.BaseFormMode.Add:
            break;
       } // switch

    // The reset runs before any key is written. This matters for ClientDOB, which is written only
    // when the DOB box is checked.
    DataPerson.Reset();

    agent_name_first  = TextAgentNameFirst.Text.Trim();
    agent_name_middle = TextAgentNameMiddle.Text.Trim();
    agent_name_last   = TextAgentNameLast.Text.Trim();
    // The name parts are stored one by one and also joined into one full name, so later users of
    // the store can read either form.
    agent_name = PersonName.NameFull(agent_name_first, agent_name_middle, agent_name_last);

    DataPerson["AgentNameFirst"]  = agent_name_first;
    DataPerson["AgentNameMiddle"] = agent_name_middle;
    DataPerson["AgentNameLast"]   = agent_name_last;
    DataPerson["AgentName"]       = agent_name;

    DataPerson["AgentAgency"]  = TextAgentAgency.Text.Trim();
    DataPerson["AgentAddress"] = TextAgentAddress.Text.Trim();
    DataPerson["AgentCity"]    = TextAgentCity.Text.Trim();

    // Precondition: the state drop list holds StateItem objects and has a selection. A null
    // SelectedItem would throw on si.StateCode. Both the code and the name of the state are
    // stored.
    si = (StateItem)DropAgentState.SelectedItem;
    DataPerson["AgentStateCode"] = si.StateCode;
    DataPerson["AgentStateName"] = si.StateName;

    DataPerson["AgentZip"]     = TextAgentZip.Text.Trim();
    DataPerson["AgentPhone"]   = TextAgentPhone.Text.Trim();
    DataPerson["AgentEMail"]   = TextAgentEMail.Text.Trim();
    DataPerson["AgentLicense"] = TextAgentLicense.Text.Trim();

    DataPerson["BrokerName"]    = TextBrokerName.Text.Trim();
    DataPerson["BrokerAddress"] = TextBrokerAddress.Text.Trim();
    DataPerson["BrokerCity"]    = TextBrokerCity.Text.Trim();

    si = (StateItem)DropBrokerState.SelectedItem;
    DataPerson["BrokerStateCode"] = si.StateCode;
    DataPerson["BrokerStateName"] = si.StateName;

    DataPerson["BrokerZip"]   = TextBrokerZip.Text.Trim();
    DataPerson["BrokerPhone"] = TextBrokerPhone.Text.Trim();

    client_name_first  = TextClientNameFirst.Text.Trim();
    client_name_middle = TextClientNameMiddle.Text.Trim();
    client_name_last   = TextClientNameLast.Text.Trim();
    client_name = PersonName.NameFull(client_name_first, client_name_middle, client_name_last);
    // For the client only, the name is also built in reverse order and stored under
    // ClientNameReverse.
    client_name_reverse = PersonName.NameFullReverse(client_name_first,
        client_name_middle, client_name_last);

    DataPerson["ClientNameFirst"]   = client_name_first;
    DataPerson["ClientNameMiddle"]  = client_name_middle;
    DataPerson["ClientNameLast"]    = client_name_last;
    DataPerson["ClientName"]        = client_name;
    DataPerson["ClientNameReverse"] = client_name_reverse;

    DataPerson["ClientAddress"] = TextClientAddress.Text.Trim();
    DataPerson["ClientCity"]    = TextClientCity.Text.Trim();

    si = (StateItem)DropClientState.SelectedItem;
    DataPerson["ClientStateCode"] = si.StateCode;
    DataPerson["ClientStateName"] = si.StateName;

    DataPerson["ClientZip"]    = TextClientZip.Text.Trim();
    DataPerson["ClientPhone"]  = TextClientPhone.Text.Trim();
    DataPerson["ClientEMail"]  = TextClientEMail.Text.Trim();

    // The date of birth is stored only when its box is checked, but ClientAge is always parsed
    // from the age box and stored.
    if (CheckClientDOB.Checked)
       {
        DataPerson["ClientDOB"] = DateClientDOB.Value;
       } // if
    DataPerson["ClientAge"] = TextForm.GetInt32(TextClientAge.Text);

    // Sex is stored as an integer: 0 when the male radio is checked, 1 in every other case.
    if (RadioClientSexMale.Checked)
       {
        DataPerson["ClientSex"] = 0; // male
       }
    else
       {
        DataPerson["ClientSex"] = 1; // female
       } // if

    UTF8Encoding encoding = new UTF8Encoding();
    // Notes come from the client_notes field rather than a control, and they are stored as UTF-8
    // bytes, not as a string.
    DataPerson["Notes"] = encoding.GetBytes(client_notes);
   } // PullDataPerson

//----

void PushDataIn()

// The CanvasIn class has been loaded.
// Transform the CanvasIn data to agree with the form data structure.

   {
    int i;

    // Input

    TextGross.Text = TextForm.SetDollar(DataIn.GetDecimal("GrossPaycheck"));
    // PayPerYearFind selects the drop entry that matches the stored paychecks-per-year count.
    PayPerYearFind(DropPayPerYear, DataIn.GetInt32("PaychecksPerYear"));

    TextPreEmployeeAmt.Text = TextForm.SetDollar(DataIn.GetDecimal("PreEmployeeAmt"));
    // These calc helpers run after gross and the employee amount are already in their boxes, so
    // whatever they derive from the form sees the loaded values.
    CalcPreEmployeePct();
    CalcPreEmployerAmt();

    TextPreDBPlan.Text = TextForm.SetDollar(DataIn.GetDecimal("PreDBPlan"));
    TextPreLife.Text = TextForm.SetDollar(DataIn.GetDecimal("PreLife"));
    TextPreHealth.Text = TextForm.SetDollar(DataIn.GetDecimal("PreHealth"));
    TextPreOther.Text = TextForm.SetDollar(DataIn.GetDecimal("PreOther"));

    // The stored match index is clamped to 0..3 before it becomes SelectedIndex. For example, 7
    // becomes 3 and -2 becomes 0. This avoids an out-of-range index, provided the drop list has at
    // least four entries.
    i = DataIn.GetInt32("EmployerMatch");
    if (i < 0)
       {
        i = 0;
       } // if
    if (i > 3)
       {
        i = 3;
       } // if
    DropPreEmployerMatch.SelectedIndex = i;
    // ResolveEmployerMatch runs before the percent and cap are loaded because those values are
    // written only into boxes that are enabled after it runs; a stored value for a disabled box is
    // dropped.
    ResolveEmployerMatch();
    if (TextPreEmployerPct.Enabled)
       {
        TextPreEmployerPct.Text = TextForm.SetPercent(DataIn.GetDecimal("PreEmployerPct"));
       } // if
    if (TextPreEmployerCap.Enabled)
       {
        TextPreEmployerCap.Text = TextForm.SetPercent(DataIn.GetDecimal("PreEmployerCap"));
       } // if
    // The employer amount is recomputed here a second time, now that the match choice, percent and
    // cap are in place; the run after the employee amount saw only the old match settings.
    CalcPreEmployerAmt();
    CalcNewEmployerAmt();

    TextAfterSavings.Text = TextForm.SetDollar(DataIn.GetDecimal("AfterSavings"));
    TextAfterUnion.Text = TextForm.SetDollar(DataIn.GetDecimal("AfterUnion"));
    TextAfterDBPlan.Text = TextForm.SetDollar(DataIn.GetDecimal("AfterDBPlan"));
    TextAfterLife.Text = TextForm.SetDollar(DataIn.GetDecimal("AfterLife"));
    TextAfterHealth.Text = TextForm.SetDollar(DataIn.GetDecimal("AfterHealth"));
    TextAfterOther.Text = TextForm.SetDollar(DataIn.GetDecimal("AfterOther"));

    // The status drop lists are chosen by their stored string, while exemptions and extra
    // withholding go back into text boxes.
    FederalSelect(DropFederalStatus, DataIn.GetString("FederalStatus"));
    TextFederalExempt.Text = TextForm.SetInteger(DataIn.GetInt32("FederalExempt"));
    TextFederalAdd.Text = TextForm.SetDollar(DataIn.GetDecimal("FederalAdd"));

    StateSelect(DropStateStatus, DataIn.GetString("StateStatus"));
    TextStateExempt.Text = TextForm.SetInteger(DataIn.GetInt32("StateExempt"));
    TextStateAdd.Text = TextForm.SetDollar(DataIn.GetDecimal("StateAdd"));

    TextWithFederal.Text = TextForm.SetDollar(DataIn.GetDecimal("WithFederal"));
    TextWithState.Text = TextForm.SetDollar(DataIn.GetDecimal("WithState"));
    TextFICASS.Text = TextForm.SetDollar(DataIn.GetDecimal("FICASS"));
    TextFICAMedicare.Text = TextForm.SetDollar(DataIn.GetDecimal("FICAMedicare"));

    // Output

    TextNewEmployeeAmt.Text = TextForm.SetDollar(DataIn.GetDecimal("NewEmployeeAmt"));
    // The new employee amount goes into its box first, so the percent and employer figures derived
    // from it see the loaded amount.
    CalcNewEmployeePct();
    CalcNewEmployerAmt();
    TextNewSavings.Text = TextForm.SetDollar(DataIn.GetDecimal("NewSavings"));

    // ResolveAssumptions runs before the fund value, rate and year drops are filled.
    ResolveAssumptions();
    TextFundValue.Text = TextForm.SetDollar(DataIn.GetDecimal("RetFundValue"));
    TextFundRoR.Text = TextForm.SetPercent(DataIn.GetDecimal("RetFundRoR"));
    NumYearsFind(DropYrAccumulate, DataIn.GetInt32("YearAccumulate"));
    NumYearsFind(DropYrWait, DataIn.GetInt32("YearWait"));

    // Tax Estimator

    tax_1040_in = DataIn.GetPacket("Tax1040DataIn");
    tax_1040_out = DataIn.GetPacket("Tax1040DataOut");
    tax_1040_optprint = DataIn.GetPacket("Tax1040DataOptPrint");

    // Employer Calculator

    mac_403b_in = DataIn.GetPacket("MAC403bDataIn");
    mac_403b_out = DataIn.GetPacket("MAC403bDataOut");
    mac_403b_optprint = DataIn.GetPacket("MAC403bDataOptPrint");
   } // PushDataIn

//----

void PullDataIn(bool mute)

// This routine sets up the CanvasIn class for a run from the form data.

   {
    decimal gross_paycheck;
    decimal pre_employee_amt;
    decimal pre_db_plan;
    decimal pre_life;
    decimal pre_health;
    decimal pre_other;
    decimal tot_pre_amt;
    decimal after_savings;
    decimal after_union;
    decimal after_db_plan;
    decimal after_life;
    decimal after_health;
    decimal after_other;
    decimal tot_after_amt;
    decimal with_federal;
    decimal with_state;
    decimal with_fica_ss;
    decimal with_fica_medicare;
    decimal tot_with_amt;
    decimal rem_amt;
    decimal new_employee_amt;
    int i;

    // Initialize

    DataIn.Reset();
    DataIn.Import(BetaRelease);

    DataIn["Debug"] = Debug;
    DataIn["Version"] = VNum;

    // DateIll is set to today's date on each pull.
    DataIn["DateIll"] = DateTime.Today;

    // Load input data

    gross_paycheck = TextForm.GetDecimal(TextGross.Text);
    // When mute is true, none of the checks in this method throw, so a zero gross is stored as-is.
    // The Validation exception names TextGross as its control.
    if (gross_paycheck == 0 && !mute)
       {
        throw new Validation("Enter the gross salary per paycheck", TextGross);
       } // if
    DataIn["GrossPaycheck"] = gross_paycheck;
    // With no selection, 0 is stored instead of casting a null item. A selected item must be a
    // boxed int, or the cast throws.
    if (DropPayPerYear.SelectedIndex == -1)
       {
        DataIn["PaychecksPerYear"] = 0;
       }
    else
       {
        DataIn["PaychecksPerYear"] = (int)DropPayPerYear.SelectedItem;
       } // if

    pre_employee_amt = TextForm.GetDecimal(TextPreEmployeeAmt.Text);
    pre_db_plan = TextForm.GetDecimal(TextPreDBPlan.Text);
    pre_life = TextForm.GetDecimal(TextPreLife.Text);
    pre_health = TextForm.GetDecimal(TextPreHealth.Text);
    pre_other = TextForm.GetDecimal(TextPreOther.Text);
    DataIn["PreEmployeeAmt"] = pre_employee_amt;
    DataIn["PreEmployeePct"] = TextForm.GetDecimal(TextPreEmployeePct.Text);
    DataIn["PreDBPlan"] = pre_db_plan;
    DataIn["PreLife"] = pre_life;
    DataIn["PreHealth"] = pre_health;
    DataIn["PreOther"] = pre_other;
    // These totals feed the checks below and are not stored.
    tot_pre_amt = pre_employee_amt + pre_db_plan + pre_life + pre_health +
        pre_other;

    // With no match selection, index 0 is used, the same lower bound PushDataIn clamps to.
    i = DropPreEmployerMatch.SelectedIndex;
    if (i == -1)
       {
        i = 0;
       } // if
    DataIn["EmployerMatch"] = i;
    DataIn["PreEmployerAmt"] = TextForm.GetDecimal(TextPreEmployerAmt.Text);
    DataIn["PreEmployerPct"] = TextForm.GetDecimal(TextPreEmployerPct.Text);
    DataIn["PreEmployerCap"] = TextForm.GetDecimal(TextPreEmployerCap.Text);

    after_savings = TextForm.GetDecimal(TextAfterSavings.Text);
    after_union = TextForm.GetDecimal(TextAfterUnion.Text);
    after_db_plan = TextForm.GetDecimal(TextAfterDBPlan.Text);
    after_life = TextForm.GetDecimal(TextAfterLife.Text);
    after_health = TextForm.GetDecimal(TextAfterHealth.Text);
    after_other = TextForm.GetDecimal(TextAfterOther.Text);
    DataIn["AfterSavings"] = after_savings;
    DataIn["AfterUnion"] = after_union;
    DataIn["AfterDBPlan"] = after_db_plan;
    DataIn["AfterLife"] = after_life;
    DataIn["AfterHealth"] = after_health;
    DataIn["AfterOther"] = after_other;
    tot_after_amt = after_savings + after_union + after_db_plan + after_life +
        after_health + after_other;

    // Precondition: both status drops have a selection. ToString on a null SelectedItem throws
    // even when mute is set.
    DataIn["FederalStatus"] = DropFederalStatus.SelectedItem.ToString();
    DataIn["FederalExempt"] = TextForm.GetInt32(TextFederalExempt.Text);
    DataIn["FederalAdd"] = TextForm.GetDecimal(TextFederalAdd.Text);

    DataIn["StateStatus"] = DropStateStatus.SelectedItem.ToString();
    DataIn["StateExempt"] = TextForm.GetInt32(TextStateExempt.Text);
    DataIn["StateAdd"] = TextForm.GetDecimal(TextStateAdd.Text);

    with_federal = TextForm.GetDecimal(TextWithFederal.Text);
    with_state = TextForm.GetDecimal(TextWithState.Text);
    with_fica_ss = TextForm.GetDecimal(TextFICASS.Text);
    with_fica_medicare = TextForm.GetDecimal(TextFICAMedicare.Text);
    DataIn["WithFederal"] = with_federal;
    DataIn["WithState"] = with_state;
    DataIn["FICASS"] = with_fica_ss;
    DataIn["FICAMedicare"] = with_fica_medicare;
    tot_with_amt = with_federal + with_state + with_fica_ss + with_fica_medicare;

    // Check 1: pre-tax deductions must not be larger than taxable pay

    rem_amt = gross_paycheck - tot_pre_amt;
    if (rem_amt < 0 && !mute)
       {
        throw new Validation("The current pre-tax deductions exceed gross pay.", TextGross);
       } // if

    // Check 2: withholding must not be larger than taxable pay

    if (rem_amt < tot_with_amt && !mute)
       {
        throw new Validation("The current withholding exceeds taxable pay.", TextGross);
       } // if

    // Check 3: after-tax deductions must not be larger than net pay

    rem_amt = rem_amt - tot_with_amt - tot_after_amt;
    if (rem_amt < 0 && !mute)
       {
        throw new Validation("The current after-tax deductions exceed after-tax pay.", TextGross);
       } // if

    // Check 4: resolve the new employee contribution

    new_employee_amt = TextForm.GetDecimal(TextNewEmployeeAmt.Text);
    decimal tot_new_amt = new_employee_amt + pre_db_plan + pre_life + pre_health + pre_other;
    decimal rem_new_amt = gross_paycheck - tot_new_amt;
    if (rem_new_amt < 0)
       {
        decimal current_new_amt = gross_paycheck - pre_db_plan - pre_life - pre_health -
            pre_other;
        new_employee_amt = current_new_amt;
        // The box is rewritten and the percent and employer amount are recomputed before the three
        // lines below read them back, so the stored figures agree with the capped amount.
        TextNewEmployeeAmt.Text = TextForm.SetDollar(new_employee_amt);
        CalcNewEmployeePct();
        CalcNewEmployerAmt();
       } // if
    DataIn["NewEmployeeAmt"] = new_employee_amt;
    DataIn["NewEmployeePct"] = TextForm.GetDecimal(TextNewEmployeePct.Text);
    DataIn["NewEmployerAmt"] = TextForm.GetDecimal(TextNewEmployerAmt.Text);
    DataIn["NewSavings"] = TextForm.GetDecimal(TextNewSavings.Text);

    DataIn["RetFundValue"] = TextForm.GetDecimal(TextFundValue.Text);
    DataIn["RetFundRoR"] = TextForm.GetDecimal(TextFundRoR.Text);
    // Year drops follow the same rule as pay periods: no selection stores 0, and any selected item
    // is cast to int.
    if (DropYrAccumulate.SelectedIndex == -1)
       {
        DataIn["YearAccumulate"] = 0;
       }
    else
       {
        DataIn["YearAccumulate"] = (int)DropYrAccumulate.SelectedItem;
       } // if
    if (DropYrWait.SelectedIndex == -1)
       {
        DataIn["YearWait"] = 0;
       }
    else
       {
        DataIn["YearWait"] = (int)DropYrWait.SelectedItem;
       } // if

    // Tax Estimator

    DataIn["Tax1040DataIn"] = tax_1040_in;
    DataIn["Tax1040DataOut"] = tax_1040_out;
    DataIn["Tax1040DataOptPrint"] = tax_1040_optprint;

    // Employer Calculator

    DataIn["MAC403bDataIn"] = mac_403b_in;
    DataIn["MAC403bDataOut"] = mac_403b_out;
    DataIn["MAC403bDataOptPrint"] = mac_403b_optprint;
   } // PullDataIn

//----

void PushDataOut()

// This routine loads up the CanvasOut class.

   {
    // Retrieve results

    decimal delta_employee_amt = DataOut.GetDecimal("DeltaEmployeeAmt");
    decimal delta_employer_amt = DataOut.GetDecimal("DeltaEmployerAmt");
    // The total change is the sum of the employee and employer changes, computed here rather than
    // read from DataOut.
    decimal delta_amt = delta_employee_amt + delta_employer_amt;
    decimal delta_savings = DataOut.GetDecimal("DeltaSavings");
    decimal delta_federal = DataOut.GetDecimal("DeltaFederal");
    decimal delta_state = DataOut.GetDecimal("DeltaState");
    decimal new_net_pay = DataOut.GetDecimal("NewNetPay");
    decimal delta_net_pay = DataOut.GetDecimal("DeltaNetPay");

    // Push to controls

    LabelAmountEmployee.Text = TextForm.SetDollar(delta_employee_amt);
    LabelAmountEmployer.Text = TextForm.SetDollar(delta_employer_amt);
    LabelAmountTotal.Text = TextForm.SetDollar(delta_amt);
    LabelAmountSavings.Text = TextForm.SetDollar(delta_savings);
    LabelAmountFederal.Text = TextForm.SetDollar(delta_federal);
    LabelAmountState.Text = TextForm.SetDollar(delta_state);
    // The change in net pay goes into a text box, while every other result goes into a label.
    TextChangePay.Text = TextForm.SetDollar(delta_net_pay);
    LabelAmountPay.Text = TextForm.SetDollar(new_net_pay);
   } // PushDataOut

//----

void PushDataOptPrint()

   {
    // Any non-zero page flag checks its box, and only 0 clears it, which matches the 1/0 values
    // PullDataOptPrint writes.
    if (DataOptPrint.GetInt32("PageCover") == 0)
       {
        CheckPrintCover.Checked = false;
       }
    else
       {
        CheckPrintCover.Checked = true;
       } // if

    if (DataOptPrint.GetInt32("PageDisclosure") == 0)
       {
        CheckPrintDisclosure.Checked = false;
       }
    else
       {
        CheckPrintDisclosure.Checked = true;
       } // if

    if (DataOptPrint.GetInt32("PageOverview") == 0)
       {
        CheckPrintOverview.Checked = false;
       }
    else
       {
        CheckPrintOverview.Checked = true;
       } // if

    if (DataOptPrint.GetInt32("PageComparison") == 0)
       {
        CheckPrintComparison.Checked = false;
       }
    else
       {
        CheckPrintComparison.Checked = true;
       } // if

    if (DataOptPrint.GetInt32("PageGraph") == 0)
       {
        CheckPrintGraph.Checked = false;
       }
    else
       {
        CheckPrintGraph.Checked = true;
       } // if

    // The printer is handled only while the drop is enabled. The default printer is selected
    // first, then replaced by the first entry whose name matches the stored one, ignoring case.
    // With no match, the default stays selected.
    if (DropPrinter.Enabled)
       {
        string pname, curr_pname;
        int i, n;

        DropPrinter.SelectedItem = TheCanvas.DefaultPrinter;

        pname = DataOptPrint.GetString("Printer");
        n = DropPrinter.Items.Count;
        for (i = 0; i < n; i ++)
           {
            // Items are cast to string, so the printer drop must hold only strings.
            curr_pname = (string)DropPrinter.Items[i];
            if (string.Compare(curr_pname, pname, true) == 0)
               {
                DropPrinter.SelectedIndex = i;
                break;
               } // if
           } // for
       } // if
   } // PushDataOptPrint

//----

void PullDataOptPrint(bool mute)

   {
    string glist;
    char[] dlmtr = {','};
    string[] glist_array;
    string gname;

    // After the reset, each page flag is written as 1 or 0 from its check box.
    DataOptPrint.Reset();

    // Cover, overview, and comparison pages

    if (CheckPrintCover.Checked == true)
       {
        DataOptPrint["PageCover"] = 1;
       }
    else
       {
        DataOptPrint["PageCover"] = 0;
       } // if

    if (CheckPrintDisclosure.Checked == true)
       {
        DataOptPrint["PageDisclosure"] = 1;
       }
    else
       {
        DataOptPrint["PageDisclosure"] = 0;
       } // if

    if (CheckPrintOverview.Checked == true)
       {
        DataOptPrint["PageOverview"] = 1;
       }
    else
       {
        DataOptPrint["PageOverview"] = 0;
       } // if

    if (CheckPrintComparison.Checked == true)
       {
        DataOptPrint["PageComparison"] = 1;
       }
    else
       {
        DataOptPrint["PageComparison"] = 0;
       } // if

    // Graph pages

    if (CheckPrintGraph.Checked == true)
       {
        DataOptPrint["PageGraph"] = 1;

        // GraphList is a comma-separated list of graph tags from the last run's output. Each tag g
        // adds the key "Layout" + g, copied from Init; for example "A,B" adds LayoutA and LayoutB.
        // An empty list adds no layout keys.
        glist = DataOut.GetString("GraphList");
        if (glist.Length > 0)
           {
            glist_array = glist.Split(dlmtr);
            foreach (string g in glist_array)
               {
                gname = "Layout" + g;
                DataOptPrint[gname] = Init.GetString(gname);
               } // foreach
           } // if
       }
    else
       {
        DataOptPrint["PageGraph"] = 0;
       } // if

    // Printer

    if (DropPrinter.Enabled)
       {
        DataOptPrint["Printer"] = (string)DropPrinter.SelectedItem;
       } // if
   } // PullDataOptPrint

//----
//
// Graph Tab (UI)
//----

ArrayList GraphControl()

// Load an ArrayList with all of the tab-specific controls.

   {
    // A new list is built on each call. Its order decides which button GraphNameSet falls back to
    // first.
    ArrayList control = new ArrayList();

    control.Add(RadioGraph0);
    control.Add(RadioGraph1);

    return control;
   } // GraphControl

//----

string GraphNameGet(ArrayList control)

// Retrieve the current tab control tag string from the form.

   {
    int i, n;
    string result = string.Empty;
    RadioButton button;

    n = control.Count;
    // Returns the Tag of the first checked button, or an empty string when none is checked.
    for (i = 0; i < n; i ++)
       {
        button = (RadioButton)control[i];
        if (button.Checked)
           {
            result = (string)button.Tag;
            break;
           } // if
       } // for

    return result;
   } // GraphNameGet

//----

void GraphNameSet(ArrayList control, string gname)

//  Use gname to set the current button checked property.
//  If gname is unmatched (or empty), use the first enabled button.

   {
    int i, n;
    bool match_failed = true;
    RadioButton button;

    n = control.Count;

    // The Tag match ignores case. If the matching button is disabled, the loop stops and control
    // falls to the first enabled button. If no button is enabled, nothing ends up checked.
    if (gname.Length > 0)
       {
        for (i = 0; i < n; i ++)
           {
            button = (RadioButton)control[i];
            if (string.Compare((string)button.Tag, gname, true) == 0)
               {
                if (!button.Enabled)
                   {
                    break;
                   } // if
                button.Checked = true;
                match_failed = false;
                break;
               } // if
           } // for
       } // if

    if (match_failed)
       {
        for (i = 0; i < n; i ++)
           {
            button = (RadioButton)control[i];
            if (button.Enabled)
               {
                button.Checked = true;
                break;
               } // if
           } // for
       } // if
   } // GraphNameSet

//----

void GraphNameList(string[] gname)

// Enable buttons in the gname list, disable other buttons.
// Preserve the current tab selection if possible, otherwise select the first enabled button.

   {
    int i, k, n;
    bool disable;
    ArrayList control;
    RadioButton button;
    string curr_gname;

    control = GraphControl();
    // The current tag is read before the loop because the loop unchecks every button. GraphNameSet
    // then restores it, or falls back to the first enabled button when that tag is now disabled.
    curr_gname = GraphNameGet(control);

    n = control.Count;
    for (i = 0; i < n; i ++)
       {
        button = (RadioButton)control[i];
        button.Checked = false;

        disable = true;
        for (k = 0; k < gname.Length; k ++)
           {
            // A button stays enabled only if its Tag matches, ignoring case, some entry in gname;
            // all others are disabled.
            if (string.Compare((string)button.Tag, gname[k], true) == 0)
               {
                disable = false;
                break;
               } // if
           } // for
        if (disable)
           {
            button.Enabled = false;
           }
        else
           {
            button.Enabled = true;
           } // if
       } // for

    GraphNameSet(control, curr_gname);
   } // GraphNameList

//----

void GraphInvoke(string gtag, Graph the_graph)

// Load and invoke a graph.

   {
    // DataOptGraph is rebuilt for each graph. The layout is read from Init under "Layout" + tag,
    // the same key pattern PullDataOptPrint uses, and Theme is set to 0.
    DataOptGraph.Reset();
    DataOptGraph["Graph"] = gtag;
    DataOptGraph["Layout"] = Init.GetString("Layout" + gtag);
    DataOptGraph["Theme"] = 0;

    Cursor = Cursors.WaitCursor;

    // In Service proxy mode the graph is loaded through the service settings; otherwise it is
    // loaded from RPath. Both paths pass the same four data stores and fill the_graph.
    if (p_mode == Library.ProxyMode.Service)
       {
        BaseGraphLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckGraph",
            DataPerson, DataIn, DataOut, DataOptGraph, the_graph);
       }
    else
       {
        BaseGraphLoad.Invoke(RPath, "PaycheckGraph", DataPerson, DataIn, DataOut, DataOptGraph,
            the_graph);
       } // if

    Cursor = Cursors.Default;
   } // GraphInvoke

//----

void GraphDisplay(Graph the_graph, PictureBox the_control)

// Draw an already loaded graph.

   {
    int w, h;

    w = the_control.Size.Width;
    h = the_control.Size.Height;

    // The drawing size is the largest 4:3 box that fits the control, using integer division. For
    // example, 800x450 gives w 600 and h 450, and 400x600 gives w 400 and h 300.
    if (w > h * 4 / 3)
       {
        w = h * 4 / 3;
       }
    else
       {
        h = w * 3 / 4;
       } // if

    Cursor = Cursors.WaitCursor;

    the_control.Image = the_graph.Draw(w, h);

    Cursor = Cursors.Default;
   } // GraphDisplay

//----
//
// Present Tab (UI)
//----

ArrayList PresentControl()

// Load an ArrayList with all the tab-specific controls.

   {
    // The present tab has one button here, so PresentSetup and the name helpers loop over a single
    // entry.
    ArrayList control = new ArrayList();

    control.Add(RadioPresent0);

    return control;
   } // PresentControl

//----

void PresentSetup()

// Reset and display the dynamic tab controls as needed.
// Remove the present page if no tag is desired.

   {
    int i, n;
    bool valid;
    ArrayList control;
    RadioButton button;
    string pname;
    string file_name;
    Rectangle rect;
    int non_zero = 0;

    control = PresentControl();

    // The first button's bounds serve as the first slot. Each button whose RPath + Tag +
    // ".NETPresent" file exists is placed in the next free slot, one height lower each time.
    // Buttons without a file are hidden with empty bounds, which PresentNameList later uses to
    // skip them.
    rect = ((RadioButton)control[0]).Bounds;
    n = control.Count;
    for (i = 0; i < n; i ++)
       {
        button = (RadioButton)control[i];

        pname = (string)button.Tag;
        file_name = RPath + pname + ".NETPresent";
        valid = File.Exists(file_name);

        button.Checked = false;

        if (valid)
           {
            non_zero ++;
            button.Bounds = rect;
            button.Visible = true;
            button.Enabled = true;
            rect.Offset(0, rect.Height);
           }
        else
           {
            button.Enabled = false;
            button.Visible = false;
            button.Bounds = Rectangle.Empty;
           } // if

        // TheSizer is reset for each button after its bounds change.
        TheSizer.Reset(button);
       } // for

    // When no present file exists, the whole page is removed from the tab control and no button is
    // selected.
    if (non_zero == 0)
       {
        TabMain.TabPages.Remove(PagePresent);
        return;
       } // if

    PresentNameSet(control, string.Empty);
   } // PresentSetup

//----

string PresentNameGet(ArrayList control)

// Retrieve the current tab control tag string from the form.

   {
    int i, n;
    string result = string.Empty;
    RadioButton button;

    n = control.Count;
    for (i = 0; i < n; i++)
       {
        button = (RadioButton)control[i];
        if (button.Checked)
           {
            result = (string)button.Tag;
            break;
           } // if
       } // for

    return result;
   } // PresentNameGet

//----

void PresentNameSet(ArrayList control, string p)

//  Use p to set the current button checked property.
//  If p is unmatched (or empty), use the first enabled button.

   {
    int i, n;
    RadioButton button;
    bool set = false;

    n = control.Count;

    if (p.Length > 0)
       {
        for (i = 0; i < n; i++)
           {
            button = (RadioButton)control[i];
            // Unlike GraphNameSet, a disabled button never matches here, so the search goes on
            // past it before falling back to the first enabled button.
            if (button.Enabled && string.Compare((string)button.Tag, p, true) == 0)
               {
                button.Checked = true;
                set = true;
                break;
               } // if
           } // for
       } // if

    if (!set)
       {
        for (i = 0; i < n; i++)
           {
            button = (RadioButton)control[i];
            if (button.Enabled)
               {
                button.Checked = true;
                break;
               } // if
           } // for
       } // if
   } // PresentNameSet

//----

void PresentNameList(string[] pname)
// Enable buttons in the pname list, disable other buttons.
// Preserve the current tab selection if possible, otherwise select the first enabled button.
   {
    int i, k, n;
    bool keep;
    ArrayList control;
    RadioButton button;
    string curr_pname, test_pname;

    control = PresentControl();
    curr_pname = PresentNameGet(control);

    n = control.Count;
    for (i = 0; i < n; i++)
       {
        button = (RadioButton)control[i];

        // Buttons hidden by PresentSetup, which have empty bounds, are skipped: they stay disabled
        // and unchanged even if pname lists them.
        if (button.Bounds.IsEmpty)
           {
            continue;
           } // if

        button.Checked = false;
        test_pname = (string)button.Tag;
        keep = false;
        for (k = 0; k < pname.Length; k++)
           {
            if (string.Compare(test_pname, pname[k], true) == 0)
               {
                keep = true;
                break;
               } // if
           } // for
        button.Enabled = keep;
       } // for

    PresentNameSet(control, curr_pname);
   } // PresentNameList

//----
//
// UI events
//----

private void SetCaption()

   {
    string stamp;

    stamp = string.Empty;
    // The caption is an optional StampInput text and a space, then the product name, then " - " +
    // company + " Edition" in Edit and Add modes. For example, stamp X, product P and company C in
    // Edit mode give "X P - C Edition".
    if (BetaRelease.TestValue("StampInput"))
       {
        stamp += BetaRelease.GetString("StampInput");
       } // if
    if (stamp.Length > 0)
       {
        stamp += " ";
       } // if

    stamp += NameProduct;

    switch (Mode)
       {
        default:
            break;
        case BaseFormMode.Edit:
        case BaseFormMode.Add:
            stamp += " - " + NameCompany + " Edition";
            break;
       } // switch

    Text = stamp;
   } // SetCaption

//----

void ResolveDOB(bool enabled)

// Change controls based upon the specified DOB enable state.
// Resolve the other controls as needed.

   {
    // Nothing changes unless the requested state differs from the current one. The date picker and
    // the age box are always left in opposite enabled states.
    if (DateClientDOB.Enabled != enabled || TextClientAge.Enabled != !enabled)
       {
        DateClientDOB.Enabled = enabled;
        TextClientAge.Enabled = !enabled;
        if (!enabled)
           {
            // A format of only spaces blanks the disabled date, and the typed age is passed to
            // TheAge instead.
            DateClientDOB.CustomFormat = "          ";
            TheAge.Changed(TextForm.GetInt32(TextClientAge.Text));
           }
        else
           {
            DateClientDOB.CustomFormat = "MM/dd/yyyy";
            // When the date is enabled again, the age box is rewritten only if TheAge reports that
            // the date changed the age.
            if (TheAge.Changed(DateClientDOB.Value))
               {
                TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
               } // if
           } // if
       } // if
   } // ResolveDOB

//----

private void CalcPreEmployeeAmt()
   {
    decimal gross_paycheck;
    decimal pre_employee_pct;
    decimal pre_employee_amt;

    gross_paycheck = TextForm.GetDecimal(TextGross.Text);
    pre_employee_pct = TextForm.GetDecimal(TextPreEmployeePct.Text);
    // The amount is that percent of gross; for example, 5 on a gross of 2000 gives 100.
    // CalcPreEmployeePct then runs on the updated amount box.
    pre_employee_amt = gross_paycheck * pre_employee_pct / 100;

    TextPreEmployeeAmt.Text = TextForm.SetDollar(pre_employee_amt);

    CalcPreEmployeePct();
   } // CalcPreEmployeeAmt
}
} // PaycheckForm
