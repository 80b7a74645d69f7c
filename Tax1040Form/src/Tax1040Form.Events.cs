namespace Tax1040Form
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Library;

    public partial class Tax1040Form : Library.BaseForm
    {
        #region "  Events  "

        // main menu - help - contents
        private void MainHelpContents_Click(System.Object sender, System.EventArgs e)
        {
            // show html help file contents page

            ShowHelpFile(string.Empty);
        }

        // main menu - help - tutorial
        private void MainHelpTutorial_Click(System.Object sender, System.EventArgs e)
        {
            // show tutorial window

            ShowTutorial();
        }

        // main menu - help
        private void MainHelpAbout_Click(System.Object sender, System.EventArgs e)
        {
            // show About window

            string date_custom = string.Empty;
            string registration_name = string.Empty;
            string registration_location = string.Empty;

            FormAbout f0 = new FormAbout(RName, date_custom, registration_name, registration_location, UpdateNext, this.CompanyLink);

            f0.Text = "About " + NameProduct;
            f0.ShowDialog(this);
            f0.Dispose();
        }

        // main tab
        private void TabMain_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // change selected tab

            // exit if handle is not created
            if (!this.IsHandleCreated)
            {
                return;
            }

            // The tab must be visible for the graph to initialize properly (in vb6 user control)
            System.Windows.Forms.Application.DoEvents();

            switch (TabMain.SelectedTab.Name)
            {
                case "PageGraph":
                    // show graph
                    DoGraphShow();
                    break;

                case "PagePreview":
                    // refresh preview
                    DoPreview();

                    // show/hide form wizard button
                    if (System.IO.File.Exists(RPath + form_w4_file + ".NETIForms"))
                    {
                        this.PushFormW4.Visible = true;
                    }
                    else
                    {
                        this.PushFormW4.Visible = false;
                    }
                    break;

                case "PagePresent":
                    // refresh presets
                    DoValue();
                    break;
            }

        }

        // agent
        private void TextAgentNameFirst_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentNameMiddle_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentNameLast_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentAgency_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentAddress_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentCity_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void DropAgentState_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentZip_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentPhone_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentEMail_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // agent
        private void TextAgentLicense_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // broker
        private void TextBrokerName_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // broker
        private void TextBrokerAddress_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // broker
        private void TextBrokerCity_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // broker
        private void DropBrokerState_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // broker
        private void TextBrokerZip_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // broker
        private void TextBrokerPhone_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientNameFirst_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientNameMiddle_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientNameLast_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientAddress_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientCity_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void DropClientState_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            // verify selection
            TheState.Changed((Library.StateItem)DropClientState.SelectedItem);

            NoValue();
        }

        // client
        private void TextClientZip_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientPhone_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client
        private void TextClientEMail_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client - manually set named date
        private void CheckClientDOB_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            // set DOB mode
            ResolveDOB(CheckClientDOB.Checked);

            NoValue();
        }

        // client - date of birth
        private void DateClientDOB_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client - date of birth
        private void DateClientDOB_Leave(System.Object sender, System.EventArgs e)
        {
            // action on descendent

            // calculate age and age on last calendar day of this year, verify new value
            if (TheAge.Changed(DateClientDOB.Value))
            {
                TextClientAge.Text = Library.TextForm.SetInteger(TheAge.AgeLast);
            }
        }

        // client - age on last calendar day of this year
        private void TextClientAge_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client - age last n years
        private void TextClientAge_Leave(System.Object sender, System.EventArgs e)
        {
            // action for control

            TextClientAge.Text = Library.TextForm.SetInteger(Library.TextForm.GetInt32(TextClientAge.Text));

            TheAge.Changed(Library.TextForm.GetInt32(TextClientAge.Text));
        }

        // client - sex
        private void RadioClientSexMale_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client - sex
        private void RadioClientSexFemale_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client - notes
        private void PushNotes_Click(System.Object sender, System.EventArgs e)
        {
            // start form edit notes

            FormNotes f0 = new FormNotes(GetFontFactor(GetFontSize()));

            // pass assembly
            f0.Init.Parent = Init;

            // pass notes
            f0.TextNotes.Text = client_notes;

            if (f0.ShowDialog(this) == DialogResult.OK)
            {
                // retrieve and save notes
                client_notes = f0.TextNotes.Text;
                NoValue();
            }
            f0.Dispose();
        }

        // client - description
        private void TextDescription_TextChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // client - effective date
        private void DateEffective_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // action for control

            NoValue();
        }

        // taxpayer radio buttons
        private void RadioSingle_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // change event only

            if (RadioSingle.Checked)
            {
                NoValue();
                ResolveStatus(false);
            }
        }

        // taxpayer radio buttons
        private void RadioMarriedJoint_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // change event only

            if (RadioMarriedJoint.Checked)
            {
                NoValue();
                ResolveStatus(true);
            }
        }

        // taxpayer radio buttons
        private void RadioMarriedSeparate_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // change event only

            if (RadioMarriedSeparate.Checked)
            {
                NoValue();
                ResolveStatus(false);
            }
        }

        // taxpayer radio buttons
        private void RadioHead_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // change event only

            if (RadioHead.Checked)
            {
                NoValue();
                ResolveStatus(false);
            }
        }

        // taxpayer - personal exemption
        private void TextExempt_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextExempt.Tag = TextExempt.Text;
            TextExempt.Text = Library.TextForm.GetInt32(TextExempt.Text).ToString();
        }

        // taxpayer - personal exemption
        private void TextExempt_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextExempt.Text = Library.TextForm.SetInteger(Math.Max(0, Library.TextForm.GetInt32(TextExempt.Text)));

            if (TextExempt.Text != (string)TextExempt.Tag)
            {
                NoValue();
            }
        }

        // taxpayer - personal exemption 2016 custom
        private void TextExempt16_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextExempt16.Tag = TextExempt16.Text;
            TextExempt16.Text = Library.TextForm.GetInt32(TextExempt16.Text).ToString();
        }

        // taxpayer - personal exemption 2016 custom
        private void TextExempt16_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextExempt16.Text = Library.TextForm.SetInteger(Math.Max(0, Library.TextForm.GetInt32(TextExempt16.Text)));

            if (TextExempt16.Text != (string)TextExempt16.Tag)
            {
                NoValue();
            }
        }

        // income - gross
        private void TextGross_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextGross.Tag = TextGross.Text;
            TextGross.Text = Library.TextForm.GetDecimal(TextGross.Text).ToString();
        }

        // income - gross
        private void TextGross_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextGross.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextGross.Text)), 0);

            if (TextGross.Text != (string)TextGross.Tag)
            {
                NoValue();
			}
        }

        // standard credit
        private void CheckDeductStandard_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // manual mode

            NoValue();
            ResolveDeduct();
        }

        // custom credit
        private void TextDeductItemized_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextDeductItemized.Tag = TextDeductItemized.Text;
            TextDeductItemized.Text = Library.TextForm.GetDecimal(TextDeductItemized.Text).ToString();
        }

        // custom credit
        private void TextDeductItemized_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextDeductItemized.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextDeductItemized.Text)), 0);

            if (TextDeductItemized.Text != (string)TextDeductItemized.Tag)
            {
                NoValue();
			}
        }

	    // custom credit 2016
        private void TextDeductItemized2_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

			TextDeductItemized2.Tag = TextDeductItemized2.Text;
			TextDeductItemized2.Text = Library.TextForm.GetDecimal(TextDeductItemized2.Text).ToString();
        }

        // custom credit
        private void TextDeductItemized2_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

			TextDeductItemized2.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextDeductItemized2.Text)), 0);

			if (TextDeductItemized2.Text != (string)TextDeductItemized2.Tag) {
                NoValue();
			}
        }



        // other credits
        private void TextCreditOther_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextCreditOther.Tag = TextCreditOther.Text;
            TextCreditOther.Text = Library.TextForm.GetDecimal(TextCreditOther.Text).ToString();

        }

        // other credits
        private void TextCreditOther_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextCreditOther.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextCreditOther.Text)), 0);

            if (TextCreditOther.Text != (string)TextCreditOther.Tag)
            {
                NoValue();
			}
        }

        // paycheck frequency
        private void DropCPayPerYear_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required
            NoValue();
        }

        // paycheck contribution
        private void TextCPayContrib_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextCPayContrib.Tag = TextCPayContrib.Text;
            TextCPayContrib.Text = Library.TextForm.GetDecimal(TextCPayContrib.Text).ToString();
        }

        // paycheck contribution
        private void TextCPayContrib_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextCPayContrib.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextCPayContrib.Text)), 0);

            if (TextCPayContrib.Text != (string)TextCPayContrib.Tag) {
                NoValue();
			}
        }

        // paycheck withhold
        private void TextCPayWithhold_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextCPayWithhold.Tag = TextCPayWithhold.Text;
            TextCPayWithhold.Text = Library.TextForm.GetDecimal(TextCPayWithhold.Text).ToString();

        }

        // paycheck withhold
        private void TextCPayWithhold_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextCPayWithhold.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextCPayWithhold.Text)), 0);

            if (TextCPayWithhold.Text != (string)TextCPayWithhold.Tag) {
                NoValue();
			}
        }

        // paycheck net
        private void TextCPayNet_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextCPayNet.Tag = TextCPayNet.Text;
            TextCPayNet.Text = Library.TextForm.GetDecimal(TextCPayNet.Text).ToString();

        }

        // paycheck net
        private void TextCPayNet_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextCPayNet.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextCPayNet.Text)), 0);

            if (TextCPayNet.Text != (string)TextCPayNet.Tag) {
                NoValue();

				// sync retirement net
				if (Library.TextForm.GetDecimal(TextRPayNet.Text) == 0) TextRPayNet.Text = TextCPayNet.Text;
			}
        }

        // paycheck retirement net
        private void TextRPayNet_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextRPayNet.Tag = TextRPayNet.Text;
            TextRPayNet.Text = Library.TextForm.GetDecimal(TextRPayNet.Text).ToString();

        }

        // paycheck retirement net
        private void TextRPayNet_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextRPayNet.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextRPayNet.Text)), 0);

            if (TextRPayNet.Text != (string)TextRPayNet.Tag) {
                NoValue();
			}
        }

        // spouse frequency
        private void DropSPayPerYear_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required
            NoValue();
        }

        // spouse withhold
        private void TextSPayWithhold_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextSPayWithhold.Tag = TextSPayWithhold.Text;
            TextSPayWithhold.Text = Library.TextForm.GetDecimal(TextSPayWithhold.Text).ToString();

        }

        // spouse withhold
        private void TextSPayWithhold_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextSPayWithhold.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextSPayWithhold.Text)), 0);

            if (TextSPayWithhold.Text != (string)TextSPayWithhold.Tag) {
                NoValue();
			}
        }

        // tax last year
        private void TextLastTax_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextLastTax.Tag = TextLastTax.Text;
            TextLastTax.Text = Library.TextForm.GetDecimal(TextLastTax.Text).ToString();

        }

        // tax last year
        private void TextLastTax_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextLastTax.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextLastTax.Text)), 0);

            if (TextLastTax.Text != (string)TextLastTax.Tag) {
                NoValue();
			}
        }

        // tax last refund
        private void TextLastRefund_Enter(System.Object sender, System.EventArgs e)
        {
            // save / reformat content for editing

            TextLastRefund.Tag = TextLastRefund.Text;
            TextLastRefund.Text = Library.TextForm.GetDecimal(TextLastRefund.Text).ToString();

        }

        // tax last refund
        private void TextLastRefund_Leave(System.Object sender, System.EventArgs e)
        {
            // cleanup / check content for change

            TextLastRefund.Text = Library.TextForm.SetDollar(Math.Max(0, Library.TextForm.GetDecimal(TextLastRefund.Text)), 0);

            if (TextLastRefund.Text != (string)TextLastRefund.Tag) {
                NoValue();
			}
        }

        // graph radio button
        private void RadioGraph0_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // change event only

            if (RadioGraph0.Checked) {
                NoGraphMake();

                if (PictureGraph.Visible) {
                    DoGraphShow();
                }
			}
        }

        // graph panel 'Resize' event
        private void PictureGraph_SizeChanged(object sender, System.EventArgs e)
        {
            // ignore minimize event
            if (WindowState == FormWindowState.Minimized) {
                return;
			}

            if (PictureGraph.Visible) {
                // refresh display
                GraphDisplay();
            } else {
                // hide 
                NoGraphShow();
			}
        }

        // graph panel 'MouseDown' event
        private void PictureGraph_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            // show edit legend, axis and grid lines options

            // exit if no graph
            if (PictureGraph.Image == null) {
                return;
			}

            // exit if not image region
            if (eventArgs.X >= PictureGraph.Image.Size.Width || eventArgs.Y >= PictureGraph.Image.Size.Height) {
                return;
			}

            // exit if labels before graph
            if (this.LabelGraphNote.Visible == false) {
                return;
			}

            // form
            Library.FormGraphView f0 = new Library.FormGraphView();

            // pass
            f0.Init.Parent = Init;
            f0.TheGraph = TheGraph;

            // start form view graph
            if (f0.ShowDialog(System.Windows.Forms.Form.ActiveForm) == DialogResult.OK) {
                // retrieve changes
                string chart_type = GraphNameGet(GraphControl());

                // save
                DataOptPrint["Layout" + chart_type] = TheGraph.Layout;

                // refresh
                GraphDisplay();
                NoOutput();

                // save to ini file
                Init.TokenSet("Layout" + chart_type, TheGraph.Layout);
            }
            f0.Dispose();
        }

        // print panel -  values
        private void CheckPrintCover_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required

            NoOutput();

            if (this.PreviewPrint.Visible) {
                DoPreview();
			}
        }

        // print panel -  values
        private void CheckPrintDisclosure_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required

            NoOutput();

            if (this.PreviewPrint.Visible) {
                DoPreview();
			}
        }

        // print panel -  values
        private void CheckPrintWorksheet_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required

            NoOutput();

            if (this.PreviewPrint.Visible) {
                DoPreview();
			}
        }

        // print panel - values
        private void CheckPrintGraph_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required

            NoOutput();

            if (this.PreviewPrint.Visible) {
                DoPreview();
			}
        }

        // form wizard
        private void PushFormW4_Click(System.Object sender, System.EventArgs e)
        {
            // start

            bool f_setup = true;

            // create data structure
            XmlDocument xml_doc = new XmlDocument();

            xml_doc.LoadXml("<Form Name=\"" + form_w4_file + "\"/>");
            XmlElement p_root = xml_doc["Form"];

            // create object
            Library.FormEntry fwizard = new Library.FormEntry();

            // init settings
            fwizard.RPath = RPath;
            fwizard.Init.Parent = Init;

            // load data
            fwizard.ThePacket.Import(DataPerson);
            fwizard.ThePacket.Import(DataIn);
            fwizard.ThePacket.Import(DataOut);

            // validate
            try
            {
                fwizard.TheForm.FileIn(RPath + p_root.GetAttribute("Name") + ".NETIForms");
            }
            catch (Exception f)
            {
                throw new Exception("The form could not be loaded  {" + f.Message + "}");
            }

            // optional search name
            if (p_root.HasAttribute("Index"))
            {
                fwizard.TheForm.Index = p_root.GetAttribute("Index");
            }

            // load into form
            try
            {
                fwizard.DataIn(p_root);
            }
            catch (Exception f)
            {
                throw new Exception("The data could not be loaded {" + f.Message + "}");
            }

            // init settings
            if (f_setup)
            {
                fwizard.DoSetup();
            }

            if (fwizard.DoEntry() == DialogResult.OK)
            {
                // out
                fwizard.DataOut(p_root);
            }

            fwizard.Free();
        }

        // print panel - preview printer
        private void DropPrinter_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // no validation required

            NoOutput();

            if (this.PreviewPrint.Visible) {
                DoPreview();
			}
        }

        // print panel - print
        private void PushPrint_Click(System.Object sender, System.EventArgs e)
        {
            // print output

            // exit if no pages
            if (TheCanvas.PageTotal == 0)
            {
                MessageBox.Show("The output is empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // validate printer
            if (TheCanvas.Status())
            {
                MessageBox.Show("The selected printer is offline, out of paper, or otherwise unavailable.\r\nPlease correct the problem or select a different printer.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // start

            this.Cursor = Cursors.WaitCursor;
            TheCanvas.Print("Income Tax Form 1040 Report");
            this.Cursor = Cursors.Default;
        }

        // print panel - create PDF
        private void PushPDF_Click(System.Object sender, System.EventArgs e)
        {
            // save output in PDF format

            // exit if no pages
            if (TheCanvas.PageTotal == 0)
            {
                MessageBox.Show("The output is empty.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog f0 = new SaveFileDialog();

            f0.Filter = "Adobe PDF Files (*.PDF)|*.PDF";
            f0.FileName = Init.GetString("ExportPDF");
            f0.RestoreDirectory = true;

            if (f0.ShowDialog(this) == DialogResult.OK)
            {
                // save settings
                Init.TokenSet("ExportPDF", f0.FileName);

                // The tab must be visible for the graph to initialize properly
                System.Windows.Forms.Application.DoEvents();

                // hourglass
                this.Cursor = Cursors.WaitCursor;

                // save file
                try
                {
                    TheCanvas.ExportToPDF(f0.FileName);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, "Cannot export to PDF (is the file being used by another process?)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


                this.Cursor = Cursors.Default;
            }
            f0.Dispose();

        }

        // resize print preview panel
        private void PreviewPrint_SizeChanged(object sender, System.EventArgs e)
        {
            // resize canvas for currently displayed pages

            // ignore minimize event
            if (WindowState == FormWindowState.Minimized) {
                return;
			}

            if (PreviewPrint.Visible == false) {
                // hide
                NoPreview();
                return;
            }

            // determine resolution
            int dpi = PreviewPrint.PixelPerInch((decimal)(TheCanvas.PageMaxWidth) / TheCanvas.TWIPS_PER_INCH);

            if (TheCanvas.DrawResolution != dpi) {
                TheCanvas.DrawResolution = dpi;

                // redraw all pages
                int pt = TheCanvas.PageTotal;
                for (int i = 0; i < pt; i++) {
                    PreviewPrint[i] = TheCanvas.Draw(i + 1);
				}
			}

        }

        // presentation panel
        private void PushPresentStart_Click(System.Object sender, System.EventArgs e)
        {
            // start presentation

            string presentation_name = PresentNameGet(PresentControl());

            bool f_present_service = false;

            if (!f_present_service) {
                // start presentation in-proc
                Library.Packet p_bank = new Library.Packet();
                p_bank.Import(DataPerson);
                p_bank.Import(DataIn);
                p_bank.Import(DataOut);

                DoPresentation(presentation_name, p_bank);
            }
        }

        // start presentation
        private DialogResult DoPresentation(string name, Library.Packet data_bank)
        {
            DialogResult r0 = DialogResult.None;

            // form
            Library.FormShow f0 = new Library.FormShow();

            // init
            f0.Init.Parent = Init;
            f0.RPath = RPath;
            f0.TheShow.FileIn(RPath + name + ".NETPresent");

            // load data
            f0.DataBank.Import(data_bank);

            // start
            r0 = f0.DoShow();

            if (r0 == DialogResult.OK)
            {

                // save data bank
                data_bank.Reset();
                data_bank.Import(f0.DataBank);
            }

            return r0;
        }

        // start internet update
        private bool DoInternetUpdate(System.Windows.Forms.Form the_parent)
        {
            bool r0 = false;

            // sub-routine

            // use dynamically linked assembly
            try
            {
                Library.AppUpdate.Invoke(the_parent, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, UpdateBuild, RPath);
                // success
                r0 = true;
            }
            catch (Exception f)
            {
                // application update exception
                Library.AppUpdateErr f0 = new Library.AppUpdateErr();

                f0.Message(the_parent, f.Message);
            }

            return r0;
        }

        #endregion

    }
}
