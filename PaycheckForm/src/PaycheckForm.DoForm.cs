/*
 * DoForm prepares the paycheck form, shows it as a modal dialog and hands results back to the
 * caller, with each branch chosen by Mode. In TrustedExecute and ExecuteOnly it runs the
 * credential check, first-run start-up and update test itself. In InteractContain it asks the host
 * through DoAction for the font size, the last update time, the parent name and whether to show
 * the description page. After setup it fills dropdowns, trims menus and tabs, configures TheStore
 * and imports the incoming packets before showing the dialog. The Store methods move Data packets
 * between TheStore and the controls, and PushDataPerson fills the controls, preferring
 * credential-record values for agent fields.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Diagnostics;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Library;

namespace PaycheckForm
{
//------------------------------------------------------------------------------

//==============================================================================

public partial class PaycheckForm: BaseForm
{
//------------------------------------------------------------------------------
public override DialogResult DoForm(Form the_parent, BaseFormMode the_mode,
	Packet data_describe, Packet data_person, Packet data_in, Packet data_out,
	Packet data_optprint, Library.Canvas my_canvas, ArrayList my_graphs,
	InitFile init_parent, ProxySetup proxy_setup, StateList the_states)
{
DialogResult ret_value = DialogResult.None;
// A parent whose Tag is the string "Splash", compared without regard to case, is hidden before any
// other setup runs.
if (the_parent.Tag != null && the_parent.Tag is string
	&& String.Compare((string)the_parent.Tag, "Splash", true) == 0)
	{
	the_parent.Visible = false;
	}

// Initialize
Mode = the_mode;
Init.Parent = init_parent;
// IPath is a local work folder built from ServiceGate and UpdateBuild, and IName is the executing
// assembly's simple name plus ".Init", so each assembly keeps its own settings file.
IPath = WorkPath.FolderBuild(WorkPathType.Local, ServiceGate, UpdateBuild);
IName = Assembly.GetExecutingAssembly().GetName().Name + ".Init";

// Handle local Init
Directory.CreateDirectory(IPath);
// The folder is created first so the move and the load have a destination; the Init file under
// RPath is moved into IPath and then loaded from there, and the same path is saved before DoForm
// returns.
Init.FileMove(RPath + IName, IPath + IName);
Init.FileLoad(IPath + IName);

// Load non form resources
ResLoad resource = new ResLoad();

// Load proxy data
if (proxy_setup == null)
	{
	// A ProxySetup passed by the caller is used as is; only a null one is replaced by a new
	// instance.
	p_setup = new ProxySetup();
	}
else
	{
	p_setup = proxy_setup;
	}

// Load state list data
if (the_states == null)
	{
	// Without a caller list, a new StateList is overridden from the StateList.Init resource. Any
	// exception while loading or overriding is swallowed, leaving the list as constructed, and
	// DefaultState is applied in either case.
	s_list = new StateList();
	try
		{
		InitFile init = new InitFile();
		init.FileText(resource.LoadString(RName + "|StateList.Init"));
		s_list.Override(init);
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

// New form size
font_size = FontSize.StartUp(this.MinimumSize);
// The font size starts from FontSize.StartUp. A contained form takes the host's value only when
// DoAction returns an int. Otherwise the validated Init "FontSize" is used when present, and only
// this standalone branch builds the font size menu.
if (Mode == BaseFormMode.InteractContain)
	{
	if (DoAction != null)
		{
		object fs = DoAction("GetFontSize");
		if (fs is int)
			{
			font_size = (int)fs;
			}
		}
	}
else
	{
	// Validate FontSize
	if (Init.Exists("FontSize"))
		{
		font_size = FontSize.Validate(Init.GetInt32("FontSize"));
		}
	FontSizeMenu();
	}

// Build 'Activate', 'Update', 'BetaRelease', and 'OnReady' strings
LabelActivate.Visible = false;
// BetaRelease is always reset and is refilled only when BetaRelease.NETRes exists under RPath; a
// failure while reading it leaves it reset.
LabelActivate.Text = "";
BetaRelease.Reset();
if (File.Exists(RPath + "BetaRelease.NETRes"))
	{
	try
		{
		BetaRelease.MarkupIn(
			resource.LoadString(RPath + "BetaRelease.NETRes|BetaRelease.xml"),
			"Packet");
		}
	catch
		{
		;
		}
	}

// Pre-graph calculations
switch(Mode)
	{
	case BaseFormMode.TrustedExecute:
	case BaseFormMode.ExecuteOnly:
	// On OK the activation label shows CHelp when CRecord holds any data, and every agent field
	// the record supplies is disabled, so the values PushDataPerson copies from CRecord cannot be
	// edited. Cancel makes DoForm skip the dialog and return Cancel; any other result leaves
	// ret_value at None.
	switch (DoCredential(the_parent))
		{
		case DialogResult.OK:
		if (CRecord.data.Count > 0)
			{
			LabelActivate.Visible = true;
			LabelActivate.Text = CHelp;
			}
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
		ret_value = DialogResult.Cancel;
		break;
		}

	// The last-run and update steps run only when the credential step did not cancel.
	if (ret_value == DialogResult.None)
		{
		// Handle last run time
		AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
		// UpdateLast is read after LastMove, which is given the Init object.
		UpdateLast = AppUpdate.LastGet(ServiceGate, UpdateBuild);

		// Start up
		if (StartUp.Run(the_parent, RPath, Info, Init))
			{
			// When StartUp.Run returns true, UpdateLast becomes 0 before the update test and the
			// AutoTutorial token is set in Init.
			UpdateLast = 0;
			Init.TokenSet("AutoTutorial", true);
			}

		// Beta Testing, but not first time user.
		if (IsBetaUpgrade) UpdateLast = -1;
		// IsBetaUpgrade forces UpdateLast to -1 just before this test. Inactive removes the Update
		// item and its separator. Ready first stores 0 as the last time and then asks the user.
		// Yes runs the update, records the current ticks only if it succeeds, and returns Ignore
		// without showing the form. Any other answer returns Cancel. Any other action leaves
		// ret_value at None.
		switch(AppUpdate.UpdateTest(
			UpdateDelay,
			UpdateLast,
			out UpdateNext,
			UpdateLapse))
			{
			case UpdateAction.Inactive:
			MainFile.MenuItems.Remove(this.MainFileUpdate);
			MainFile.MenuItems.Remove(this.MainFileLine4);
			break;

			case UpdateAction.Ready:
			UpdateLast = 0;
			AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
			if (AppUpdate.UpdateAsk(
				the_parent,
				GetFontFactor(GetFontSize()),
				p_setup,
				true) == DialogResult.Yes)
				{
				if (DoInternetUpdate(the_parent))
					{
					UpdateLast = DateTime.Now.Ticks;
					AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
					}
				ret_value = DialogResult.Ignore;
				}
			else
				{
				ret_value = DialogResult.Cancel;
				}
			break;
			}
		}
	break;

	case BaseFormMode.InteractContain:
	// -1 is kept unless the host returns a boxed long from GetUpdateLast. Only -1 and 0 pass the
	// range check; any other long goes to the else branch.
	UpdateLast = -1;
	if (DoAction != null)
		{
		object obj = DoAction("GetUpdateLast");
		if (obj is long)
			{
			if (((long)obj) <= 0 && ((long)obj) >= -1)
				{
				switch((long)obj)
					{
					case -1:
					UpdateLast = -1;
					break;

					case 0:
					// For 0 the credential check runs, and Cancel leaves the switch through the
					// break below. Otherwise the flow matches standalone mode without StartUp.Run
					// or menu removal, and a successful update also sends "Exit" to the host.
					switch(DoCredential(the_parent))
						{
						case DialogResult.Cancel:
						ret_value = DialogResult.Cancel;
						break;
						}
					if (ret_value != DialogResult.None) break;

					// Handle last run time
					AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
					UpdateLast = AppUpdate.LastGet(
						ServiceGate,
						UpdateBuild);

					// Beta Testing #1
					if (IsBetaUpgrade) UpdateLast = -1;
					if (AppUpdate.UpdateTest(
						UpdateDelay,
						UpdateLast,
						out UpdateNext,
						UpdateLapse) == UpdateAction.Ready)
						{
						UpdateLast = 0;
						AppUpdate.LastSet(
							ServiceGate,
							UpdateBuild,
							UpdateLast);
						if (AppUpdate.UpdateAsk(
							the_parent,
							GetFontFactor(GetFontSize()),
							p_setup,
							true) == DialogResult.Yes)
							{
							if (DoInternetUpdate(the_parent))
								{
								UpdateLast = DateTime.Now.Ticks;
								AppUpdate.LastSet(
									ServiceGate,
									UpdateBuild,
									UpdateLast);
								DoAction("Exit");
								}
							ret_value = DialogResult.Ignore;
							}
						else
							{
							ret_value = DialogResult.Cancel;
							}
						}
					break;
					}
				}
			else
				{
				// Beta Testing #2
				UpdateLast = (long)obj;
				// Any other long is used directly as UpdateLast with no credential check. On Ready
				// and Yes the host performs the update through "InternetUpdate", and no last time
				// is stored here.
				if (IsBetaUpgrade) UpdateLast = -1;
				if (AppUpdate.UpdateTest(
					UpdateDelay,
					UpdateLast,
					out UpdateNext,
					UpdateLapse) == UpdateAction.Ready)
					{
					if (AppUpdate.UpdateAsk(
						the_parent,
						GetFontFactor(GetFontSize()),
						p_setup,
						true) == DialogResult.Yes)
						{
						DoAction("InternetUpdate");
						ret_value = DialogResult.Ignore;
						}
					else
						{
						ret_value = DialogResult.Cancel;
						}
					}
				}
			}
		}
	break;
	}

// Form this object
if (ret_value == DialogResult.None)
{
// Get parent name
string ParentName = "";
// The parent name stays empty unless the host returns a string; it is used only to hide the two
// sub-form buttons below.
if (DoAction != null)
	{
	object obj = DoAction("WhoIsParent");
	if (obj is string) ParentName = (string)obj;
	}

// Set class data
TheState.Default = s_list.Default;
s_list.DropFill(DropAgentState);
s_list.DropFill(DropBrokerState);
s_list.DropFill(DropClientState);
// The date-of-birth picker accepts 1900-01-01 through today and starts at today; PushDataPerson
// later replaces the value when a DOB is stored.
DateClientDOB.MinDate = new DateTime(1900, 1, 1);
DateClientDOB.MaxDate = DateTime.Today;
DateClientDOB.Value = DateTime.Today;
PayPerYearFill(DropPayPerYear);
FederalPopulate(DropFederalStatus);
NumYearsFill(DropYrAccumulate, 5, 50);
NumYearsFill(DropYrWait, 1, 5);

// Remove components
if (!File.Exists(RPath + "Tax1040Form.dll")
	|| String.Compare(ParentName, "MitaVex", true) == 0)
	{
	// Each button is hidden when its DLL is missing under RPath, or when the host reports the
	// parent name tested here, compared without regard to case.
	PushTax1040.Visible = false;
	}
if (!File.Exists(RPath + "MAC403bForm.dll")
	|| String.Compare(ParentName, "MitaVex", true) == 0)
	{
	PushMAC403b.Visible = false;
	}

// Misc Present Setup
PresentSetup();

// Set form features
switch(Mode)
	{
	case BaseFormMode.TrustedExecute:
	case BaseFormMode.ExecuteOnly:
	// 'File' menu
	if (Mode == BaseFormMode.ExecuteOnly)
		{
		// Only ExecuteOnly loses the file, save, backup and restore items with their separators;
		// TrustedExecute keeps them.
		MainFile.MenuItems.Remove(this.MainFileNew);
		MainFile.MenuItems.Remove(this.MainFileLine0);
		MainFile.MenuItems.Remove(this.MainFileOpen);
		MainFile.MenuItems.Remove(this.MainFileLine1);
		MainFile.MenuItems.Remove(this.MainFileSave);
		MainFile.MenuItems.Remove(this.MainFileSaveDefault);
		MainFile.MenuItems.Remove(this.MainFileLine2);
		MainFile.MenuItems.Remove(this.MainFileBackup);
		MainFile.MenuItems.Remove(this.MainFileRestore);
		MainFile.MenuItems.Remove(this.MainFileLine3);
		}

	// Miscellaneous
	TabMain.TabPages.Remove(PageDescription);
	// Both standalone modes drop the Description page and the OK and Cancel buttons, then stretch
	// TabMain over the client area inset by 4 pixels per side, so a 600x400 client area gives
	// bounds (4, 4, 592, 392).
	this.Controls.Remove(PushOK);
	this.Controls.Remove(PushCancel);
	Rectangle rect = this.ClientRectangle;
	rect.Inflate(-4, -4);
	TabMain.Bounds = rect;
	break;

	// Contained mode hides the window chrome and removes the File and View menus and the Agent and
	// Client pages. The Description page goes only when the host answers a boxed true to
	// NoDescription.
	case BaseFormMode.InteractContain:
	ShowInTaskbar = false;
	MinimizeBox = false;
	MaximizeBox = false;
	ControlBox = false;

	this.Menu.MenuItems.Remove(MainFile);
	this.Menu.MenuItems.Remove(MainView);
	TabMain.TabPages.Remove(PageAgent);
	TabMain.TabPages.Remove(PageClient);
	if (DoAction != null)
		{
		object obj = DoAction("NoDescription");
		if (obj is bool && ((bool)obj))
			{
			TabMain.TabPages.Remove(PageDescription);
			}
		}
	break;
	}

// Help menu
OnlineHelp = "Help\\Help_Paycheck.html";
OnlineTutor = "Help\\Tutor_Paycheck.NETPresent";
// The tutorial item and its separator are removed when the tutorial file is missing under RPath;
// ShowTutorial checks the file again.
if (!File.Exists(RPath + OnlineTutor))
	{
	MainHelp.MenuItems.Remove(this.MainHelpTutorial);
	MainHelp.MenuItems.Remove(this.MainHelpLine1);
	}

// TheStore
TheStore.TheGate = ServiceGate;
TheStore.TheBuild = UpdateBuild;
TheStore.FileDir = "Storage";
// Each column string pairs a heading with a packet path, and the gross column carries an extra
// "$2" item.
TheStore.Columns.Add("Name,Person/ClientNameReverse");
TheStore.Columns.Add("Gross Paycheck,In/GrossPaycheck,$2");
// StoreReset clears all six Data packets, including DataOut and DataOptGraph, which the imports
// below do not refill.
StoreReset();

// Assign Data
DataDescribe.Reset();
// Each incoming packet is copied into the form's own packet after a reset; the caller's packets
// are written back only on OK.
DataDescribe.Import(data_describe);
DataPerson.Reset();
DataPerson.Import(data_person);
DataIn.Reset();
DataIn.Import(data_in);
DataOptPrint.Reset();
DataOptPrint.Import(data_optprint);

// Load
switch(Mode)
	{
	case BaseFormMode.TrustedExecute:
	case BaseFormMode.ExecuteOnly:
	// Store at AppPath for portable
	TheStore.MakeDef();
	// The default store is made and moved to RPath. TrustedExecute does the same for the main
	// store, and StoreNew then loads the defaults into the controls.
	TheStore.MoveDef(RPath);

	// Execute store at AppPath
	if (Mode == BaseFormMode.TrustedExecute)
		{
		TheStore.Make();
		TheStore.Move(RPath);
		}

	StoreNew();
	break;

	case BaseFormMode.InteractContain:
	// Contained mode opens the Description page if it survived, otherwise the Paycheck page, and
	// pushes the imported packets into the controls.
	if (TabMain.TabPages.Contains(PageDescription))
		{
		TabMain.SelectedTab = PageDescription;
		}
	else
		{
		TabMain.SelectedTab = PagePaycheck;
		}
	NoValue();
	TextDescription.Text = DataDescribe.GetString("Description");
	PushDataPerson();
	PushDataIn();
	PushDataOptPrint();
	// Pushing data into the controls is not a user change, so the unsaved flag is cleared
	// afterwards.
	QuoteDirty = false;
	break;
	}
SetCaption();

// Get wanted answer
ret_value = this.ShowDialog(the_parent);

// Additional updates
if (ret_value == DialogResult.Ignore)
	{
	// Ignore from the dialog itself triggers the update after it closes, and the current ticks are
	// stored only when the update succeeds.
	if (DoInternetUpdate(the_parent))
		{
		UpdateLast = DateTime.Now.Ticks;
		AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
		}
	}
else if (ret_value == DialogResult.OK)
	{
	// 'Data' returned data
	data_describe.Reset();
	// On OK every caller packet is reset and refilled from the form, including DataOut, which was
	// never imported.
	data_describe.Import(DataDescribe);
	data_person.Reset();
	data_person.Import(DataPerson);
	data_in.Reset();
	data_in.Import(DataIn);
	data_out.Reset();
	data_out.Import(DataOut);
	data_optprint.Reset();
	data_optprint.Import(DataOptPrint);

	// Graph outputs
	my_canvas.Reset("");
	my_canvas.Import(TheCanvas);
	my_graphs.Clear();
	// GraphList is a comma-separated list of graph names, and an empty value yields no graphs. For
	// "Pay,Tax" two Graph objects are built and added in that order, each filled by GraphInvoke.
	string list = DataOut.GetString("GraphList");
	string[] tokens = new String[0];
	if (list.Length > 0) tokens = list.Split(new Char [] {','});
	for (int i = 0, j = tokens.Length; i < j; i++)
		{
		Graph g = new Graph();
		GraphInvoke(tokens[i], g);
		my_graphs.Add(g);
		}
	}
}

// Handle local Init
Init.FileSave(IPath + IName);
// The Init save above runs on every path, including an early Cancel or Ignore.
return ret_value;
}

//------------------------------------------------------------------------------
public object SubCredFormAction(string Command)
{
object ret_value = null;
// Commands are forwarded to the host unchanged, with null returned when there is no host.
if (DoAction != null) ret_value = DoAction(Command);
return ret_value;
}

//------------------------------------------------------------------------------
public object SubBaseFormAction(string Command)
{
object ret_value = null;
// Commands are trimmed and upper-cased, so " whoIsParent" still matches. Four commands are
// answered here, reporting "PaycheckForm" as the parent, -1 as the last update, true for
// NoDescription and this form's own font size; every other command is forwarded to the host.
switch(Command.Trim().ToUpper())
{
case "WHOISPARENT":
ret_value = "PaycheckForm";
break;

case "GETUPDATELAST":
ret_value = -1;
break;

case "NODESCRIPTION":
ret_value = true;
break;

case "GETFONTSIZE":
ret_value = this.GetFontSize();
break;

default:
if (DoAction != null) ret_value = DoAction(Command);
break;
}
return ret_value;
}

//------------------------------------------------------------------------------
private void ShowHelpFile(string anchor)
{
// Nothing opens when the help file is missing. An anchor such as "Taxes" opens the file with
// "#Taxes" appended.
if (File.Exists(RPath + OnlineHelp))
	{
	string fullpath = RPath + OnlineHelp;
	if (anchor.Length > 0) fullpath += "#" + anchor;
	Process.Start("IExplore.exe", fullpath);
	}
}

//------------------------------------------------------------------------------
private void ShowTutorial()
{
if (File.Exists(RPath + OnlineTutor))
	{
	// The tutorial viewer is given RPath and uses this form's Init as its parent settings.
	FormShow it = new FormShow();
	it.RPath = RPath;
	it.Init.Parent = Init;
	it.TheShow.FileIn(RPath + OnlineTutor);
	it.DoShow();
	}
}

//------------------------------------------------------------------------------
/* Store:
*/

