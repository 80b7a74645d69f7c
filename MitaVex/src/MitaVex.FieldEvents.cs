using System;             // Int32
using System.IO;          // Directory
using System.Globalization;  // DateTimeFormatInfo
using System.Threading;   // Thread
using System.Drawing;     // Color, Font
using System.Xml;         // XmlTextReader
using System.Windows.Forms;
using System.Collections;
using Library;

namespace MitaVex
{
   public partial class MitaVex : BaseForm
   {
#if false // these fields are declared in MitaVex.cs
      private CtrlPreview PreviewPrint;

      // User input controls on main form
      private TextBox
         TextRetPlanDCRoR,
         TextRetPlanDC,
         TextSSRetAge,
         TextSSBenefit,
         TextLifeExpAge,
         TextIncomeGoal,
         TextInflationPct,
         TextDCCont,
         TextAnnualReturn,
         TextDCValue,
         TextSalary,
         TextOtherService,
         TextDCContAdd,
         TextEmployerName,
         TextEmployeePct,
         TextEmployerPct,
         TextRetPlanName,
         TextPaychecksYear,
         TextEmployeePctAdd,
         TextTaxBracket,
         TextReduction,
         TextOtherCont,
         TextOtherRoR,
         TextOtherValue;
      private ComboBox ComboRetPlan;
      private CtrlDate DateHire;
      private CheckBox CheckRetPlan;

      // The INI file
      private InitFile Init;

      // Person data
      private Packet DataPerson;

      // Where output goes
      private Canvas TheCanvas;

      // Person data
      private MyAge TheAge;

      // DALRATRA proxies
      private ProxySetup p_setup;
      private StateList s_list;

      // Other Form packets
      private Packet life_exp_present;
      private Packet tax_1040_in;
      private Packet tax_1040_out;
      private Packet tax_1040_optprint;

      private Packet mac_403b_in;
      private Packet mac_403b_out;
      private Packet mac_403b_optprint;

      private Packet paycheck_in;
      private Packet paycheck_out;
      private Packet paycheck_optprint;
#endif

      // UI user input handlers
      //
      private void TextOtherService_Enter(Object sender, EventArgs e)
      {
         TextOtherService.Tag = TextOtherService.Text;
         TextOtherService.Text = TextForm.GetDecimal(TextOtherService.Text).ToString();
      }

      private void TextOtherService_Leave(Object sender, EventArgs e)
      {
         TextOtherService.Text = TextForm.SetReal(
            TextForm.GetDecimal(TextOtherService.Text), 2);
         if (TextOtherService.Text != (string)TextOtherService.Tag)
         {
            NoValue();
         }
      }

      private void CheckRetPlan_CheckedChanged(Object sender, EventArgs e)
      {
         NoValue();
         ResolvePlan(CheckRetPlan.Checked);
      }

      private void ComboRetPlan_SelectedIndexChanged(Object sender, EventArgs e)
      {
         NoValue();

         Object item = ComboRetPlan.SelectedItem;
         if (item != null)
         {
            if (item is DALRATRAPlanItem)
            {
               DALRATRAPlanItem plan_item = (DALRATRAPlanItem)item;
               ResolveDC(plan_item.IsDC);
            }
         }
      }

      private void TextReduction_Enter(Object sender, EventArgs e)
      {
         TextReduction.Tag = TextReduction.Text;
         TextReduction.Text = TextForm.GetDecimal(TextReduction.Text).ToString();
      }

