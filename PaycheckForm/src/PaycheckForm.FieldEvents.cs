/*
 * Event handlers for the paycheck entry fields keep each box formatted and invalidate or recompute
 * results when a value changes. Each Enter handler stores the formatted text in Tag and shows the
 * bare number for editing. Each Leave handler parses the text, clamps negatives to zero, reformats
 * it as dollars, percent or an integer, and compares the result with Tag, so leaving a field
 * without a real change leaves results alone. A changed value calls NoValue and, for contribution
 * fields, recalculates linked amounts. The Push buttons fill one withholding or FICA box by
 * sending packets to the PaycheckCalc calculator, either through the service or by local
 * invocation depending on p_mode.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Library;

namespace PaycheckForm
{
/// <summary>
/// Summary description for PaycheckForm.
/// </summary>
public partial class PaycheckForm : BaseForm
{
	/// <summary>
	/// Typing "-50" is clamped to 0 before formatting. When the text differs from the value saved
	/// at Enter, the percent is rederived from the amount, then the employer amount, and finally
	/// the contribution options are reset.
	/// </summary>
	private void TextPreEmployeeAmt_Leave(object sender, System.EventArgs e)
	{
		TextPreEmployeeAmt.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextPreEmployeeAmt.Text)), 2);
		if (TextPreEmployeeAmt.Text != (string)TextPreEmployeeAmt.Tag)
		{
			NoValue();
			CalcPreEmployeePct();
			CalcPreEmployerAmt();
			ResetContribution();
		}
	}

	/// <summary>
	/// The Tag saved here holds the formatted text, so Leave compares like with like after
	/// reformatting; the box shows the plain decimal while focused.
	/// </summary>
	private void TextPreEmployeePct_Enter(object sender, System.EventArgs e)
	{
		TextPreEmployeePct.Tag = TextPreEmployeePct.Text;
		TextPreEmployeePct.Text = TextForm.GetDecimal(TextPreEmployeePct.Text).ToString();
	}

	private void TextPreEmployeePct_Leave(object sender, System.EventArgs e)
	{
		// This mirrors the employee amount field: here the amount is rederived from the percent
		// before the employer amount and the contribution reset.
		TextPreEmployeePct.Text = TextForm.SetPercent(Math.Max(0, TextForm.GetDecimal(TextPreEmployeePct.Text)), 2);
		if (TextPreEmployeePct.Text != (string)TextPreEmployeePct.Tag)
		{
			NoValue();
			CalcPreEmployeeAmt();
			CalcPreEmployerAmt();
			ResetContribution();
		}
	}

	private void TextPreDBPlan_Enter(object sender, System.EventArgs e)
	{
		TextPreDBPlan.Tag = TextPreDBPlan.Text;
		TextPreDBPlan.Text = TextForm.GetDecimal(TextPreDBPlan.Text).ToString();
	}

	private void TextPreDBPlan_Leave(object sender, System.EventArgs e)
	{
		// Pre-tax plan, life, health and other deductions only invalidate results when changed;
		// nothing is recomputed until the next DoValue.
		TextPreDBPlan.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextPreDBPlan.Text)), 2);
		if (TextPreDBPlan.Text != (string)TextPreDBPlan.Tag)
		{
			NoValue();
		}
	}

	private void TextPreLife_Enter(object sender, System.EventArgs e)
	{
		TextPreLife.Tag = TextPreLife.Text;
		TextPreLife.Text = TextForm.GetDecimal(TextPreLife.Text).ToString();
	}

	private void TextPreLife_Leave(object sender, System.EventArgs e)
	{
		TextPreLife.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextPreLife.Text)), 2);
		if (TextPreLife.Text != (string)TextPreLife.Tag)
		{
			NoValue();
		}
	}

	private void TextPreHealth_Enter(object sender, System.EventArgs e)
	{
		TextPreHealth.Tag = TextPreHealth.Text;
		TextPreHealth.Text = TextForm.GetDecimal(TextPreHealth.Text).ToString();
	}

	private void TextPreHealth_Leave(object sender, System.EventArgs e)
	{
		TextPreHealth.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextPreHealth.Text)), 2);
		if (TextPreHealth.Text != (string)TextPreHealth.Tag)
		{
			NoValue();
		}
	}

	private void TextPreOther_Enter(object sender, System.EventArgs e)
	{
		TextPreOther.Tag = TextPreOther.Text;
		TextPreOther.Text = TextForm.GetDecimal(TextPreOther.Text).ToString();
	}

	private void TextPreOther_Leave(object sender, System.EventArgs e)
	{
		TextPreOther.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextPreOther.Text)), 2);
		if (TextPreOther.Text != (string)TextPreOther.Tag)
		{
			NoValue();
		}
	}

	private void DropPreEmployerMatch_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// This handler runs on every index change without a Tag check, so even programmatic
		// selection changes clear results before the match settings are resolved.
		NoValue();
		ResolveEmployerMatch();
	}

	private void TextPreEmployerPct_Enter(object sender, System.EventArgs e)
	{
		TextPreEmployerPct.Tag = TextPreEmployerPct.Text;
		TextPreEmployerPct.Text = TextForm.GetDecimal(TextPreEmployerPct.Text).ToString();
	}

	private void TextPreEmployerPct_Leave(object sender, System.EventArgs e)
	{
		// Both the current and the new employer amounts depend on this percent, so both are
		// recomputed.
		TextPreEmployerPct.Text = TextForm.SetPercent(Math.Max(0, TextForm.GetDecimal(TextPreEmployerPct.Text)), 2);
		if (TextPreEmployerPct.Text != (string)TextPreEmployerPct.Tag)
		{
			NoValue();
			CalcPreEmployerAmt();
			CalcNewEmployerAmt();
		}
	}

	private void TextPreEmployerCap_Enter(object sender, System.EventArgs e)
	{
		TextPreEmployerCap.Tag = TextPreEmployerCap.Text;
		TextPreEmployerCap.Text = TextForm.GetDecimal(TextPreEmployerCap.Text).ToString();
	}

	private void TextPreEmployerCap_Leave(object sender, System.EventArgs e)
	{
		// The cap is formatted as a percent and also triggers both employer recalculations.
		TextPreEmployerCap.Text = TextForm.SetPercent(Math.Max(0, TextForm.GetDecimal(TextPreEmployerCap.Text)), 2);
		if (TextPreEmployerCap.Text != (string)TextPreEmployerCap.Tag)
		{
			NoValue();
			CalcPreEmployerAmt();
			CalcNewEmployerAmt();
		}
	}

	private void TextAfterSavings_Enter(object sender, System.EventArgs e)
	{
		TextAfterSavings.Tag = TextAfterSavings.Text;
		TextAfterSavings.Text = TextForm.GetDecimal(TextAfterSavings.Text).ToString();
	}

	private void TextAfterSavings_Leave(object sender, System.EventArgs e)
	{
		// A changed after-tax savings amount also resets the savings options.
		TextAfterSavings.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextAfterSavings.Text)), 2);
		if (TextAfterSavings.Text != (string)TextAfterSavings.Tag)
		{
			NoValue();
			ResetSavings();
		}
	}

	private void TextAfterUnion_Enter(object sender, System.EventArgs e)
	{
		TextAfterUnion.Tag = TextAfterUnion.Text;
		TextAfterUnion.Text = TextForm.GetDecimal(TextAfterUnion.Text).ToString();
	}

	private void TextAfterUnion_Leave(object sender, System.EventArgs e)
	{
		// Union, plan, life, health and other after-tax deductions only invalidate results when
		// changed.
		TextAfterUnion.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextAfterUnion.Text)), 2);
		if (TextAfterUnion.Text != (string)TextAfterUnion.Tag)
		{
			NoValue();
		}
	}

	private void TextAfterDBPlan_Enter(object sender, System.EventArgs e)
	{
		TextAfterDBPlan.Tag = TextAfterDBPlan.Text;
		TextAfterDBPlan.Text = TextForm.GetDecimal(TextAfterDBPlan.Text).ToString();
	}

	private void TextAfterDBPlan_Leave(object sender, System.EventArgs e)
	{
		TextAfterDBPlan.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextAfterDBPlan.Text)), 2);
		if (TextAfterDBPlan.Text != (string)TextAfterDBPlan.Tag)
		{
			NoValue();
		}
	}

	private void TextAfterLife_Enter(object sender, System.EventArgs e)
	{
		TextAfterLife.Tag = TextAfterLife.Text;
		TextAfterLife.Text = TextForm.GetDecimal(TextAfterLife.Text).ToString();
	}

	private void TextAfterLife_Leave(object sender, System.EventArgs e)
	{
		TextAfterLife.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextAfterLife.Text)), 2);
		if (TextAfterLife.Text != (string)TextAfterLife.Tag)
		{
			NoValue();
		}
	}

	private void TextAfterHealth_Enter(object sender, System.EventArgs e)
	{
		TextAfterHealth.Tag = TextAfterHealth.Text;
		TextAfterHealth.Text = TextForm.GetDecimal(TextAfterHealth.Text).ToString();
	}

	private void TextAfterHealth_Leave(object sender, System.EventArgs e)
	{
		TextAfterHealth.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextAfterHealth.Text)), 2);
		if (TextAfterHealth.Text != (string)TextAfterHealth.Tag)
		{
			NoValue();
		}
	}

	private void TextAfterOther_Enter(object sender, System.EventArgs e)
	{
		TextAfterOther.Tag = TextAfterOther.Text;
		TextAfterOther.Text = TextForm.GetDecimal(TextAfterOther.Text).ToString();
	}

	private void TextAfterOther_Leave(object sender, System.EventArgs e)
	{
		TextAfterOther.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextAfterOther.Text)), 2);
		if (TextAfterOther.Text != (string)TextAfterOther.Tag)
		{
			NoValue();
		}
	}

	private void DropFederalStatus_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Status changes clear results on every selection, with no comparison against a previous
		// value.
		NoValue();
	}

	private void TextFederalExempt_Enter(object sender, System.EventArgs e)
	{
		TextFederalExempt.Tag = TextFederalExempt.Text;
		// Exemption counts use integer parsing and formatting instead of decimals.
		TextFederalExempt.Text = TextForm.GetInt32(TextFederalExempt.Text).ToString();
	}

	private void TextFederalExempt_Leave(object sender, System.EventArgs e)
	{
		// Negative counts become 0, so "-2" is shown as 0.
		TextFederalExempt.Text = TextForm.SetInteger(Math.Max(0, TextForm.GetInt32(TextFederalExempt.Text)));
		if (TextFederalExempt.Text != (string)TextFederalExempt.Tag)
		{
			NoValue();
		}
	}

	private void TextFederalAdd_Enter(object sender, System.EventArgs e)
	{
		TextFederalAdd.Tag = TextFederalAdd.Text;
		TextFederalAdd.Text = TextForm.GetDecimal(TextFederalAdd.Text).ToString();
	}

	private void TextFederalAdd_Leave(object sender, System.EventArgs e)
	{
		TextFederalAdd.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextFederalAdd.Text)), 2);
		if (TextFederalAdd.Text != (string)TextFederalAdd.Tag)
		{
			NoValue();
		}
	}

	private void DropStateStatus_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		NoValue();
	}

	private void TextStateExempt_Enter(object sender, System.EventArgs e)
	{
		TextStateExempt.Tag = TextStateExempt.Text;
		TextStateExempt.Text = TextForm.GetInt32(TextStateExempt.Text).ToString();
	}

	private void TextStateExempt_Leave(object sender, System.EventArgs e)
	{
		TextStateExempt.Text = TextForm.SetInteger(Math.Max(0, TextForm.GetInt32(TextStateExempt.Text)));
		if (TextStateExempt.Text != (string)TextStateExempt.Tag)
		{
			NoValue();
		}
	}

	private void TextStateAdd_Enter(object sender, System.EventArgs e)
	{
		TextStateAdd.Tag = TextStateAdd.Text;
		TextStateAdd.Text = TextForm.GetDecimal(TextStateAdd.Text).ToString();
	}

	private void TextStateAdd_Leave(object sender, System.EventArgs e)
	{
		TextStateAdd.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextStateAdd.Text)), 2);
		if (TextStateAdd.Text != (string)TextStateAdd.Tag)
		{
			NoValue();
		}
	}

	private void TextWithFederal_Enter(object sender, System.EventArgs e)
	{
		TextWithFederal.Tag = TextWithFederal.Text;
		TextWithFederal.Text = TextForm.GetDecimal(TextWithFederal.Text).ToString();
	}

	private void TextWithFederal_Leave(object sender, System.EventArgs e)
	{
		TextWithFederal.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextWithFederal.Text)), 2);
		if (TextWithFederal.Text != (string)TextWithFederal.Tag)
		{
			NoValue();
		}
	}

	private void PushWithFederal_Click(object sender, System.EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;
		// The five pre-tax deductions are summed and checked against gross pay. With a gross of
		// 2000 and deductions totalling 2100, Work is -100, a message appears and no calculation
		// runs. Work serves only this check; the unreduced gross is what gets sent.
		decimal Gross = TextForm.GetDecimal(TextGross.Text);
		decimal PreEE = TextForm.GetDecimal(TextPreEmployeeAmt.Text);
		decimal PreDB = TextForm.GetDecimal(TextPreDBPlan.Text);
		decimal PreLife = TextForm.GetDecimal(TextPreLife.Text);
		decimal PreHealth = TextForm.GetDecimal(TextPreHealth.Text);
		decimal PreOther = TextForm.GetDecimal(TextPreOther.Text);
		decimal PreTot = PreEE + PreDB + PreLife + PreHealth + PreOther;
		decimal Work = Gross - PreTot;
		if (Work < 0)
		{
			MessageBox.Show(this, "The pre-tax deductions exceed gross pay.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			// The person packet stays empty for the federal calculation.
			Packet person = new Packet();
			Packet calc_in = new Packet();
			calc_in["Debug"] = Debug;
			calc_in["GrossPaycheck"] = Gross;
			// The selected pay-per-year item is unboxed as an int, so DropPayPerYear must hold int
			// items.
			calc_in["PaychecksPerYear"] = (int)DropPayPerYear.SelectedItem;
			calc_in["PreEmployeeAmt"] = PreEE;
			calc_in["PreEmployeePct"] = TextForm.GetDecimal(TextPreEmployeePct.Text);
			calc_in["PreDBPlan"] = PreDB;
			calc_in["PreLife"] = PreLife;
			calc_in["PreHealth"] = PreHealth;
			calc_in["PreOther"] = PreOther;
			calc_in["FederalStatus"] = DropFederalStatus.SelectedItem.ToString();
			calc_in["FederalExempt"] = TextForm.GetInt32(TextFederalExempt.Text);
			calc_in["FederalAdd"] = TextForm.GetDecimal(TextFederalAdd.Text);
			Packet calc_out = new Packet();
			// In Service mode the calculation goes through BaseCalcLoad.Service with the proxy
			// setup, URL, timeout, gate and key; otherwise the PaycheckCalc calculator is invoked
			// locally from RPath. Either way the method name selects the calculation.
			if (p_mode == ProxyMode.Service)
			{
				BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckCalc", person, calc_in, calc_out, "CalcWithFederal");
			}
			else
			{
				BaseCalcLoad.Invoke(RPath, "PaycheckCalc", person, calc_in, calc_out, "CalcWithFederal");
			}
			// The returned WithFederal value is written as dollars, and NoValue runs because the
			// field changed.
			TextWithFederal.Text = TextForm.SetDollar(calc_out.GetDecimal("WithFederal"), 2);
			NoValue();
		}
		this.Cursor = Cursors.Default;
	}

	private void TextWithState_Enter(object sender, System.EventArgs e)
	{
		TextWithState.Tag = TextWithState.Text;
		TextWithState.Text = TextForm.GetDecimal(TextWithState.Text).ToString();
	}

	private void TextWithState_Leave(object sender, System.EventArgs e)
	{
		TextWithState.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextWithState.Text)), 2);
		if (TextWithState.Text != (string)TextWithState.Tag)
		{
			NoValue();
		}
	}

	private void PushWithState_Click(object sender, System.EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;
		decimal Gross = TextForm.GetDecimal(TextGross.Text);
		decimal PreEE = TextForm.GetDecimal(TextPreEmployeeAmt.Text);
		decimal PreDB = TextForm.GetDecimal(TextPreDBPlan.Text);
		decimal PreLife = TextForm.GetDecimal(TextPreLife.Text);
		decimal PreHealth = TextForm.GetDecimal(TextPreHealth.Text);
		decimal PreOther = TextForm.GetDecimal(TextPreOther.Text);
		decimal PreTot = PreEE + PreDB + PreLife + PreHealth + PreOther;
		decimal Work = Gross - PreTot;
		if (Work < 0)
		{
			MessageBox.Show(this, "The pre-tax deductions exceed gross pay.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		else
		{
			Packet person = new Packet();
			// Unlike the federal button, the state calculation also sends the client's state code,
			// taken from the client state dropdown's text.
			person["ClientStateCode"] = DropClientState.SelectedItem.ToString();
			Packet calc_in = new Packet();
			calc_in["Debug"] = Debug;
			calc_in["GrossPaycheck"] = Gross;
			calc_in["PaychecksPerYear"] = (int)DropPayPerYear.SelectedItem;
			calc_in["PreEmployeeAmt"] = PreEE;
			calc_in["PreEmployeePct"] = TextForm.GetDecimal(TextPreEmployeePct.Text);
			calc_in["PreDBPlan"] = PreDB;
			calc_in["PreLife"] = PreLife;
			calc_in["PreHealth"] = PreHealth;
			calc_in["PreOther"] = PreOther;
			calc_in["StateStatus"] = DropStateStatus.SelectedItem.ToString();
			calc_in["StateExempt"] = TextForm.GetInt32(TextStateExempt.Text);
			calc_in["StateAdd"] = TextForm.GetDecimal(TextStateAdd.Text);
			Packet calc_out = new Packet();
			if (p_mode == ProxyMode.Service)
			{
				BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckCalc", person, calc_in, calc_out, "CalcWithState");
			}
			else
			{
				BaseCalcLoad.Invoke(RPath, "PaycheckCalc", person, calc_in, calc_out, "CalcWithState");
			}
			// The wait cursor spans the whole call and is restored after the result is written.
			TextWithState.Text = TextForm.SetDollar(calc_out.GetDecimal("WithState"), 2);
			NoValue();
		}
		this.Cursor = Cursors.Default;
	}

	private void TextFICASS_Enter(object sender, System.EventArgs e)
	{
		TextFICASS.Tag = TextFICASS.Text;
		TextFICASS.Text = TextForm.GetDecimal(TextFICASS.Text).ToString();
	}

	private void TextFICASS_Leave(object sender, System.EventArgs e)
	{
		TextFICASS.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextFICASS.Text)), 2);
		if (TextFICASS.Text != (string)TextFICASS.Tag)
		{
			NoValue();
		}
	}

	private void PushFICASS_Click(object sender, System.EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;
		Packet person = new Packet();
		Packet calc_in = new Packet();
		calc_in["Debug"] = Debug;
		// Only the gross pay is sent for the Social Security amount; no deduction check runs
		// first.
		calc_in["GrossPaycheck"] = TextForm.GetDecimal(TextGross.Text);
		Packet calc_out = new Packet();
		if (p_mode == ProxyMode.Service)
		{
			BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckCalc", person, calc_in, calc_out, "CalcFICASS");
		}
		else
		{
			BaseCalcLoad.Invoke(RPath, "PaycheckCalc", person, calc_in, calc_out, "CalcFICASS");
		}
		TextFICASS.Text = TextForm.SetDollar(calc_out.GetDecimal("FICASS"), 2);
		NoValue();
		this.Cursor = Cursors.Default;
	}

	private void TextFICAMedicare_Enter(object sender, System.EventArgs e)
	{
		TextFICAMedicare.Tag = TextFICAMedicare.Text;
		TextFICAMedicare.Text = TextForm.GetDecimal(TextFICAMedicare.Text).ToString();
	}

	private void TextFICAMedicare_Leave(object sender, System.EventArgs e)
	{
		TextFICAMedicare.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextFICAMedicare.Text)), 2);
		if (TextFICAMedicare.Text != (string)TextFICAMedicare.Tag)
		{
			NoValue();
		}
	}

	private void PushFICAMedicare_Click(object sender, System.EventArgs e)
	{
		this.Cursor = Cursors.WaitCursor;
		Packet person = new Packet();
		Packet calc_in = new Packet();
		calc_in["Debug"] = Debug;
		// The Medicare calculation likewise sends only the gross pay.
		calc_in["GrossPaycheck"] = TextForm.GetDecimal(TextGross.Text);
		Packet calc_out = new Packet();
		if (p_mode == ProxyMode.Service)
		{
			BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckCalc", person, calc_in, calc_out, "CalcFICAMedicare");
		}
		else
		{
			BaseCalcLoad.Invoke(RPath, "PaycheckCalc", person, calc_in, calc_out, "CalcFICAMedicare");
		}
		TextFICAMedicare.Text = TextForm.SetDollar(calc_out.GetDecimal("FICAMedicare"), 2);
		NoValue();
		this.Cursor = Cursors.Default;
	}

	private void PushOptionReset_Click(object sender, System.EventArgs e)
	{
		// Both option groups are reset before results are cleared and recomputed, so DoValue sees
		// the reset values.
		ResetContribution();
		ResetSavings();
		NoValue();
		DoValue();
	}

	private void TextNewEmployeeAmt_Enter(object sender, System.EventArgs e)
	{
		TextNewEmployeeAmt.Tag = TextNewEmployeeAmt.Text;
		TextNewEmployeeAmt.Text = TextForm.GetDecimal(TextNewEmployeeAmt.Text).ToString();
	}

	private void TextNewEmployeeAmt_Leave(object sender, System.EventArgs e)
	{
		// Unlike the pre-tax employee fields, a change here recomputes the percent and the
		// employer amount and then calls DoValue immediately, so results update as soon as focus
		// leaves.
		TextNewEmployeeAmt.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextNewEmployeeAmt.Text)), 2);
		if (TextNewEmployeeAmt.Text != (string)TextNewEmployeeAmt.Tag)
		{
			NoValue();
			CalcNewEmployeePct();
			CalcNewEmployerAmt();
			DoValue();
		}
	}

	private void TextNewEmployeePct_Enter(object sender, System.EventArgs e)
	{
		TextNewEmployeePct.Tag = TextNewEmployeePct.Text;
		TextNewEmployeePct.Text = TextForm.GetDecimal(TextNewEmployeePct.Text).ToString();
	}

	private void TextNewEmployeePct_Leave(object sender, System.EventArgs e)
	{
		// The percent drives the amount here, the reverse of the amount field, before the employer
		// amount and DoValue.
		TextNewEmployeePct.Text = TextForm.SetPercent(Math.Max(0, TextForm.GetDecimal(TextNewEmployeePct.Text)), 2);
		if (TextNewEmployeePct.Text != (string)TextNewEmployeePct.Tag)
		{
			NoValue();
			CalcNewEmployeeAmt();
			CalcNewEmployerAmt();
			DoValue();
		}
	}

	private void TextNewSavings_Enter(object sender, System.EventArgs e)
	{
		TextNewSavings.Tag = TextNewSavings.Text;
		TextNewSavings.Text = TextForm.GetDecimal(TextNewSavings.Text).ToString();
	}

	private void TextNewSavings_Leave(object sender, System.EventArgs e)
	{
		// A changed new savings amount recomputes results immediately.
		TextNewSavings.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextNewSavings.Text)), 2);
		if (TextNewSavings.Text != (string)TextNewSavings.Tag)
		{
			NoValue();
			DoValue();
		}
	}

	private void PushOptionTransfer_Click(object sender, System.EventArgs e)
	{
		// The savings are transferred before results are cleared and recomputed.
		TransferSavings();
		NoValue();
		DoValue();
	}
}
}