private bool StoreResolve()
{
// Resolve data storage
bool ret_value = true;
// The result is true when nothing is dirty or the user answers No. It is false on Cancel, when
// DoValue fails, or when StoreSave refuses an empty client name.
if (QuoteDirty)
	{
	DialogResult result = MessageBox.Show("Save changes?", "Confirm",
		MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
	if (result == DialogResult.Cancel)
		{
		ret_value = false;
		}
	else if (result == DialogResult.Yes)
		{
		if (DoValue())
			{
			ret_value = StoreSave();
			}
		else
			{
			ret_value = false;
			}
		}
	}
return ret_value;
}

/// <summary>
/// All six packets are cleared here, including DataOut and DataOptGraph, which StoreArrayIn never
/// refills.
/// </summary>
private void StoreReset()
{
DataDescribe.Reset();
DataPerson.Reset();
DataIn.Reset();
DataOut.Reset();
DataOptPrint.Reset();
DataOptGraph.Reset();
}

private void StoreNew()
{
// Unlike StoreLoad, no reset runs before the default packets are imported.
ArrayList data = TheStore.LoadDef();
StoreArrayIn(data);
}

private void StoreLoad()
{
// Browse
string path = TheStore.Select(this, Init, GetFontFactor(GetFontSize()));

// Load
if (path.Length > 0)
	{
	// An empty path from Select leaves the current data untouched; otherwise the packets are reset
	// before the loaded list is imported.
	StoreReset();
	ArrayList data = TheStore.Load(path);
	StoreArrayIn(data);
	}
}

private bool StoreSave()
{
bool ret_value = true;
// The file name is the filtered, trimmed ClientNameReverse value. When it is empty, the Client
// page opens with focus on the first name, a warning appears, false is returned and the dirty flag
// stays set.
string name = FileStore.Filter(DataPerson.GetString("ClientNameReverse"));
name = name.Trim();
if (name.Length == 0)
	{
	TabMain.SelectedTab = PageClient;
	TextClientNameFirst.Focus();
	MessageBox.Show("Enter the client name", "Error",
		MessageBoxButtons.OK, MessageBoxIcon.Warning);
	ret_value = false;
	}
else
	{
	TheStore.Save(StoreArrayOut(), name);
	QuoteDirty = false;
	}
return ret_value;
}

/// <summary>
/// The default set is a copy of DataPerson tagged "Person", plus DataIn and DataOptPrint. In
/// TrustedExecute the copy drops the five client name values before saving.
/// </summary>
private void StoreSaveDefault()
{
Packet p_copy = new Packet();
p_copy.Tag = "Person";
p_copy.Import(DataPerson);
if (Mode == BaseFormMode.TrustedExecute)
	{
	p_copy.DropValue("ClientNameFirst");
	p_copy.DropValue("ClientNameMiddle");
	p_copy.DropValue("ClientNameLast");
	p_copy.DropValue("ClientName");
	p_copy.DropValue("ClientNameReverse");
	}
ArrayList data = new ArrayList();
data.Add(p_copy);
data.Add(DataIn);
data.Add(DataOptPrint);
TheStore.SaveDef(data);
}

/// <summary>
/// Packets are matched by trimmed, upper-cased Tag to PERSON, IN or OPTPRINT. Untagged packets,
/// other tags such as the saved DataOut, and non-packet items are skipped.
/// </summary>
private void StoreArrayIn(ArrayList data)
{
// Load data
for (int i = 0, j = data.Count; i < j; i++)
	{
	if (data[i] is Packet)
		{
		Packet p = (Packet)data[i];
		if (p.Tag == null) continue;			
		switch(p.Tag.ToString().Trim().ToUpper())
			{
			case "PERSON":
			DataPerson.Import(p, false);
			break;
			
			case "IN":
			DataIn.Import(p, false);
			break;
			
			case "OPTPRINT":
			DataOptPrint.Import(p, false);
			break;
			}
		}
	}

// Update
if (TextAgentNameFirst.Enabled && TextAgentNameMiddle.Enabled
	&& TextAgentNameLast.Enabled
	&& DataPerson.GetString("AgentNameFirst").Trim().Length == 0
	&& DataPerson.GetString("AgentNameMiddle").Trim().Length == 0
	&& DataPerson.GetString("AgentNameLast").Trim().Length == 0)
	{
	// The Agent page opens only when all three agent name boxes are editable and all three stored
	// names are blank; otherwise the Client page opens.
	TabMain.SelectedTab = PageAgent;
	}
else
	{
	TabMain.SelectedTab = PageClient;
	}
NoValue();
PushDataPerson();
PushDataIn();
PushDataOptPrint();
QuoteDirty = false;
}

/// <summary>
/// The list holds the form's own Data packets in Person, In, Out, OptPrint order.
/// </summary>
private ArrayList StoreArrayOut()
{
ArrayList data = new ArrayList();
data.Add(DataPerson);
data.Add(DataIn);
data.Add(DataOut);
data.Add(DataOptPrint);
return data;
}

private void PullDataDescribe(bool mute)
{
DataDescribe.Reset();
DataDescribe["Description"] = TextDescription.Text.Trim();
}

/// <summary>
/// Age comes from ClientDOB when that value is set, otherwise from the stored ClientAge, and
/// TheAge.AgeLast then feeds both the summary label and the age box. ClientSex 0 shows Male and any
/// other value shows Female.
/// </summary>
private void PushDataPerson()
{
// Client age, date of birth
if (DataPerson.TestValue("ClientDOB"))
	TheAge.Changed(DataPerson.GetDateTime("ClientDOB"));
else
	TheAge.Changed(DataPerson.GetInt32("ClientAge"));

// Base controls
LabelBaseNameValue.Text = DataPerson.GetString("ClientName");
LabelBaseAgeValue.Text = TextForm.SetInteger(TheAge.AgeLast);
if (DataPerson.GetInt32("ClientSex") == 0)
	{
	LabelBaseSexValue.Text = "Male";
	}
else
	{
	LabelBaseSexValue.Text = "Female";
	}
LabelBaseStateValue.Text = TheState.StateCode;

// Insert personal information
if (CRecord.HasData("NameFirst"))
	{
	// Each agent field takes the credential-record value when CRecord has one and the DataPerson
	// value otherwise; these are the same fields disabled after a successful credential check.
	TextAgentNameFirst.Text = CRecord.GetData("NameFirst");
	}
else
	{
	TextAgentNameFirst.Text = DataPerson.GetString("AgentNameFirst");
	}
if (CRecord.HasData("NameMiddle"))
	{
	TextAgentNameMiddle.Text = CRecord.GetData("NameMiddle");
	}
else
	{
	TextAgentNameMiddle.Text = DataPerson.GetString("AgentNameMiddle");
	}
if (CRecord.HasData("NameLast"))
	{
	TextAgentNameLast.Text = CRecord.GetData("NameLast");
	}
else
	{
	TextAgentNameLast.Text = DataPerson.GetString("AgentNameLast");
	}
if (CRecord.HasData("Agency"))
	{
	TextAgentAgency.Text = CRecord.GetData("Agency");
	}
else
	{
	TextAgentAgency.Text = DataPerson.GetString("AgentAgency");
	}
if (CRecord.HasData("Address"))
	{
	TextAgentAddress.Text = CRecord.GetData("Address");
	}
else
	{
	TextAgentAddress.Text = DataPerson.GetString("AgentAddress");
	}
if (CRecord.HasData("City"))
	{
	TextAgentCity.Text = CRecord.GetData("City");
	}
else
	{
	TextAgentCity.Text = DataPerson.GetString("AgentCity");
	}
if (CRecord.HasData("StateCode"))
	{
	DropAgentState.SelectedItem = TheState.GetStateItem(DropAgentState,
		CRecord.GetData("StateCode"));
	}
else
	{
	DropAgentState.SelectedItem = TheState.GetStateItem(DropAgentState,
		DataPerson.GetString("AgentStateCode"));
	}
if (CRecord.HasData("Zip"))
	{
	TextAgentZip.Text = CRecord.GetData("Zip");
	}
else
	{
	TextAgentZip.Text = DataPerson.GetString("AgentZip");
	}
if (CRecord.HasData("Phone"))
	{
	TextAgentPhone.Text = CRecord.GetData("Phone");
	}
else
	{
	TextAgentPhone.Text = DataPerson.GetString("AgentPhone");
	}
if (CRecord.HasData("EMail"))
	{
	TextAgentEMail.Text = CRecord.GetData("EMail");
	}
else
	{
	TextAgentEMail.Text = DataPerson.GetString("AgentEMail");
	}
if (CRecord.HasData("License"))
	{
	TextAgentLicense.Text = CRecord.GetData("License");
	}
else
	{
	TextAgentLicense.Text = DataPerson.GetString("AgentLicense");
	}
TextBrokerName.Text = DataPerson.GetString("BrokerName");
TextBrokerAddress.Text = DataPerson.GetString("BrokerAddress");
TextBrokerCity.Text = DataPerson.GetString("BrokerCity");
DropBrokerState.SelectedItem = TheState.GetStateItem(DropBrokerState,
	DataPerson.GetString("BrokerStateCode"));
TextBrokerZip.Text = DataPerson.GetString("BrokerZip");
TextBrokerPhone.Text = DataPerson.GetString("BrokerPhone");

// Client personal information
TextClientNameFirst.Text = DataPerson.GetString("ClientNameFirst");
TextClientNameMiddle.Text = DataPerson.GetString("ClientNameMiddle");
TextClientNameLast.Text = DataPerson.GetString("ClientNameLast");
TextClientAddress.Text = DataPerson.GetString("ClientAddress");
TextClientCity.Text = DataPerson.GetString("ClientCity");
DropClientState.SelectedItem = TheState.GetStateItem(DropClientState,
	DataPerson.GetString("ClientStateCode"));
// The packet's state code is rewritten from whichever item GetStateItem selected, so the packet
// matches the dropdown.
DataPerson["ClientStateCode"] = ((StateItem)DropClientState.SelectedItem).StateCode;
TextClientZip.Text = DataPerson.GetString("ClientZip");
TextClientPhone.Text = DataPerson.GetString("ClientPhone");
TextClientEMail.Text = DataPerson.GetString("ClientEMail");
if (DataPerson.TestValue("ClientDOB"))
	{
	// With a stored DOB the picker shows TheAge.DOB and the checkbox is set; ResolveDOB then
	// applies whichever checkbox state results.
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
UTF8Encoding conv = new UTF8Encoding();
// The Notes file bytes are decoded as UTF-8 into client_notes.
client_notes = conv.GetString(DataPerson.GetFile("Notes"));
}

//------------------------------------------------------------------------------


}
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++

}
