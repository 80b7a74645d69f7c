/*
 * Runs the tax form's whole session and moves its data between stored packets and the window's
 * controls. DoForm loads per-user settings, sets up proxy, state list and font size, and runs any
 * update check before the window is built; a Retry or Cancel from that check skips showing the
 * form. When the form is shown and closed with OK, the internal Data packets, canvas and graphs
 * are copied back into the caller's objects. The Store methods save and load records through
 * TheStore as packet lists, and the Push and Pull methods copy packets into controls and back. The
 * settings file is saved on every exit path.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Library;

namespace Tax1040Form
{
  public partial class Tax1040Form : BaseForm
  {
    public override DialogResult DoForm(Form the_parent, BaseFormMode the_mode, Packet data_describe, Packet data_person, Packet data_in, Packet data_out, Packet data_optprint, Canvas my_canvas, ArrayList my_graphs, InitFile init_parent, ProxySetup proxy_setup, StateList the_states)
    {
      DialogResult result = DialogResult.None;

      // The parent is hidden only when its Tag is the string "Splash", compared ignoring case; any
      // other parent stays visible behind the dialog.
      if (the_parent.Tag is string && string.Compare((string)the_parent.Tag, "Splash", true) == 0)
      {
        the_parent.Visible = false;
      }

      // Pick up the input variables.
      Mode = the_mode;
      Init.Parent = init_parent;

      // Initialize info file.
      IPath = WorkPath.FolderBuild(WorkPathType.User, ServiceGate, UpdateBuild);
      IName = "Tax1040Form.Init";
      Directory.CreateDirectory(IPath);
      // FileMove gets the resource-path and work-folder names before FileLoad reads the
      // work-folder copy; the FileSave at the end writes back to this same work-folder path.
      Init.FileMove(RPath + IName, IPath + IName);
      Init.FileLoad(IPath + IName);

      // Initialize resource handler.
      ResLoad my_res = new ResLoad();

      // Setup internal proxy.
      if (proxy_setup == null)
      {
        p_setup = new ProxySetup();
      }
      else
      {
        p_setup = proxy_setup;
      }

      // Initialize state list.
      if (the_states == null)
      {
        s_list = new StateList();
        // A missing or malformed state-list resource is swallowed here, which leaves the plain
        // StateList; Default is still assigned below either way.
        try
        {
          InitFile s_init = new InitFile();
          s_init.FileText(my_res.LoadString(RName + "|StateList.Init"));
          s_list.Override(s_init);
        }
        catch
        {
        }
        s_list.Default = DefaultState;
      }
      else
      {
        s_list = the_states;
      }

      // Set font size accordingly.
      font_size = FontSize.StartUp(this.MinimumSize);
      // From a caller, the size comes from the caller only when DoAction answers with an int,
      // otherwise the StartUp value stays; the other modes validate any stored setting and build
      // the font menu.
      switch (Mode)
      {
        case BaseFormMode.FromCaller:
          // Get current font size from the caller.
          if (DoAction != null)
          {
            object obj = DoAction("GetFontSize");
            if (obj is int) font_size = (int)obj;
          }
          break;
        default:
          // If we have a setting, try to validate it.
          if (Init.Exists("FontSize"))
          {
            font_size = FontSize.Validate(Init.GetInt32("FontSize"));
          }
          FontSizeMenu();
          break;
      }

      // Beta release notices on startup.
      BetaRelease.Reset();
      // Beta notes are read only when their resource file exists, and a load or parse failure is
      // ignored, so startup goes on without them.
      if (File.Exists(RPath + "BetaRelease.NETRes"))
      {
        try
        {
          BetaRelease.MarkupIn(my_res.LoadString(RPath + "BetaRelease.NETRes|BetaRelease.xml"), "Packet");
        }
        catch
        {
        }
      }

      // Run startup code.
      switch (Mode)
      {
        case BaseFormMode.FromShell:
        case BaseFormMode.FromShellLite:

          // Check for updates.
          AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
          UpdateLast = AppUpdate.LastGet(ServiceGate, UpdateBuild);

          // Run startup wizard.
          if (StartUp.Run(the_parent, RPath, Info, Init))
          {
            // After the startup wizard runs, UpdateLast is zeroed and AutoTutorial is set in the
            // settings.
            UpdateLast = 0;
            Init.TokenSet("AutoTutorial", true);
          }

          // If upgrading beta to stable, force check for updates.
          if (IsBetaUpgrade) UpdateLast = -1;

          // Error removes the update menu item and its separator. Show asks the user: Yes gives
          // Retry and No gives Cancel, and either one skips building the window below. Any other
          // outcome leaves result as None.
          switch (AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse))
          {
            case UpdateAction.Error:
              MainFile.MenuItems.Remove(MainFileUpdate);
              MainFile.MenuItems.Remove(MainFileLine4);
              break;
            case UpdateAction.Show:
              // Write last value prior to asking the user; avoids potential "again" errors.
              UpdateLast = 0;
              AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
              if (AppUpdate.UpdateAsk(the_parent, this.GetFontFactor(this.GetFontSize()), p_setup, true) == DialogResult.Yes)
              {
                if (DoInternetUpdate(the_parent))
                {
                  // The current tick count is stored only after DoInternetUpdate reports success,
                  // so a failed update leaves the stored value at the 0 written above.
                  UpdateLast = DateTime.Now.Ticks;
                  AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
                }
                // Ask main form to shut down.
                result = DialogResult.Retry;
              }
              else
              {
                result = DialogResult.Cancel;
              }
              break;
          }

          break;
        case BaseFormMode.FromCaller:

          // Request UpdateLast value.
          UpdateLast = -1;
          if (DoAction != null)
          {
            object obj = DoAction("GetUpdateLast");
            if (obj is long)
            {
              long tick = (long)obj;
              if (tick <= 0 && tick >= -1)
              {
                switch (tick)
                {
                  case -1:
                    UpdateLast = -1;
                    break;
                  case 0:
                    // Check for updates.
                    AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
                    UpdateLast = AppUpdate.LastGet(ServiceGate, UpdateBuild);

                    // If upgrading beta to stable, force check for updates.
                    if (IsBetaUpgrade) UpdateLast = -1;

                    if (AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse) == UpdateAction.Show)
                    {
                      // Write last value prior to asking the user; avoids potential "again" errors.
                      UpdateLast = 0;
                      AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
                      if (AppUpdate.UpdateAsk(the_parent, this.GetFontFactor(this.GetFontSize()), p_setup, true) == DialogResult.Yes)
                      {
                        if (DoInternetUpdate(the_parent))
                        {
                          UpdateLast = DateTime.Now.Ticks;
                          AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);

                          // After a successful self-update from a caller, the caller also receives
                          // an "Exit" action before Retry is returned.
                          DoAction("Exit");
                        }

                        // Ask main form to shut down.
                        result = DialogResult.Retry;
                      }
                      else
                      {
                        result = DialogResult.Cancel;
                      }
                    }
                    break;
                }
              }
              else
              {
                // With a caller-supplied tick, this form asks but never updates or writes
                // UpdateLast itself; on Yes it hands the work to the caller through the
                // "InternetUpdate" action.
                UpdateLast = tick;

                // If upgrading beta to stable, force check for updates.
                if (IsBetaUpgrade) UpdateLast = -1;

                if (AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse) == UpdateAction.Show)
                {
                  if (AppUpdate.UpdateAsk(the_parent, this.GetFontFactor(this.GetFontSize()), p_setup, true) == DialogResult.Yes)
                  {
                    DoAction("InternetUpdate");

                    // Ask main form to exit.
                    result = DialogResult.Retry;
                  }
                  else
                  {
                    result = DialogResult.Cancel;
                  }
                }
              }
            }
          }

          break;
      }

      // The window is built and shown only when no startup step has already decided the result.
      if (result == DialogResult.None)
      {
        // Get ready to run.

        // Attach the state list to the drop downs.
        TheState.Default = s_list.Default;
        s_list.DropFill(DropAgentState);
        s_list.DropFill(DropBrokerState);
        s_list.DropFill(DropClientState);

        // Initialize the date ranges; set the defaults.
        DateClientDOB.MinDate = new DateTime(1900, 1, 1);
        DateClientDOB.MaxDate = DateTime.Today;
        DateClientDOB.Value = DateTime.Today;
        ResolveDOC(DateTime.Today);

        // Fill combo boxes.
        PayPerYearFill(DropCPayPerYear);
        PayPerYearFill(DropSPayPerYear);

        // Select basic/fancy controls.
        PresentSetup();

        // Configure controls by mode.
        switch (Mode)
        {
          case BaseFormMode.FromShell:
          case BaseFormMode.FromShellLite:

            // Remove menu entries.
            if (Mode == BaseFormMode.FromShell)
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

            // Remove description.
            TabMain.TabPages.Remove(PageDescription);

            // Remove OK & Cancel.
            this.Controls.Remove(PushOK);
            this.Controls.Remove(PushCancel);

            // Fill space.
            Rectangle r1 = this.ClientRectangle;
            // Shrinking by 4 on every side leaves a 4-pixel margin; for example a 400 by 300
            // client area gives tabs at (4,4) sized 392 by 292.
            r1.Inflate(-4, -4);
            TabMain.Bounds = r1;
            break;
          case BaseFormMode.FromCaller:

            // Make the window act like a dialog box.
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ControlBox = false;

            // Remove menus.
            this.Menu.MenuItems.Remove(MainFile);
            this.Menu.MenuItems.Remove(MainView);

            // Remove the agent & client pages.
            TabMain.TabPages.Remove(PageAgent);
            TabMain.TabPages.Remove(PageClient);

            // Check for NoDescription option.
            if (DoAction != null)
            {
              object obj = DoAction("NoDescription");
              if (obj is bool && (bool)obj) TabMain.TabPages.Remove(PageDescription);
            }

            break;
        }

        // Enable help & tutorials.
        OnlineHelp = "Help\\Help_Tax1040.html";
        OnlineTutor = "Help\\Tutor_Tax1040.NETPresent";
        // The tutorial menu item and its separator are removed when the tutorial file is not under
        // RPath, and ShowTutorial checks the same path.
        if (!File.Exists(RPath + OnlineTutor))
        {
          MainHelp.MenuItems.Remove(MainHelpTutorial);
          MainHelp.MenuItems.Remove(MainHelpLine1);
        }

        // Setup the storage system.
        TheStore.TheGate = ServiceGate;
        TheStore.TheBuild = UpdateBuild;
        TheStore.FileDir = "Storage";

        // Each column is a comma-separated string pairing a heading with a packet/key path such as
        // Person/ClientNameReverse; the adjusted gross entry adds a third field.
        TheStore.Columns.Add("Name,Person/ClientNameReverse");
        TheStore.Columns.Add("Tax Year,Out/Yeer");
        TheStore.Columns.Add("Adjusted Gross,In/AdjustedGross,$0");
        StoreReset();

        // Pick up the input variables.
        DataDescribe.Reset();
        // The caller's packets are copied into internal ones, so edits touch only DataDescribe,
        // DataPerson, DataIn and DataOptPrint until an OK result copies them back.
        DataDescribe.Import(data_describe);
        DataPerson.Reset();
        DataPerson.Import(data_person);
        DataIn.Reset();
        DataIn.Import(data_in);
        DataOptPrint.Reset();
        DataOptPrint.Import(data_optprint);

        // Configure by mode.
        switch (Mode)
        {
          case BaseFormMode.FromShell:
          case BaseFormMode.FromShellLite:

            // Make default information.
            TheStore.MakeDef();
            TheStore.MoveDef(RPath);

            // Save default quote?
            if (Mode == BaseFormMode.FromShellLite)
            {
              TheStore.Make();
              TheStore.Move(RPath);
            }

            // Startup user.
            StoreNew();
            break;
          case BaseFormMode.FromCaller:

            // Start on requested page.
            if (TabMain.TabPages.Contains(PageDescription))
            {
              TabMain.SelectedTab = PageDescription;
            }
            else
            {
              TabMain.SelectedTab = PageTax;
            }

            // Turn off all controls.
            NoValue();

            // Overlay the packets.
            TextDescription.Text = DataDescribe.GetString("Description");
            PushDataPerson();
            PushDataIn();
            PushDataOptPrint();
            // The flag is cleared after the pushes so that the caller's data counts as unchanged
            // and StoreResolve will not ask to save it.
            QuoteDirty = false; // Reset.

            break;
        }

        // Set the caption / appearance.
        SetCaption();

        // Show this window.
        result = ShowDialog(the_parent);

        // Retry from the dialog triggers the update after the window closes, and the tick is
        // recorded only when it succeeds.
        if (result == DialogResult.Retry)
        {
          // Check for auto-update.
          if (DoInternetUpdate(the_parent))
          {
            UpdateLast = DateTime.Now.Ticks;
            AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
          }
        }
        else if (result == DialogResult.OK)
        {
          // Send data back to caller.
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

          // Import canvas.
          my_canvas.Reset();
          my_canvas.Import(TheCanvas);

          // List the graphs.
          string[] list = {
            "TaxBracket"
          };

          // One Graph is built per name in the list, so with the single "TaxBracket" entry the
          // caller's list ends up holding exactly one graph.
          my_graphs.Clear();
          Graph my_graph;
          int i, l;
          l = list.Length;
          for (i = 0; i < l; i++)
          {
            my_graph = new Graph();
            GraphInvoke(list[i], my_graph);
            my_graphs.Add(my_graph);
          }
        }
      } // DialogResult.None

      // Save the current state, to be sure.
      Init.FileSave(IPath + IName);

      return result;
    }

    /// <summary>
    /// The anchor must not be null; an empty anchor opens the page top, and for example "Tax" opens
    /// RPath + "Help\\Help_Tax1040.html#Tax" in an external browser process. Nothing happens when
    /// the help file is absent.
    /// </summary>
    private void ShowHelpFile(string anchor)
    {
      // Open the help file.
      if (File.Exists(RPath + OnlineHelp))
      {
        string name = RPath + OnlineHelp;

        if (anchor.Length > 0)
        {
          name = name + "#" + anchor;
        }

        System.Diagnostics.Process.Start("IExplore.exe", name);
      }
    }

    private void ShowTutorial()
    {
      // Run the tutorial.
      if (File.Exists(RPath + OnlineTutor))
      {
        FormShow my_show = new FormShow();
        my_show.RPath = RPath;
        my_show.Init.Parent = Init;
        my_show.TheShow.FileIn(RPath + OnlineTutor);
        my_show.DoShow();
      }
    }

    /// <summary>
    /// Returns whether the caller may go on and discard the current quote. A clean quote or a No
    /// answer passes. Yes passes only if DoValue accepts the input and StoreSave succeeds. Cancel,
    /// a rejected input or a failed save gives false.
    /// </summary>
    private bool StoreResolve()
    {
      // Resolve dirty quote.
      bool pass = true;
      if (QuoteDirty)
      {
        DialogResult do_save = MessageBox.Show("Save changes?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (do_save == DialogResult.Cancel)
        {
          pass = false;
        }
        else if (do_save == DialogResult.Yes)
        {
          if (DoValue())
          {
            pass = StoreSave();
          }
          else
          {
            pass = false;
          }
        }
      }
      return pass;
    }

    /// <summary>
    /// Unlike the reset in DoForm, this also empties DataOut and DataOptGraph, so stale results do
    /// not survive a load.
    /// </summary>
    private void StoreReset()
    {
      // Empty the data packets.
      DataDescribe.Reset();
      DataPerson.Reset();
      DataIn.Reset();
      DataOut.Reset();
      DataOptPrint.Reset();
      DataOptGraph.Reset();
    }

    private void StoreNew()
    {
      // Load and import default data.
      ArrayList my_records = TheStore.LoadDef();
      StoreArrayIn(my_records);
    }

    private void StoreLoad()
    {
      // Prompt for and load any data.
      string use_key = TheStore.Select(this, Init, this.GetFontFactor(this.GetFontSize()));
      // An empty key from Select means nothing was chosen, and the current packets and controls
      // are left as they are.
      if (use_key.Length > 0)
      {
        StoreReset();
        ArrayList my_records = TheStore.Load(use_key);
        StoreArrayIn(my_records);
      }
    }

    /// <summary>
    /// Uses DataPerson as it stands, so it must already hold the current edits. On a blank name the
    /// client page is focused, the user is warned and false is returned without saving.
    /// </summary>
    private bool StoreSave()
    {
      // Save to file.
      bool pass = true;

      // Check empty name. Every client should have one name or another.
      string name = FileStore.Filter(DataPerson.GetString("ClientNameReverse")).Trim();
      if (name.Length == 0)
      {
        TabMain.SelectedTab = PageClient;
        TextClientNameFirst.Focus();
        MessageBox.Show("Enter the client name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        pass = false;
      }
      else
      {
        TheStore.Save(StoreArrayOut(), name);

        QuoteDirty = false; // Reset.
      }
      return pass;
    }

    /// <summary>
    /// Writes Person, In and OptPrint as the default record; DataOut is left out, unlike
    /// StoreArrayOut.
    /// </summary>
    private void StoreSaveDefault()
    {
      // Save default packets.
      Packet my_person = new Packet();
      my_person.Tag = "Person";
      my_person.Import(DataPerson);
      // Blank out client name.
      if (Mode == BaseFormMode.FromShellLite)
      {
        my_person.DropValue("ClientNameFirst");
        my_person.DropValue("ClientNameMiddle");
        my_person.DropValue("ClientNameLast");
        my_person.DropValue("ClientName");
        my_person.DropValue("ClientNameReverse");
      }

      ArrayList data = new ArrayList();
      data.Add(my_person);
      data.Add(DataIn);
      data.Add(DataOptPrint);
      TheStore.SaveDef(data);
    }

    /// <summary>
    /// Entries that are not Packets, have no Tag, or carry any tag other than Person, In or
    /// OptPrint are skipped. Tags match after trimming and upper-casing, so " person " fills
    /// DataPerson. An Out packet saved by StoreArrayOut is therefore not reloaded.
    /// </summary>
    private void StoreArrayIn(ArrayList data)
    {
      // Parse packets into internals.
      // Assume that all Person, In, OptPrint packets are correct; let internal sort it.
      int i, l = data.Count;
      for (i = 0; i < l; i++)
      {
        if (data[i] is Packet)
        {
          Packet my_packet = (Packet)data[i];
          if (my_packet.Tag != null)
          {
            // Align case.
            switch (my_packet.Tag.ToString().Trim().ToUpper())
            {
              case "PERSON":
                DataPerson.Import(my_packet, false);
                break;
              case "IN":
                DataIn.Import(my_packet, false);
                break;
              case "OPTPRINT":
                DataOptPrint.Import(my_packet, false);
                break;
            }
          }
        }
      }

      // The agent page opens when the first, middle and last agent names are all blank after
      // trimming; otherwise the client page opens.
      if (DataPerson.GetString("AgentNameFirst").Trim().Length == 0 && DataPerson.GetString("AgentNameMiddle").Trim().Length == 0 && DataPerson.GetString("AgentNameLast").Trim().Length == 0)
      {
        TabMain.SelectedTab = PageAgent;
      }
      else
      {
        TabMain.SelectedTab = PageClient;
      }

      // Turn off all controls.
      NoValue();

      // Overlay the packets.
      PushDataPerson();
      PushDataIn();
      PushDataOptPrint();
      QuoteDirty = false; // Reset.
    }

    /// <summary>
    /// Returns the live packets rather than copies, in the order Person, In, Out, OptPrint.
    /// </summary>
    private ArrayList StoreArrayOut()
    {
      ArrayList output = new ArrayList();
      output.Add(DataPerson);
      output.Add(DataIn);
      output.Add(DataOut);
      output.Add(DataOptPrint);
      return output;
    }

    private void PullDataDescribe(bool mute)
    {
      // The packet is reset first, so Description is its only key afterwards.
      DataDescribe.Reset();
      DataDescribe["Description"] = TextDescription.Text.Trim();
    }

    private void PushDataPerson()
    {
      // Update variables.
      if (DataPerson.TestValue("ClientDOB"))
      {
        TheAge.Changed(DataPerson.GetDateTime("ClientDOB"));
      }
      else
      {
        TheAge.Changed(DataPerson.GetInt32("ClientAge"));
      }

      TheState.Changed(TheState.GetStateItem(DropClientState, DataPerson.GetString("ClientStateCode")));

      // Read only.
      LabelBaseNameValue.Text = DataPerson.GetString("ClientName");
      LabelBaseAgeValue.Text = TextForm.SetInteger(TheAge.AgeLast);
      // Only ClientSex 0 reads as Male; any other value, such as 1 or 2, shows Female, as do the
      // radio buttons below.
      if (DataPerson.GetInt32("ClientSex") == 0)
      {
        LabelBaseSexValue.Text = "Male";
      }
      else
      {
        LabelBaseSexValue.Text = "Female";
      }
      LabelBaseStateValue.Text = TheState.StateCode;

      // Agent information.
      TextAgentNameFirst.Text = DataPerson.GetString("AgentNameFirst");
      TextAgentNameMiddle.Text = DataPerson.GetString("AgentNameMiddle");
      TextAgentNameLast.Text = DataPerson.GetString("AgentNameLast");
      TextAgentAgency.Text = DataPerson.GetString("AgentAgency");
      TextAgentAddress.Text = DataPerson.GetString("AgentAddress");
      TextAgentCity.Text = DataPerson.GetString("AgentCity");
      DropAgentState.SelectedItem = TheState.GetStateItem(DropAgentState, DataPerson.GetString("AgentStateCode"));
      TextAgentZip.Text = DataPerson.GetString("AgentZip");
      TextAgentPhone.Text = DataPerson.GetString("AgentPhone");
      TextAgentEMail.Text = DataPerson.GetString("AgentEMail");
      TextAgentLicense.Text = DataPerson.GetString("AgentLicense");

      // Broker information.
      TextBrokerName.Text = DataPerson.GetString("BrokerName");
      TextBrokerAddress.Text = DataPerson.GetString("BrokerAddress");
      TextBrokerCity.Text = DataPerson.GetString("BrokerCity");
      DropBrokerState.SelectedItem = TheState.GetStateItem(DropBrokerState, DataPerson.GetString("BrokerStateCode"));
      TextBrokerZip.Text = DataPerson.GetString("BrokerZip");
      TextBrokerPhone.Text = DataPerson.GetString("BrokerPhone");

      // Client information.
      TextClientNameFirst.Text = DataPerson.GetString("ClientNameFirst");
      TextClientNameMiddle.Text = DataPerson.GetString("ClientNameMiddle");
      TextClientNameLast.Text = DataPerson.GetString("ClientNameLast");
      TextClientAddress.Text = DataPerson.GetString("ClientAddress");
      TextClientCity.Text = DataPerson.GetString("ClientCity");
      DropClientState.SelectedItem = TheState.GetStateItem(DropClientState, DataPerson.GetString("ClientStateCode"));
      TextClientZip.Text = DataPerson.GetString("ClientZip");
      TextClientPhone.Text = DataPerson.GetString("ClientPhone");
      TextClientEMail.Text = DataPerson.GetString("ClientEMail");
      if (DataPerson.TestValue("ClientDOB"))
      {
        // The DOB control takes its date from TheAge.DOB, which was set from ClientDOB above;
        // without a DOB only the age text is filled.
        DateClientDOB.Value = TheAge.DOB;
        TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
        CheckClientDOB.Checked = true;
      }
      else
      {
        TextClientAge.Text = TextForm.SetInteger(TheAge.AgeLast);
        CheckClientDOB.Checked = false;
      }
      ResolveDOB(CheckClientDOB.Checked);
      if (DataPerson.GetInt32("ClientSex") == 0)
      {
        RadioClientSexMale.Checked = true;
      }
      else
      {
        RadioClientSexFemale.Checked = true;
      }
      System.Text.UTF8Encoding my_utf = new System.Text.UTF8Encoding();
      // Notes are kept as UTF-8 bytes in the packet and decoded into client_notes here;
      // PullDataPerson encodes them back the same way.
      client_notes = my_utf.GetString(DataPerson.GetFile("Notes"));
    }

    /// <summary>
    /// In both shell modes DataPerson is rebuilt from the controls. From a caller it is left as
    /// imported, since the agent and client pages are removed in that mode.
    /// </summary>
    private void PullDataPerson(bool mute)
    {
      switch (Mode)
      {
        case BaseFormMode.FromShell:
        case BaseFormMode.FromShellLite:

          // Only get input pages; others are read only.
          DataPerson.Reset();

          string first;
          string middle;
          string last;
          string full;

          // Agent information.
          first = TextAgentNameFirst.Text.Trim();
          middle = TextAgentNameMiddle.Text.Trim();
          last = TextAgentNameLast.Text.Trim();
          full = Library.PersonName.NameFull(first, middle, last);

          DataPerson["AgentNameFirst"] = first;
          DataPerson["AgentNameMiddle"] = middle;
          DataPerson["AgentNameLast"] = last;
          DataPerson["AgentName"] = full;
          DataPerson["AgentAgency"] = TextAgentAgency.Text.Trim();
          DataPerson["AgentAddress"] = TextAgentAddress.Text.Trim();
          DataPerson["AgentCity"] = TextAgentCity.Text.Trim();
          StateItem my_state;
          // Each state drop must have a StateItem selected; both its code and name are stored.
          my_state = (StateItem)DropAgentState.SelectedItem;
          DataPerson["AgentStateCode"] = my_state.StateCode;
          DataPerson["AgentStateName"] = my_state.StateName;
          DataPerson["AgentZip"] = TextAgentZip.Text.Trim();
          DataPerson["AgentPhone"] = TextAgentPhone.Text.Trim();
          DataPerson["AgentEMail"] = TextAgentEMail.Text.Trim();
          DataPerson["AgentLicense"] = TextAgentLicense.Text.Trim();

          // Broker information.
          DataPerson["BrokerName"] = TextBrokerName.Text.Trim();
          DataPerson["BrokerAddress"] = TextBrokerAddress.Text.Trim();
          DataPerson["BrokerCity"] = TextBrokerCity.Text.Trim();
          my_state = (StateItem)DropBrokerState.SelectedItem;
          DataPerson["BrokerStateCode"] = my_state.StateCode;
          DataPerson["BrokerStateName"] = my_state.StateName;
          DataPerson["BrokerZip"] = TextBrokerZip.Text.Trim();
          DataPerson["BrokerPhone"] = TextBrokerPhone.Text.Trim();

          // Client information.
          string reverse;
          first = TextClientNameFirst.Text.Trim();
          middle = TextClientNameMiddle.Text.Trim();
          last = TextClientNameLast.Text.Trim();
          full = Library.PersonName.NameFull(first, middle, last);
          // The reversed form is kept next to the full name because StoreSave and the Name store
          // column use ClientNameReverse.
          reverse = Library.PersonName.NameFullReverse(first, middle, last);

          DataPerson["ClientNameFirst"] = first;
          DataPerson["ClientNameMiddle"] = middle;
          DataPerson["ClientNameLast"] = last;
          DataPerson["ClientName"] = full;
          DataPerson["ClientNameReverse"] = reverse;
          DataPerson["ClientAddress"] = TextClientAddress.Text.Trim();
          DataPerson["ClientCity"] = TextClientCity.Text.Trim();
          my_state = (StateItem)DropClientState.SelectedItem;
          DataPerson["ClientStateCode"] = my_state.StateCode;
          DataPerson["ClientStateName"] = my_state.StateName;
          DataPerson["ClientZip"] = TextClientZip.Text.Trim();
          DataPerson["ClientPhone"] = TextClientPhone.Text.Trim();
          DataPerson["ClientEMail"] = TextClientEMail.Text.Trim();
          if (CheckClientDOB.Checked)
          {
            DataPerson["ClientDOB"] = DateClientDOB.Value;
          }
          // The typed age is stored even when a birth date is also saved, so ClientAge is always
          // present after a pull.
          DataPerson["ClientAge"] = TextForm.GetInt32(TextClientAge.Text);
          if (RadioClientSexMale.Checked)
          {
            DataPerson["ClientSex"] = 0;
          }
          else
          {
            DataPerson["ClientSex"] = 1;
          }
          System.Text.UTF8Encoding my_utf = new System.Text.UTF8Encoding();
          DataPerson["Notes"] = my_utf.GetBytes(client_notes);
          break;
        case BaseFormMode.FromCaller:

          // Only get input pages; others are read only.

          break;
      }
    }

    private void PushDataIn()
    {
      // Snap date to year.
      DateTime doc = DataIn.GetDateTime("DateOfChange");
      // Any stored date from another calendar year is replaced by today, so the date of change
      // always falls in the current year.
      if (doc.Year != DateTime.Today.Year) doc = DateTime.Today;

      // Update variables.
      ResolveDOC(doc);

      // Input.
      switch (DataIn.GetInt32("FilingStatus"))
      {
        case 1:
          RadioMarriedJoint.Checked = true;
          break;
        case 2:
          RadioMarriedSeparate.Checked = true;
          break;
        case 3:
          RadioHead.Checked = true;
          break;
        default:
          RadioSingle.Checked = true;
          break;
      }

      // Exemption counts are clamped to 0 through 99, so 150 shows as 99 and -2 shows as 0; dollar
      // amounts below are only floored at 0.
      TextExempt.Text = TextForm.SetInteger(Math.Max(0, Math.Min(99, DataIn.GetInt32("Exemptions"))));
      TextExempt16.Text = TextForm.SetInteger(Math.Max(0, Math.Min(99, DataIn.GetInt32("Exemptions16"))));
      TextGross.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("AdjustedGross")));

      // The itemized amounts are filled only when the standard deduction is off; otherwise those
      // boxes keep whatever NoValue or an earlier push left.
      if (DataIn.GetBoolean("DeductStandard"))
      {
        CheckDeductStandard.Checked = true;
      }
      else
      {
        CheckDeductStandard.Checked = false;
        TextDeductItemized.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("DeductItemized")));
        TextDeductItemized2.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("DeductItemized2")));
      }
      TextCreditOther.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("CreditOther")));
      PayPerYearFind(DropCPayPerYear, DataIn.GetInt32("ClientPayPerYear"));
      TextCPayContrib.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("ClientPayContrib")));
      TextCPayWithhold.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("ClientPayWithhold")));
      TextCPayNet.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("ClientPayNet")));
      TextRPayNet.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("ClientRPayNet")));
      // Spouse pay fields are filled only while LabelSpouse is enabled; otherwise they keep their
      // previous contents.
      if (LabelSpouse.Enabled)
      {
        PayPerYearFind(DropSPayPerYear, DataIn.GetInt32("SpousePayPerYear"));
        TextSPayWithhold.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("SpousePayWithhold")));
      }
      TextLastTax.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("LastYearTax")));
      TextLastRefund.Text = TextForm.SetDollar(Math.Max(0, DataIn.GetDecimal("LastYearRefund")));
    }
  } // Tax1040Form
} // Tax1040Form