      private void TextReduction_Leave(Object sender, EventArgs e)
      {
         TextReduction.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextReduction.Text), 2);
         if (TextReduction.Text != (string)TextReduction.Tag)
         {
            NoValue();
         }
      }

      private void TextRetPlanName_Enter(Object sender, EventArgs e)
      {
         TextRetPlanName.Tag = TextRetPlanName.Text;
      }

      private void TextRetPlanName_Leave(Object sender, EventArgs e)
      {
         if (TextRetPlanName.Text != (string)TextRetPlanName.Tag)
         {
            NoValue();
         }
      }

      private void TextEmployeePct_Enter(Object sender, EventArgs e)
      {
         TextEmployeePct.Tag = TextEmployeePct.Text;
         TextEmployeePct.Text = TextForm.GetDecimal(TextEmployeePct.Text).ToString();
      }

      private void TextEmployeePct_Leave(Object sender, EventArgs e)
      {
         TextEmployeePct.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextEmployeePct.Text), 2);
         if (TextEmployeePct.Text != (string)TextEmployeePct.Tag)
         {
            NoValue();
         }
      }

      private void TextEmployeePctAdd_Enter(Object sender, EventArgs e)
      {
         TextEmployeePctAdd.Tag = TextEmployeePctAdd.Text;
         TextEmployeePctAdd.Text = TextForm.GetDecimal(TextEmployeePctAdd.Text).ToString();
      }

      private void TextEmployeePctAdd_Leave(Object sender, EventArgs e)
      {
         TextEmployeePctAdd.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextEmployeePctAdd.Text), 2);
         if (TextEmployeePctAdd.Text != (string)TextEmployeePctAdd.Tag)
         {
            NoValue();
         }
      }

      private void TextEmployerPct_Enter(Object sender, EventArgs e)
      {
         TextEmployerPct.Tag = TextEmployerPct.Text;
         TextEmployerPct.Text = TextForm.GetDecimal(TextEmployerPct.Text).ToString();
      }

      private void TextEmployerPct_Leave(Object sender, EventArgs e)
      {
         TextEmployerPct.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextEmployerPct.Text), 2);
         if (TextEmployerPct.Text != (string)TextEmployerPct.Tag)
         {
            NoValue();
         }
      }

      private void TextRetPlanDC_Enter(Object sender, EventArgs e)
      {
         TextRetPlanDC.Tag = TextRetPlanDC.Text;
         TextRetPlanDC.Text = TextForm.GetDecimal(TextRetPlanDC.Text).ToString();
      }

      private void TextRetPlanDC_Leave(Object sender, EventArgs e)
      {
         TextRetPlanDC.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextRetPlanDC.Text), 0);
         if (TextRetPlanDC.Text != (string)TextRetPlanDC.Tag)
         {
            NoValue();
         }
      }

      private void TextRetPlanDCRoR_Enter(Object sender, EventArgs e)
      {
         TextRetPlanDCRoR.Tag = TextRetPlanDCRoR.Text;
         TextRetPlanDCRoR.Text = TextForm.GetDecimal(TextRetPlanDCRoR.Text).ToString();
      }

      private void TextRetPlanDCRoR_Leave(Object sender, EventArgs e)
      {
         TextRetPlanDCRoR.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextRetPlanDCRoR.Text), 2);
         if (TextRetPlanDCRoR.Text != (string)TextRetPlanDCRoR.Tag)
         {
            NoValue();
         }
      }

      private void CheckSSNone_CheckedChanged(Object sender, EventArgs e)
      {
         NoValue();
         ResolveSSNone();
      }

      private void TextSSRetAge_Enter(Object sender, EventArgs e)
      {
         TextSSRetAge.Tag = TextSSRetAge.Text;
         TextSSRetAge.Text = TextForm.GetInt32(TextSSRetAge.Text).ToString();
      }

      private void TextSSRetAge_Leave(Object sender, EventArgs e)
      {
         TextSSRetAge.Text = TextForm.SetInteger(
            TextForm.GetInt32(TextSSRetAge.Text));
         if (TextSSRetAge.Text != (string)TextSSRetAge.Tag)
         {
            NoValue();
         }
      }

      private void CheckSSFormula_CheckedChanged(Object sender, EventArgs e)
      {
         NoValue();
         ResolveSSFormula();
      }

      private void TextSSBenefit_Enter(Object sender, EventArgs e)
      {
         TextSSBenefit.Tag = TextSSBenefit.Text;
         TextSSBenefit.Text = TextForm.GetDecimal(TextSSBenefit.Text).ToString();
      }

      private void TextSSBenefit_Leave(Object sender, EventArgs e)
      {
         TextSSBenefit.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextSSBenefit.Text), 0);
         if (TextSSBenefit.Text != (string)TextSSBenefit.Tag)
         {
            NoValue();
         }
      }

      private void TextLifeExpAge_Enter(Object sender, EventArgs e)
      {
         TextLifeExpAge.Tag = TextLifeExpAge.Text;
         TextLifeExpAge.Text = TextForm.GetInt32(TextLifeExpAge.Text).ToString();
      }

      private void TextLifeExpAge_Leave(Object sender, EventArgs e)
      {
         TextLifeExpAge.Text = TextForm.SetInteger(
            TextForm.GetInt32(TextLifeExpAge.Text));
         if (TextLifeExpAge.Text != (string)TextLifeExpAge.Tag)
         {
            NoValue();
         }
      }

      private void PushLifeExp_Click(Object sender, EventArgs e)
      {
         PullDataPerson(true);

         Packet answer = new Packet();
         answer.Import(life_exp_present);
         answer.Import(DataPerson);

         string name = "LifeExpQuiz";
         DialogResult result = DoPresentation(name,answer);
         if (result == DialogResult.OK)
         {
            answer.DropPacket(DataPerson);
            life_exp_present.Reset();
            life_exp_present.Import(answer);
            TextLifeExpAge.Text =
               TextForm.SetInteger(
               life_exp_present.GetInt32("LifeExpCalcAge"));
            NoValue();
         }
      }

      private void TextIncomeGoal_Enter(Object sender, EventArgs e)
      {
         TextIncomeGoal.Tag = TextIncomeGoal.Text;
         TextIncomeGoal.Text = TextForm.GetDecimal(TextIncomeGoal.Text).ToString();
      }

      private void TextIncomeGoal_Leave(Object sender, EventArgs e)
      {
         TextIncomeGoal.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextIncomeGoal.Text), 0);
         if (TextIncomeGoal.Text != (string)TextIncomeGoal.Tag)
         {
            NoValue();
         }
      }

      private void TextInflationPct_Enter(Object sender, EventArgs e)
      {
         TextInflationPct.Tag = TextInflationPct.Text;
         TextInflationPct.Text = TextForm.GetDecimal(TextInflationPct.Text).ToString();
      }

      private void TextInflationPct_Leave(Object sender, EventArgs e)
      {
         TextInflationPct.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextInflationPct.Text), 2);
         if (TextInflationPct.Text != (string)TextInflationPct.Tag)
         {
            NoValue();
         }
      }

      private void TextOtherValue_Enter(Object sender, EventArgs e)
      {
         TextOtherValue.Tag = TextOtherValue.Text;
         TextOtherValue.Text = TextForm.GetDecimal(TextOtherValue.Text).ToString();
      }

      private void TextOtherValue_Leave(Object sender, EventArgs e)
      {
         TextOtherValue.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextOtherValue.Text), 2);
         if (TextOtherValue.Text != (string)TextOtherValue.Tag)
         {
            NoValue();
         }
      }

      private void TextOtherRoR_Enter(Object sender, EventArgs e)
      {
         TextOtherRoR.Tag = TextOtherRoR.Text;
         TextOtherRoR.Text = TextForm.GetDecimal(TextOtherRoR.Text).ToString();
      }

      private void TextOtherRoR_Leave(Object sender, EventArgs e)
      {
         TextOtherRoR.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextOtherRoR.Text), 2);
         if (TextOtherRoR.Text != (string)TextOtherRoR.Tag)
         {
            NoValue();
         }
      }

      private void TextOtherCont_Enter(Object sender, EventArgs e)
      {
         TextOtherCont.Tag = TextOtherCont.Text;
         TextOtherCont.Text = TextForm.GetDecimal(TextOtherCont.Text).ToString();
      }

      private void TextOtherCont_Leave(Object sender, EventArgs e)
      {
         TextOtherCont.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextOtherCont.Text), 2);
         if (TextOtherCont.Text != (string)TextOtherCont.Tag)
         {
            NoValue();
         }
      }

      private void TextDCValue_Enter(Object sender, EventArgs e)
      {
         TextDCValue.Tag = TextDCValue.Text;
         TextDCValue.Text = TextForm.GetDecimal(TextDCValue.Text).ToString();
      }

      private void TextDCValue_Leave(Object sender, EventArgs e)
      {
         TextDCValue.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextDCValue.Text), 2);
         if (TextDCValue.Text != (string)TextDCValue.Tag)
         {
            NoValue();
         }
      }

      private void TextAnnualReturn_Enter(Object sender, EventArgs e)
      {
         TextAnnualReturn.Tag = TextAnnualReturn.Text;
         TextAnnualReturn.Text = TextForm.GetDecimal(TextAnnualReturn.Text).ToString();
      }

      private void TextAnnualReturn_Leave(Object sender, EventArgs e)
      {
         TextAnnualReturn.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextAnnualReturn.Text), 2);
         if (TextAnnualReturn.Text != (string)TextAnnualReturn.Tag)
         {
            NoValue();
         }
      }

      private void TextTaxBracket_Enter(Object sender, EventArgs e)
      {
         TextTaxBracket.Tag = TextTaxBracket.Text;
         TextTaxBracket.Text = TextForm.GetDecimal(TextTaxBracket.Text).ToString();
      }

      private void TextTaxBracket_Leave(Object sender, EventArgs e)
      {
         TextTaxBracket.Text = TextForm.SetPercent(
            TextForm.GetDecimal(TextTaxBracket.Text), 2);
         if (TextTaxBracket.Text != (string)TextTaxBracket.Tag)
         {
            NoValue();
         }
      }

      private void PushTax1040_Click(Object sender, EventArgs e)
      {
         if (ValidPerson())
         {
            // Obtain packets
            //
            Packet describe = new Packet();
            Packet data_person = new Packet();
            data_person.Import(DataPerson);

            int paychecks_year = TextForm.GetInt32(TextPaychecksYear.Text);
            if (paychecks_year < 1) paychecks_year = 1;
            if (paychecks_year > 52) paychecks_year = 52;
            tax_1040_in["ClientPayPerYear"] = paychecks_year;

            // Setup the form
            //
            Canvas child_can = new Canvas();
            ArrayList graphs = new ArrayList();

            DialogResult result = BaseFormLoad.Invoke(
               RPath,
               "Tax1040Form",
               this,
               BaseFormMode.REGULAR,
               describe,
               data_person,
               tax_1040_in,
               tax_1040_out,
               tax_1040_optprint,
               child_can,
               graphs,
               Init,
               p_setup,
               s_list,
               new CallbackBaseFormAction(SubBaseFormAction));

            if (result == DialogResult.OK)
            {
               decimal pct = 0;
               if (tax_1040_out.TestArray("Pct"))
               {
                  pct = tax_1040_out.GetDecimal("Pct",
                     tax_1040_out.SizeArray("Pct") - 1);
               }
               TextTaxBracket.Text = TextForm.SetPercent(pct, 2);

               NoValue();
            }
         }
      }

      private void TextDCCont_Enter(Object sender, EventArgs e)
      {
         TextDCCont.Tag = TextDCCont.Text;
         TextDCCont.Text = TextForm.GetDecimal(TextDCCont.Text).ToString();
      }

      private void TextDCCont_Leave(Object sender, EventArgs e)
      {
         TextDCCont.Text = TextForm.SetDollar(TextForm.GetDecimal(TextDCCont.Text), 2);
         if (TextDCCont.Text != (string)TextDCCont.Tag)
         {
            NoValue();
         }
      }

      private void TextDCContAdd_Enter(Object sender, EventArgs e)
      {
         TextDCContAdd.Tag = TextDCContAdd.Text;
         TextDCContAdd.Text = TextForm.GetDecimal(TextDCContAdd.Text).ToString();
      }

      private void TextDCContAdd_Leave(Object sender, EventArgs e)
      {
         TextDCContAdd.Text = TextForm.SetDollar(
            TextForm.GetDecimal(TextDCContAdd.Text), 2);
         if (TextDCContAdd.Text != (string)TextDCContAdd.Tag)
         {
            NoValue();
         }
      }

      private void CheckIsInflation_CheckedChanged(Object sender, EventArgs e)
      {
         NoValue();
      }

      private void PushMAC403b_Click(Object sender, EventArgs e)
      {
         if (ValidPerson())
         {
            // Obtain packets
            //
            Packet describe = new Packet();
            Packet data_person = new Packet();
            data_person.Import(DataPerson);

            decimal annual_pay = TextForm.GetDecimal(TextSalary.Text);
            if (annual_pay < 0) annual_pay = 0;
            mac_403b_in["SalaryAnnual"] = annual_pay;

            DateTime date_hire = DateHire.Value;
            if (date_hire < TheAge.DOB) date_hire = TheAge.DOB;
            if (date_hire > DateTime.Today) date_hire = DateTime.Today;
            mac_403b_in["DateHire"] = date_hire;

            mac_403b_in["EmployerName"] = TextEmployerName.Text;

            decimal percent = 0;
            if (ComboRetPlan.Enabled == true)
            {
               Object item = ComboRetPlan.SelectedItem;
               if (item != null)
               {
                  if (item is DALRATRAPlanItem)
                  {
                     DALRATRAPlanItem plan_item = (DALRATRAPlanItem)item;
                     if (!plan_item.IsDC)
                     {
                        percent = plan_item.SalaryPct;
                     }
                  }
               }
            }
            else
            if (TextEmployeePct.Enabled == true)
            {
               percent = TextForm.GetDecimal(TextEmployeePct.Text);
            }
            mac_403b_in["DBPercent"] = percent;

            mac_403b_in["Organization"] = true;

            // Setup the form
            //
            Canvas child_can = new Canvas();
            ArrayList graphs = new ArrayList();

            DialogResult result = BaseFormLoad.Invoke(
               RPath,
               "MAC403bForm",
               this,
               BaseFormMode.REGULAR,
               describe,
               data_person,
               mac_403b_in,
               mac_403b_out,
               mac_403b_optprint,
               child_can,
               graphs,
               Init,
               p_setup,
               s_list,
               new CallbackBaseFormAction(SubBaseFormAction));

            if (result == DialogResult.OK)
            {
               NoValue();
            }
         }
      }

      private void PushPaycheck_Click(Object sender, EventArgs e)
      {
         if (ValidPerson())
         {
            // Obtain packets
            //
            Packet describe = new Packet();
            Packet data_person = new Packet();
            data_person.Import(DataPerson);

            decimal annual_pay = TextForm.GetDecimal(TextSalary.Text);
            if (annual_pay < 0) annual_pay = 0;

            int paychecks_year = TextForm.GetInt32(TextPaychecksYear.Text);
            if (paychecks_year < 1) paychecks_year = 1;
            if (paychecks_year > 52) paychecks_year = 52;

            decimal pay = Math.Round(annual_pay / paychecks_year, 2);
            paycheck_in["GrossPaycheck"] = pay;

            paycheck_in["PaychecksPerYear"] = paychecks_year;

            decimal percent = 0;
            if (ComboRetPlan.Enabled == true)
            {
               Object item = ComboRetPlan.SelectedItem;
               if (item != null)
               {
                  if (item is DALRATRAPlanItem)
                  {
                     DALRATRAPlanItem plan_item = (DALRATRAPlanItem)item;
                     if (!plan_item.IsDC)
                     {
                        percent = plan_item.SalaryPct;
                     }
                  }
               }
            }
            else
            if (TextEmployeePct.Enabled == true)
            {
               percent = TextForm.GetDecimal(TextEmployeePct.Text);
            }
            decimal pre_db_plan = Math.Round(annual_pay / paychecks_year * percent / 100.0M, 2);
            paycheck_in["PreDBPlan"] = pre_db_plan;

            decimal current_contrib = TextForm.GetDecimal(TextDCCont.Text);
            if (current_contrib < 0) current_contrib = 0;
            decimal added_contrib = TextForm.GetDecimal(TextDCContAdd.Text);
            if (added_contrib < 0) added_contrib = 0;
            paycheck_in["PreEmployeeAmt"] = current_contrib;
            paycheck_in["NewEmployeeAmt"] = current_contrib + added_contrib;

            decimal current_savings = TextForm.GetDecimal(TextDCValue.Text);
            if (current_savings < 0) current_savings = 0;

            decimal fund_ror = TextForm.GetDecimal(TextAnnualReturn.Text);
            if (fund_ror < 1) fund_ror = 1;
            if (fund_ror > 10) fund_ror = 10;
            paycheck_in["RetFundValue"] = current_savings;
            paycheck_in["RetFundRoR"] = fund_ror;

            // Setup the form
            //
            Canvas child_can = new Canvas();
            ArrayList graphs = new ArrayList();

            DialogResult result = BaseFormLoad.Invoke(
               RPath,
               "PaycheckForm",
               this,
               BaseFormMode.REGULAR,
               describe,
               data_person,
               paycheck_in,
               paycheck_out,
               paycheck_optprint,
               child_can,
               graphs,
               Init,
               p_setup,
               s_list,
               new CallbackBaseFormAction(SubBaseFormAction));

            if (result == DialogResult.OK)
            {
               current_contrib = paycheck_in.GetDecimal("PreEmployeeAmt");
               if (current_contrib < 0) current_contrib = 0;
               added_contrib = paycheck_in.GetDecimal("NewEmployeeAmt") - current_contrib;
               if (added_contrib < 0) added_contrib = 0;

               TextDCCont.Text = TextForm.SetDollar(current_contrib, 2);
               TextDCContAdd.Text = TextForm.SetDollar(added_contrib, 2);

               NoValue();
            }
         }
      }

      private void CheckPrintCover_CheckedChanged(Object sender, EventArgs e)
      {
         NoOutput();
         if (PreviewPrint.Visible) DoPreview();
      }

      private void CheckPrintDisclosure_CheckedChanged(Object sender, EventArgs e)
      {
         NoOutput();
         if (PreviewPrint.Visible) DoPreview();
      }

      private void CheckPrintReport_CheckedChanged(Object sender, EventArgs e)
      {
         NoOutput();
         if (PreviewPrint.Visible) DoPreview();
      }

      private void CheckPrintLedger_CheckedChanged(Object sender, EventArgs e)
      {
         NoOutput();
         if (PreviewPrint.Visible) DoPreview();
      }

      private void CheckPrintGraph_CheckedChanged(Object sender, EventArgs e)
      {
         NoOutput();
         if (PreviewPrint.Visible) DoPreview();
      }

      private void DropPrinter_SelectedIndexChanged(Object sender, EventArgs e)
      {
         NoOutput();
         if (PreviewPrint.Visible) DoPreview();
      }

      private void PushPrint_Click(Object sender, EventArgs e)
      {
         // Check for pages
         //
         if (TheCanvas.PageTotal == 0)
         {
            MessageBox.Show("The output is empty.",
               "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         // Check printer status
         //
         if (TheCanvas.Status() == true)
         {
            string msg = "The selected printer is offline, out of paper, or otherwise unavailable." +
               "\r\nPlease correct the problem or select a different printer.";
            MessageBox.Show(msg,
               "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         // Print
         //
         Cursor = Cursors.WaitCursor;
         TheCanvas.Print("DALRATRA Report");
         Cursor = Cursors.Default;
      }

      private void PushPDF_Click(Object sender, EventArgs e)
      {
         // Check for pages
         //
         if (TheCanvas.PageTotal == 0)
         {
            MessageBox.Show("The output is empty.",
               "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         // Ask for file to locate
         //
         SaveFileDialog dlg = new SaveFileDialog();
         dlg.Filter = "Adobe PDF Files (*.PDF)|*.PDF";
         dlg.FileName = Init.GetString("ExportPDF");
         dlg.RestoreDirectory = true;
         DialogResult result = dlg.ShowDialog(this);
         if (result == DialogResult.OK)
         {
            Init.TokenSet("ExportPDF", dlg.FileName);

            Application.DoEvents();
            Cursor = Cursors.WaitCursor;
            try
            {
               TheCanvas.ExportToPDF(dlg.FileName);
            }
            catch
            {
               MessageBox.Show(this,
                  "Cannot export to PDF (is the file being used by another process?)",
                  "Error",
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Information);
            }
            Cursor = Cursors.Default;
         }
         dlg.Dispose();
      }
   }
}
