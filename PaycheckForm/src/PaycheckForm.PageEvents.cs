/*
 * Handles the paycheck form's user events: buttons that open child calculators, edits that
 * recompute values or redraw the retirement-fund graph, graph and print-preview refresh, printing,
 * PDF export and presentations. It also holds helpers for validation, credential registration,
 * online update and loading the federal and state drop-downs. Most number boxes follow one
 * pattern. Enter saves the shown text in the control's Tag and displays a bare number; Leave
 * reformats the text and compares it with the Tag, so work runs only on a real change. Child forms
 * get a Packet built from DataPerson, and an OK result clears and rebuilds the values with NoValue
 * then DoValue.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Library;

namespace PaycheckForm
{
	/// <summary>
	/// Paycheck Form Class
	/// </summary>
	public partial class PaycheckForm : BaseForm
	{
#region "push button"
		/// <summary>
		/// Validates the person first, then fills tax_1040_in from this form's controls before
		/// opening the Tax1040Form child.
		/// </summary>
		private void PushTax1040_Click(object sender, System.EventArgs e)
		{
			if (ValidPerson())
			{
				Packet describe = new Packet();
				Packet data_bank = new Packet();
				data_bank.Import(DataPerson);
				string filing = DropFederalStatus.SelectedItem.ToString();
				// Any filing status whose text lacks "Single" maps to 1; text containing "Single"
				// maps to 0.
				if (filing.IndexOf("Single") == -1)
				{
					tax_1040_in["FilingStatus"] = 1;
				}
				else
				{
					tax_1040_in["FilingStatus"] = 0;
				}
				tax_1040_in["Exemptions"] = TextForm.GetInt32(TextFederalExempt.Text);
				tax_1040_in["ClientPayPerYear"] = (int) DropPayPerYear.SelectedItem;
				tax_1040_in["ClientPayContrib"] = TextForm.GetDecimal(TextPreEmployeeAmt.Text);
				tax_1040_in["ClientPayWithhold"] = TextForm.GetDecimal(TextWithFederal.Text);
				// Net pay is gross minus every pre-tax deduction and withholding on the form. For
				// example, gross 2000 minus a 100 contribution, 300 federal, 100 state and 153
				// FICA gives 1347.
				decimal pay_net = TextForm.GetDecimal(TextGross.Text) - TextForm.GetDecimal(TextPreEmployeeAmt.Text)
					- TextForm.GetDecimal(TextPreDBPlan.Text) - TextForm.GetDecimal(TextPreLife.Text) 
					- TextForm.GetDecimal(TextPreHealth.Text) - TextForm.GetDecimal(TextPreOther.Text) 
					- TextForm.GetDecimal(TextWithFederal.Text) - TextForm.GetDecimal(TextWithState.Text) 
					- TextForm.GetDecimal(TextFICASS.Text) - TextForm.GetDecimal(TextFICAMedicare.Text);
				// Clamped at zero, so deductions larger than gross pass 0 rather than a negative
				// net.
				tax_1040_in["ClientPayNet"] = Math.Max(0, pay_net);

				Canvas output = new Canvas();
				ArrayList graphs = new ArrayList();
				// The tax_1040 in, out and optprint packets are form fields, so whatever the child
				// form leaves in them stays between invocations.
				DialogResult dr = BaseFormLoad.Invoke(RPath, "Tax1040Form", this, BaseFormMode.CreateImport, describe, 
					data_bank, tax_1040_in, tax_1040_out, tax_1040_optprint, output, graphs, Init, p_setup, s_list, 
					new CallbackBaseFormAction(SubBaseFormAction));
				// Only an OK result rebuilds values; any other result leaves the current ones in
				// place.
				if (dr == DialogResult.OK)
				{
					NoValue();
					DoValue();
				}
			}
		}

		/// <summary>
		/// Keeps the formatted text in Tag so Leave can tell whether the user changed the amount.
		/// </summary>
		private void TextChangePay_Enter(object sender, System.EventArgs e)
		{
			TextChangePay.Tag = TextChangePay.Text;
			TextChangePay.Text = TextForm.GetDecimal(TextChangePay.Text).ToString();
		}

		private void TextChangePay_Leave(object sender, System.EventArgs e)
		{
			// The text is reformatted before the comparison, so an edit that yields the same
			// formatted text as the Tag counts as unchanged.
			TextChangePay.Text = TextForm.SetDollar(TextForm.GetDecimal(TextChangePay.Text), 2);
			if (TextChangePay.Text != (string) TextChangePay.Tag)
			{
				NoValue();
				// Values are cleared, DoFind runs with 0 and the new pay amount, and values are
				// rebuilt, in that order.
				DoFind(0, TextForm.GetDecimal(TextChangePay.Text));
				DoValue();
			}
		}

		/// <summary>
		/// Same flow as the 1040 button, but it passes the mac_403b packets without filling any
		/// inputs first.
		/// </summary>
		private void PushMAC403b_Click(object sender, System.EventArgs e)
		{
			if (ValidPerson())
			{
				Packet describe = new Packet();
				Packet data_bank = new Packet();
				data_bank.Import(DataPerson);
				Canvas output = new Canvas();
				ArrayList graphs = new ArrayList();
				DialogResult dr = BaseFormLoad.Invoke(RPath, "MAC403bForm", this, BaseFormMode.CreateImport, describe, 
					data_bank, mac_403b_in, mac_403b_out, mac_403b_optprint, output, graphs, Init, p_setup, s_list, 
					new CallbackBaseFormAction(SubBaseFormAction));
				if (dr == DialogResult.OK)
				{
					NoValue();
					DoValue();
				}
			}
		}
#endregion

#region "radio button"
		/// <summary>
		/// Acts only for the radio being checked, so the handler for the radio being cleared does
		/// nothing.
		/// </summary>
		private void RadioGraph0_CheckedChanged(object sender, System.EventArgs e)
		{
			if (RadioGraph0.Checked)
			{
				// Discards the built graph. It is rebuilt at once only when the picture is on
				// screen.
				NoGraphMake();
				if (PictureGraph.Visible)
				{
					DoGraphShow();
				}
			}
		}

		private void RadioGraph1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs on both checking and unchecking, unlike the other graph radio, so assumptions
			// are resolved whenever this option toggles.
			ResolveAssumptions();
			if (RadioGraph1.Checked)
			{
				NoGraphMake();
				if (PictureGraph.Visible)
				{
					DoGraphShow();
				}
			}
		}
#endregion

#region "number box"
		private void TextFundValue_Enter(object sender, System.EventArgs e)
		{
			TextFundValue.Tag = TextFundValue.Text;
			TextFundValue.Text = TextForm.GetDecimal(TextFundValue.Text).ToString();
		}

		private void TextFundValue_Leave(object sender, System.EventArgs e)
		{
			// Negative amounts are clamped to zero before formatting, so the stored value is never
			// below zero.
			TextFundValue.Text = TextForm.SetDollar(Math.Max(0, TextForm.GetDecimal(TextFundValue.Text)), 2);
			if (TextFundValue.Text != (string) TextFundValue.Tag)
			{
				if (PictureGraph.Visible)
				{
					// With the graph visible, the new value goes straight into DataIn and only the
					// retirement-fund graph is redrawn. Otherwise the values are marked stale
					// through NoValue.
					DataIn["RetFundValue"] = TextForm.GetDecimal(TextFundValue.Text);
					ResolveRetFundGraph();
				}
				else
				{
					NoValue();
				}
			}
		}

		private void TextFundRoR_Enter(object sender, System.EventArgs e)
		{
			TextFundRoR.Tag = TextFundRoR.Text;
			TextFundRoR.Text = TextForm.GetDecimal(TextFundRoR.Text).ToString();
		}

		private void TextFundRoR_Leave(object sender, System.EventArgs e)
		{
			// The rate is clamped at zero and shown as a percent with two decimals before the
			// change check.
			TextFundRoR.Text = TextForm.SetPercent(Math.Max(0, TextForm.GetDecimal(TextFundRoR.Text)), 2);
			if (TextFundRoR.Text != (string) TextFundRoR.Tag)
			{
				if (PictureGraph.Visible)
				{
					DataIn["RetFundRoR"] = TextForm.GetDecimal(TextFundRoR.Text);
					ResolveRetFundGraph();
				}
				else
				{
					NoValue();
				}
			}
		}
#endregion

#region "combo box"
		/// <summary>
		/// Unlike the text boxes there is no change check, so every index change either writes the
		/// year count and redraws, or clears values.
		/// </summary>
		private void DropYrAccumulate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (PictureGraph.Visible)
			{
				// SelectedItem is unboxed as int, so the list items must be boxed ints.
				DataIn["YearAccumulate"] = (int) DropYrAccumulate.SelectedItem;
				ResolveRetFundGraph();
			}
			else
			{
				NoValue();
			}
		}

		private void DropYrWait_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (PictureGraph.Visible)
			{
				DataIn["YearWait"] = (int) DropYrWait.SelectedItem;
				ResolveRetFundGraph();
			}
			else
			{
				NoValue();
			}
		}
#endregion			
		
#region "graph"
		private void PictureGraph_SizeChanged(object sender, System.EventArgs e)
		{
			// Skipped while minimized, so no redraw happens for the collapsed size of a minimized
			// window.
			if (WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				if (PictureGraph.Visible)
				{
					GraphDisplay(TheGraph, PictureGraph);
				}
				else
				{
					// The picture is hidden, so the shown graph is dropped instead of redrawn.
					NoGraphShow();
				}
			}
		}

		private void PictureGraph_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A click counts only inside the drawn image area and only while the graph note label
			// is visible.
			if (PictureGraph.Image != null)
			{
				if (e.X < PictureGraph.Image.Size.Width)
				{
					if (e.Y < PictureGraph.Image.Size.Height && LabelGraphNote.Visible)
					{
						using (FormGraphView graph_view = new FormGraphView())
						{
							graph_view.Init.Parent = Init;
							graph_view.TheGraph = TheGraph;
							// On OK, the layout chosen in the viewer goes to DataOptPrint for
							// printing, to the on-screen graph and to the Init token as a kept
							// setting. NoOutput marks the built output stale.
							if (graph_view.ShowDialog(Form.ActiveForm) == DialogResult.OK)
							{
								// The key is "Layout" followed by the current graph's name, so
								// each graph keeps its own layout.
								string graph_name = GraphNameGet(GraphControl());
								DataOptPrint["Layout" + graph_name] = TheGraph.Layout;
								GraphDisplay(TheGraph, PictureGraph);
								NoOutput();
								Init.TokenSet("Layout" + graph_name, TheGraph.Layout);
							}
						}
					}
				}
			}
		}
#endregion

#region "preview"
		private void CheckPrintCover_CheckedChanged(object sender, System.EventArgs e)
		{
			// Any print option change makes the built output stale. The preview is rebuilt at once
			// only when it is shown.
			NoOutput();
			if (PreviewPrint.Visible)
			{
				DoPreview();
			}
		}

		private void CheckPrintDisclosure_CheckedChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
			{
				DoPreview();
			}
		}

		private void CheckPrintOverview_CheckedChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
			{
				DoPreview();
			}
		}

		private void CheckPrintComparison_CheckedChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
			{
				DoPreview();
			}
		}

		private void CheckPrintGraph_CheckedChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
			{
				DoPreview();
			}
		}

		private void DropPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
			{
				DoPreview();
			}
		}

		private void PushPrint_Click(object sender, System.EventArgs e)
		{
			// An empty canvas is refused before the printer is checked.
			if (TheCanvas.PageTotal == 0)
			{
				MessageBox.Show("The output is empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// A true Status result is treated as the printer being unavailable.
			if (TheCanvas.Status())
			{
				MessageBox.Show("The selected printer is offline, out of paper, or otherwise unavailable.\r\nPlease correct the problem or select a different printer.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Cursor = Cursors.WaitCursor;
			TheCanvas.Print("Paycheck Analysis");
			Cursor = Cursors.Default;
		}

		private void PushPDF_Click(object sender, System.EventArgs e)
		{
			if (TheCanvas.PageTotal == 0)
			{
				MessageBox.Show("The output is empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Adobe PDF Files (*.PDF)|*.PDF";
			// The dialog starts from the last export path kept in Init under ExportPDF. The path
			// is saved before the export runs, so it is remembered even if the export fails.
			dlg.FileName = Init.GetString("ExportPDF");
			dlg.RestoreDirectory = true;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				Init.TokenSet("ExportPDF", dlg.FileName);
				// DoEvents lets the window repaint after the dialog closes, before the export
				// starts.
				Application.DoEvents();				
				Cursor = Cursors.WaitCursor;
				try
				{
					TheCanvas.ExportToPDF(dlg.FileName);
				}
				catch
				{
					// Any exception from the export is reported with this one message.
					MessageBox.Show(this, "Cannot export to PDF (is the file being used by another process?)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				Cursor = Cursors.Default;
			}
			dlg.Dispose();
		}

		private void PreviewPrint_SizeChanged(object sender, System.EventArgs e)
		{
			if (WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				if (PreviewPrint.Visible)
				{
					// The resolution comes from the widest page in inches, PageMaxWidth twips over
					// TWIPS_PER_INCH. If that constant is 1440, a width of 12240 twips gives 8.5
					// inches to PixelPerInch.
					int resolution = PreviewPrint.PixelPerInch((decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH);
					// Pages are redrawn only when the resolution changes. Draw is 1-based, so
					// preview slot j gets page j+1.
					if (TheCanvas.DrawResolution != resolution)
					{
						TheCanvas.DrawResolution = resolution;
						for (int i = TheCanvas.PageTotal, j = 0; j < i; j++)
						{
							PreviewPrint[j] = TheCanvas.Draw(j + 1);
						}
					}
				}
				else
				{
					NoPreview();
				}
			}
		}
#endregion

#region "presentation"
		/// <summary>
		/// Merges the person, input and output packets into one bank, in that order, and starts the
		/// presentation chosen by the present control.
		/// </summary>
		private void PushPresentStart_Click(object sender, System.EventArgs e)
		{
			string name = PresentNameGet(PresentControl());
			bool show_error = false;
			if (!show_error)
			{
				Packet data_bank = new Packet();
				data_bank.Import(DataPerson);
				data_bank.Import(DataIn);
				data_bank.Import(DataOut);
				DoPresentation(name, data_bank);
			}
		}
#endregion

#region "form support"
		/// <summary>
		/// Returns true only when pulling the person data and the mode checks pass. Required fields
		/// are checked only in CreateNew and CreateCopy modes. A Validation failure switches to its
		/// tab, focuses its control and shows its message.
		/// </summary>
		private bool ValidPerson()
		{
			bool test = false;
			try
			{
				PullDataPerson(false);
				switch (Mode)
				{
#region "check"
				case BaseFormMode.CreateNew:
				case BaseFormMode.CreateCopy:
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
#endregion
				}
				test = true;
			}
			catch (Validation e)
			{
				TabMain.SelectedTab = e.TheTab;
				e.TheControl.Focus();
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return test;
		}

		/// <summary>
		/// Loads the named .NETPresent file from RPath and gives the show the caller's data. On OK,
		/// data_bank is reset and refilled from the show's bank so the caller sees the edits;
		/// otherwise it is left as passed.
		/// </summary>
		private DialogResult DoPresentation(string name, Packet data_bank)
		{
			DialogResult value = DialogResult.None;
			FormShow show = new FormShow();
			show.Init.Parent = Init;
			show.RPath = RPath;
			show.TheShow.FileIn(RPath + name + ".NETPresent");
			show.DataBank.Import(data_bank);
			value = show.DoShow();
			if (value == DialogResult.OK)
			{
				data_bank.Reset();
				data_bank.Import(show.DataBank);
			}
			return value;
		}

		/// <summary>
		/// Reads the credential settings from an embedded resource. If loading or parsing throws,
		/// it returns DialogResult.None without trying to register.
		/// </summary>
		private DialogResult DoCredential(System.Windows.Forms.Form the_parent)
		{
			DialogResult value = DialogResult.None;
			CRecord.Clear();
			bool to_xml = false;
			ResLoad res_load = new ResLoad();
			InitFile init = new InitFile();
			try
			{
				string xml = res_load.LoadString(RName + "|Credential.Init");
				init.FileText(xml);
				to_xml = true;
			}
			catch
			{
			}
			if (to_xml)
			{
				// The database and table names go through TokenAssert as required tokens; the
				// other settings are read with GetString, GetInt32 and GetBoolean.
				string db_name = init.GetString(init.TokenAssert("NameDatabase"));
				string db_table = init.GetString(init.TokenAssert("NameTable"));
				string db_column = init.GetString("NameField");
				CRecord.Parse(db_column);
				int trial = init.GetInt32("Trial");
				bool update = init.GetBoolean("Validate");
				string form_name = init.GetString("FormName");
				string help = init.GetString("Help");
				// An empty Help setting falls back to the built-in help text.
				if (help.Length > 0)
				{
					CHelp = help;
				}
				else
				{
					CHelp = "To change the information in any of the above disabled fields call:\r\n    TelnoVio, Inc.\r\n    (555) 010-2000\r\n\r\nSelect the Help|About... menu for additional information.";
				}
				// Calls MoveRecord for the current-user path built from ServiceGate and
				// UpdateBuild before Register runs.
				Credential.MoveRecord(WorkRegType.CurrentUser, String.Format(@"TelnoVio\{0}\Activate\{1}", ServiceGate, UpdateBuild), ServiceGate, UpdateBuild);
				try
				{
					value = Credential.Register(ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, UpdateBuild, db_name, db_table, update, RPath, form_name, the_parent, CRecord, trial, Init, p_setup, s_list, new CallbackCredFormAction(SubCredFormAction));
					if (value == DialogResult.OK)
					{
						try
						{
							// The lapse date is stored as ticks. A date that does not convert
							// leaves UpdateLapse unchanged.
							UpdateLapse = Convert.ToDateTime(CRecord.date_off).Ticks;
						}
						catch
						{
						}
					}
				}
				catch (Exception e)
				{
					// CredRegErr shows any registration exception. The user's choice may
					// unregister and restart the application, or run an online update and record
					// its time. The result is Cancel either way.
					CredRegErr err = new CredRegErr(DisabledHead, DisabledBody, CRecord.code);
					switch (err.Message(the_parent, e.Message))
					{
						case CredRegErrFix.Unregister:
							Credential.Unregister(ServiceGate, UpdateBuild);
							Process.Start(Application.ExecutablePath);
							break;
						case CredRegErrFix.Update:
							if (DoInternetUpdate(the_parent))
							{
								UpdateLast = DateTime.Now.Ticks;
								AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
							}
							break;
					}
					value = DialogResult.Cancel;
				}
			}
			return value;
		}

		/// <summary>
		/// Returns true when AppUpdate.Invoke returns without throwing. Failure to apply the
		/// returned markup to CRecord is ignored and still counts as success.
		/// </summary>
		private bool DoInternetUpdate(System.Windows.Forms.Form the_parent)
		{
			bool test = false;
			try
			{
				string markup = AppUpdate.Invoke(the_parent, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, UpdateBuild, RPath, CRecord.guid);
				try
				{
					if (CRecord.MarkupIn(markup))
					{
						Credential.RegistryPut(ServiceGate, UpdateBuild, CRecord);
					}
				}
				catch
				{
				}
				test = true;
			}
			catch (Exception e)
			{
				// An update failure is shown through AppUpdateErr. Only the Unregister choice
				// acts: it unregisters and restarts the application.
				AppUpdateErr err = new AppUpdateErr(DisabledHead, DisabledBody, CRecord.code);
				AppUpdateErrFix fix = err.Message(the_parent, e.Message);
				if (fix == AppUpdateErrFix.Unregister)
				{
					Credential.Unregister(ServiceGate, UpdateBuild);
					Process.Start(Application.ExecutablePath);
				}
			}
			return test;
		}

		/// <summary>
		/// Matches case-insensitively and falls back to the first item when nothing matches, for
		/// example after the list is reloaded without the old entry. An empty list leaves the
		/// selection untouched.
		/// </summary>
		private void StateSelect(System.Windows.Forms.ComboBox drop, string find)
		{
			int index = -1;
			int total = drop.Items.Count;
			if (total > 0)
			{
				for (int i = 0; i < total; i++)
				{
					if (String.Compare((string) drop.Items[i], find, true) == 0)
					{
						index = i;
						break;
					}
				}
				if (index == -1)
				{
					index = 0;
				}
				drop.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Remembers the selected text, reloads the list from PaycheckCalc's TableState through the
		/// service or a local call as p_mode says, and then reselects. The input is
		/// DropClientState's current item, so that drop needs a selection.
		/// </summary>
		private void StatePopulate(System.Windows.Forms.ComboBox drop)
		{
			string current = String.Empty;
			int index = drop.SelectedIndex;
			if (index != -1)
			{
				current = (string) drop.Items[index];
			}
			drop.Items.Clear();
			Cursor = Cursors.WaitCursor;
			Packet data_in = new Packet();
			data_in["ClientStateCode"] = DropClientState.SelectedItem.ToString();								
			Packet config = new Packet();
			Packet data_out = new Packet();
			config["Debug"] = Debug;
			if (p_mode == ProxyMode.Service)
			{
				BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckCalc", data_in, config, data_out, "TableState");
			}
			else
			{
				BaseCalcLoad.Invoke(RPath, "PaycheckCalc", data_in, config, data_out, "TableState");
			}
			// When no Table array comes back, the drop stays empty and StateSelect then changes
			// nothing.
			if (data_out.TestArray("Table"))
			{
				for (int i = data_out.SizeArray("Table"), j = 0; j < i; j++)
				{
					drop.Items.Add(data_out.GetString("Table", j));
				}
			}
			Cursor = Cursors.Default;
			StateSelect(drop, current);
		}

		/// <summary>
		/// Same matching and first-item fallback as StateSelect, used for the federal list.
		/// </summary>
		private void FederalSelect(System.Windows.Forms.ComboBox drop, string find)
		{
			int index = -1;
			int total = drop.Items.Count;
			if (total > 0)
			{
				for (int i = 0; i < total; i++)
				{
					if (String.Compare((string) drop.Items[i], find, true) == 0)
					{
						index = i;
						break;
					}
				}
				if (index == -1)
				{
					index = 0;
				}
				drop.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Same reload and reselect flow as StatePopulate, but it requests TableFederal with an
		/// empty input packet.
		/// </summary>
		private void FederalPopulate(System.Windows.Forms.ComboBox drop)
		{
			string current = String.Empty;
			int index = drop.SelectedIndex;
			if (index != -1)
			{
				current = (string) drop.Items[index];
			}
			drop.Items.Clear();
			Cursor = Cursors.WaitCursor;
			Packet data_in = new Packet();							
			Packet config = new Packet();
			Packet data_out = new Packet();
			config["Debug"] = Debug;
			if (p_mode == ProxyMode.Service)
			{
				BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "PaycheckCalc", data_in, config, data_out, "TableFederal");
			}
			else
			{
				BaseCalcLoad.Invoke(RPath, "PaycheckCalc", data_in, config, data_out, "TableFederal");
			}
			if (data_out.TestArray("Table"))
			{
				for (int i = data_out.SizeArray("Table"), j = 0; j < i; j++)
				{
					drop.Items.Add(data_out.GetString("Table", j));
				}
			}
			Cursor = Cursors.Default;
			FederalSelect(drop, current);
		}
#endregion
	}
}
