/*
 * Sets up and runs the program's modal data-entry dialog in one of three modes (Batch, Manage or
 * GraphView), then hands the results back to the caller. DoForm loads the per-user init file, the
 * proxy and state lists and the beta-release packet. It then runs the credential, update and
 * activation checks; any of these can end the call early with Cancel or Abort. After that it trims
 * menus, tabs and buttons to suit the mode and host, and loads data either from the store defaults
 * or from the caller's packets. If the user closes the dialog with OK, the working packets, canvas
 * and graphs are copied back into the caller's objects. The Store helpers move the Person, In, Out
 * and OptPrint packets between the controls and TheStore files, and SubBaseFormAction answers
 * queries from child forms.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Library;

#endregion // Using directives

namespace MitaVex
  {
  public partial class MitaVex: Library.BaseForm
    {
    #region Override mothods
    /// <summary>
    /// Show a child Form
    /// </summary>
    /// <param name="the_parent">The owning object</param>
    /// <param name="the_mode">The main window mode</param>
    /// <param name="data_describe">Description packet</param>
    /// <param name="data_person">Person packet</param>
    /// <param name="data_in">Input packet</param>
    /// <param name="data_out">Output packet</param>
    /// <param name="data_optprint">Print options packet</param>
    /// <param name="my_canvas">Canvas object</param>
    /// <param name="my_graphs">List of graph objects</param>
    /// <param name="init_parent">Reference to InitFile</param>
    /// <param name="proxy_setup">Reference to ProxySetup</param>
    /// <param name="the_states">Reference to StateList</param>
    /// <returns></returns>
    public override DialogResult DoForm
      (
      Form the_parent,
      BaseFormMode the_mode,
      Packet data_describe,
      Packet data_person,
      Packet data_in,
      Packet data_out,
      Packet data_optprint,
      Canvas my_canvas,
      ArrayList my_graphs,
      InitFile init_parent,
      ProxySetup proxy_setup,
      StateList the_states
      )
      {
      // the_answer stays None while setup continues; any step that sets Cancel or Abort skips the
      // rest of setup and the dialog itself, and that value is returned.
      DialogResult the_answer = DialogResult.None;
      // The caller is hidden only when its Tag is the string "Splash", compared without regard to
      // case; any other parent stays visible.
      if (the_parent != null && the_parent.Tag is string && string.Compare((string)the_parent.Tag, "Splash", true) == 0)
        {
        the_parent.Visible = false;               // Make it go away
        }

      // Init local variables
      Mode = the_mode;

      // Init local variables and load data files
      Init.Parent = init_parent;
      // The init file lives in a per-user roaming folder built from ServiceGate and UpdateBuild.
      // The folder is created before Init.FileMove runs, so the move from RPath has a destination
      // before FileLoad reads the file.
      IPath = WorkPath.FolderBuild(WorkPathType.UserRoam, ServiceGate, UpdateBuild);
      IName = "MitaVex.Init";
      Directory.CreateDirectory(IPath);
      Init.FileMove(RPath + IName, IPath + IName);
      Init.FileLoad(IPath + IName);

      // The same resource loader serves both the embedded state-list overrides and the
      // beta-release packet below.
      ResLoad the_res = new ResLoad();

      // Set proxy properties
      if (proxy_setup == null)
        {
        // A host-supplied proxy setup is shared with this form; without one, a fresh setup is
        // used.
        p_setup = new ProxySetup();
        }
      else
        {
        p_setup = proxy_setup;
        }

      // Set state properties
      if (the_states == null)
        {
        // A new state list is built only when the caller passes none. The overrides come from the
        // embedded resource "StateList.Init" under RName, and if that fails the built-in list is
        // kept.
        s_list = new StateList();
        try
          {
          InitFile temp_init = new InitFile();
          temp_init.FileText(the_res.LoadString(RName + "|" + "StateList.Init"));
          s_list.Override(temp_init);
          }
        catch
          {
          }
        // Default is set after any override, so DefaultState decides the default state in this
        // branch either way.
        s_list.Default = DefaultState;
        }
      else
        {
        s_list = the_states;
        }

      // Set the font size to be used.
      font_size = FontSize.StartUp(base.MinimumSize);
      // In GraphView an int returned by the host's "GetFontSize" replaces the start-up size taken
      // from MinimumSize. In the other modes, a "FontSize" entry in the init file is validated and
      // used, and the font-size menu is built.
      if (Mode == BaseFormMode.GraphView)
        {
        if (DoAction != null)
          {
          object ofs = DoAction("GetFontSize");
          if (ofs is int)
            {
            font_size = (int)ofs;
            }
          }
        }
      else
        {
        if (Init.Exists("FontSize"))
          {
          font_size = FontSize.Validate(Init.GetInt32("FontSize"));
          }
        FontSizeMenu();
        }
      //
      // Activation
      LabelActivate.Visible = false;
      LabelActivate.Text = string.Empty;
      // BetaRelease is reset first, so a missing or unreadable BetaRelease.NETRes leaves it empty
      // rather than stale.
      BetaRelease.Reset();
      if (File.Exists(RPath + "BetaRelease.NETRes"))
        {
        try
          {
          BetaRelease.MarkupIn(the_res.LoadString(RPath + "BetaRelease.NETRes" + "|" + "BetaRelease.xml"), "Packet");
          }
        catch
          {
          }
        }

      // Perform the necessary operations on this object depending on its mode.
      switch (Mode)
        {
        case BaseFormMode.Batch:
        case BaseFormMode.Manage:
          // OK carries on; Cancel ends the call; any other result leaves the_answer at None and
          // setup continues.
          switch (DoCredential(the_parent))
            {
            case DialogResult.OK:
              // The activation label shows CHelp only when the credential record holds data.
              if (CRecord.data.Count > 0)
                {
                LabelActivate.Visible = true;
                LabelActivate.Text = CHelp;
                }
              // Each agent field present in the credential record is locked, so the user cannot
              // change it. StoreArrayIn later reads the Enabled state of the three name boxes to
              // choose the opening tab.
              if (CRecord.HasData("NameFirst"))
                {
                TextAgentNameFirst.Enabled = false;
                }
              if (CRecord.HasData("NameMiddle"))
                {
                TextAgentNameMiddle.Enabled = false;
                }
              if (CRecord.HasData("NameLast"))
                {
                TextAgentNameLast.Enabled = false;
                }
              if (CRecord.HasData("Agency"))
                {
                TextAgentAgency.Enabled = false;
                }
              if (CRecord.HasData("Address"))
                {
                TextAgentAddress.Enabled = false;
                }
              if (CRecord.HasData("City"))
                {
                TextAgentCity.Enabled = false;
                }
              if (CRecord.HasData("StateCode"))
                {
                DropAgentState.Enabled = false;
                }
              if (CRecord.HasData("Zip"))
                {
                TextAgentZip.Enabled = false;
                }
              if (CRecord.HasData("Phone"))
                {
                TextAgentPhone.Enabled = false;
                }
              if (CRecord.HasData("EMail"))
                {
                TextAgentEMail.Enabled = false;
                }
              if (CRecord.HasData("License"))
                {
                TextAgentLicense.Enabled = false;
                }
              break;
            case DialogResult.Cancel:
              the_answer = DialogResult.Cancel;
              break;
            } // switch - credential

          if (the_answer == DialogResult.None)
            {
            // Any stored last-update time is first moved out of the init file by LastMove, then
            // read back as ticks.
            AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
            UpdateLast = AppUpdate.LastGet(ServiceGate, UpdateBuild);
            //
            if (StartUp.Run(the_parent, RPath, Info, Init))
              {
              // When StartUp.Run reports true, UpdateLast becomes 0 and the "AutoTutorial" token
              // is set before the update test.
              UpdateLast = 0;
              Init.TokenSet("AutoTutorial", true);
              }
            //
            if (IsBetaUpgrade)
              {
              // A beta upgrade forces UpdateLast to -1 before the update test.
              UpdateLast = -1;
              }
            //
            switch (AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse))
              {
              // When the test returns Missing, the Update menu item and its separator are removed.
              case UpdateAction.Missing:
                MainFile.MenuItems.Remove(MainFileUpdate);
                MainFile.MenuItems.Remove(MainFileLine4);
                break;
              case UpdateAction.Notify:
                // The stored value is set to 0 before the user is asked. Only a successful
                // DoInternetUpdate replaces it with the current ticks. A Yes answer returns Abort
                // even if the update fails, and a No answer returns Cancel.
                UpdateLast = 0;
                AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
                if (AppUpdate.UpdateAsk(the_parent, GetFontFactor(GetFontSize()), p_setup, true) == DialogResult.Yes)
                  {
                  if (DoInternetUpdate(the_parent))
                    {
                    UpdateLast = DateTime.Now.Ticks;
                    AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
                    }
                  the_answer = DialogResult.Abort;
                  }
                else
                  {
                  the_answer = DialogResult.Cancel;
                  }
                break;
              } // switch - update action
            } // if - the_answer - none
          break;
        // In GraphView the host reports the last-update value through "GetUpdateLast". The values
        // -1 and 0 are special cases; any other long is treated as a stored tick count.
        case BaseFormMode.GraphView:
          UpdateLast = -1;
          if (DoAction != null)
            {
            object ou = DoAction("GetUpdateLast");
            if (ou is long)
              {
              long tu = (long)ou;
              if (tu <= 0 && tu >= -1)
                {
                // Shifting by one maps tu = -1 to case 0, which keeps -1 and skips the checks. It
                // maps tu = 0 to case 1, which runs the credential and update checks as in Batch
                // and Manage.
                switch (tu - (-1))
                  {
                  case 0:
                    UpdateLast = -1;
                    break;
                  case 1:
                    DialogResult dr = DoCredential(the_parent);
                    if (dr == DialogResult.Cancel)
                      {
                      the_answer = DialogResult.Cancel;
                      }
                    if (the_answer == DialogResult.None)
                      {
                      AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
                      UpdateLast = AppUpdate.LastGet(ServiceGate, UpdateBuild);
                      //
                      if (IsBetaUpgrade)
                        {
                        UpdateLast = -1;
                        }
                      //
                      switch (AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse))
                        {
                        case UpdateAction.Notify:
                          UpdateLast = 0;
                          AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
                          if (AppUpdate.UpdateAsk(the_parent, GetFontFactor(GetFontSize()), p_setup, true) == DialogResult.Yes)
                            {
                            if (DoInternetUpdate(the_parent))
                              {
                              UpdateLast = DateTime.Now.Ticks;
                              AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
                              // After a successful update, the host is told to exit.
                              DoAction("Exit");
                              }
                            the_answer = DialogResult.Abort;
                            }
                          else
                            {
                            the_answer = DialogResult.Cancel;
                            }
                          break;
                        } // switch - update action
                      } // if - the_answer - none
                    break;
                  } // switch - unew
                } // if - unew is special
              else
                {
                // For values above 0 or below -1 there is no credential check. On Yes, the host is
                // asked to run "InternetUpdate" itself, and Abort is returned.
                UpdateLast = (long)ou;
                //
                if (IsBetaUpgrade)
                  {
                  UpdateLast = -1;
                  }
                //
                if (AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse) == UpdateAction.Notify)
                  {
                  if (AppUpdate.UpdateAsk(the_parent, GetFontFactor(GetFontSize()), p_setup, true) == DialogResult.Yes)
                    {
                    DoAction("InternetUpdate");
                    the_answer = DialogResult.Abort;
                    }
                  else
                    {
                    the_answer = DialogResult.Cancel;
                    }
                  } // if - notify
                } // if - unew > 0
              } // if - unew is long
            } // if - DoAction
          break;
        } // switch - Mode
      //
      //
      if (the_answer == DialogResult.None)
        {
        // With AMode set, an activation file under RPath must load and not be expired; otherwise
        // the activation form is shown.
        if (AMode)
          {
          bool NeedFile = true;
          if (File.Exists(RPath + AName))
            {
            try
              {
              AFile.Load(RPath + AName);
              // An Expire value of 0 means the file never expires. Any other value counts days
              // from the fixed base date built on the next line.
              if (AFile.Expire == 0)
                {
                NeedFile = false;
                }
              else
                {
                // Despite its name, now holds the expiry day. The file stays valid only while that
                // day is later than today, so an expiry falling today already counts as expired.
                DateTime now = new DateTime(2000, 1, 1);
                now = now.AddDays(AFile.Expire);
                if (now > DateTime.Today)
                  {
                  NeedFile = false;
                  }
                else
                  {
                  MessageBox.Show("The software activation file has expired.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  }
                }
              }
            catch
              {
              // If the file cannot be loaded, the user is warned and NeedFile stays true, so the
              // activation form follows.
              MessageBox.Show("The software activation file has been corrupted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }
            }
          //
          if (NeedFile)
            {
            // The form is prefilled with the names from the file. On OK the new names and Expire
            // are saved; any other result returns Cancel.
            FormActivate NewForm = new FormActivate();
            NewForm.NameFirst = AFile.NameFirst;
            NewForm.NameMiddle = AFile.NameMiddle;
            NewForm.NameLast = AFile.NameLast;
            NewForm.Product = AProd;
            if (NewForm.ShowDialog(the_parent) == DialogResult.OK)
              {
              AFile.NameFirst = NewForm.NameFirst;
              AFile.NameMiddle = NewForm.NameMiddle;
              AFile.NameLast = NewForm.NameLast;
              AFile.Expire = NewForm.Expire;
              AFile.Save(RPath + AName);
              }
            else
              {
              the_answer = DialogResult.Cancel;
              }
            }
          else
            {
            // A valid file is written back to the same path.
            AFile.Save(RPath + AName);
            }
          //
          TextAgentNameFirst.Enabled = false;
          TextAgentNameMiddle.Enabled = false;
          TextAgentNameLast.Enabled = false;
          //
          if (AFile.Expire == 0)
            {
            // With no expiry the activation group is hidden; otherwise the label shows the
            // computed expiry day as MM/dd/yyyy.
            GroupActivate.Visible = false;
            }
          else
            {
            LabelExpire.Text = "Expires on " + new DateTime(2000, 1, 1).AddDays(AFile.Expire).ToString("MM/dd/yyyy");
            }
          }
        else
          {
          GroupActivate.Visible = false;
          }
        //
        //
        if (the_answer == DialogResult.None)
          {
          // Check special bypass
          try
            {
            // AutoExpire is set when the credential record's date_off falls before one month from
            // today. If date_off cannot be converted, AutoExpire is left unchanged.
            DateTime dto = Convert.ToDateTime(CRecord.date_off);
            if (dto < DateTime.Today.AddMonths(1))
              {
              AutoExpire = true;
              }
            }
          catch
            {
            }
          //
          // The host program name
          string MyParent = string.Empty;
          if (DoAction != null)
            {
            // MyParent stays empty when there is no host or the answer is not a string. It decides
            // below whether the life-expectancy button and the illustration group are shown.
            object oParent = DoAction("WhoIsParent");
            if (oParent is string)
              {
              MyParent = (string)oParent;
              } // if - parent answer
            } // If - DoAction
          //

          // Load up the states lists.
          TheState.Default = s_list.Default;
          // One state list fills all three state drop-downs, so they offer the same choices and
          // default.
          s_list.DropFill(DropAgentState);
          s_list.DropFill(DropBrokerState);
          s_list.DropFill(DropClientState);
          //
          DateClientDOB.MinDate = new DateTime(1900, 1, 1);
          // Birth dates may run from 1900 up to today; today is also the starting value.
          DateClientDOB.MaxDate = DateTime.Today;
          DateClientDOB.Value = DateTime.Today;

          DateHire.MaxDate = DateTime.Today;
          DateHire.Value = DateTime.Today;

          // The retirement date must be after today, so both its starting value and its lower
          // bound are tomorrow.
          DateRetirement.Value = DateTime.Today.AddDays(1);
          DateRetirement.MinDate = DateTime.Today.AddDays(1);

          //
          // Check extra presentations
          bool show_life_exp = true;
          // The life-expectancy button is hidden when the host is DataNetForm or when the
          // presentation file is missing from RPath.
          if (string.Compare(MyParent, "DataNetForm", true) == 0)
            {
            show_life_exp = false;
            }
          else if (!File.Exists(RPath + "LifeExpQuiz.NETPresent"))
            {
            show_life_exp = false;
            }
          if (!show_life_exp)
            {
            PushLifeExp.Visible = false;
            }
          //
          if (!File.Exists(RPath + "Tax1040Form.dll"))
            {
            // Each add-on button stays visible only if its assembly file exists in RPath; the
            // matching click handlers load these forms by name.
            PushTax1040.Visible = false;
            }
          //
          if (!File.Exists(RPath + "MAC403bForm.dll"))
            {
            PushMAC403b.Visible = false;
            }
          //
          if (!File.Exists(RPath + "PaycheckForm.dll"))
            {
            PushPaycheck.Visible = false;
            }
          //

          // Training
          MenuTraining();
          //
          PresentSetup(MyParent);

          // Batch also strips the new, open, save, backup and restore menu items. Both modes drop
          // the description page and the OK and Cancel buttons, then fit the tabs to the client
          // area inside a 4-pixel margin; for example, a 600×400 client area gives bounds of
          // (4,4,592,392).
          switch (Mode)
            {
            case BaseFormMode.Batch:
            case BaseFormMode.Manage:
              if (Mode == BaseFormMode.Batch)
                {
                MainFile.MenuItems.Remove(MainFileNew);
                MainFile.MenuItems.Remove(MainFileLine0);
                MainFile.MenuItems.Remove(MainFileOpen);
                MainFile.MenuItems.Remove(MainFileLine1);
                MainFile.MenuItems.Remove(MainFileSave);
                MainFile.MenuItems.Remove(MainFileSaveDefault);
                MainFile.MenuItems.Remove(MainFileLine2);
                MainFile.MenuItems.Remove(MainFileBackup);
                MainFile.MenuItems.Remove(MainFileRestore);
                MainFile.MenuItems.Remove(MainFileLine3);
                }
              //
              TabMain.TabPages.Remove(PageDescription);
              base.Controls.Remove(PushOK);
              base.Controls.Remove(PushCancel);

              Rectangle rct = base.ClientRectangle;
              rct.Inflate(-4, -4);
              TabMain.Bounds = rct;
              break;
            case BaseFormMode.GraphView:
              //
              // Remove the Close button and the 
              // Minimize/Maximize buttons.
              //
              base.ShowInTaskbar = false;
              // In GraphView the form runs as a host-owned dialog with no window buttons and no
              // File or View menu. The agent and client pages are removed because that data comes
              // from the caller's packets.
              base.MinimizeBox = false; 
              base.MaximizeBox = false;
              base.ControlBox = false;
              //
              base.Menu.MenuItems.Remove(MainFile);
              base.Menu.MenuItems.Remove(MainView);

              TabMain.TabPages.Remove(PageAgent);
              TabMain.TabPages.Remove(PageClient);
              if (DoAction != null)
                {
                // The host can also ask for the description page to be hidden by returning true to
                // "NoDescription".
                object no_description = DoAction("NoDescription");
                if (no_description is bool && (bool)no_description)
                  {
                  TabMain.TabPages.Remove(PageDescription);
                  }
                }

              if (string.Compare(MyParent, "DataNetForm", true) == 0)
                {
                GroupIllustration.Visible = false;
                }
              //

              break;
            } //switch - mode

          // Local Data Store
          TheStore.TheGate = ServiceGate;
          TheStore.TheBuild = UpdateBuild;
          //
          TheStore.FileDir = "Storage";
          // Each store column is described by one string: a caption, a packet path and, for the
          // income goal, a display format, joined by commas.
          TheStore.Columns.Add("Name" + "," + "Person/ClientNameReverse");
          TheStore.Columns.Add("Employer" + "," + "In/EmployerName");
          TheStore.Columns.Add("Income Goal" + "," + "In/IncomeGoalAnnual" + "," + "$0");

          // Online Help
          OnlineHelp = "Help" + @"\" + "Help_DALRATRA.html";
          // The Tutorial menu item and its separator are removed when the tutorial presentation
          // file is missing.
          OnlineTutor = "Help" + @"\" + "Tutor_DALRATRA.NETPresent";
          if (!File.Exists(RPath + OnlineTutor))
            {
            MainHelp.MenuItems.Remove(MainHelpTutorial);
            MainHelp.MenuItems.Remove(MainHelpLine1);
            }

          // Initialize Data Storage
          StoreReset();
          // Each working packet is reset and then filled from the caller's packet of the same
          // role.
          DataDescribe.Reset();
          DataDescribe.Import(data_describe);
          DataPerson.Reset();
          DataPerson.Import(data_person);
          DataIn.Reset();
          DataIn.Import(data_in);
          DataOptPrint.Reset();
          DataOptPrint.Import(data_optprint);
          //

          // Finish Setup
          switch (Mode)
            {
            case BaseFormMode.Batch:
            case BaseFormMode.Manage:
              // Both Batch and Manage prepare the default store, and Manage also prepares the
              // regular store. Both then call StoreNew, which loads the saved defaults over the
              // imported packets.
              TheStore.MakeDef();
              TheStore.MoveDef(RPath);
              if (Mode == BaseFormMode.Manage)
                {
                TheStore.Make();
                TheStore.Move(RPath);
                }
              StoreNew();
              break;
            case BaseFormMode.GraphView:
              // The description page opens when it is still present; otherwise the DALRATRA page
              // opens.
              if (TabMain.TabPages.Contains(PageDescription))
                {
                TabMain.SelectedTab = PageDescription;
                }
              else
                {
                TabMain.SelectedTab = PageDALRATRA;
                }
              //
              NoValue();
              TextDescription.Text = DataDescribe.GetString("Description");
              PushDataPerson();
              PushDataIn();
              PushDataOptPrint();
              // The caller's data is pushed into the controls and the dirty flag is cleared, so
              // unchanged data does not trigger a save prompt.
              QuoteDirty = false;
              break;
            }

          // Execute the dialog box and handle the results.
          SetCaption();
          // The dialog can also end with Abort, and that result starts the internet update below.
          the_answer = base.ShowDialog(the_parent);
          //
          if (the_answer == DialogResult.Abort)
            {
            if (DoInternetUpdate(the_parent))
              {
              UpdateLast = DateTime.Now.Ticks;
              AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
              }
            }
          else if (the_answer == DialogResult.OK)
            {
            // Each caller packet is reset before import, so keys from an earlier call do not
            // linger.
            data_describe.Reset();
            data_describe.Import(DataDescribe);
            data_person.Reset();
            data_person.Import(DataPerson);
            data_in.Reset();
            data_in.Import(DataIn);
            data_out.Reset();
            data_out.Import(DataOut);
            data_optprint.Reset();
            data_optprint.Import(DataOptPrint);
            //
            my_canvas.Reset(string.Empty);
            my_canvas.Import(TheCanvas);
            //
            my_graphs.Clear();
            // One Graph is built per name in ga; with the single name "RetIncome", my_graphs ends
            // up with one graph.
            string[] ga =
              {
              "RetIncome"
              };
            int x, y;
            for (x = 0, y = ga.Length; x < y; x ++)
              {
              Graph my_graph = new Graph();
              GraphInvoke(ga[x], my_graph);
              my_graphs.Add(my_graph);
              }
            } // if - OK
        } // if - the_answer - none
      } // if - the_answer - none

      // The init file is saved before every normal return, including Cancel and Abort.
      Init.FileSave(IPath + IName);
      return the_answer;
      } // DoForm

    #endregion // Override mothods

    #region Public methods
    /// <summary>
    /// Commands from FormCredential
    /// </summary>
    /// <param name="Command"></param>
    /// <returns></returns>
    public object SubCredFormAction(string Command)
      {
      // Variables
      object the_answer = null;

      // Perform the necessary operations on this object depending on its mode.
      if (DoAction != null)
        {
        // Credential-form commands go straight to the host; the result is null when there is no
        // host.
        the_answer = DoAction(Command);
        }
      return the_answer;
      } // SubCredFormAction

    /// <summary>
    /// Commands from FormBase
    /// </summary>
    /// <param name="Command"></param>
    /// <returns></returns>
    public object SubBaseFormAction(string Command)
      {
      // Variables
      object the_answer = null;

      // Perform the necessary operations on this object depending on its mode.
      switch (Command.Trim().ToUpper())
        {
        // Commands are matched after trimming and upper-casing, so "GetFontSize" and " getfontsize
        // " are the same command. These four are answered here; any other command goes to the
        // host, or yields null when there is none.
        case "WHOISPARENT":
          the_answer = "MitaVex";
          break;
        case "GETUPDATELAST":
          the_answer = -1;        // I don't know when
          break;
        case "NODESCRIPTION":
          the_answer = true;      // Don't show pseudo person name
          break;
        case "GETFONTSIZE":
          the_answer = GetFontSize();
          break;
        default:
          if (DoAction != null)
            {
            the_answer = DoAction(Command);
            }
          break;
        }
      return the_answer;
      } // SubBaseFormAction
    #endregion // Public methods

    #region Local helper methods
    /// <summary>
    /// Show the online help
    /// </summary>
    /// <param name="anchor">An optional help bookmark</param>
    private void ShowHelpFile(string anchor)
      {
      // Help opens only when the file exists under RPath. A non-empty anchor is appended after
      // '#', and anchor must not be null because its Length is read.
      if (File.Exists(RPath + OnlineHelp))
        {
        string full_path = RPath + OnlineHelp;
        if (anchor.Length > 0)
          {
          full_path += "#" + anchor;
          }
        Process.Start("IExplore.exe", full_path);
        }
      } // ShowHelpFile

    /// <summary>
    /// Show the online tutorial
    /// </summary>
    private void ShowTutorial()
      {
      if (File.Exists(RPath + OnlineTutor))
        {
        // The tutorial form is given this form's RPath, and this form's Init becomes its init
        // parent.
        FormShow MyForm = new FormShow();
        MyForm.RPath = RPath;
        MyForm.Init.Parent = Init;
        MyForm.TheShow.FileIn(RPath + OnlineTutor);
        MyForm.DoShow();
        }
      } // ShowTutorial

    // Quote handling
    /// <summary>
    /// Resolve changes in the stored data
    /// </summary>
    /// <returns>Success/failure</returns>
    private bool StoreResolve()
      {
      //
      bool the_answer = true;
      //
      if (QuoteDirty)
        {
        // The user is asked only when QuoteDirty is set. Cancel returns false, and No returns true
        // without saving. Yes returns true only if DoValue succeeds and StoreSave also succeeds.
        DialogResult the_ask = MessageBox.Show("Save changes?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (the_ask == DialogResult.Cancel)
          {
          the_answer = false;
          }
        else if (the_ask == DialogResult.Yes)
          {
          if (DoValue())
            {
            the_answer = StoreSave();
            }
          else
            {
            the_answer = false;
            }
          }
        }
      return the_answer;
      } // StoreResolve

    /// <summary>
    /// Reset the save data
    /// </summary>
    private void StoreReset()
      {
      // DataOut and DataOptGraph are cleared too, though StoreArrayIn only refills Person, In and
      // OptPrint.
      DataDescribe.Reset();
      DataPerson.Reset();
      DataIn.Reset();
      DataOut.Reset();
      DataOptPrint.Reset();
      DataOptGraph.Reset();
      } // StoreReset

    /// <summary>
    /// Load a new file
    /// </summary>
    private void StoreNew()
      {
      //
      ArrayList data = TheStore.LoadDef();
      // The saved defaults are loaded through the same unpacking path as an opened file.
      StoreArrayIn(data);
      } // StoreNew

    /// <summary>
    /// Query Open
    /// </summary>
    private void StoreLoad()
      {
      //
      string the_file = TheStore.Select(this, Init, GetFontFactor(GetFontSize()));
      // An empty name means no file was chosen, so the current packets and controls are left as
      // they are.
      if (the_file.Length > 0)
        {
        StoreReset();
        ArrayList data = TheStore.Load(the_file);
        StoreArrayIn(data);
        }
      } // StoreLoad

    /// <summary>
    /// Save to file
    /// </summary>
    /// <returns>Success</returns>
    private bool StoreSave()
      {
      //
      bool the_answer = true;
      // The file name comes from the filtered reversed client name. If it is empty, the user is
      // sent to the client tab with a warning and false is returned without saving.
      string the_file = FileStore.Filter(DataPerson.GetString("ClientNameReverse")).Trim();
      if (the_file.Length == 0)
        {
        TabMain.SelectedTab = PageClient;
        TextClientNameFirst.Focus();
        MessageBox.Show("Enter the client name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        the_answer = false;
        }
      else
        {
        TheStore.Save(StoreArrayOut(), the_file);
        QuoteDirty = false;
        }
      //
      return the_answer;
      } // StoreSave

    /// <summary>
    /// Save as default
    /// </summary>
    private void StoreSaveDefault()
      {
      //
      Packet DataPerson2 = new Packet();
      DataPerson2.Tag = "Person";
      DataPerson2.Import(DataPerson);
      // In Manage mode the client name keys are dropped from a copy, so the defaults hold no
      // particular client and DataPerson itself is left unchanged. The defaults hold Person, In
      // and OptPrint but not Out.
      if (Mode == BaseFormMode.Manage)
        {
        DataPerson2.DropValue("ClientNameFirst");
        DataPerson2.DropValue("ClientNameMiddle");
        DataPerson2.DropValue("ClientNameLast");
        DataPerson2.DropValue("ClientName");
        DataPerson2.DropValue("ClientNameReverse");
        }
      //
      ArrayList data = new ArrayList();
      data.Add(DataPerson2);
      data.Add(DataIn);
      data.Add(DataOptPrint);
      TheStore.SaveDef(data);
      } // StoreSaveDefault

    /// <summary>
    /// Unpack packets
    /// </summary>
    /// <param name="data"></param>
    private void StoreArrayIn(ArrayList data)
      {
      int x, y;
      // Here x holds the item count and y is the index.
      for (x = data.Count, y = 0; y < x; y ++)
        {
        if (data[y] is Packet)
          {
          Packet TestPacket = (Packet)data[y];
          if (TestPacket.Tag != null)
            {
            // Tags are matched after trimming and upper-casing. Items that are not packets, have
            // no tag, or carry any other tag, such as the Out packet, are skipped.
            switch (TestPacket.Tag.ToString().Trim().ToUpper())
              {
              case "PERSON":
                DataPerson.Import(TestPacket, false);
                break;
              case "IN":
                DataIn.Import(TestPacket, false);
                break;
              case "OPTPRINT":
                DataOptPrint.Import(TestPacket, false);
                break;
              }
            }
          }
        }
      
      // Default to the Client (Person) screen if agent information is found.
      if 
        (
        TextAgentNameFirst.Enabled
        && TextAgentNameMiddle.Enabled
        && TextAgentNameLast.Enabled
        && DataPerson.GetString("AgentNameFirst").Trim().Length == 0
        && DataPerson.GetString("AgentNameMiddle").Trim().Length == 0
        && DataPerson.GetString("AgentNameLast").Trim().Length == 0
        )
        {
        // The Agent tab opens only when all three agent name boxes are editable and the loaded
        // data has no agent name; otherwise the Client tab opens.
        TabMain.SelectedTab = PageAgent;
        }
      else
        {
        TabMain.SelectedTab = PageClient;
        }

      // Values are cleared, the loaded packets are pushed into the controls, and the dirty flag is
      // reset, because the screen now matches the stored data.
      NoValue();
      PushDataPerson();
      PushDataIn();
      PushDataOptPrint();
      QuoteDirty = false;
      } // StoreArrayIn

    /// <summary>
    /// Pack packets
    /// </summary>
    /// <returns></returns>
    private ArrayList StoreArrayOut()
      {
      //
      ArrayList data = new ArrayList();
      // The packets are saved in the order Person, In, Out, OptPrint. StoreArrayIn selects packets
      // by tag, so this order does not affect loading.
      data.Add(DataPerson);
      data.Add(DataIn);
      data.Add(DataOut);
      data.Add(DataOptPrint);
      return data;
      } // StoreArrayOut

    // User Interface
    /// <summary>
    /// Read data
    /// </summary>
    private void PullDataDescribe(bool mute)
      {
      // The description packet is rebuilt from the trimmed text box, so it holds only the
      // "Description" key.
      DataDescribe.Reset();
      DataDescribe["Description"] = TextDescription.Text.Trim();
      } // PullDataDescribe
    #endregion // Local helper methods
    } // MitaVex
  } // MitaVex
