/*
 * Event handlers and helpers of the main form that turn its data packets into dialogs and
 * follow-up forms. The illustration button scans registered systems for qualifying product records
 * and passes packets built from the client data to the chosen product's form. The presentation
 * button checks required inputs and merges DataPerson, DataIn and DataOut for the show. Credential
 * registration and internet update share CRecord, ServiceGate and UpdateBuild, and their error
 * paths can unregister and start a new copy of the program.
 */
#region Using directives

using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
//
using Library;
//

#endregion

namespace MitaVex
{
	partial class MitaVex
	{
		#region Private

		/// <summary>
		/// Keeps each system built for Illustration whose ProductClass names Annuity or EIA, adds
		/// one entry per FPDA profile record for the client's state and ages, and, when the user
		/// confirms a pick, starts that product's form in Illustration mode.
		/// </summary>
		private void PushIllustration_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			//
			int hi,hj;
			ArrayList matches = new ArrayList();
			ArrayList l_sys = Integrate.GetSystems("LibProdForm");
			Library.SysItem v_sys;
			hi = l_sys.Count;
			for(hj = 0;hj < hi;hj++)
			{
				v_sys = (Library.SysItem)l_sys[hj];
				//
				// Confirm form match and build qualified.
				//
				if(!v_sys.IsBuild(Illustration))
				{
					continue;
				}
				//
				// Confirm qualified contract builds.
				//
				if(
					!v_sys.Info.TestValue("NameCompany") || 
					!v_sys.Info.TestValue("NameProduct") || 
					!v_sys.Info.TestValue("ProductClass")
				)
				{
					// A system missing any of the three values is skipped before its class list is
					// read.
					continue;
				}
				//
				// Match product class.
				//
				string[] val_classl = new string[0];
				string val_class = v_sys.Info.GetString("ProductClass");
				// An empty ProductClass leaves the list empty, so the system adds nothing;
				// "Annuity,EIA" gives two parts.
				if(val_class.Length > 0)
				{
					val_classl = val_class.Split(new char[1]{','});
				}
				//
				// Match qualified product types.
				//
				foreach(string class_part in val_classl)
				{
					// Parts are compared case-insensitively but untrimmed: in "Life,eia" the
					// second part matches, while " EIA" with a leading blank does not.
					if(
						string.Compare(class_part,"Annuity",true) == 0 || 
						string.Compare(class_part,"EIA",    true) == 0 
					)
					{
						Library.ProdProfile profile = v_sys.Profiles(TheState.StateCode,TheAge.AgeLast,TheAge.AgeNearest);
						string[] l_profile = profile.ListRecord(string.Empty);
						foreach(string r_profile in l_profile)
						{
							string r_type = profile.GetString(r_profile + ".Type");
							// Only FPDA records become entries, so one system can add several
							// entries or none.
							if(string.Compare(r_type,"FPDA",true) == 0)
							{
								//
								// Add match to menu.
								//
								string RPath = v_sys.RPath;
								string FormName = v_sys.FormName;
								string ServiceGate = v_sys.Info.GetString("ServiceGate");
								string UpdateBuild = v_sys.UpdateBuild;
								string ResourceName = v_sys.Info.GetString("ResourceName");
								string About = v_sys.Info.GetString("About");
								string _NameCompany = profile.GetString(r_profile + ".Company().Name");
								string _NameProduct = v_sys.Info.GetString("NameProduct");
								string _NameRecord  = profile.GetString(r_profile + ".Name");
								string _Index       = profile.GetString(r_profile + ".Index");
								//
								matches.Add(new Library.IntProdItem(
									RPath,
									FormName,
									ServiceGate,
									UpdateBuild,
									ResourceName,
									About,
									_NameCompany,
									_NameProduct,
									_NameRecord,
									_Index
								));
							}
						}
						// Stopping at the first qualifying part keeps a system listed as both
						// Annuity and EIA from adding its records twice.
						break;
					}
				}
			}
			Cursor = Cursors.Default;
			if(matches.Count > 0)
			{
				// The picker is disposed by the using block; when it is cancelled nothing else
				// happens.
				using(FormIntProd show_prts = new FormIntProd(GetFontFactor(GetFontSize()),matches))
				{
				show_prts.Init.Parent = Init;
				if(show_prts.ShowDialog(this) == DialogResult.OK)
				{
					// Initialize transfer context.
					Library.IntProdItem intg = (Library.IntProdItem)matches[show_prts.SelectIndex];
					// Overall
					Library.Packet x_canvas = new Library.Packet();
					x_canvas["ProductIndex"] = intg.product_index;
					// Presentation function data exchange
					Library.Packet x_present = new Library.Packet();
					// Illustration function data exchange
					Library.Packet x_person = new Library.Packet(); x_person.Import(DataPerson);
					Library.Packet x_values = new Library.Packet();
					x_values["Type"] = 1; // Value
					x_values["IsIRA"] = true;
					x_values["Premium"] = DataIn.GetDecimal("ValueDC");
					int cx;
					// All 100 MP slots, ages 0 to 99, are zeroed first so that ages without an
					// accumulation payment send 0.
					for(cx = 0;cx < 100;cx++)
					{
						x_values["MP",cx] = 0;
					}
					// Each AccumAge entry sets the monthly payment at that age to AccumPMT / 12
					// rounded to cents with banker's rounding: 6000 at age 45 gives 500.00, and
					// 1200.06 gives 100.005, which becomes 100.00; a repeated age keeps the last
					// value.
					int accum_count = DataOut.SizeArray("AccumAge");
					for(int ic = 0;ic < accum_count;ic++)
					{
						int r_AccumAge = DataOut.GetInt32  ("AccumAge",ic);
						decimal r_AccumPMT = DataOut.GetDecimal("AccumPMT",ic);
						x_values["MP",r_AccumAge] = System.Math.Round(r_AccumPMT / 12,2);
					}
					x_values["ModePrem"] = 3; // Fixed
					x_values["WithType"] = "Amount";
					for(cx = 0;cx < 100;cx++)
					{
						x_values["MW",cx] = 0;
					}
					x_values["ModeWith"] = 0;
					// Illustration function data exchange
					Library.Packet x_wui_actions  = new Library.Packet();
					Library.Packet x_wui_control  = new Library.Packet();
					// Do the form
					Library.ProdFormLoad.Invoke(
						intg.assembly_dir,
						intg.assembly_name,
						this,
						ProdFormMode.Illustration,
						x_canvas,x_present,x_person,x_values,x_wui_actions,x_wui_control,
						new Library.Canvas(),new System.Collections.ArrayList(),
						null,
						p_setup,s_list,null
					);
					return;
				}
				}
			}
			else
			{
				MessageBox.Show("There are no illustration systems with a qualifying product available.","Error",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Start pension illustration
		/// </summary>
		private void PushPresentStart_Click(object sender, EventArgs e)
		{
			string name = PresentNameGet(PresentControl());
			bool warned = false;
			switch(name)
			{
				// SelroTec and DALRATRAWait need an additional contribution, in dollars or as a
				// salary percent, and then a tax bracket; the first missing input gets a message
				// and focus on the DALRATRA tab instead of the presentation.
				case "SelroTec":
				case     "DALRATRAWait"	  :
				{
					if
					(
						DataIn.GetDecimal("ContDCAdd") == 0 &&
						DataIn.GetDecimal("UnknownSalaryPctAdd") == 0
					)
					{
						MessageBox.Show(this,"This presentation requires an Additional Per Paycheck contribution","Presentation not available",MessageBoxButtons.OK,MessageBoxIcon.Information);
						TabMain.SelectedTab = PageDALRATRA;
						TextDCContAdd.Focus();
						warned = true;
					}
					else
					if(DataIn.GetDecimal("TaxBracket") == 0)
					{
						MessageBox.Show(this,"This presentation requires an Estimated Tax Bracket","Presentation not available",MessageBoxButtons.OK,MessageBoxIcon.Information);
						TabMain.SelectedTab = PageDALRATRA;
						TextTaxBracket.Focus();
						warned = true;
					}
					break;
				}
			}
			if(!warned)
			{
				// The Risk presentation starts from the values it saved last time; the person,
				// input and output packets are imported after them.
				Packet dbank = new Packet();
				switch(name)
				{
					case "Risk":
					{
						dbank.Import(risk_present);
						break;
					}
					default:
					{
						break;
					}
				}
				dbank.Import(DataPerson);
				dbank.Import(DataIn);
				dbank.Import(DataOut);
				// Only on OK are the three source packets dropped from the returned bank, and for
				// Risk the remainder replaces risk_present, so a cancelled run leaves the saved
				// values as they were.
				if(DoPresentation(name,dbank) == DialogResult.OK)
				{
					dbank.DropPacket(DataPerson);
					dbank.DropPacket(DataIn);
					dbank.DropPacket(DataOut);
					switch(name)
					{
						case "Risk":
						{
							risk_present.Reset();
							risk_present.Import(dbank);
							break;
						}
						default:
						{
							break;
						}
					}
				}
			}
		}

		#endregion

		#region Integrated $PzV Preview support

		/// <summary>
		/// Pixels per inch are recomputed from the widest page; pages are redrawn only when that
		/// resolution changes, with Draw numbering pages from 1 and the preview slots from 0.
		/// </summary>
		private void PreviewPrint_SizeChanged(object sender, EventArgs e)
		{
			if(WindowState != FormWindowState.Minimized)
			{
				if(PreviewPrint.Visible)
				{
					int r = PreviewPrint.PixelPerInch((decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH);
					if(TheCanvas.DrawResolution != r)
					{
						TheCanvas.DrawResolution = r;
						int z = TheCanvas.PageTotal;
						for(int j = 0;j < z;j++)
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

		#region Graph control

		private void RadioGraph0_CheckedChanged(object sender, EventArgs e)
		{
			if(RadioGraph0.Checked)
			{
				NoGraphMake();
				if(PictureGraph.Visible)
				{
					DoGraphShow();
				}
			}
		}

		private void PictureGraph_MouseDown(object sender, MouseEventArgs e)
		{
			if(PictureGraph.Image != null)
			{
				// Only clicks inside the drawn image, while the note label is visible, open the
				// viewer.
				if
				(
					e.X < PictureGraph.Image.Size.Width &&
					e.Y < PictureGraph.Image.Size.Height &&
					LabelGraphNote.Visible
				)
				{
					FormGraphView show_graph = new FormGraphView();
					show_graph.Init.Parent = Init;
					show_graph.TheGraph = TheGraph;
					if(show_graph.ShowDialog(Form.ActiveForm) == DialogResult.OK)
					{
						// An accepted layout is stored under "Layout" plus the graph name both in
						// DataOptPrint and through Init.TokenSet, the graph is redrawn and
						// NoOutput is called after the change.
						string name = GraphNameGet(GraphControl());
						DataOptPrint["Layout" + name] = TheGraph.Layout;
						GraphDisplay();
						NoOutput();
						Init.TokenSet("Layout" + name,TheGraph.Layout);
					}
					show_graph.Dispose();
				}
			}
		}

		private void PictureGraph_SizeChanged(object sender, EventArgs e)
		{
			if(WindowState != FormWindowState.Minimized)
			{
				if(PictureGraph.Visible)
				{
					GraphDisplay();
				}
				else
				{
					NoGraphShow();
				}
			}
		}

		#endregion

		#region Validation

		/// <summary>
		/// Returns false after showing the first failed check with its tab selected and control
		/// focused. PullDataPerson rebuilds DataPerson only in Add and Modify modes, so Report and
		/// Present checks read DataPerson as already held.
		/// </summary>
		private bool ValidPerson()
		{
			bool valid = false;
			try
			{
				PullDataPerson(false);
				switch(Mode)
				{
					case BaseFormMode.Report:
					case BaseFormMode.Present:
					{
						if(DataPerson.GetString("AgentName").Length == 0)
						{
							throw new Validation("Enter the advisor name",TextAgentNameFirst);
						}
						if(DataPerson.GetString("AgentAgency").Length == 0)
						{
							throw new Validation("Enter the advisor company",TextAgentAgency);
						}
						if(DataPerson.GetString("ClientNameFirst").Length == 0)
						{
							throw new Validation("Enter the client's first name",TextClientNameFirst);
						}
						break;
					}
					default:
					{
						break;
					}
				}
				valid = true;
			}
			catch(Validation err)
			{
				TabMain.SelectedTab = err.TheTab;
				err.TheControl.Focus();
				MessageBox.Show
				(
					err.Message,
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation
				);
			}
			return valid;
		}

		#endregion

		#region Private

		/// <summary>
		/// Do presentation
		/// </summary>
		private DialogResult DoPresentation(string name,Library.Packet data_bank)
		{
			// The show is loaded from RPath plus the name plus ".NETPresent", so "Risk" reads
			// RPath + "Risk.NETPresent".
			DialogResult result = DialogResult.None;
			FormShow show_pres = new FormShow();
			show_pres.Init.Parent = Init;
			show_pres.RPath = RPath;
			show_pres.TheShow.FileIn(RPath + name + ".NETPresent");
			show_pres.DataBank.Import(data_bank);
			result = show_pres.DoShow();
			if(result == DialogResult.OK)
			{
				// On OK the caller's bank is emptied and refilled from the show's bank; otherwise
				// it is left untouched.
				data_bank.Reset();
				data_bank.Import(show_pres.DataBank);
			}
			return result;
		}

		/// <summary>
		/// Returns None without registering when the Credential.Init resource cannot be loaded or
		/// parsed, the Register result when it returns, and Cancel after a Register exception once
		/// the chosen recovery has run.
		/// </summary>
		private DialogResult DoCredential(Form the_parent)
		{
			//
			// Display Credential
			//
			DialogResult result = DialogResult.None;
			//
			CRecord.Clear();
			bool md_parsed = false;
			Library.ResLoad loader = new Library.ResLoad();
			Library.InitFile md = new Library.InitFile();
			try
			{
				// Any failure to load or parse the resource is swallowed and leaves md_parsed
				// false.
				string md_text = loader.LoadString(RName + "|Credential.Init");
				md.FileText(md_text);
				md_parsed = true;
			}
			catch
			{
				;
			}
			if(md_parsed)
			{
				string _NameDatabase	= md.GetString(md.TokenAssert("NameDatabase"));
				string _NameTable 	= md.GetString(md.TokenAssert("NameTable"));
				string _NameField 	= md.GetString("NameField");
				CRecord.Parse(_NameField);
				int _Trial			= md.GetInt32("Trial");
				bool _Validate		= md.GetBoolean("Validate");
				string _FormName	= md.GetString("FormName");
				string _Help		= md.GetString("Help");
				if(_Help.Length > 0)
				{
					CHelp = _Help;
				}
				else
				{
					CHelp = "To change the information in any of the above disabled fields call:\r\n    TelnoVio, Inc.\r\n    (555) 010-0100\r\n\r\nSelect the Help|About... menu for additional information.";
				}
				// Before registering, the record is moved to the gate and build from a registry
				// path under the current user built from ServiceGate and UpdateBuild.
				Library.Credential.MoveRecord(WorkRegType.Hkcu,"TelnoVio\\" + ServiceGate + "\\Activate\\" + UpdateBuild,ServiceGate,UpdateBuild);
				try
				{
					result = Library.Credential.Register(ServiceURL,ServiceTimeout,ServiceGate,ServiceKey,UpdateBuild,_NameDatabase,_NameTable,_Validate,RPath,_FormName,the_parent,CRecord,_Trial,Init,p_setup,s_list,new CallbackCredFormAction(SubCredFormAction));
					if(result == DialogResult.OK)
					{
						try
						{
							// When date_off does not convert to a date, UpdateLapse keeps its
							// previous value.
							UpdateLapse = Convert.ToDateTime(CRecord.date_off).Ticks;
						}
						catch
						{
							;
						}
					}
				}
				catch(Exception e)
				{
					// The error dialog picks a recovery: Unregister clears the registration and
					// starts a new copy of the program, and Update runs an internet update and
					// records its time only if it succeeded.
					Library.CredRegErr err = new Library.CredRegErr(DisabledHead,DisabledBody,CRecord.code);
					switch(err.Message(the_parent,e.Message))
					{
						case Library.CredRegErrFix.Unregister:
						{
							Library.Credential.Unregister(ServiceGate,UpdateBuild);
							Process.Start(Application.ExecutablePath);
							break;
						}
						case Library.CredRegErrFix.Update:
						{
							if(DoInternetUpdate(the_parent))
							{
								UpdateLast = System.DateTime.Now.Ticks;
								Library.AppUpdate.LastSet(ServiceGate,UpdateBuild,UpdateLast);
							}
							break;
						}
					}
					result = DialogResult.Cancel;
				}
			}
			//
			return result;
		}

		/// <summary>
		/// Returns true once AppUpdate.Invoke returns, even if the markup is not accepted or
		/// storing it fails; an exception from Invoke shows the update error dialog instead.
		/// </summary>
		private bool DoInternetUpdate(Form the_parent)
		{
			bool success = false;
			try
			{
				string update = Library.AppUpdate.Invoke(the_parent,p_setup,ServiceURL,ServiceTimeout,ServiceGate,ServiceKey,UpdateBuild,RPath,CRecord.guid);
				try
				{
					// The registry copy is written only when CRecord accepts the returned markup.
					if(CRecord.MarkupIn(update))
					{
						Library.Credential.RegistryPut(ServiceGate,UpdateBuild,CRecord);
					}
				}
				catch
				{
					;
				}
				success = true;
			}
			catch(Exception e)
			{
				Library.AppUpdateErr err = new Library.AppUpdateErr(DisabledHead,DisabledBody,CRecord.code);
				Library.AppUpdateErrFix fix = err.Message(the_parent,e.Message);
				if(fix == Library.AppUpdateErrFix.Unregister)
				{
					Library.Credential.Unregister(ServiceGate,UpdateBuild);
					Process.Start(Application.ExecutablePath);
				}
			}
			return success;
		}

		/// <summary>
		/// Parses the age leniently, raises it to at least AgeLast, sets the birthday at that age
		/// within DateRetirement's range, then lets CalcRetAge recompute the age from that date:
		/// DOB 1970-05-10 and age 65 give 2035-05-10.
		/// </summary>
		private void CalcRetDate(TextBox ret_age,CtrlDate ret_date)
		{
			int val_age = Library.TextForm.GetInt32(ret_age.Text);
			if(val_age < TheAge.AgeLast)
			{
				val_age = TheAge.AgeLast;
			}
			DateTime val_date = TheAge.DOB.AddYears(val_age);
			if(val_date < DateRetirement.MinDate)
			{
				val_date = DateRetirement.MinDate;
			}
			if(val_date > DateRetirement.MaxDate)
			{
				val_date = DateRetirement.MaxDate;
			}
			ret_date.Value = val_date;
			CalcRetAge(ret_age,ret_date);
		}

		/// <summary>
		/// Counts whole years from DOB, one less if that year's birthday is not reached: DOB
		/// 1970-05-10 and 2035-05-09 give 65 - 1 = 64. An age below AgeLast is raised and the date
		/// moved to that birthday.
		/// </summary>
		private void CalcRetAge(TextBox ret_age,CtrlDate ret_date)
		{
			int r = ret_date.Value.Year - TheAge.DOB.Year;
			if(ret_date.Value.Month < TheAge.DOB.Month)
			{
				r--;
			}
			else
			if(ret_date.Value.Month == TheAge.DOB.Month)
			{
				if(ret_date.Value.Day < TheAge.DOB.Day)
				{
					r--;
				}
			}
			if(r < TheAge.AgeLast)
			{
				r = TheAge.AgeLast;
				ret_date.Value = TheAge.DOB.AddYears(r);
			}
			ret_age.Text = Library.TextForm.SetInteger(r);
		}

		#region DALRATRA Plan Logic

		/// <summary>
		/// Combo entry for one plan; ToString returns Plan so the combo shows the plan name, and
		/// SalaryPct is in percent units.
		/// </summary>
		protected class DALRATRAPlanItem
		{
			public string  Plan;
			public bool    IsDC;
			public decimal SalaryPct;
			public DALRATRAPlanItem(string Plan,bool IsDC,decimal SalaryPct)
			{
				this.Plan      = Plan;
				this.IsDC      = IsDC;
				this.SalaryPct = SalaryPct;
			}
			public override string ToString()
			{
				return Plan;
			}
		}

		/// <summary>
		/// Selects the first item whose Plan equals find ignoring case, or the first item when none
		/// does; an empty combo keeps no selection.
		/// </summary>
		private void DALRATRAPlanSelect(ComboBox drop,string find)
		{
			int pointer = -1;
			//
			int z = drop.Items.Count;
			if(z > 0)
			{
				//
				// Try to locate item
				//
				for(int j = 0;j < z;j++)
				{
					string m = ((MitaVex.DALRATRAPlanItem)drop.Items[j]).Plan;
					if(string.Compare(m,find,true) == 0)
					{
						pointer = j;
						break;
					}
				}
				//
				// If not located then select first item
				//
				if(pointer == -1)
				{
					pointer = 0;
				}
				drop.SelectedIndex = pointer;
			}
		}

		/// <summary>
		/// Remembers the selected plan name, refills the combo with the plans in force on the hire
		/// date, reselects that name or the first plan, and disables the combo with a message when
		/// none qualifies.
		/// </summary>
		private void DALRATRAPlanPopulate(ComboBox drop,DateTime hire)
		{
			//
			// Save current selection
			//
			string selected = string.Empty;
			object item_check = drop.SelectedItem;
			if(item_check != null && item_check is DALRATRAPlanItem)
			{
				DALRATRAPlanItem item = (DALRATRAPlanItem)item_check;
				selected = item.Plan;
			}
			//
			// Reset the list
			//
			drop.Items.Clear();
			//
			// Load the possible plans
			//
			Library.Packet person = new Library.Packet();
			person["ClientStateCode"] = DropClientState.SelectedItem.ToString();
			Library.Packet calc_in = new Library.Packet();
			Library.Packet calc_out = new Library.Packet();
			// Simple proxy mode runs the calculation through the service; any other mode loads it
			// from RPath.
			if(p_mode == ProxyMode.Simple)
			{
				Library.BaseCalcLoad.Service(this,p_setup,ServiceURL,ServiceTimeout,ServiceGate,ServiceKey,"DALRATRAProCalc",person,calc_in,calc_out,"STRSLIST");
			}
			else
			{
				Library.BaseCalcLoad.Invoke(RPath,"DALRATRAProCalc",person,calc_in,calc_out,"STRSLIST");
			}
			//
			// Populate Plans
			//
			if(calc_out.TestArray("Plan"))
			{
				int sz = calc_out.SizeArray("Plan");
				for(int j = 0;j < sz;j++)
				{
					DateTime date_effective = calc_out.GetDateTime("DateEffective",j);
					DateTime date_expire = calc_out.GetDateTime("DateExpire",j);
					// Both ends are inclusive: a hire date equal to DateExpire still keeps the
					// plan.
					if(hire >= date_effective && hire <= date_expire)
					{
						string v_plan       = calc_out.GetString("Plan",j);
						bool   v_isDC       = calc_out.GetInt32("isDCPlan",j) == 0 ? false : true;
						// Stored fractions become percent units: 0.05 becomes 5.
						decimal v_salaryPct = calc_out.GetDecimal("SalaryPct",j) * 100;
						drop.Items.Add(new DALRATRAPlanItem(v_plan,v_isDC,v_salaryPct));
					}
				}
				DALRATRAPlanSelect(drop,selected);
			}
			if(drop.Items.Count == 0)
			{
				drop.Enabled = false;
				MessageBox.Show(this,"There are no known plans available.","Error",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				drop.Enabled = true;
			}
		}

		#endregion

		private class MyMenuItem : MenuItem
		{
			public object Tag;
			public MyMenuItem(EventHandler Click,string Text,object Tag)
			{
				this.Click += Click;
				this.Text = Text;
				this.Tag = Tag;
			}

		}

		#endregion
	}
}
