/*
 * Copies values between the form's controls and its DataPerson and DataIn packets. PushDataPerson
 * updates TheAge and TheState from the packet before filling labels and boxes that read them, and
 * lets values in CRecord override stored agent details. PullDataPerson rebuilds DataPerson from
 * the boxes only in Add and Modify modes. PushDataIn fills the plan, retirement, benefit and
 * investment inputs, keeps the retirement age and date in step, and restores the cached packets of
 * earlier sub-calculations.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Microsoft.Win32;
using System.Text;

using Library;

namespace MitaVex
{
	public partial class MitaVex : BaseForm
	{
		/// <summary>
		/// A stored ClientDOB sets TheAge from the birth date; otherwise only ClientAge is used.
		/// </summary>
		private void PushDataPerson()
		{
			// People
			if (this.DataPerson.TestValue("ClientDOB"))
			{
				this.TheAge.Changed(this.DataPerson.GetDateTime("ClientDOB"));
			}
			else
			{
				this.TheAge.Changed(this.DataPerson.GetInt32("ClientAge"));
			}
			// The client state code is looked up among DropClientState's items, and the state
			// label below shows the code TheState holds afterwards.
			this.TheState.Changed(this.TheState.GetStateItem(this.DropClientState, this.DataPerson.GetString("ClientStateCode")));

			this.LabelBaseNameValue.Text = this.DataPerson.GetString("ClientName");
			this.LabelBaseAgeValue.Text = TextForm.SetInteger(this.TheAge.AgeLast);
			// ClientSex 0 shows Male and any other value Female, matching the 0 and 1 written by
			// PullDataPerson.
			if (this.DataPerson.GetInt32("ClientSex") == 0)
			{
				this.LabelBaseSexValue.Text = "Male";
			}
			else
			{
				this.LabelBaseSexValue.Text = "Female";
			}
			this.LabelBaseStateValue.Text = this.TheState.StateCode;

			// In AMode the agent's three name parts come from AFile; otherwise each part uses the
			// credential record's value when it has one and the stored packet value when not.
			if (this.AMode)
			{
				this.TextAgentNameFirst.Text = this.AFile.NameFirst;
				this.TextAgentNameMiddle.Text = this.AFile.NameMiddle;
				this.TextAgentNameLast.Text = this.AFile.NameLast;
			}
			else
			{
				if (this.CRecord.HasData("NameFirst"))
				{
					this.TextAgentNameFirst.Text = this.CRecord.GetData("NameFirst");
				}
				else
				{
					this.TextAgentNameFirst.Text = this.DataPerson.GetString("AgentNameFirst");
				}
				if (this.CRecord.HasData("NameMiddle"))
				{
					this.TextAgentNameMiddle.Text = this.CRecord.GetData("NameMiddle");
				}
				else
				{
					this.TextAgentNameMiddle.Text = this.DataPerson.GetString("AgentNameMiddle");
				}
				if (this.CRecord.HasData("NameLast"))
				{
					this.TextAgentNameLast.Text = this.CRecord.GetData("NameLast");
				}
				else
				{
					this.TextAgentNameLast.Text = this.DataPerson.GetString("AgentNameLast");
				}
			}

			// The remaining agent details follow the credential record first in either mode, so
			// stored values show only for fields the record lacks.
			if (this.CRecord.HasData("Agency"))
			{
				this.TextAgentAgency.Text = this.CRecord.GetData("Agency");
			}
			else
			{
				this.TextAgentAgency.Text = this.DataPerson.GetString("AgentAgency");
			}
			if (this.CRecord.HasData("Address"))
			{
				this.TextAgentAddress.Text = this.CRecord.GetData("Address");
			}
			else
			{
				this.TextAgentAddress.Text = this.DataPerson.GetString("AgentAddress");
			}
			if (this.CRecord.HasData("City"))
			{
				this.TextAgentCity.Text = this.CRecord.GetData("City");
			}
			else
			{
				this.TextAgentCity.Text = this.DataPerson.GetString("AgentCity");
			}
			if (this.CRecord.HasData("StateCode"))
			{
				// Each state combo looks the code up among its own items.
				this.DropAgentState.SelectedItem = this.TheState.GetStateItem(this.DropAgentState, this.CRecord.GetData("StateCode"));
			}
			else
			{
				this.DropAgentState.SelectedItem = this.TheState.GetStateItem(this.DropAgentState, this.DataPerson.GetString("AgentStateCode"));
			}
			if (this.CRecord.HasData("Zip"))
			{
				this.TextAgentZip.Text = this.CRecord.GetData("Zip");
			}
			else
			{
				this.TextAgentZip.Text = this.DataPerson.GetString("AgentZip");
			}
			if (this.CRecord.HasData("Phone"))
			{
				this.TextAgentPhone.Text = this.CRecord.GetData("Phone");
			}
			else
			{
				this.TextAgentPhone.Text = this.DataPerson.GetString("AgentPhone");
			}
			if (this.CRecord.HasData("EMail"))
			{
				this.TextAgentEMail.Text = this.CRecord.GetData("EMail");
			}
			else
			{
				this.TextAgentEMail.Text = this.DataPerson.GetString("AgentEMail");
			}
			if (this.CRecord.HasData("License"))
			{
				this.TextAgentLicense.Text = this.CRecord.GetData("License");
			}
			else
			{
				this.TextAgentLicense.Text = this.DataPerson.GetString("AgentLicense");
			}
			
			// Broker details come only from the stored packet.
			this.TextBrokerName.Text = this.DataPerson.GetString("BrokerName");
			this.TextBrokerAddress.Text = this.DataPerson.GetString("BrokerAddress");
			this.TextBrokerCity.Text = this.DataPerson.GetString("BrokerCity");
			this.DropBrokerState.SelectedItem = this.TheState.GetStateItem(this.DropBrokerState, this.DataPerson.GetString("BrokerStateCode"));
			this.TextBrokerZip.Text = this.DataPerson.GetString("BrokerZip");
			this.TextBrokerPhone.Text = this.DataPerson.GetString("BrokerPhone");

			// transfer client
			this.TextClientNameFirst.Text = this.DataPerson.GetString("ClientNameFirst");
			this.TextClientNameMiddle.Text = this.DataPerson.GetString("ClientNameMiddle");
			this.TextClientNameLast.Text = this.DataPerson.GetString("ClientNameLast");
			this.TextClientAddress.Text = this.DataPerson.GetString("ClientAddress");
			this.TextClientCity.Text = this.DataPerson.GetString("ClientCity");
			this.DropClientState.SelectedItem = this.TheState.GetStateItem(this.DropClientState, this.DataPerson.GetString("ClientStateCode"));
			this.TextClientZip.Text = this.DataPerson.GetString("ClientZip");
			this.TextClientPhone.Text = this.DataPerson.GetString("ClientPhone");
			this.TextClientEMail.Text = this.DataPerson.GetString("ClientEMail");
			// With a stored birth date the date control and age are both set and the box checked;
			// without one only the age is shown and the box cleared, and ResolveDOB then runs with
			// that state.
			if (this.DataPerson.TestValue("ClientDOB"))
			{
				this.DateClientDOB.Value = this.TheAge.DOB;
				this.TextClientAge.Text = TextForm.SetInteger(this.TheAge.AgeLast);
				this.CheckClientDOB.Checked = true;
			}
			else
			{
				this.TextClientAge.Text = TextForm.SetInteger(this.TheAge.AgeLast);
				this.CheckClientDOB.Checked = false;
			}
			this.ResolveDOB(this.CheckClientDOB.Checked);
			if (this.DataPerson.GetInt32("ClientSex") == 0)
			{
				this.RadioClientSexMale.Checked = true;
			}
			else
			{
				this.RadioClientSexFemale.Checked = true;
			}

			// notes
			UTF8Encoding decode = new UTF8Encoding();
			// Notes are held as UTF-8 bytes in the packet and decoded back into client_notes, the
			// reverse of PullDataPerson.
			this.client_notes = decode.GetString(this.DataPerson.GetFile("Notes"));
		}

		/// <summary>
		/// Does nothing outside Add and Modify modes; in those modes DataPerson is reset first, so
		/// keys no longer written, such as ClientDOB after its box is cleared, disappear.
		/// </summary>
		private void PullDataPerson(bool mute)
		{
			switch (this.Mode)
			{
				case BaseFormMode.Add:
				case BaseFormMode.Modify:

					this.DataPerson.Reset();

					// agent and broker
					string first = this.TextAgentNameFirst.Text.Trim();
					string middle = this.TextAgentNameMiddle.Text.Trim();
					string last = this.TextAgentNameLast.Text.Trim();
					// The full agent name is composed from the trimmed parts and stored beside
					// them.
					string full = PersonName.NameFull(first, middle, last);
					this.DataPerson["AgentNameFirst"] = first;
					this.DataPerson["AgentNameMiddle"] = middle;
					this.DataPerson["AgentNameLast"] = last;
					this.DataPerson["AgentName"] = full;

					this.DataPerson["AgentAgency"] = this.TextAgentAgency.Text.Trim();
					this.DataPerson["AgentAddress"] = this.TextAgentAddress.Text.Trim();
					this.DataPerson["AgentCity"] = this.TextAgentCity.Text.Trim();
					// Each state combo needs a StateItem selected; its code and name are both
					// stored.
					StateItem si = (StateItem)this.DropAgentState.SelectedItem;
					this.DataPerson["AgentStateCode"] = si.StateCode;
					this.DataPerson["AgentStateName"] = si.StateName;
					this.DataPerson["AgentZip"] = this.TextAgentZip.Text.Trim();
					this.DataPerson["AgentPhone"] = this.TextAgentPhone.Text.Trim();
					this.DataPerson["AgentEMail"] = this.TextAgentEMail.Text.Trim();
					this.DataPerson["AgentLicense"] = this.TextAgentLicense.Text.Trim();

					// Broker fields are always taken from their boxes, with blanks trimmed.
					this.DataPerson["BrokerName"] = this.TextBrokerName.Text.Trim();
					this.DataPerson["BrokerAddress"] = this.TextBrokerAddress.Text.Trim();
					this.DataPerson["BrokerCity"] = this.TextBrokerCity.Text.Trim();
					si = (StateItem)this.DropBrokerState.SelectedItem;
					this.DataPerson["BrokerStateCode"] = si.StateCode;
					this.DataPerson["BrokerStateName"] = si.StateName;
					this.DataPerson["BrokerZip"] = this.TextBrokerZip.Text.Trim();
					this.DataPerson["BrokerPhone"] = this.TextBrokerPhone.Text.Trim();

					// client
					first = this.TextClientNameFirst.Text.Trim();
					middle = this.TextClientNameMiddle.Text.Trim();
					last = this.TextClientNameLast.Text.Trim();
					full = PersonName.NameFull(first, middle, last);
					// The client gets both a full name and a reversed form.
					string full_reverse = PersonName.NameFullReverse(first, middle, last);
					this.DataPerson["ClientNameFirst"] = first;
					this.DataPerson["ClientNameMiddle"] = middle;
					this.DataPerson["ClientNameLast"] = last;
					this.DataPerson["ClientName"] = full;
					this.DataPerson["ClientNameReverse"] = full_reverse;

					this.DataPerson["ClientAddress"] = this.TextClientAddress.Text.Trim();
					this.DataPerson["ClientCity"] = this.TextClientCity.Text.Trim();

					si = (StateItem)this.DropClientState.SelectedItem;
					this.DataPerson["ClientStateCode"] = si.StateCode;
					this.DataPerson["ClientStateName"] = si.StateName;

					this.DataPerson["ClientZip"] = this.TextClientZip.Text.Trim();
					this.DataPerson["ClientPhone"] = this.TextClientPhone.Text.Trim();
					this.DataPerson["ClientEMail"] = this.TextClientEMail.Text.Trim();
					// ClientDOB is written only when its box is checked, which is how
					// PushDataPerson decides between birth date and age.
					if (this.CheckClientDOB.Checked)
					{
						this.DataPerson["ClientDOB"] = this.DateClientDOB.Value;
					}
					// The age box is parsed leniently: "45" gives 45, and text that is not a
					// number gives 0.
					this.DataPerson["ClientAge"] = TextForm.GetInt32(this.TextClientAge.Text);
					if (this.RadioClientSexMale.Checked)
					{
						this.DataPerson["ClientSex"] = 0;
					}
					else
					{
						this.DataPerson["ClientSex"] = 1;
					}

					// client notes
					UTF8Encoding encode = new UTF8Encoding();
					this.DataPerson["Notes"] = encode.GetBytes(this.client_notes);
					break;
			}
		}

		/// <summary>
		/// Percent fields are stored as fractions and shown times 100: an InflationPct of 0.03
		/// shows as "3.00%".
		/// </summary>
		private void PushDataIn()
		{
			this.TextEmployerName.Text = this.DataIn.GetString("EmployerName");
			// Salary shows whole dollars: 52000.4 shows as "$52,000".
			this.TextSalary.Text = TextForm.SetDollar(this.DataIn.GetDecimal("SalaryAnnual"), 0);
			this.TextSalaryIncrease.Text = TextForm.SetPercent(this.DataIn.GetDecimal("SalaryIncPct") * 100, 2);
			this.TextPaychecksYear.Text = TextForm.SetInteger(this.DataIn.GetInt32("PaychecksDC")); 

			// dates
			DateTime hire_date = this.DataIn.GetDateTime("DateHire");
			// A stored hire date outside DateHire's range is pulled to the nearest bound before it
			// is shown.
			if (hire_date < this.DateHire.MinDate)
			{
				hire_date = this.DateHire.MinDate;
			}
			if (hire_date > this.DateHire.MaxDate)
			{
				hire_date = this.DateHire.MaxDate;
			}
			this.DateHire.Value = hire_date;
			// The plan list is refilled for the hire date only if CheckRetPlan is already checked,
			// before KnownPlan below sets the box.
			if (this.CheckRetPlan.Checked)
			{
				DALRATRAPlanPopulate(this.ComboRetPlan, this.DateHire.Value);
			}

			DateTime ret_date;
			int ret_age;
			// A stored retirement date wins and the age is derived from it; otherwise the stored
			// age, or 60 when none is stored, sets the date.
			if (this.DataIn.TestValue("DateRetire"))
			{
				ret_date = this.DataIn.GetDateTime("DateRetire");
				if (ret_date < this.DateRetirement.MinDate)
				{
					ret_date = this.DateRetirement.MinDate;
				}
				if (ret_date > this.DateRetirement.MaxDate)
				{
					ret_date = this.DateRetirement.MaxDate;
				}
				this.DateRetirement.Value = ret_date;
				this.CalcRetAge(this.TextRetAge, this.DateRetirement);
			}
			else
			{
				ret_age = 60;
				if (this.DataIn.TestValue("AgeRetire"))
				{
					ret_age = this.DataIn.GetInt32("AgeRetire");
				}
				// The age text is written first because CalcRetDate reads it back from the box.
				this.TextRetAge.Text = TextForm.SetInteger(ret_age);
				this.CalcRetDate(this.TextRetAge, this.DateRetirement);
			}

			// The service credit adjustment shows two decimals as a plain number: 1.5 shows as
			// "1.50".
			this.TextOtherService.Text = TextForm.SetReal(this.DataIn.GetDecimal("YrsSvcCreditAdj"), 2);

			// plan
			bool known = true;
			// KnownPlan defaults to true when absent, and ResolvePlan runs with the final checkbox
			// state before the enabled tests below.
			if (this.DataIn.TestValue("KnownPlan"))
			{
				known = this.DataIn.GetBoolean("KnownPlan");
			}
			this.CheckRetPlan.Checked = known;
			this.ResolvePlan(this.CheckRetPlan.Checked);

			// Only inputs enabled after ResolvePlan are filled; disabled ones keep their current
			// text.
			if (this.ComboRetPlan.Enabled)
			{
				DALRATRAPlanSelect(this.ComboRetPlan, this.DataIn.GetString("DALRATRAPlanName"));
			}
			if (this.TextReduction.Enabled)
			{
				this.TextReduction.Text = TextForm.SetPercent(this.DataIn.GetDecimal("ReductionRate") * 100, 2);
			}
			if (this.TextRetPlanName.Enabled)
			{
				this.TextRetPlanName.Text = this.DataIn.GetString("UnknownName");
			}
			if (this.TextEmployeePct.Enabled)
			{
				this.TextEmployeePct.Text = TextForm.SetPercent(this.DataIn.GetDecimal("UnknownSalaryPct") * 100, 2);
			}
			if (this.TextEmployeePctAdd.Enabled)
			{
				this.TextEmployeePctAdd.Text = TextForm.SetPercent(this.DataIn.GetDecimal("UnknownSalaryPctAdd") * 100, 2);
			}
			if (this.TextEmployerPct.Enabled)
			{
				this.TextEmployerPct.Text = TextForm.SetPercent(this.DataIn.GetDecimal("UnknownMatchPct") * 100, 2);
			}
			if (this.TextRetPlanDC.Enabled)
			{
				this.TextRetPlanDC.Text = TextForm.SetDollar(this.DataIn.GetDecimal("ERDC_Balance"), 0);
			}
			if (this.TextRetPlanDCRoR.Enabled)
			{
				this.TextRetPlanDCRoR.Text = TextForm.SetPercent(this.DataIn.GetDecimal("ERDC_Pct") * 100, 2);
			}

			// benefits
			this.CheckSSNone.Checked = !this.DataIn.GetBoolean("SSParticipant");
			this.TextSSRetAge.Text = TextForm.SetInteger(this.DataIn.GetInt32("SSRetAge"));
			this.CheckSSFormula.Checked = this.DataIn.GetBoolean("SSFormula");
			this.TextSSBenefit.Text = TextForm.SetDollar(this.DataIn.GetDecimal("SSIncomeAnnual"), 0);

			// goals
			this.TextLifeExpAge.Text = TextForm.SetInteger(this.DataIn.GetInt32("LifeExpAge"));
			this.TextIncomeGoal.Text = TextForm.SetDollar(this.DataIn.GetDecimal("IncomeGoalAnnual"), 0);
			this.TextInflationPct.Text = TextForm.SetPercent(this.DataIn.GetDecimal("InflationPct") * 100, 2);

			// investments
			this.TextOtherValue.Text = TextForm.SetDollar(this.DataIn.GetDecimal("OtherValue"), 2);
			this.TextOtherRoR.Text = TextForm.SetPercent(this.DataIn.GetDecimal("OtherRoR") * 100, 2);
			this.TextOtherCont.Text = TextForm.SetDollar(this.DataIn.GetDecimal("OtherCont"), 2);
			this.TextDCValue.Text = TextForm.SetDollar(this.DataIn.GetDecimal("ValueDC"), 2);
			this.TextAnnualReturn.Text = TextForm.SetPercent(this.DataIn.GetDecimal("RoRPctDC") * 100, 2);
			this.TextTaxBracket.Text = TextForm.SetPercent(this.DataIn.GetDecimal("TaxBracket") * 100, 2);
			this.TextDCCont.Text = TextForm.SetDollar(this.DataIn.GetDecimal("ContDC"), 2);
			this.TextDCContAdd.Text = TextForm.SetDollar(this.DataIn.GetDecimal("ContDCAdd"), 2);

			// IsInflationAdj defaults to true when absent.
			if (this.DataIn.TestValue("IsInflationAdj"))
			{
				this.CheckIsInflation.Checked = this.DataIn.GetBoolean("IsInflationAdj");
			}
			else
			{
				this.CheckIsInflation.Checked = true;
			}
			
			// cached results
			this.life_exp_present = this.DataIn.GetPacket("LifeExpPresent");

			this.tax_1040_in = this.DataIn.GetPacket("Tax1040DataIn");
			this.tax_1040_out = this.DataIn.GetPacket("Tax1040DataOut");
			this.tax_1040_optprint = this.DataIn.GetPacket("Tax1040DataOptPrint");

			this.mac_403b_in = this.DataIn.GetPacket("MAC403bDataIn");
			this.mac_403b_out = this.DataIn.GetPacket("MAC403bDataOut");
			this.mac_403b_optprint = this.DataIn.GetPacket("MAC403bDataOptPrint");

			this.paycheck_in = this.DataIn.GetPacket("PaycheckDataIn");
			this.paycheck_out = this.DataIn.GetPacket("PaycheckDataOut");
			this.paycheck_optprint = this.DataIn.GetPacket("PaycheckDataOptPrint");

			this.risk_present = this.DataIn.GetPacket("RiskPresent");
		}
	}
}
