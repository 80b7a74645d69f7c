/*
 * Keeps the retirement projection in a chain of stages that are computed only when needed: values,
 * then graph creation and display, and separately the printed output and its preview. Each stage
 * has a validity flag. A Do method returns its cached flag, or first runs the stage it depends on
 * and then builds its own. A No method clears its flag and cascades down to the stages that depend
 * on it. Every data edit calls NoValue, so the whole chain is rebuilt on demand when the graph,
 * preview or presentation tab is shown. Enter/Leave handlers save the prior value in the control's
 * Tag, so only a real change invalidates results.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Library;

namespace MitaVex {
	public partial class MitaVex : BaseForm {

        /// <summary>
        /// Switches the DC balance and rate fields on or off. Enabling fills a blank field with a
        /// formatted zero. Disabling clears the text, and DoValue later reads the disabled state to
        /// add the DALRATRAPresent presentation.
        /// </summary>
        private void ResolveDC(bool enable) {

			if (enable) {
				LabelRetPlanDC.Enabled = true;
				LabelRetPlanDCRoR.Enabled = true;
				TextRetPlanDC.Enabled = true;
				TextRetPlanDCRoR.Enabled = true;
				if (TextRetPlanDC.Text.Length == 0) { TextRetPlanDC.Text = TextForm.SetDollar(0, 0); }
				if (TextRetPlanDCRoR.Text.Length == 0) { TextRetPlanDCRoR.Text = TextForm.SetPercent(0, 2); }
			} else {
				LabelRetPlanDC.Enabled = false;
				LabelRetPlanDCRoR.Enabled = false;
				TextRetPlanDC.Text = string.Empty;
				TextRetPlanDCRoR.Text = string.Empty;
				TextRetPlanDC.Enabled = false;
				TextRetPlanDCRoR.Enabled = false;
			}

		}

        /// <summary>
        /// Checking "no Social Security" clears and disables the retirement age, the formula box
        /// and the benefit. Unchecking does not restore the earlier entries; it resets them to age
        /// 65 and a $0 benefit.
        /// </summary>
        private void ResolveSSNone() {

			if (CheckSSNone.Checked) {
				TextSSRetAge.Text = string.Empty;
				LabelSSRetAge.Enabled = false;
				TextSSRetAge.Enabled = false;
				CheckSSFormula.Checked = false;
				CheckSSFormula.Enabled = false;
				TextSSBenefit.Text = string.Empty;
				LabelSSBenefit.Enabled = false;
				TextSSBenefit.Enabled = false;
			} else {
				LabelSSRetAge.Enabled = true;
				TextSSRetAge.Enabled = true;
				TextSSRetAge.Text = "65";
				// The formula box comes back unchecked, because it was cleared when it was
				// disabled, so an enabled benefit field matches its state.
				CheckSSFormula.Enabled = true;
				LabelSSBenefit.Enabled = true;
				TextSSBenefit.Enabled = true;
				TextSSBenefit.Text = "$0";
			}

		}

        /// <summary>
        /// With the formula checked, any manually entered benefit is cleared and locked. Unchecking
        /// reopens the field at $0, not at its old value.
        /// </summary>
        private void ResolveSSFormula() {

			if (CheckSSFormula.Checked) {
				TextSSBenefit.Text = string.Empty;
				LabelSSBenefit.Enabled = false;
				TextSSBenefit.Enabled = false;
			} else {
				LabelSSBenefit.Enabled = true;
				TextSSBenefit.Enabled = true;
				TextSSBenefit.Text = "$0";
			}

		}

        /// <summary>
        /// Returns at once if values are already valid. Otherwise it pulls the description, person
        /// and input data, and a Validation error sends the user to the offending tab and control.
        /// Only then does it run DALRATRAProCalc, through the service when the proxy mode is on or
        /// locally from RPath, to fill DataOut. Last, it refreshes the graph and presentation name
        /// lists.
        /// </summary>
        private bool DoValue() {

			if (!ValidValue) {

QuoteDirty = true;
// Lets pending window messages, such as repaints, run before the long calculation starts.
Application.DoEvents();

				bool bad = false;
				try {
					PullDataDescribe(false);
					PullDataPerson(false);
					PullDataIn(false);
				} catch (Validation error) {
					bad = true;
					TabMain.SelectedTab = error.TheTab;
					error.TheControl.Focus();
					MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				if( !bad) {
					this.Cursor = Cursors.WaitCursor;
					if (p_mode == ProxyMode.On) {
						BaseCalcLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "DALRATRAProCalc", DataPerson, DataIn, DataOut, "Values");
					} else {
						BaseCalcLoad.Invoke(RPath, "DALRATRAProCalc", DataPerson, DataIn, DataOut, "Values");
					}
					ValidValue = true;

					string[] name_list = { "RetIncome" };
					GraphNameList(name_list);

					// Builds a tab-separated list of presentation names. With the DC field
					// disabled the result is six names, starting with DALRATRAPresent. With it
					// enabled, that name is left out and five remain.
					string val = string.Empty;
					if (!TextRetPlanDC.Enabled) { val += "\tDALRATRAPresent"; }
					val += "\tSelroTec";
					val += "\tDALRATRAWait";
					val += "\tInflation";
					val += "\tMoney";
					val += "\tRisk";
					string[] val_list = new string[0];
					if (val.Length > 0) {
						// An empty separator array makes Split break on whitespace, tabs included.
						// Trim first removes the leading tab so no empty first entry appears.
						char[] parse = { };
						val_list = val.Trim().Split(parse);
					}
					PresentNameList(val_list);

					this.Cursor = Cursors.Default;
				}

			}

			return ValidValue;

		}

        /// <summary>
        /// Needs valid values first. The graph name comes from the graph selector, and an empty
        /// name leaves the flag false, so a later call tries again.
        /// </summary>
        private bool DoGraphMake() {

			if (!ValidGraphMake) { if (DoValue()) {

QuoteDirty = true;
Application.DoEvents();

				string name = GraphNameGet(GraphControl());
				if (name.Length > 0) {
					GraphInvoke(name, TheGraph);
					LabelGraphText.Text = TheGraph.Description;
					ValidGraphMake = true;
				}

			} }

			return ValidGraphMake;

		}

        /// <summary>
        /// The display step rests on graph creation, which in turn rests on values, so one call can
        /// run all three.
        /// </summary>
        private bool DoGraphShow() {

			if (!ValidGraphShow) { if (DoGraphMake()) {

Application.DoEvents();

				GraphDisplay();
				ValidGraphShow = true;

			} }

			return ValidGraphShow;

		}

        /// <summary>
        /// Printed output depends only on values, not on the graph. When a file is being created or
        /// saved, it also requires the advisor name, advisor company and client first name.
        /// Presentation mode skips those checks.
        /// </summary>
        private bool DoOutput() {

			if (!ValidOutput) { if (DoValue()) {

QuoteDirty = true;
Application.DoEvents();

				bool bad = false;
				try {
					switch (Mode) {
						case BaseFormMode.FileNew:
						case BaseFormMode.FileSave:
							// DataPerson is current here, because any field edit clears ValidValue
							// and DoValue pulls the data again.
							if (DataPerson.GetString("AgentName").Length == 0) { throw new Validation("Enter the advisor name", TextAgentNameFirst); }
							if (DataPerson.GetString("AgentAgency").Length == 0) { throw new Validation("Enter the advisor company", TextAgentAgency); }
							if (DataPerson.GetString("ClientNameFirst").Length == 0) { throw new Validation("Enter the client's first name", TextClientNameFirst); }
							break;
						case BaseFormMode.Presentation:
							break;
						default:
							break;
					}
					PullDataOptPrint(false);
				} catch (Validation error) {
					bad = true;
					TabMain.SelectedTab = error.TheTab;
					error.TheControl.Focus();
					MessageBox.Show(error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				if (!bad) {
					this.Cursor = Cursors.WaitCursor;

					string printer = DataOptPrint.GetString("Printer");
					// The canvas is always reset to the chosen printer. If every page flag is off,
					// printing is skipped and ValidOutput still becomes true, leaving an empty
					// canvas.
					TheCanvas.Reset(printer);
					if (DataOptPrint.GetInt32("PageCover") == 1 || DataOptPrint.GetInt32("PageDisclosure") == 1 || DataOptPrint.GetInt32("PageReport") == 1 || DataOptPrint.GetInt32("PageLedger") == 1 || DataOptPrint.GetInt32("PageGraph") == 1) {
						if (p_mode == ProxyMode.On) {
							BasePrintLoad.Service(this, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, "DALRATRAProPrint", "TIFF", DataPerson, DataIn, DataOut, DataOptPrint, TheCanvas);
						} else {
							BasePrintLoad.Invoke(RPath, "DALRATRAProPrint", DataPerson, DataIn, DataOut, DataOptPrint, TheCanvas);
						}
					}

					ValidOutput = true;
					this.Cursor = Cursors.Default;
				}
			} }

			return ValidOutput;

		}

        private bool DoPreview() {

			if (!ValidPreview) { if (DoOutput()) {

Application.DoEvents();

				// Treats PageMaxWidth as twips, dividing by 1440 per inch. For example, 12240
				// gives 8.5 inches, from which the preview control derives pixels per inch.
				TheCanvas.DrawResolution = PreviewPrint.PixelPerInch(Convert.ToDecimal(TheCanvas.PageMaxWidth)/TheCanvas.TWIPS_PER_INCH);
				TheCanvas.ToPreview(PreviewPrint);
				ValidPreview = true;

			} }

			return ValidPreview;

		}

        /// <summary>
        /// QuoteDirty is set on every call. The downstream stages are torn down only when values
        /// were valid, because a later stage can be valid only if the one before it is.
        /// </summary>
        private void NoValue() {

			QuoteDirty = true;
			if (ValidValue) {
				ValidValue = false;
				NoGraphMake();
				NoOutput();
			}

		}

        /// <summary>
        /// Clears the built graph and its description, then the displayed image through
        /// NoGraphShow.
        /// </summary>
        private void NoGraphMake() {

			QuoteDirty = true;
			if (ValidGraphMake) {
				ValidGraphMake = false;
				TheGraph.Reset();
				LabelGraphText.Text = string.Empty;
				NoGraphShow();
			}

		}

        private void NoGraphShow() {

			if (ValidGraphShow) {
				ValidGraphShow = false;
				PictureGraph.Image = null;
			}

		}

        /// <summary>
        /// Resets the canvas with no printer and clears the preview that was drawn from it.
        /// </summary>
        private void NoOutput() {

			QuoteDirty = true;
			if (ValidOutput) {
				ValidOutput = false;
				TheCanvas.Reset(string.Empty);
				NoPreview();
			}

		}

        private void NoPreview() {

			if (ValidPreview) {
				ValidPreview = false;
				PreviewPrint.Reset();
			}

		}

		// **** viewing area sizer ****

		private int GetFontSize() {

			return font_size;

		}

        /// <summary>
        /// Converts a size index into the scale ratio used by the sizer and by child dialogs.
        /// </summary>
        private float GetFontFactor(int f_size) {

			return FontSize.Factor(f_size);

		}

        /// <summary>
        /// Stores the index, updates the menu checks, rescales the form and saves the index under
        /// the FontSize token.
        /// </summary>
        private void FontSizeChange(int f_size) {

			font_size = f_size;
			FontSizeMenu();
			ResolveSizer();
			Init.TokenSet("FontSize", font_size);

		}

        /// <summary>
        /// Relies on the View Size menu items being ordered so that item i matches size index i, 0
        /// through 4, as used by the click handlers below.
        /// </summary>
        private void FontSizeMenu() {

			int lim = MainViewSize.MenuItems.Count;
			for (int i = 0; i < lim; i++) {
				if (i == font_size) {
					MainViewSize.MenuItems[i].Checked = true;
				} else {
					MainViewSize.MenuItems[i].Checked = false;
				}

			}

		}

        /// <summary>
        /// Rescales the controls and the form's minimum size by the same ratio.
        /// </summary>
        private void ResolveSizer () {

			float ratio = GetFontFactor(GetFontSize());
			TheSizer.Update(ratio);
			TheSizer.FormMin(ratio);

		}

		// **** Form events ****

        private void DALRATRAForm_Load(object sender, EventArgs e) {

			// Scales the controls before Init.FormLoad applies its stored form state.
			ResolveSizer();
			Init.FormLoad(this);

		}

        /// <summary>
        /// Closing behaviour depends on Mode. A new file pulls all data and saves it as the
        /// default. A file in save mode lets StoreResolve cancel the close. A presentation accepted
        /// with OK must produce output and, when the description page is present, have a
        /// description; otherwise the close is cancelled.
        /// </summary>
        private void DALRATRAForm_Closing(object sender, CancelEventArgs e) {

			switch (Mode) {
				case BaseFormMode.FileNew:
					PullDataDescribe(true);
					PullDataPerson(true);
					PullDataIn(true);
					PullDataOptPrint(true);
					StoreSaveDefault();
					break;
				case BaseFormMode.FileSave:
					if (!StoreResolve()) { e.Cancel = true; };
					break;
				case BaseFormMode.Presentation:
					if (this.DialogResult == DialogResult.OK) { if (DoOutput()) { if (TabMain.TabPages.Contains(PageDescription) && DataDescribe.GetString("Description").Length == 0) {
						TabMain.SelectedTab = PageDescription;
						TextDescription.Focus();
						MessageBox.Show("Enter a description", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;
					} } else { e.Cancel = true; } }
					break;
				default:
					break;
			}

			// Form state is saved only when the close goes ahead.
			if (!e.Cancel) {
					Init.FormSave(this);
			}

		}

        private void MitaVex_Activated(object sender, EventArgs e) {

			// A one-shot flag: it is cleared first, so About opens on the first activation only.
			if (AutoExpire) {
				AutoExpire = false;
				MainHelpAbout.PerformClick();
				Application.DoEvents();
			}

			if (Init.Exists("AutoTutorial")) {
				if (Init.GetBoolean("AutoTutorial")) {
					ShowTutorial();
				}
				// Cleared after use, so the tutorial opens automatically at most once.
				Init.TokenClear("AutoTutorial");
			}

		}

		// **** Main menu events ****

        private void MainFileNew_Click(object sender, EventArgs e) {

			// StoreResolve returning false aborts the action, leaving the current data in place.
			if (StoreResolve()) {
				StoreReset();
				StoreNew();
			}

		}

        private void MainFileOpen_Click(object sender, EventArgs e) {

			if (StoreResolve()) {
				StoreLoad();
			}

		}

        private void MainFileSave_Click(object sender, EventArgs e) {

			// Saving happens only after validation and calculation succeed.
			if (DoValue()) { StoreSave(); }

		}

        private void MainFileSaveDefault_Click(object sender, EventArgs e) {

			PullDataDescribe(true);
			PullDataPerson(true);
			PullDataIn(true);
			PullDataOptPrint(true);
			StoreSaveDefault();

		}

        private void MainFileBackup_Click(object sender, EventArgs e) {

			TheStore.Backup(this, Init, GetFontFactor(GetFontSize()));

		}

        private void MainFileRestore_Click(object sender, EventArgs e) {

			TheStore.Restore(this, Init, GetFontFactor(GetFontSize()));

		}

        /// <summary>
        /// Imports a file whose root element is named Data. Each child element becomes a Packet
        /// tagged with the element's name. The store is reset before parsing begins.
        /// </summary>
        private void MainFileImport_Click(object sender, EventArgs e) {

			if (StoreResolve()) {
				OpenFileDialog af = new OpenFileDialog();
				af.Filter = "XML Files (*.XML)|*.XML";
				af.FileName = Init.GetString("ImportXML");
				af.RestoreDirectory = true;
				if (af.ShowDialog(this) == DialogResult.OK) {
					Init.TokenSet("ImportXML", af.FileName);
					StoreReset();

					ArrayList packlist = new ArrayList();
					try {
						XmlDocument aD = new XmlDocument();
						// With no resolver, the XML load does not fetch external resources.
						aD.XmlResolver = null;
						FileStream thef;
						try {
							thef = new FileStream(af.FileName, FileMode.Open, FileAccess.Read);
							// A file larger than Int32 allows throws here, and the catch below
							// reports it as "Cannot load file".
							int len = Convert.ToInt32(thef.Length);
							byte[] buff = new byte[len];
							thef.Read(buff, 0, len);
							thef.Close();
							try {
								UTF8Encoding utf = new UTF8Encoding();
								aD.LoadXml(utf.GetString(buff, 0, len));
							} catch (Exception eD) {
								throw new Exception("Cannot parse text {"+eD.Message+"}");
							}
						} catch (Exception eF) {
							// This also wraps the parse failure thrown just above, so the message
							// nests as "Cannot load file {Cannot parse text {...}}".
							throw new Exception("Cannot load file {"+eF.Message+"}");
						}

						// The indexer returns the root element only if it is named Data; otherwise
						// it returns null, which is reported as an error.
						XmlElement data_element = (XmlElement)aD["Data"];
						if (data_element == null) { throw new Exception("Element \"Data\" not found"); }
						XmlNodeList tags = data_element.ChildNodes;
						int lim = tags.Count;
						for (int i = 0; i < lim; i++) {
							// Text, comment and other non-element nodes are skipped.
							if (tags[i].NodeType == XmlNodeType.Element) {
								XmlElement aE = (XmlElement)(tags[i]);
								Packet aP = new Packet();
								aP.Tag = aE.Name;
								try {
									aP.MarkupIn(aE.OuterXml, aE.Name);
								} catch (Exception eE) {
									throw new Exception("Cannot parse packet \""+aE.Name+"\" {"+eE.Message+"}");
								}
								packlist.Add(aP);
							}
						}
					} catch (Exception eE) { MessageBox.Show(this, eE.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information); }

					// Runs even after an error, receiving whatever packets were collected before
					// it, possibly none.
					StoreArrayIn(packlist);
				}
			}

		}

        private void MainFileUpdate_Click(object sender, EventArgs e) {

			if (IsBetaUpgrade) {
				MessageBox.Show(this, "This beta version of the software cannot use internet update.", "Beta Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				// A Yes answer sets DialogResult to Abort, which closes the form; DoForm then runs
				// the update.
				if (Library.AppUpdate.UpdateAsk(this, GetFontFactor(GetFontSize()), p_setup, false) == DialogResult.Yes) { this.DialogResult = DialogResult.Abort; }
			}

		}

        private void MainFileExit_Click(object sender, EventArgs e) {

			this.DialogResult = DialogResult.Cancel;

		}

        private void MainViewSizeSmallest_Click(object sender, EventArgs e) {

			// The arguments 0 through 4 match the menu item positions checked in FontSizeMenu.
			FontSizeChange((int)FontFactor.Smallest);

		}

        private void MainViewSizeSmall_Click(object sender, EventArgs e) {

			FontSizeChange((int)FontFactor.Small);

		}

        private void MainViewSizeMedium_Click(object sender, EventArgs e) {

			FontSizeChange((int)FontFactor.Medium);

		}

        private void MainViewSizeLarge_Click(object sender, EventArgs e) {

			FontSizeChange((int)FontFactor.Large);

		}

        private void MainViewSizeLargest_Click(object sender, EventArgs e) {

			FontSizeChange((int)FontFactor.Largest);

		}

        private void MainHelpContents_Click(object sender, EventArgs e) {

			ShowHelpFile(string.Empty);

		}

        private void MainHelpTutorial_Click(object sender, EventArgs e) {

			ShowTutorial();

		}

        private void MainHelpDetails_Click(object sender, EventArgs e) {

			if (DoValue()) {

Application.DoEvents();

				bool shown = false;
				// DataOut may carry a path under Debug. The details dialog opens only if that path
				// is non-empty and the file exists. Here shown records that the dialog was shown,
				// and otherwise the not-available message appears.
				if (DataOut.TestValue("Debug")) {
					string name = DataOut.GetString("Debug");
					if (name.Length > 0 && File.Exists(name)) {
						FormDebug fd = new FormDebug();
						fd.Text = "Calculation Details";
						fd.Init.Parent = Init;
						fd.FileLoad(name);
						fd.ShowDialog(this);
						shown = true;
					}
				}

				if (!shown) {
					MessageBox.Show(this, "Calculation details are not available.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

			}

		}

        private void MainHelpAbout_Click(object sender, EventArgs e) {

			string rec_code = CRecord.code;
			string rec_date_on = CRecord.date_on;
			string rec_date_off = CRecord.date_off;
			FormAbout fa = new FormAbout(RName, rec_code, rec_date_on, rec_date_off, UpdateNext, CompanyLink);
			fa.Text = "About " + NameProduct;
			fa.ShowDialog(this);
			fa.Dispose();

		}

        private void MyMenuClick(object sender, EventArgs e) {

			// Each generated menu item carries its presentation name in Tag, which is passed along
			// with an empty packet.
			string n_tag = (string)(((MyMenuItem)sender).Tag);
			Packet iPacket = new Packet();
			DoPresentation(n_tag, iPacket);

		}

        private void TabMain_SelectedIndexChanged(object sender, EventArgs e) {

			// Skips the work while no window handle exists, when tab changes can fire before the
			// form is shown.
			if (this.IsHandleCreated) {
				Application.DoEvents();
				switch (TabMain.SelectedTab.Name) {
					case "PageGraph":
						DoGraphShow();
						break;
					case "PagePreview":
						DoPreview();
						break;
					case "PagePresent":
						// The presentation page only needs values, so the presentation name list
						// is current.
						DoValue();
						break;
					default:
						break;
				}
			}

		}

		// **** Data Events ****

        private void TextAgentNameFirst_TextChanged(object sender, EventArgs e) {

			// Every advisor, broker and client field handler below calls NoValue, so any edit
			// invalidates the calculation and all output built from it.
			NoValue();

		}

        private void TextAgentNameMiddle_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentNameLast_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentAgency_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentAddress_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentCity_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void DropAgentState_SelectedIndexChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentZip_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentPhone_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentEMail_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextAgentLicense_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextBrokerName_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextBrokerAddress_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextBrokerCity_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void DropBrokerState_SelectedIndexChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextBrokerZip_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextBrokerPhone_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void PushOrder_Click(object sender, EventArgs e) {

			FormActivate fa = new FormActivate();
			fa.NameFirst = AFile.NameFirst;
			fa.NameMiddle = AFile.NameMiddle;
			fa.NameLast = AFile.NameLast;
			fa.Product = AProd;
			// Changes are kept only on OK. The activation names and expiry are written to RPath
			// plus AName.
			if (fa.ShowDialog(this) == DialogResult.OK) {
				AFile.NameFirst = fa.NameFirst;
				AFile.NameMiddle = fa.NameMiddle;
				AFile.NameLast = fa.NameLast;
				AFile.Expire = fa.Expire;
				AFile.Save(RPath+AName);

				// An Expire of 0 hides the activation group. Any other value counts days after the
				// fixed base date and is shown in month/day/year form.
				if (AFile.Expire == 0) {
					GroupActivate.Visible = false;
				} else {
					LabelExpire.Text = "Expires on " + new DateTime(2000, 1, 1).AddDays(AFile.Expire).ToString("MM/dd/yyyy");
				}

			}

		}

        private void TextClientNameFirst_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientNameMiddle_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientNameLast_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientAddress_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientCity_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void DropClientState_SelectedIndexChanged(object sender, EventArgs e) {

			// TheState.Changed filters out reselecting the same state. A real change invalidates
			// results and, when a plan is in use, rebuilds the plan list for the hire date.
			if (TheState.Changed((StateItem)(DropClientState.SelectedItem))) {
				NoValue();
				if (CheckRetPlan.Checked) { DALRATRAPlanPopulate(ComboRetPlan, DateHire.Value); }
			}

		}

        private void TextClientZip_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientPhone_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientEMail_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void CheckClientDOB_CheckedChanged(object sender, EventArgs e) {

			ResolveDOB(CheckClientDOB.Checked);
			NoValue();

		}

        private void DateClientDOB_ValueChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void DateClientDOB_Leave(object sender, EventArgs e) {

			// A changed birth date updates the age box from AgeLast, then recomputes the
			// retirement age from the retirement date.
			if (TheAge.Changed(DateClientDOB.Value)) {
				TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
				NoValue();
				CalcRetAge(TextRetAge, DateRetirement);
			}

		}

        private void TextClientAge_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextClientAge_Leave(object sender, EventArgs e) {

			// Normalizes the typed age before comparing it, so retyping the same number does not
			// invalidate results.
			TextClientAge.Text = TextForm.SetInteger(TextForm.GetInt32(TextClientAge.Text));
			if (TheAge.Changed(TextForm.GetInt32(TextClientAge.Text))) {
				NoValue();
				CalcRetAge(TextRetAge, DateRetirement);
			}

		}

        private void RadioClientSexMale_CheckedChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void RadioClientSexFemale_CheckedChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void PushNotes_Click(object sender, EventArgs e) {

			FormNotes f = new FormNotes(GetFontFactor(GetFontSize()));
			f.Init.Parent = Init;
			f.TextNotes.Text = client_notes;
			// Notes change, and results are invalidated, only when the dialog returns OK.
			if (f.ShowDialog(this) == DialogResult.OK) {
				client_notes = f.TextNotes.Text;
				NoValue();
			}
			f.Dispose();

		}

        private void TextDescription_TextChanged(object sender, EventArgs e) {

			NoValue();

		}

        private void TextEmployerName_Enter(object sender, EventArgs e) {

			TextEmployerName.Tag = TextEmployerName.Text;

		}

        private void TextEmployerName_Leave(object sender, EventArgs e) {

			if (TextEmployerName.Text != (string)TextEmployerName.Tag) { NoValue(); }

		}

        private void TextSalary_Enter(object sender, EventArgs e) {

			// Tag keeps the formatted text, and the field shows a bare number while it is edited.
			TextSalary.Tag = TextSalary.Text;
			TextSalary.Text = TextForm.GetDecimal(TextSalary.Text).ToString();

		}

        private void TextSalary_Leave(object sender, EventArgs e) {

			// Reformats as whole dollars. If the value was not changed, the reformatted text
			// matches the Tag and nothing is invalidated.
			TextSalary.Text = TextForm.SetDollar(TextForm.GetDecimal(TextSalary.Text), 0);
			if (TextSalary.Text != (string)TextSalary.Tag) { NoValue(); }

		}

        private void TextSalaryIncrease_Enter(object sender, EventArgs e) {

			TextSalaryIncrease.Tag = TextSalaryIncrease.Text;
			TextSalaryIncrease.Text = TextForm.GetDecimal(TextSalaryIncrease.Text).ToString();

		}

        private void TextSalaryIncrease_Leave(object sender, EventArgs e) {

			// Same round trip as the salary, with the percent shown to two decimals.
			TextSalaryIncrease.Text = TextForm.SetPercent(TextForm.GetDecimal(TextSalaryIncrease.Text), 2);
			if (TextSalaryIncrease.Text != (string)TextSalaryIncrease.Tag) { NoValue(); }

		}

        private void TextPaychecksYear_Enter(object sender, EventArgs e) {

			TextPaychecksYear.Tag = TextPaychecksYear.Text;
			TextPaychecksYear.Text = TextForm.GetInt32(TextPaychecksYear.Text).ToString();

		}

        private void TextPaychecksYear_Leave(object sender, EventArgs e) {

			TextPaychecksYear.Text = TextForm.SetInteger(TextForm.GetInt32(TextPaychecksYear.Text));
			if (TextPaychecksYear.Text != (string)TextPaychecksYear.Tag) { NoValue(); }

		}

        private void DateHire_Enter(object sender, EventArgs e) {

			DateHire.Tag = DateHire.Value;

		}

        private void DateHire_Leave(object sender, EventArgs e) {

			// Compares the DateTime saved on Enter. A new hire date can change the available
			// plans, so the list is repopulated when a plan is in use.
			if (DateHire.Value != (DateTime)DateHire.Tag) {
				NoValue();
				if (CheckRetPlan.Checked) { DALRATRAPlanPopulate(ComboRetPlan, DateHire.Value); }
			}

		}

        private void DateRetirement_Enter(object sender, EventArgs e) {

			DateRetirement.Tag = DateRetirement.Value;

		}

        private void DateRetirement_Leave(object sender, EventArgs e) {

			if (DateRetirement.Value != (DateTime)DateRetirement.Tag) {
				NoValue();
				// The retirement date and age are kept in step. A new date recomputes the age
				// here, and a new age recomputes the date in the handler below.
				CalcRetAge(TextRetAge, DateRetirement);
			}

		}

        private void TextRetAge_Enter(object sender, EventArgs e) {

			TextRetAge.Tag = TextRetAge.Text;
			TextRetAge.Text = TextForm.GetInt32(TextRetAge.Text).ToString();

		}

        private void TextRetAge_Leave(object sender, EventArgs e) {

			TextRetAge.Text = TextForm.SetInteger(TextForm.GetInt32(TextRetAge.Text));
			if (TextRetAge.Text != (string)TextRetAge.Tag) {
				NoValue();
				// Works in the opposite direction to the date handler, deriving the retirement
				// date from the normalized age.
				CalcRetDate(TextRetAge, DateRetirement);
			}

		}

	}

}
