/*
 * Turns the planner form's controls into the data sets used for tax calculation, graphing and
 * printing, and keeps the form's derived results in step with the entries. PullDataIn and
 * PullDataOptPrint read and check entries; with mute set, the checks are skipped so that defaults
 * can be saved from partial input. Results are built as a chain of cached stages, each guarded by
 * a Valid flag: DoValue runs the calculation, DoGraphMake and DoGraphShow build on it, and
 * DoOutput and DoPreview do the same for print output. The matching No methods clear a stage and
 * every stage after it, so the next Do call rebuilds only what changed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Library;

namespace Tax1040Form
{
	public partial class Tax1040Form : BaseForm
	{
		#region Members
		/// <summary>
		/// Rebuilds DataIn from the tax tab and throws Validation naming the offending control on
		/// the first bad entry, unless mute is set, in which case every value is stored unchecked.
		/// </summary>
		private void PullDataIn(bool mute)
		{
			// Reset comes first so that no key from an earlier pass survives. The BetaRelease
			// values are then imported, and the keys set below overwrite any with the same name.
			DataIn.Reset();
			DataIn.Import(BetaRelease);
			DataIn["Version"] = VNum;
			DataIn["DateOfProposal"] = DateTime.Today;
			DataIn["DateOfChange"] = DateEffective.Value;
			DataIn["TaxYear"] = DateEffective.Value.Year;
			// Filing status is 0 single, 1 married joint, 2 married separate, 3 head of household,
			// and stays -1 when no button is checked.
			int intStatus = -1;
			if (RadioSingle.Checked == true)
			{
				intStatus = 0;
			}
			else if (RadioMarriedJoint.Checked == true)
			{
				intStatus = 1;
			}
			else if (RadioMarriedSeparate.Checked == true)
			{
				intStatus = 2;
			}
			else if (RadioHead.Checked == true)
			{
				intStatus = 3;
			}
			DataIn["FilingStatus"] = intStatus;
			int intExempt = TextForm.GetInt32(TextExempt.Text);
			if (intExempt < 0 && !mute)
			{
				throw new Validation("Enter a valid number of exemptions", TextExempt);
			}
			DataIn["Exemptions"] = intExempt;
			int intExempt16 = TextForm.GetInt32(TextExempt16.Text);
			if (intExempt16 < 0 && !mute)
			{
				throw new Validation("Enter a valid number of exemptions under age 16", TextExempt16);
			}
			// The child count must not exceed total exemptions. For example, 2 exemptions with 3
			// under the age limit is rejected.
			if (intExempt16 > intExempt && !mute)
			{
				throw new Validation("The number of children under age 17 cannot be\r\nmore than the total number of exemptions", TextExempt16);
			}
			DataIn["Exemptions16"] = intExempt16;
			decimal decGross = TextForm.GetDecimal(TextGross.Text);
			if (decGross < 0m && !mute)
			{
				throw new Validation("Enter a valid adjusted gross income", TextGross);
			}
			DataIn["AdjustedGross"] = decGross;
			// With the standard deduction checked, both itemized amounts are forced to zero,
			// whatever the text boxes hold.
			if (CheckDeductStandard.Checked == true)
			{
				DataIn["DeductStandard"] = true;
				DataIn["DeductItemized"] = 0m;
				DataIn["DeductItemized2"] = 0m;
			}
			else
			{
				DataIn["DeductStandard"] = false;
				decimal decDeductItemized = TextForm.GetDecimal(TextDeductItemized.Text);
				decimal decDeductItemized2 = TextForm.GetDecimal(TextDeductItemized2.Text);
				if (decDeductItemized < 0m && !mute)
				{
					throw new Validation("Enter valid itemized deductions", TextDeductItemized);
				}
				DataIn["DeductItemized"] = decDeductItemized;
				if (decDeductItemized2 < 0m && !mute)
				{
					throw new Validation("Enter valid itemized deductions", TextDeductItemized2);
				}
				DataIn["DeductItemized2"] = decDeductItemized2;
			}
			decimal decCreditOther = TextForm.GetDecimal(TextCreditOther.Text);
			if (decCreditOther < 0m && !mute)
			{
				throw new Validation("Enter a valid other credit", TextCreditOther);
			}
			DataIn["CreditOther"] = decCreditOther;
			// An empty selection is stored as 0 pay periods. Otherwise the item is unboxed as int,
			// which works because PayPerYearFill adds only int items.
			if (DropCPayPerYear.SelectedIndex == -1)
			{
				DataIn["ClientPayPerYear"] = 0;
			}
			else
			{
				DataIn["ClientPayPerYear"] = (int)DropCPayPerYear.SelectedItem;
			}
			decimal decContrib = TextForm.GetDecimal(TextCPayContrib.Text);
			if (decContrib < 0m && !mute)
			{
				throw new Validation("Enter a valid client retirement contribution", TextCPayContrib);
			}
			DataIn["ClientPayContrib"] = decContrib;
			decimal decWithhold = TextForm.GetDecimal(TextCPayWithhold.Text);
			if (decWithhold < 0m && !mute)
			{
				throw new Validation("Enter a valid client federal withholding", TextCPayWithhold);
			}
			DataIn["ClientPayWithhold"] = decWithhold;
			decimal decNetPay = TextForm.GetDecimal(TextCPayNet.Text);
			// Only a zero net paycheck is rejected here. A negative amount passes.
			if (decNetPay == 0m && !mute)
			{
				throw new Validation("Enter a valid client net paycheck", TextCPayNet);
			}
			DataIn["ClientPayNet"] = decNetPay;
			decimal decRNetPay = TextForm.GetDecimal(TextRPayNet.Text);
			if (decRNetPay == 0m && !mute)
			{
				throw new Validation("Enter a valid client revised net paycheck", TextRPayNet);
			}
			DataIn["ClientRPayNet"] = decRNetPay;
			// ResolveStatus sets this index to -1 when there is no spouse, so a single filer
			// always stores 0 spouse pay periods.
			if (DropSPayPerYear.SelectedIndex == -1)
			{
				DataIn["SpousePayPerYear"] = 0;
			}
			else
			{
				DataIn["SpousePayPerYear"] = (int)DropSPayPerYear.SelectedItem;
			}
			decimal decSPayWithhold = TextForm.GetDecimal(TextSPayWithhold.Text);
			if (decSPayWithhold < 0m && !mute)
			{
				throw new Validation("Enter a valid Spouse federal withholding", TextSPayWithhold);
			}
			DataIn["SpousePayWithhold"] = decSPayWithhold;
			decimal decLastTax = TextForm.GetDecimal(TextLastTax.Text);
			if (decLastTax < 0m && !mute)
			{
				throw new Validation("Enter a valid last year's tax", TextLastTax);
			}
			DataIn["LastYearTax"] = decLastTax;
			decimal decLastRefund = TextForm.GetDecimal(TextLastRefund.Text);
			if (decLastRefund < 0m && !mute)
			{
				throw new Validation("Enter a valid last year's refund", TextLastRefund);
			}
			DataIn["LastYearRefund"] = decLastRefund;
			DataIn["CompanyName"] = NameCompany;
			// The W-4 file name is "W4" followed by the four-digit year of the effective date. It
			// is set on every call, even under mute.
			form_w4_file = "W4" + DateEffective.Value.Year.ToString();
		}
		
		/// <summary>
		/// Copies the stored print options back onto the check boxes and printer list. Any nonzero
		/// page flag counts as checked.
		/// </summary>
		private void PushDataOptPrint()
		{
			if (DataOptPrint.GetInt32("PageCover") == 0)
			{
				CheckPrintCover.Checked = false;
			}
			else
			{
				CheckPrintCover.Checked = true;
			}
			if (DataOptPrint.GetInt32("PageDisclosure") == 0)
			{
				CheckPrintDisclosure.Checked = false;
			}
			else
			{
				CheckPrintDisclosure.Checked = true;
			}
			if (DataOptPrint.GetInt32("PageWorksheet") == 0)
			{
				CheckPrintWorksheet.Checked = false;
			}
			else
			{
				CheckPrintWorksheet.Checked = true;
			}
			if (DataOptPrint.GetInt32("PageGraph") == 0)
			{
				CheckPrintGraph.Checked = false;
			}
			else
			{
				CheckPrintGraph.Checked = true;
			}
			// The default printer is selected first. It is replaced only if a list entry matches
			// the saved printer name, ignoring case, so an unknown saved name leaves the default
			// in place.
			if (DropPrinter.Enabled == true)
			{
				DropPrinter.SelectedItem = TheCanvas.DefaultPrinter;
				string strPrinter = DataOptPrint.GetString("Printer");
				int intNum = DropPrinter.Items.Count;
				for (int intIndex = 0; intIndex < intNum; intIndex++)
				{
					if (String.Compare((string)DropPrinter.Items[intIndex], strPrinter, true) == 0)
					{
						DropPrinter.SelectedIndex = intIndex;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the print page choices as 1 or 0. When the graph page is chosen, it also copies
		/// each graph's saved layout from Init under the key "Layout" plus the graph name.
		/// </summary>
		private void PullDataOptPrint(bool mute)
		{
			DataOptPrint.Reset();
			if (CheckPrintCover.Checked == true)
			{
				DataOptPrint["PageCover"] = 1;
			}
			else
			{
				DataOptPrint["PageCover"] = 0;
			}
			if (CheckPrintDisclosure.Checked == true)
			{
				DataOptPrint["PageDisclosure"] = 1;
			}
			else
			{
				DataOptPrint["PageDisclosure"] = 0;
			}
			if (CheckPrintWorksheet.Checked == true)
			{
				DataOptPrint["PageWorksheet"] = 1;
			}
			else
			{
				DataOptPrint["PageWorksheet"] = 0;
			}
			if (CheckPrintGraph.Checked == true)
			{
				DataOptPrint["PageGraph"] = 1;
				string[] strGraphs = {"TaxBracket"};
				foreach (string strGraph in strGraphs)
				{
					DataOptPrint["Layout" + strGraph] = Init.GetString("Layout" + strGraph);
				}
			}
			else
			{
				DataOptPrint["PageGraph"] = 0;
			}
			// The printer key is written only while the list is enabled. After Reset, a disabled
			// list leaves no Printer entry.
			if (DropPrinter.Enabled == true)
			{
				DataOptPrint["Printer"] = (string)DropPrinter.SelectedItem;
			}
		}
		
		// tab graph
		
		private ArrayList GraphControl()
		{
			ArrayList objList = new ArrayList();
			objList.Add(RadioGraph0);
			return objList;
		}
		
		/// <summary>
		/// Returns the Tag of the first checked radio button in the list, or an empty string when
		/// none is checked.
		/// </summary>
		private string GraphNameGet(ArrayList control)
		{
			int intIndex;
			int intNum = control.Count;
			string strGraph = String.Empty;
			for (intIndex = 0; intIndex < intNum; intIndex++)
			{
				RadioButton objRadio = (RadioButton)control[intIndex];
				if (objRadio.Checked == true)
				{
					strGraph = (string)objRadio.Tag;
					break;
				}
			}
			return strGraph;
		}
		
		/// <summary>
		/// Checks the enabled radio whose Tag matches g, ignoring case. boolNotFound stays true until
		/// such a match is made. When g is empty, unmatched or disabled, the first enabled radio is
		/// checked instead, and none is checked if all are disabled.
		/// </summary>
		private void GraphNameSet(ArrayList control, string g)
		{
			int intIndex;
			bool boolNotFound = true;
			int intNum = control.Count;
			if (g.Length > 0)
			{
				for (intIndex = 0; intIndex < intNum; intIndex++)
				{
					RadioButton objRadio = (RadioButton)control[intIndex];
					if (String.Compare((string)objRadio.Tag, g, true) == 0)
					{
						if (objRadio.Enabled == false)
						{
							break;
						}
						objRadio.Checked = true;
						boolNotFound = false;
						break;
					}
				}
			}
			if (boolNotFound == true)
			{
				for (intIndex = 0; intIndex < intNum; intIndex++)
				{
					RadioButton objRadio = (RadioButton)control[intIndex];
					if (objRadio.Enabled == true)
					{
						objRadio.Checked = true;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Enables only the graph radios whose Tags appear in gname and disables the rest. It then
		/// tries to restore the choice that was active before. Every radio is unchecked first, so
		/// GraphNameSet always starts from a clean state.
		/// </summary>
		private void GraphNameList(string[] gname)
		{
			int intIndex;
			int intNum;
			ArrayList objList = GraphControl();
			string strGraph = GraphNameGet(objList);
			intNum = objList.Count;
			for (int intCount = 0; intCount < intNum; intCount++)
			{
				RadioButton objRadio = (RadioButton)objList[intCount];
				objRadio.Checked = false;
				bool boolHide = true;
				{
					int intLength = gname.Length;
					for (intIndex = 0; intIndex < intLength; intIndex++)
					{
						if (String.Compare((string)objRadio.Tag, gname[intIndex], true) == 0)
						{
							boolHide = false;
							break;
						}
					}
				}
				if (boolHide == true)
				{
					objRadio.Enabled = false;
				}
				else
				{
					objRadio.Enabled = true;
				}
			}
			GraphNameSet(objList, strGraph);
		}
		
		/// <summary>
		/// Fills DataOptGraph with the graph name, its saved layout and theme 0. It then has the
		/// graph drawn into the_graph, either through the remote service or by local invoke from
		/// RPath, with the wait cursor shown during the call.
		/// </summary>
		private void GraphInvoke(string g, Library.Graph the_graph)
		{
			DataOptGraph.Reset();
			DataOptGraph["Graph"] = g;
			DataOptGraph["Layout"] = Init.GetString("Layout" + g);
			DataOptGraph["Theme"] = 0;
			Cursor = Cursors.WaitCursor;
			if (p_mode == Library.ProxyMode.Service)
			{
				BaseGraphLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "Tax1040Graph", DataPerson, DataIn, DataOut, DataOptGraph, the_graph);
			}
			else
			{
				BaseGraphLoad.Invoke(RPath, "Tax1040Graph", DataPerson, DataIn, DataOut, DataOptGraph, the_graph);
			}
			Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Fits a 4:3 image inside the picture box. For example, a 800x400 box gives width 400*4/3
		/// = 533 and height 400, while a 400x600 box gives height 400*3/4 = 300 and width 400.
		/// </summary>
		private void GraphDisplay()
		{
			int intWidth = PictureGraph.Size.Width;
			int intHeight = PictureGraph.Size.Height;
			if (intWidth > intHeight * 4 / 3)
			{
				intWidth = intHeight * 4 / 3;
			}
			else
			{
				intHeight = intWidth * 3 / 4;
			}
			Cursor = Cursors.WaitCursor;
			PictureGraph.Image = TheGraph.Draw(intWidth, intHeight);
			Cursor = Cursors.Default;
		}
		
		// tab present
		
		private ArrayList PresentControl()
		{
			ArrayList objList = new ArrayList();
			objList.Add(RadioPresent0);
			objList.Add(RadioPresent1);
			objList.Add(RadioPresent2);
			return objList;
		}
		
		/// <summary>
		/// Shows only the presentation radios whose ".NETPresent" file exists under RPath. Those
		/// radios are stacked downward from the first radio's position, one height apart. Missing
		/// ones get empty bounds, which PresentNameList later uses to skip them. The tab is removed
		/// when none exist.
		/// </summary>
		private void PresentSetup()
		{
			int intCount = 0;
			ArrayList objList = PresentControl();
			Rectangle objLocate = ((RadioButton)objList[0]).Bounds;
			int intNum = objList.Count;
			for (int intIndex = 0; intIndex < intNum; intIndex++)
			{
				RadioButton objRadio = (RadioButton)objList[intIndex];
				bool boolExists = File.Exists(RPath + (string)objRadio.Tag + ".NETPresent");
				objRadio.Checked = false;
				if (boolExists == true)
				{
					intCount = intCount + 1;
					objRadio.Bounds = objLocate;
					objRadio.Visible = true;
					objRadio.Enabled = true;
					objLocate.Offset(0, objLocate.Height);
				}
				else
				{
					objRadio.Enabled = false;
					objRadio.Visible = false;
					objRadio.Bounds = Rectangle.Empty;
				}
				TheSizer.Reset(objRadio);
			}
			if (intCount == 0)
			{
				TabMain.TabPages.Remove(PagePresent);
			}
			else
			{
				PresentNameSet(objList, String.Empty);
			}
		}
		
		private string PresentNameGet(ArrayList control)
		{
			int intIndex;
			int intNum = control.Count;
			string strPresent = String.Empty;
			for (intIndex = 0; intIndex < intNum; intIndex++)
			{
				RadioButton objRadio = (RadioButton)control[intIndex];
				if (objRadio.Checked == true)
				{
					strPresent = (string)objRadio.Tag;
					break;
				}
			}
			return strPresent;
		}
		
		/// <summary>
		/// Unlike GraphNameSet, the match itself must be enabled. If p is empty or unmatched, the
		/// first enabled radio is checked.
		/// </summary>
		private void PresentNameSet(ArrayList control, string p)
		{
			int intIndex;
			bool boolFind = false;
			int intNum = control.Count;
			if (p.Length > 0)
			{
				for (intIndex = 0; intIndex < intNum; intIndex++)
				{
					RadioButton objRadio = (RadioButton)control[intIndex];
					if (objRadio.Enabled == true && String.Compare((string)objRadio.Tag, p, true) == 0)
					{
						objRadio.Checked = true;
						boolFind = true;
						break;
					}
				}
			}
			if (boolFind == false)
			{
				for (intIndex = 0; intIndex < intNum; intIndex++)
				{
					RadioButton objRadio = (RadioButton)control[intIndex];
					if (objRadio.Enabled == true)
					{
						objRadio.Checked = true;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Enables each installed presentation that appears in pname and then restores the prior
		/// selection. Radios with empty bounds had no file in PresentSetup, so they are left
		/// disabled and untouched.
		/// </summary>
		private void PresentNameList(string[] pname)
		{
			int intIndex;
			int intNum;
			ArrayList objList = PresentControl();
			string strPresent = PresentNameGet(objList);
			intNum = objList.Count;
			for (int intCount = 0; intCount < intNum; intCount++)
			{
				RadioButton objRadio = (RadioButton)objList[intCount];
				if (objRadio.Bounds.IsEmpty == false)
				{
					objRadio.Checked = false;
					bool boolShow = false;
					int intLength = pname.Length;
					for (intIndex = 0; intIndex < intLength; intIndex++)
					{
						if (String.Compare((string)objRadio.Tag, pname[intIndex], true) == 0)
						{
							boolShow = true;
							break;
						}
					}
					objRadio.Enabled = boolShow;
				}
			}
			PresentNameSet(objList, strPresent);
		}
		#endregion
		
		#region Calls
		/// <summary>
		/// Builds the window title from an optional input stamp and a space, then the product name,
		/// with " - &lt;company&gt; Edition" added in Default and Initial modes.
		/// </summary>
		private void SetCaption()
		{
			string strCaption = String.Empty;
			if (BetaRelease.TestValue("StampInput") == true)
			{
				strCaption = strCaption + BetaRelease.GetString("StampInput");
			}
			if (strCaption.Length > 0)
			{
				strCaption = strCaption + " ";
			}
			strCaption = strCaption + NameProduct;
			switch (Mode)
			{
			case BaseFormMode.Default:
			case BaseFormMode.Initial:
				strCaption = strCaption + " - " + NameCompany + " Edition";
				break;
			}
			Text = strCaption;
		}
		
		/// <summary>
		/// Switches between entering a birth date and entering an age. It acts only when the
		/// enabled state actually changes. A blank custom format hides the date text while the
		/// picker is disabled. The age is passed to TheAge from whichever control becomes the
		/// source.
		/// </summary>
		private void ResolveDOB(bool enabled)
		{
			bool boolDate = enabled;
			bool boolAge = !enabled;
			if (DateClientDOB.Enabled != boolDate || TextClientAge.Enabled != boolAge)
			{
				DateClientDOB.Enabled = boolDate;
				TextClientAge.Enabled = boolAge;
				if (enabled == false)
				{
					DateClientDOB.CustomFormat = "          ";
					TheAge.Changed(TextForm.GetInt32(TextClientAge.Text));
				}
				else
				{
					DateClientDOB.CustomFormat = "MM/dd/yyyy";
					if (TheAge.Changed(DateClientDOB.Value) == true)
					{
						TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
					}
				}
			}
		}
		
		/// <summary>
		/// The range is widened before Value is set, because a DateTimePicker throws when Value
		/// lies outside MinDate and MaxDate. The picker is then limited to the calendar year of
		/// DOC.
		/// </summary>
		private void ResolveDOC(DateTime DOC)
		{
			DateEffective.MinDate = new DateTime(1900, 1, 1);
			DateEffective.MaxDate = new DateTime(2100, 1, 1);
			DateEffective.Value = DOC;
			DateEffective.MinDate = new DateTime(DOC.Year, 1, 1);
			DateEffective.MaxDate = new DateTime(DOC.Year, 12, 31);
		}
		
		/// <summary>
		/// Runs only on a change of state. Enabling spouse entry copies the client's pay frequency
		/// and resets withholding to zero dollars. Disabling clears both fields so PullDataIn
		/// stores 0 periods.
		/// </summary>
		private void ResolveStatus(bool has_spouse)
		{
			if (LabelSpouse.Enabled != has_spouse)
			{
				if (has_spouse == true)
				{
					LabelSpouse.Enabled = true;
					DropSPayPerYear.Enabled = true;
					DropSPayPerYear.SelectedIndex = DropCPayPerYear.SelectedIndex;
					TextSPayWithhold.Enabled = true;
					TextSPayWithhold.Text = TextForm.SetDollar(0m, 0);
				}
				else
				{
					LabelSpouse.Enabled = false;
					DropSPayPerYear.Enabled = false;
					DropSPayPerYear.SelectedIndex = -1;
					TextSPayWithhold.Enabled = false;
					TextSPayWithhold.Text = String.Empty;
				}
			}
		}
		
		/// <summary>
		/// Each switch to itemized resets both amounts to "$0", so earlier typed values are not
		/// kept. A switch to standard clears and disables the fields.
		/// </summary>
		private void ResolveDeduct()
		{
			if (CheckDeductStandard.Checked == true)
			{
				TextDeductItemized.Text = String.Empty;
				TextDeductItemized2.Text = String.Empty;
				LabelDeductItemized.Enabled = false;
				TextDeductItemized.Enabled = false;
				LabelDeductItemized2.Enabled = false;
				TextDeductItemized2.Enabled = false;
			}
			else
			{
				LabelDeductItemized.Enabled = true;
				TextDeductItemized.Enabled = true;
				LabelDeductItemized2.Enabled = true;
				TextDeductItemized2.Enabled = true;
				TextDeductItemized.Text = "$0";
				TextDeductItemized2.Text = "$0";
			}
		}
		
		/// <summary>
		/// Fills the list with int items 1 to 52, so that index i holds i+1 pay periods per year.
		/// </summary>
		private void PayPerYearFill(ComboBox c)
		{
			c.Items.Clear();
			for (int intIndex = 0; intIndex < 52; intIndex++)
			{
				c.Items.Add(intIndex + 1);
			}
		}
		
		/// <summary>
		/// Selects the item equal to i, or index 0 (one pay period) when i is not listed. An empty
		/// list is left alone.
		/// </summary>
		private void PayPerYearFind(ComboBox c, int i)
		{
			int intNum = c.Items.Count;
			if (intNum > 0)
			{
				bool boolFind = false;
				for (int intIndex = 0; intIndex < intNum; intIndex++)
				{
					if ((int)c.Items[intIndex] == i)
					{
						c.SelectedIndex = intIndex;
						boolFind = true;
						break;
					}
				}
				if (boolFind == false)
				{
					c.SelectedIndex = 0;
				}
			}
		}
		
		/// <summary>
		/// Checks all input and runs the tax calculation once, caching success in ValidValue until
		/// NoValue clears it. DoEvents lets pending window messages run before the long work
		/// starts.
		/// </summary>
		private bool DoValue()
		{
			if (ValidValue == false)
			{
				QuoteDirty = true;
				Application.DoEvents();
				bool boolError = false;
				try
				{
					PullDataDescribe(false);
					PullDataPerson(false);
					PullDataIn(false);
				}
				catch (Validation objError)
				{
					boolError = true;
					TabMain.SelectedTab = objError.TheTab;
					objError.TheControl.Focus();
					MessageBox.Show(objError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				if (boolError == false)
				{
					Cursor = Cursors.WaitCursor;
					if (p_mode == Library.ProxyMode.Service)
					{
						BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "Tax1040Calc", DataPerson, DataIn, DataOut, "Values");
					}
					else
					{
						BaseCalcLoad.Invoke(RPath, "Tax1040Calc", DataPerson, DataIn, DataOut, "Values");
					}
					// After a successful calculation, the available graphs and presentations are
					// refreshed.
					ValidValue = true;
					string[] strGraphs = {"TaxBracket"};
					GraphNameList(strGraphs);
					string strPresent = String.Empty;
					strPresent = strPresent + "\tTaxRefund";
					strPresent = strPresent + "\tTaxRoth403b";
					strPresent = strPresent + "\tTaxMystery";
					string[] strPresents = new string[0];
					if (strPresent.Length > 0)
					{
						// Splitting with an empty separator array splits on white space. The
						// string "\tTaxRefund\tTaxRoth403b\tTaxMystery" is first trimmed of its
						// leading tab and then yields three names.
						strPresents = strPresent.Trim().Split(new char[0]);
					}
					PresentNameList(strPresents);
					Cursor = Cursors.Default;
				}
			}
			return ValidValue;
		}
		
		/// <summary>
		/// Builds the selected graph only after a valid calculation. With no graph selected, it
		/// returns false and nothing is drawn.
		/// </summary>
		private bool DoGraphMake()
		{
			if (ValidGraphMake == false && DoValue() == true)
			{
				QuoteDirty = true;
				Application.DoEvents();
				string strGraph = GraphNameGet(GraphControl());
				if (strGraph.Length > 0)
				{
					GraphInvoke(strGraph, TheGraph);
					LabelGraphText.Text = TheGraph.Description;
					ValidGraphMake = true;
				}
			}
			return ValidGraphMake;
		}
		
		/// <summary>
		/// Renders the built graph into the picture box once, until NoGraphShow clears it.
		/// </summary>
		private bool DoGraphShow()
		{
			if (ValidGraphShow == false && DoGraphMake() == true)
			{
				Application.DoEvents();
				GraphDisplay();
				ValidGraphShow = true;
			}
			return ValidGraphShow;
		}
		
		/// <summary>
		/// Produces print output after a valid calculation. In Default and Initial modes it first
		/// requires the advisor name, the advisor company and the client name. The checks run in
		/// that order, so the first missing one is reported.
		/// </summary>
		private bool DoOutput()
		{
			if (ValidOutput == false && DoValue() == true)
			{
				QuoteDirty = true;
				Application.DoEvents();
				bool boolError = false;
				try
				{
					switch (Mode)
					{
					case BaseFormMode.Default:
					case BaseFormMode.Initial:
						if (DataPerson.GetString("AgentName").Length == 0)
						{
							throw new Validation("Enter the advisor name", TextAgentNameFirst);
						}
						if (DataPerson.GetString("AgentAgency").Length == 0)
						{
							throw new Validation("Enter the advisor company", TextAgentAgency);
						}
						if (DataPerson.GetString("ClientName").Length == 0)
						{
							throw new Validation("Enter the client name", TextClientNameFirst);
						}
						break;
					}
					PullDataOptPrint(false);
				}
				catch (Validation objError)
				{
					boolError = true;
					TabMain.SelectedTab = objError.TheTab;
					objError.TheControl.Focus();
					MessageBox.Show(objError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				if (boolError == false)
				{
					Cursor = Cursors.WaitCursor;
					string strPrinter = DataOptPrint.GetString("Printer");
					TheCanvas.Reset(strPrinter);
					// With no page chosen, the canvas is reset but left empty, and ValidOutput
					// still becomes true.
					if (DataOptPrint.GetInt32("PageCover") == 1 || DataOptPrint.GetInt32("PageDisclosure") == 1 || DataOptPrint.GetInt32("PageWorksheet") == 1 || DataOptPrint.GetInt32("PageGraph") == 1)
					{
						if (p_mode == Library.ProxyMode.Service)
						{
							BasePrintLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "Tax1040Print", "TIFF", DataPerson, DataIn, DataOut, DataOptPrint, TheCanvas);
						}
						else
						{
							BasePrintLoad.Invoke(RPath, "Tax1040Print", DataPerson, DataIn, DataOut, DataOptPrint, TheCanvas);
						}
					}
					ValidOutput = true;
					Cursor = Cursors.Default;
				}
			}
			return ValidOutput;
		}
		
		/// <summary>
		/// The page width divided by 1440 goes to PixelPerInch. Its result sets the canvas drawing
		/// resolution before the canvas is drawn into the preview.
		/// </summary>
		private bool DoPreview()
		{
			if (ValidPreview == false && DoOutput() == true)
			{
				Application.DoEvents();
				int intResolution = PreviewPrint.PixelPerInch((decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH);
				TheCanvas.DrawResolution = intResolution;
				TheCanvas.ToPreview(PreviewPrint);
				ValidPreview = true;
			}
			return ValidPreview;
		}
		
		/// <summary>
		/// Invalidates the calculation along with both branches that depend on it, graph and
		/// output, so that the next Do call recomputes them.
		/// </summary>
		private void NoValue()
		{
			QuoteDirty = true;
			if (ValidValue == true)
			{
				ValidValue = false;
				NoGraphMake();
				NoOutput();
			}
		}
		
		/// <summary>
		/// Clears the built graph and its caption, and also the displayed image that was drawn from
		/// it.
		/// </summary>
		private void NoGraphMake()
		{
			QuoteDirty = true;
			if (ValidGraphMake == true)
			{
				ValidGraphMake = false;
				TheGraph.Reset();
				LabelGraphText.Text = String.Empty;
				NoGraphShow();
			}
		}
		
		private void NoGraphShow()
		{
			if (ValidGraphShow == true)
			{
				ValidGraphShow = false;
				PictureGraph.Image = null;
			}
		}
		
		/// <summary>
		/// Clears the canvas and the preview, which is drawn from the canvas.
		/// </summary>
		private void NoOutput()
		{
			QuoteDirty = true;
			if (ValidOutput == true)
			{
				ValidOutput = false;
				TheCanvas.Reset(String.Empty);
				NoPreview();
			}
		}
		
		private void NoPreview()
		{
			if (ValidPreview == true)
			{
				ValidPreview = false;
				PreviewPrint.Reset();
			}
		}
		
		private int GetFontSize()
		{
			return font_size;
		}
		
		private float GetFontFactor(int f_size)
		{
			return Library.FontSize.Factor(f_size);
		}
		
		/// <summary>
		/// The size index runs from 0 to 4, matching the five View Size menu items. The new size is
		/// applied to the menu checks and the control layout, then saved in Init so it persists.
		/// </summary>
		private void FontSizeChange(int f_size)
		{
			font_size = f_size;
			FontSizeMenu();
			ResolveSizer();
			Init.TokenSet("FontSize", font_size);
		}
		
		private void FontSizeMenu()
		{
			int intNum = MainViewSize.MenuItems.Count;
			for (int intIndex = 0; intIndex < intNum; intIndex++)
			{
				if (intIndex == font_size)
				{
					MainViewSize.MenuItems[intIndex].Checked = true;
				}
				else
				{
					MainViewSize.MenuItems[intIndex].Checked = false;
				}
			}
		}
		
		/// <summary>
		/// The same factor both rescales the controls and sets the form's minimum size.
		/// </summary>
		private void ResolveSizer()
		{
			float fltFactor = GetFontFactor(GetFontSize());
			TheSizer.Update(fltFactor);
			TheSizer.FormMin(fltFactor);
		}
		#endregion
		
		#region Events
		private void Tax1040Form_Load(object sender, EventArgs e)
		{
			ResolveSizer();
			Init.FormLoad(this);
		}
		
		/// <summary>
		/// Default mode saves the current entries as defaults without validation. Initial mode
		/// cancels closing if StoreResolve returns false. AutoLoad closing with OK requires valid
		/// output and, when the description tab exists, a description. Form settings are saved only
		/// if the close goes ahead.
		/// </summary>
		private void Tax1040Form_Closing(object sender, CancelEventArgs e)
		{
			switch (Mode)
			{
			case BaseFormMode.Default:
				PullDataDescribe(true);
				PullDataPerson(true);
				PullDataIn(true);
				PullDataOptPrint(true);
				StoreSaveDefault();
				break;
			case BaseFormMode.Initial:
				if (StoreResolve() == false)
				{
					e.Cancel = true;
				}
				break;
			case BaseFormMode.AutoLoad:
				if (DialogResult == DialogResult.OK)
				{
					if (DoOutput() == true)
					{
						if (TabMain.TabPages.Contains(PageDescription) == true && DataDescribe.GetString("Description").Length == 0)
						{
							TabMain.SelectedTab = PageDescription;
							TextDescription.Focus();
							MessageBox.Show("Enter a description", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							e.Cancel = true;
						}
					}
					else
					{
						e.Cancel = true;
					}
				}
				break;
			}
			if (e.Cancel == false)
			{
				Init.FormSave(this);
			}
		}
		
		/// <summary>
		/// The tutorial token is cleared after it is first read, so later activations do not show
		/// the tutorial again.
		/// </summary>
		private void Tax1040Form_Activated(object sender, EventArgs e)
		{
			if (Init.Exists("AutoTutorial") == true)
			{
				if (Init.GetBoolean("AutoTutorial") == true)
				{
					ShowTutorial();
				}
				Init.TokenClear("AutoTutorial");
			}
		}
		
		private void MainFileNew_Click(object sender, EventArgs e)
		{
			if (StoreResolve() == true)
			{
				StoreReset();
				StoreNew();
			}
		}
		
		private void MainFileOpen_Click(object sender, EventArgs e)
		{
			if (StoreResolve() == true)
			{
				StoreLoad();
			}
		}
		
		/// <summary>
		/// Saving requires a successful calculation first, so a store is never written from input
		/// that failed validation.
		/// </summary>
		private void MainFileSave_Click(object sender, EventArgs e)
		{
			if (DoValue() == true)
			{
				StoreSave();
			}
		}
		
		/// <summary>
		/// mute is true here, so defaults are saved even when some entries would fail validation.
		/// </summary>
		private void MainFileSaveDefault_Click(object sender, EventArgs e)
		{
			PullDataDescribe(true);
			PullDataPerson(true);
			PullDataIn(true);
			PullDataOptPrint(true);
			StoreSaveDefault();
		}
		
		private void MainFileBackup_Click(object sender, EventArgs e)
		{
			TheStore.Backup(this, Init, GetFontFactor(GetFontSize()));
		}
		
		private void MainFileRestore_Click(object sender, EventArgs e)
		{
			TheStore.Restore(this, Init, GetFontFactor(GetFontSize()));
		}
		
		/// <summary>
		/// Beta builds refuse to update. When the update prompt returns Yes, the form's
		/// DialogResult is set to Retry.
		/// </summary>
		private void MainFileUpdate_Click(object sender, EventArgs e)
		{
			if (IsBetaUpgrade == true)
			{
				MessageBox.Show(this, "This beta version of the software cannot use internet update.", "Beta Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (AppUpdate.UpdateAsk(this, GetFontFactor(GetFontSize()), p_setup, false) == DialogResult.Yes)
			{
				DialogResult = DialogResult.Retry;
			}
		}
		
		private void MainFileExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		
		private void MainViewSizeSmallest_Click(object sender, EventArgs e)
		{
			FontSizeChange((int)FontFactor.Smallest);
		}
		
		private void MainViewSizeSmall_Click(object sender, EventArgs e)
		{
			FontSizeChange((int)FontFactor.Small);
		}
		
		private void MainViewSizeMedium_Click(object sender, EventArgs e)
		{
			FontSizeChange((int)FontFactor.Medium);
		}
		
		private void MainViewSizeLarge_Click(object sender, EventArgs e)
		{
			FontSizeChange((int)FontFactor.Large);
		}
		
		private void MainViewSizeLargest_Click(object sender, EventArgs e)
		{
			FontSizeChange((int)FontFactor.Largest);
		}
		#endregion
	}
}
