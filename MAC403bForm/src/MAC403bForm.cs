/*
 * Drives one calculation case from entry to printed report: the controls on the advisor, client
 * and 403(b) tabs are read into the Person and In packets, and a calculator is run locally or
 * through a web service to fill the Out packet. A print module then draws the pages onto a canvas
 * for preview, printing or PDF export. Three cached stages (value, output, preview) are
 * invalidated in a chain whenever an input changes and rebuilt on demand when the Preview tab is
 * shown. DoForm must be called to run the form: it loads settings, handles activation and update
 * checks, adapts the layout to the mode, and copies results back to the caller's packets on OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Library;

namespace MAC403bForm
{
	/// <summary>
	/// 403b Form.
	/// </summary>
	public class MAC403bForm:Library.BaseForm
	{
		private Button PushCancel;
		private Button PushOK;
		private TabPage PageAgent;
		private TabPage PageClient;
		private TabPage Page403b;
		private TabPage PagePreview;
		private MainMenu MenuMain;
		private MenuItem MainFile;
		private MenuItem MainView;
		private MenuItem MainHelp;
		private MenuItem MainFileNew;
		private MenuItem MainFileLine0;
		private MenuItem MainFileOpen;
		private MenuItem MainFileLine1;
		private MenuItem MainFileSave;
		private MenuItem MainFileSaveDefault;
		private MenuItem MainFileUpdate;
		private MenuItem MainFileExit;
		private MenuItem MainViewSize;
		private MenuItem MainViewSizeSmallest;
		private MenuItem MainViewSizeSmall;
		private MenuItem MainViewSizeMedium;
		private MenuItem MainViewSizeLarge;
		private MenuItem MainViewSizeLargest;
		private MenuItem MainHelpContents;
		private MenuItem MainHelpLine0;
		private MenuItem MainHelpAbout;
		private TabControl TabMain;
		private TextBox TextAgentPhone;
		private Label LabelAgentPhone;
		private Label LabelAgentState;
		private TextBox TextAgentZip;
		private Label LabelAgentZip;
		private ComboBox DropAgentState;
		private TextBox TextAgentCity;
		private Label LabelAgentCity;
		private TextBox TextAgentAddress;
		private Label LabelAgentAddress;
		private TextBox TextAgentAgency;
		private Label LabelAgentAgency;
		private TextBox TextAgentNameLast;
		private TextBox TextAgentNameMiddle;
		private TextBox TextAgentNameFirst;
		private Label LabelAgentName;
		private Label LabelAgentNameLast;
		private Label LabelAgentNameMiddle;
		private Label LabelAgentNameFirst;
		private Button PushNotes;
		private RadioButton RadioClientSexFemale;
		private RadioButton RadioClientSexMale;
		private Label LabelClientSex;
		private TextBox TextClientAge;
		private Label LabelClientAge;
		private CheckBox CheckClientDOB;
		private Library.CtrlDate DateClientDOB;
		private Label LabelClientDOB;
		private TextBox TextClientZip;
		private Label LabelClientZip;
		private ComboBox DropClientState;
		private Label LabelClientState;
		private TextBox TextClientCity;
		private Label LabelClientCity;
		private TextBox TextClientAddress;
		private Label LabelClientAddress;
		private TextBox TextClientNameLast;
		private TextBox TextClientNameMiddle;
		private TextBox TextClientNameFirst;
		private Label LabelClientName;
		private Label LabelClientNameLast;
		private Label LabelClientNameMiddle;
		private Label LabelClientNameFirst;
		internal Button PushPDF;
		internal Button PushPrint;
		internal Label LabelPrinter;
		internal ComboBox DropPrinter;
		internal GroupBox GroupPrint;
		internal CheckBox CheckPrintReport;
		internal CheckBox CheckPrintCover;
		private Library.CtrlPreview PreviewPrint;
		private TabPage PageDescription;
		private GroupBox groupBox3;
		private Label LabelBaseStateValue;
		private Label LabelBaseState;
		private Label LabelBaseSexValue;
		private Label LabelBaseSex;
		private Label LabelBaseAgeValue;
		private Label LabelBaseAge;
		private Label LabelBaseNameValue;
		private Label LabelBaseName;
		private TextBox TextDescription;
		private Label LabelDescription;
		private GroupBox GroupEmployer;
		private GroupBox GroupCompensation;
		private GroupBox GroupContributions;
		private GroupBox GroupSpecial;
		private Library.CtrlDate DateHire;
		private TextBox TextSalary;
		private Label LabelSalary;
		private TextBox TextDBPercent;
		private Label LabelDBPercent;
		private TextBox TextEmployerName;
		private Label LabelEmployerName;
		private Label LabelHire;
		private TextBox TextDCAmount;
		private Label LabelDCAmount;
		private Label LabelCalcYear;
		private ComboBox DropCalcYear;
		private TextBox TextOtherContrib;
		private Label LabelOtherContrib;
		private TextBox TextThisContrib;
		private Label LabelThisContrib;
		private TextBox TextPriorLimitContrib;
		private Label LabelPriorLimitContrib;
		private TextBox TextPriorDCContrib;
		private Label LabelPriorDCContrib;
		private CheckBox CheckOrganization;
		private TextBox TextAgentEMail;
		private Label LabelAgentEMail;
		private TextBox TextAgentLicense;
		private Label LabelAgentLicense;
		private Label LabelActivate;
		private TextBox TextClientEMail;
		private Label LabelClientEMail;
		private TextBox TextClientPhone;
		private Label LabelClientPhone;
		private MenuItem MainFileLine3;
		private MenuItem MainFileLine4;
		private MenuItem MainFileLine2;
		private MenuItem MainFileBackup;
		private MenuItem MainFileRestore;
		private MenuItem MainHelpTutorial;
		private MenuItem MainHelpLine1;

		/// <summary>
		/// Resource file path plus name; the code appends "|entry" to it when loading embedded text
		/// resources such as Initialize.Init, StateList.Init and Credential.Init.
		/// </summary>
		private string RName;
		private Library.Sizer TheSizer;
		/// <summary>
		/// Per-user work folder built in DoForm from the gate and build names; the settings file
		/// IName is moved here, loaded from here and saved back here on every exit from DoForm.
		/// </summary>
		private string IPath;
		private string IName;
		private Library.InitFile Init;
		private Library.BaseFormMode Mode;
		/// <summary>
		/// The six packets hold the case: Describe, Person and In are filled from the controls, Out
		/// comes from the calculator, OptPrint holds the print options. Their Tag strings are what
		/// StoreArrayIn matches on when a saved case is read back.
		/// </summary>
		private Library.Packet DataDescribe;
		private Library.Packet DataPerson;
		private Library.Packet DataIn;
		private Library.Packet DataOut;
		private Library.Packet DataOptPrint;
		private Library.Packet DataOptGraph;
		private Library.Canvas TheCanvas;
		private Library.MyAge TheAge;
		private Library.MyState TheState;
		private Library.MyStore TheStore;
		/// <summary>
		/// LOCAL runs the calculator and print module from the program folder; NETWORK sends the
		/// same packets to the web service at ServiceURL.
		/// </summary>
		private Library.ProxyMode p_mode;
		private Library.ProxySetup p_setup;
		private Library.StateList s_list;
		private string NameCompany;
		private string NameProduct;
		private string DefaultState;
		private string ServiceURL;
		private int ServiceTimeout;
		private string ServiceGate;
		private string ServiceKey;
		private string UpdateBuild;
		private string UpdateDelay;
		/// <summary>
		/// Tick count of the last successful update or a status code; DoForm feeds it to
		/// UpdateTest, and a successful update stores DateTime.Now.Ticks here and in the registry.
		/// </summary>
		private long UpdateLast;
		private long UpdateLapse;
		private string UpdateNext;
		private string DisabledHead;
		private string DisabledBody;
		private ArrayList CompanyLink;
		/// <summary>
		/// Index into the five Font Size menu items, 0 for Smallest up to 4 for Largest;
		/// FontSizeMenu checks the item whose position equals this value.
		/// </summary>
		private int font_size;
		private Library.CredRecord CRecord;
		private string CHelp;
		private string OnlineHelp;
		private string OnlineTutor;
		private Library.Packet BetaRelease;
		/// <summary>
		/// Client notes kept as text between the notes dialog and the Person packet, where they are
		/// stored as UTF-8 bytes under "Notes".
		/// </summary>
		private string client_notes;
		private bool number_cover;
		/// <summary>
		/// First and last year offered in DropCalcYear; PushDataIn clamps stored years into this
		/// range so the list index stays valid.
		/// </summary>
		private int year_min;
		private int year_max;
		/// <summary>
		/// ValidValue, ValidOutput and ValidPreview cache the three stages so repeat visits to the
		/// Preview tab redo nothing; QuoteDirty marks unsaved edits and drives the save prompt in
		/// StoreResolve.
		/// </summary>
		private bool ValidValue;
		private bool ValidOutput;
		private bool ValidPreview;
		private bool QuoteDirty;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public MAC403bForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Application.
			//
			Library.AssemblyInfo TheAssembly = new Library.AssemblyInfo();
			// Version and resource path come from the assembly; VNum is later written into every
			// In packet by PullDataIn.
			VNum = TheAssembly.Version.ToString();
			Comment = TheAssembly.Description;
			RPath = TheAssembly.RPath;
			// RName is used with a "|" separator to name entries inside this resource file.
			RName = RPath + "MAC403bForm.NETRes";

			//
			// Sizer.
			//
			TheSizer = new Library.Sizer(this);

			//
			// Init.
			//
			Init = new Library.InitFile();

			//
			// Data.
			//
			DataDescribe = new Library.Packet();
			DataDescribe.Tag = "Describe";
			DataPerson = new Library.Packet();
			DataPerson.Tag = "Person";
			DataIn = new Library.Packet();
			DataIn.Tag = "In";
			DataOut = new Library.Packet();
			DataOut.Tag = "Out";
			DataOptPrint = new Library.Packet();
			DataOptPrint.Tag = "OptPrint";
			DataOptGraph = new Library.Packet();
			DataOptGraph.Tag = "OptGraph";

			//
			// Canvas.
			//
			TheCanvas = new Library.Canvas();

			//
			// Printers.
			//
			string[] rt_printers = TheCanvas.Printers;
			// With no printers the Print and PDF buttons and the printer list are disabled;
			// PushDataOptPrint and PullDataOptPrint then skip the printer name because they test
			// DropPrinter.Enabled.
			if (rt_printers == null)
			{
				DropPrinter.Enabled = false;
				PushPrint.Enabled = false;
				PushPDF.Enabled = false;
			}
			else
			{
				// pi caches the array length; each printer name becomes one list entry in the same
				// order as the Printers array.
				for (int pi = rt_printers.Length, i = 0; i < pi; i ++)
				{
					DropPrinter.Items.Add(rt_printers[i]);
				}
			}

			//
			// Tools.
			//
			TheAge = new Library.MyAge();
			TheState = new Library.MyState();
			TheStore = new Library.MyStore();

			//
			// Create default proxy setup.
			//
			Library.ResLoad TheRes = new Library.ResLoad();
			// Built-in settings read from the Initialize.Init resource; if it cannot be loaded the
			// empty catch leaves the file empty and every Exists test below falls back to the
			// hard-coded default.
			Library.InitFile InitFileDefault = new Library.InitFile();
			try
			{
				InitFileDefault.FileText(TheRes.LoadString(RName +
					"|Initialize.Init"));
			}
			catch{}

			//
			// Proxy-related.
			//
			p_mode = Library.ProxyMode.LOCAL;
			// ModeModule 0 selects the local calculator; any other value selects the network
			// service, and an absent key keeps LOCAL.
			if (InitFileDefault.Exists("ModeModule"))
			{
				if (InitFileDefault.GetInt32("ModeModule") == 0)
					p_mode = Library.ProxyMode.LOCAL;
				else
					p_mode = Library.ProxyMode.NETWORK;
			}

			// Both are filled in DoForm, either from the caller's objects or with new ones.
			p_setup = null;
			s_list = null;

			//
			// Info.
			//
			NameCompany = "TelnoVio, Inc.";
			NameProduct = "Maximum Annual Contribution Calculator";
			// Each setting below follows the same rule: the literal is the default and a key in
			// the built-in settings replaces it.
			if (InitFileDefault.Exists("NameCompany"))
				NameCompany = InitFileDefault.GetString("NameCompany");
			if (InitFileDefault.Exists("NameProduct"))
				NameProduct = InitFileDefault.GetString("NameProduct");
			DefaultState = "CA";
			if (InitFileDefault.Exists("DefaultState"))
				DefaultState = InitFileDefault.GetString("DefaultState");
			ServiceURL = "http://service.example/Service/Service.asmx";
			ServiceTimeout = 15000;
			ServiceGate = "SSL";
			ServiceKey = "SSL";
			// Timeout, gate and key are passed unchanged to every service call in DoValue,
			// DoOutput, DoCredential and DoInternetUpdate.
			if (InitFileDefault.Exists("ServiceTimeout"))
				ServiceTimeout = InitFileDefault.GetInt32("ServiceTimeout");
			if (InitFileDefault.Exists("ServiceGate"))
				ServiceGate = InitFileDefault.GetString("ServiceGate");
			if (InitFileDefault.Exists("ServiceKey"))
				ServiceKey = InitFileDefault.GetString("ServiceKey");
			// UpdateBuild also names the storage folder, the credential record and the work path,
			// so changing it moves all per-user data to a new place.
			UpdateBuild = "SSL_MAC403b";
			UpdateDelay = "DayCount=30";
			if (InitFileDefault.Exists("UpdateBuild"))
				UpdateBuild = InitFileDefault.GetString("UpdateBuild");
			if (InitFileDefault.Exists("UpdateDelay"))
				UpdateDelay = InitFileDefault.GetString("UpdateDelay");
			// Zero values here are replaced in DoForm from the registry or by DoCredential before
			// any update test uses them.
			UpdateLast = 0;
			UpdateLapse = 0;
			UpdateNext = String.Empty;
			DisabledHead = String.Empty;
			DisabledBody = String.Empty;
			if (InitFileDefault.Exists("DisabledHead"))
				DisabledHead = InitFileDefault.GetString("DisabledHead");
			if (InitFileDefault.Exists("DisabledBody"))
				DisabledBody = InitFileDefault.GetString("DisabledBody");
			// Each link entry is "label,target"; the About dialog receives this list.
			CompanyLink = new ArrayList();
			CompanyLink.Add("www.vendor.example,http://www.vendor.example");
			CompanyLink.Add
			(
				"Order,https://vendor.example/sales/mall/productpage.aspx"
			);
			CompanyLink.Add
			(
				"Support,mailto:support@vendor.example"
			);
			if (InitFileDefault.Exists("CompanyLink"))
			{
				// A CompanyLink setting replaces all built-in links: it is split on '|' and each
				// part trimmed, so "A,x|B,y" gives two entries, while an empty value leaves the
				// list empty.
				CompanyLink.Clear();
				string clink = InitFileDefault.GetString("CompanyLink").Trim();
				if (clink.Length > 0)
				{
					string[] sclinks = clink.Split('|');
					foreach (string sclink in sclinks)
						CompanyLink.Add(sclink.Trim());
				}
			}

			// The inherited Info table receives these settings; DoForm passes Info to StartUp.Run.
			Info["NameCompany"] = NameCompany;
			Info["NameProduct"] = NameProduct;
			Info["ServiceURL"] = ServiceURL;
			Info["ServiceTimeout"] = ServiceTimeout;
			Info["ServiceGate"] = ServiceGate;
			Info["ServiceKey"] = ServiceKey;
			Info["UpdateBuild"] = UpdateBuild;
			Info["UpdateDelay"] = UpdateDelay;
			Info["ResourceFile"] = System.IO.Path.GetFileName(RName);
			Info["About"] = "About.BMP";
			if (InitFileDefault.Exists("_Comment"))
				Info["_Comment"] = InitFileDefault.GetString("_Comment");
			if (InitFileDefault.Exists("_Extension"))
				Info["_Extension"] = InitFileDefault.GetString("_Extension");

			//
			// Font size.
			//
			font_size = 0;
			//
			// Beta release context.
			//
			BetaRelease = new Library.Packet();
			//
			// Credentials.
			//
			CRecord = new Library.CredRecord();
			CHelp = String.Empty;
			//
			// Defaults.
			//
			client_notes = String.Empty;
			//
			// Cover page.
			//
			if (InitFileDefault.Exists("PageCover"))
			{
				// A PageCover setting fixes the cover choice and disables the box, so
				// PushDataOptPrint will not overwrite it from a saved case.
				CheckPrintCover.Checked = InitFileDefault.GetBoolean("PageCover");
				CheckPrintCover.Enabled = false;
			}
			//
			// Report page.
			//
			if (InitFileDefault.Exists("PageReport"))
			{
				// PageReport works the same way as PageCover for the report page.
				CheckPrintReport.Checked = InitFileDefault.GetBoolean("PageReport");
				CheckPrintReport.Enabled = false;
			}
			//
			// Number cover.
			//
			number_cover = InitFileDefault.GetBoolean("NumberCover");

			//
			// Year range.
			//
			year_min = 2002;
			// The list runs from year_min to two years past the current year; with the current
			// year Y it has Y - 2002 + 3 entries.
			year_max = DateTime.Today.Year + 2;
			for (int i = year_min; i <= year_max; i ++)
				DropCalcYear.Items.Add(i);
			// Index Y - year_min selects the current year, since entry i holds year_min + i.
			DropCalcYear.SelectedIndex = DateTime.Today.Year - year_min;
		}

		/// <summary>
		/// Beta upgrade release.
		/// </summary>
		private bool IsBetaUpgrade
		{
			// True only when the beta packet's BetaType equals "Upgrade" ignoring case; such
			// builds skip registry update tracking and refuse the Internet Update menu.
			get
			{
				return String.Compare(BetaRelease.GetString("BetaType"), "Upgrade", true) == 0;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the base class handles the rest.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MAC403bForm));
			this.PushCancel = new System.Windows.Forms.Button();
			this.PushOK = new System.Windows.Forms.Button();
			this.TabMain = new System.Windows.Forms.TabControl();
			this.PageAgent = new System.Windows.Forms.TabPage();
			this.LabelActivate = new System.Windows.Forms.Label();
			this.TextAgentLicense = new System.Windows.Forms.TextBox();
			this.LabelAgentLicense = new System.Windows.Forms.Label();
			this.TextAgentEMail = new System.Windows.Forms.TextBox();
			this.LabelAgentEMail = new System.Windows.Forms.Label();
			this.TextAgentPhone = new System.Windows.Forms.TextBox();
			this.LabelAgentPhone = new System.Windows.Forms.Label();
			this.LabelAgentState = new System.Windows.Forms.Label();
			this.TextAgentZip = new System.Windows.Forms.TextBox();
			this.LabelAgentZip = new System.Windows.Forms.Label();
			this.DropAgentState = new System.Windows.Forms.ComboBox();
			this.TextAgentCity = new System.Windows.Forms.TextBox();
			this.LabelAgentCity = new System.Windows.Forms.Label();
			this.TextAgentAddress = new System.Windows.Forms.TextBox();
			this.LabelAgentAddress = new System.Windows.Forms.Label();
			this.TextAgentAgency = new System.Windows.Forms.TextBox();
			this.LabelAgentAgency = new System.Windows.Forms.Label();
			this.TextAgentNameLast = new System.Windows.Forms.TextBox();
			this.TextAgentNameMiddle = new System.Windows.Forms.TextBox();
			this.TextAgentNameFirst = new System.Windows.Forms.TextBox();
			this.LabelAgentName = new System.Windows.Forms.Label();
			this.LabelAgentNameLast = new System.Windows.Forms.Label();
			this.LabelAgentNameMiddle = new System.Windows.Forms.Label();
			this.LabelAgentNameFirst = new System.Windows.Forms.Label();
			this.PageClient = new System.Windows.Forms.TabPage();
			this.TextClientEMail = new System.Windows.Forms.TextBox();
			this.LabelClientEMail = new System.Windows.Forms.Label();
			this.TextClientPhone = new System.Windows.Forms.TextBox();
			this.LabelClientPhone = new System.Windows.Forms.Label();
			this.PushNotes = new System.Windows.Forms.Button();
			this.RadioClientSexFemale = new System.Windows.Forms.RadioButton();
			this.RadioClientSexMale = new System.Windows.Forms.RadioButton();
			this.LabelClientSex = new System.Windows.Forms.Label();
			this.TextClientAge = new System.Windows.Forms.TextBox();
			this.LabelClientAge = new System.Windows.Forms.Label();
			this.CheckClientDOB = new System.Windows.Forms.CheckBox();
			this.DateClientDOB = new Library.CtrlDate();
			this.LabelClientDOB = new System.Windows.Forms.Label();
			this.TextClientZip = new System.Windows.Forms.TextBox();
			this.LabelClientZip = new System.Windows.Forms.Label();
			this.DropClientState = new System.Windows.Forms.ComboBox();
			this.LabelClientState = new System.Windows.Forms.Label();
			this.TextClientCity = new System.Windows.Forms.TextBox();
			this.LabelClientCity = new System.Windows.Forms.Label();
			this.TextClientAddress = new System.Windows.Forms.TextBox();
			this.LabelClientAddress = new System.Windows.Forms.Label();
			this.TextClientNameLast = new System.Windows.Forms.TextBox();
			this.TextClientNameMiddle = new System.Windows.Forms.TextBox();
			this.TextClientNameFirst = new System.Windows.Forms.TextBox();
			this.LabelClientName = new System.Windows.Forms.Label();
			this.LabelClientNameLast = new System.Windows.Forms.Label();
			this.LabelClientNameMiddle = new System.Windows.Forms.Label();
			this.LabelClientNameFirst = new System.Windows.Forms.Label();
			this.PageDescription = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.LabelBaseStateValue = new System.Windows.Forms.Label();
			this.LabelBaseState = new System.Windows.Forms.Label();
			this.LabelBaseSexValue = new System.Windows.Forms.Label();
			this.LabelBaseSex = new System.Windows.Forms.Label();
			this.LabelBaseAgeValue = new System.Windows.Forms.Label();
			this.LabelBaseAge = new System.Windows.Forms.Label();
			this.LabelBaseNameValue = new System.Windows.Forms.Label();
			this.LabelBaseName = new System.Windows.Forms.Label();
			this.TextDescription = new System.Windows.Forms.TextBox();
			this.LabelDescription = new System.Windows.Forms.Label();
			this.Page403b = new System.Windows.Forms.TabPage();
			this.GroupSpecial = new System.Windows.Forms.GroupBox();
			this.CheckOrganization = new System.Windows.Forms.CheckBox();
			this.TextPriorLimitContrib = new System.Windows.Forms.TextBox();
			this.LabelPriorLimitContrib = new System.Windows.Forms.Label();
			this.TextPriorDCContrib = new System.Windows.Forms.TextBox();
			this.LabelPriorDCContrib = new System.Windows.Forms.Label();
			this.GroupContributions = new System.Windows.Forms.GroupBox();
			this.TextOtherContrib = new System.Windows.Forms.TextBox();
			this.LabelOtherContrib = new System.Windows.Forms.Label();
			this.TextThisContrib = new System.Windows.Forms.TextBox();
			this.LabelThisContrib = new System.Windows.Forms.Label();
			this.GroupCompensation = new System.Windows.Forms.GroupBox();
			this.DropCalcYear = new System.Windows.Forms.ComboBox();
			this.LabelCalcYear = new System.Windows.Forms.Label();
			this.TextDCAmount = new System.Windows.Forms.TextBox();
			this.LabelDCAmount = new System.Windows.Forms.Label();
			this.TextDBPercent = new System.Windows.Forms.TextBox();
			this.LabelDBPercent = new System.Windows.Forms.Label();
			this.TextSalary = new System.Windows.Forms.TextBox();
			this.LabelSalary = new System.Windows.Forms.Label();
			this.GroupEmployer = new System.Windows.Forms.GroupBox();
			this.TextEmployerName = new System.Windows.Forms.TextBox();
			this.LabelEmployerName = new System.Windows.Forms.Label();
			this.DateHire = new Library.CtrlDate();
			this.LabelHire = new System.Windows.Forms.Label();
			this.PagePreview = new System.Windows.Forms.TabPage();
			this.PreviewPrint = new Library.CtrlPreview();
			this.PushPDF = new System.Windows.Forms.Button();
			this.PushPrint = new System.Windows.Forms.Button();
			this.LabelPrinter = new System.Windows.Forms.Label();
			this.DropPrinter = new System.Windows.Forms.ComboBox();
			this.GroupPrint = new System.Windows.Forms.GroupBox();
			this.CheckPrintReport = new System.Windows.Forms.CheckBox();
			this.CheckPrintCover = new System.Windows.Forms.CheckBox();
			this.MenuMain = new System.Windows.Forms.MainMenu();
			this.MainFile = new System.Windows.Forms.MenuItem();
			this.MainFileNew = new System.Windows.Forms.MenuItem();
			this.MainFileLine0 = new System.Windows.Forms.MenuItem();
			this.MainFileOpen = new System.Windows.Forms.MenuItem();
			this.MainFileLine1 = new System.Windows.Forms.MenuItem();
			this.MainFileSave = new System.Windows.Forms.MenuItem();
			this.MainFileSaveDefault = new System.Windows.Forms.MenuItem();
			this.MainFileLine2 = new System.Windows.Forms.MenuItem();
			this.MainFileBackup = new System.Windows.Forms.MenuItem();
			this.MainFileRestore = new System.Windows.Forms.MenuItem();
			this.MainFileLine3 = new System.Windows.Forms.MenuItem();
			this.MainFileUpdate = new System.Windows.Forms.MenuItem();
			this.MainFileLine4 = new System.Windows.Forms.MenuItem();
			this.MainFileExit = new System.Windows.Forms.MenuItem();
			this.MainView = new System.Windows.Forms.MenuItem();
			this.MainViewSize = new System.Windows.Forms.MenuItem();
			this.MainViewSizeSmallest = new System.Windows.Forms.MenuItem();
			this.MainViewSizeSmall = new System.Windows.Forms.MenuItem();
			this.MainViewSizeMedium = new System.Windows.Forms.MenuItem();
			this.MainViewSizeLarge = new System.Windows.Forms.MenuItem();
			this.MainViewSizeLargest = new System.Windows.Forms.MenuItem();
			this.MainHelp = new System.Windows.Forms.MenuItem();
			this.MainHelpContents = new System.Windows.Forms.MenuItem();
			this.MainHelpLine0 = new System.Windows.Forms.MenuItem();
			this.MainHelpAbout = new System.Windows.Forms.MenuItem();
			this.MainHelpTutorial = new System.Windows.Forms.MenuItem();
			this.MainHelpLine1 = new System.Windows.Forms.MenuItem();
			this.TabMain.SuspendLayout();
			this.PageAgent.SuspendLayout();
			this.PageClient.SuspendLayout();
			this.PageDescription.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.Page403b.SuspendLayout();
			this.GroupSpecial.SuspendLayout();
			this.GroupContributions.SuspendLayout();
			this.GroupCompensation.SuspendLayout();
			this.GroupEmployer.SuspendLayout();
			this.PagePreview.SuspendLayout();
			this.GroupPrint.SuspendLayout();
			this.SuspendLayout();
			// 
			// PushCancel
			// 
			this.PushCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.PushCancel.Location = new System.Drawing.Point(314, 459);
			this.PushCancel.Name = "PushCancel";
			this.PushCancel.Size = new System.Drawing.Size(64, 24);
			this.PushCancel.TabIndex = 2;
			this.PushCancel.Text = "Cancel";
			// 
			// PushOK
			// 
			this.PushOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.PushOK.Location = new System.Drawing.Point(218, 459);
			this.PushOK.Name = "PushOK";
			this.PushOK.Size = new System.Drawing.Size(64, 24);
			this.PushOK.TabIndex = 1;
			this.PushOK.Text = "OK";
			// 
			// TabMain
			// 
			this.TabMain.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.TabMain.Controls.Add(this.PageAgent);
			this.TabMain.Controls.Add(this.PageClient);
			this.TabMain.Controls.Add(this.PageDescription);
			this.TabMain.Controls.Add(this.Page403b);
			this.TabMain.Controls.Add(this.PagePreview);
			this.TabMain.Location = new System.Drawing.Point(4, 4);
			this.TabMain.Name = "TabMain";
			this.TabMain.SelectedIndex = 0;
			this.TabMain.Size = new System.Drawing.Size(592, 451);
			this.TabMain.TabIndex = 0;
			this.TabMain.SelectedIndexChanged += new System.EventHandler(this.TabMain_SelectedIndexChanged);
			// 
			// PageAgent
			// 
			this.PageAgent.Controls.Add(this.LabelActivate);
			this.PageAgent.Controls.Add(this.TextAgentLicense);
			this.PageAgent.Controls.Add(this.LabelAgentLicense);
			this.PageAgent.Controls.Add(this.TextAgentEMail);
			this.PageAgent.Controls.Add(this.LabelAgentEMail);
			this.PageAgent.Controls.Add(this.TextAgentPhone);
			this.PageAgent.Controls.Add(this.LabelAgentPhone);
			this.PageAgent.Controls.Add(this.LabelAgentState);
			this.PageAgent.Controls.Add(this.TextAgentZip);
			this.PageAgent.Controls.Add(this.LabelAgentZip);
			this.PageAgent.Controls.Add(this.DropAgentState);
			this.PageAgent.Controls.Add(this.TextAgentCity);
			this.PageAgent.Controls.Add(this.LabelAgentCity);
			this.PageAgent.Controls.Add(this.TextAgentAddress);
			this.PageAgent.Controls.Add(this.LabelAgentAddress);
			this.PageAgent.Controls.Add(this.TextAgentAgency);
			this.PageAgent.Controls.Add(this.LabelAgentAgency);
			this.PageAgent.Controls.Add(this.TextAgentNameLast);
			this.PageAgent.Controls.Add(this.TextAgentNameMiddle);
			this.PageAgent.Controls.Add(this.TextAgentNameFirst);
			this.PageAgent.Controls.Add(this.LabelAgentName);
			this.PageAgent.Controls.Add(this.LabelAgentNameLast);
			this.PageAgent.Controls.Add(this.LabelAgentNameMiddle);
			this.PageAgent.Controls.Add(this.LabelAgentNameFirst);
			this.PageAgent.Location = new System.Drawing.Point(4, 22);
			this.PageAgent.Name = "PageAgent";
			this.PageAgent.Size = new System.Drawing.Size(584, 425);
			this.PageAgent.TabIndex = 0;
			this.PageAgent.Text = "Advisor";
			// 
			// LabelActivate
			// 
			this.LabelActivate.Location = new System.Drawing.Point(8, 212);
			this.LabelActivate.Name = "LabelActivate";
			this.LabelActivate.Size = new System.Drawing.Size(400, 100);
			this.LabelActivate.TabIndex = 23;
			// 
			// TextAgentLicense
			// 
			this.TextAgentLicense.Location = new System.Drawing.Point(64, 168);
			this.TextAgentLicense.Name = "TextAgentLicense";
			this.TextAgentLicense.Size = new System.Drawing.Size(192, 20);
			this.TextAgentLicense.TabIndex = 22;
			this.TextAgentLicense.Text = "";
			this.TextAgentLicense.TextChanged += new System.EventHandler(this.TextAgentLicense_TextChanged);
			// 
			// LabelAgentLicense
			// 
			this.LabelAgentLicense.Location = new System.Drawing.Point(8, 172);
			this.LabelAgentLicense.Name = "LabelAgentLicense";
			this.LabelAgentLicense.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentLicense.TabIndex = 21;
			this.LabelAgentLicense.Text = "License";
			// 
			// TextAgentEMail
			// 
			this.TextAgentEMail.Location = new System.Drawing.Point(64, 144);
			this.TextAgentEMail.Name = "TextAgentEMail";
			this.TextAgentEMail.Size = new System.Drawing.Size(192, 20);
			this.TextAgentEMail.TabIndex = 20;
			this.TextAgentEMail.Text = "";
			this.TextAgentEMail.TextChanged += new System.EventHandler(this.TextAgentEMail_TextChanged);
			// 
			// LabelAgentEMail
			// 
			this.LabelAgentEMail.Location = new System.Drawing.Point(8, 148);
			this.LabelAgentEMail.Name = "LabelAgentEMail";
			this.LabelAgentEMail.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentEMail.TabIndex = 19;
			this.LabelAgentEMail.Text = "E-Mail";
			// 
			// TextAgentPhone
			// 
			this.TextAgentPhone.Location = new System.Drawing.Point(64, 120);
			this.TextAgentPhone.Name = "TextAgentPhone";
			this.TextAgentPhone.Size = new System.Drawing.Size(192, 20);
			this.TextAgentPhone.TabIndex = 18;
			this.TextAgentPhone.Text = "";
			this.TextAgentPhone.TextChanged += new System.EventHandler(this.TextAgentPhone_TextChanged);
			// 
			// LabelAgentPhone
			// 
			this.LabelAgentPhone.Location = new System.Drawing.Point(8, 124);
			this.LabelAgentPhone.Name = "LabelAgentPhone";
			this.LabelAgentPhone.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentPhone.TabIndex = 17;
			this.LabelAgentPhone.Text = "Phone";
			// 
			// LabelAgentState
			// 
			this.LabelAgentState.Location = new System.Drawing.Point(176, 100);
			this.LabelAgentState.Name = "LabelAgentState";
			this.LabelAgentState.Size = new System.Drawing.Size(32, 16);
			this.LabelAgentState.TabIndex = 13;
			this.LabelAgentState.Text = "State";
			// 
			// TextAgentZip
			// 
			this.TextAgentZip.Location = new System.Drawing.Point(320, 96);
			this.TextAgentZip.Name = "TextAgentZip";
			this.TextAgentZip.Size = new System.Drawing.Size(76, 20);
			this.TextAgentZip.TabIndex = 16;
			this.TextAgentZip.Text = "";
			this.TextAgentZip.TextChanged += new System.EventHandler(this.TextAgentZip_TextChanged);
			// 
			// LabelAgentZip
			// 
			this.LabelAgentZip.Location = new System.Drawing.Point(260, 100);
			this.LabelAgentZip.Name = "LabelAgentZip";
			this.LabelAgentZip.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentZip.TabIndex = 15;
			this.LabelAgentZip.Text = "Zip Code";
			// 
			// DropAgentState
			// 
			this.DropAgentState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DropAgentState.Location = new System.Drawing.Point(212, 96);
			this.DropAgentState.Name = "DropAgentState";
			this.DropAgentState.Size = new System.Drawing.Size(44, 21);
			this.DropAgentState.TabIndex = 14;
			this.DropAgentState.SelectedIndexChanged += new System.EventHandler(this.DropAgentState_SelectedIndexChanged);
			// 
			// TextAgentCity
			// 
			this.TextAgentCity.Location = new System.Drawing.Point(64, 96);
			this.TextAgentCity.Name = "TextAgentCity";
			this.TextAgentCity.Size = new System.Drawing.Size(108, 20);
			this.TextAgentCity.TabIndex = 12;
			this.TextAgentCity.Text = "";
			this.TextAgentCity.TextChanged += new System.EventHandler(this.TextAgentCity_TextChanged);
			// 
			// LabelAgentCity
			// 
			this.LabelAgentCity.Location = new System.Drawing.Point(8, 100);
			this.LabelAgentCity.Name = "LabelAgentCity";
			this.LabelAgentCity.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentCity.TabIndex = 11;
			this.LabelAgentCity.Text = "City";
			// 
			// TextAgentAddress
			// 
			this.TextAgentAddress.Location = new System.Drawing.Point(64, 72);
			this.TextAgentAddress.Name = "TextAgentAddress";
			this.TextAgentAddress.Size = new System.Drawing.Size(332, 20);
			this.TextAgentAddress.TabIndex = 10;
			this.TextAgentAddress.Text = "";
			this.TextAgentAddress.TextChanged += new System.EventHandler(this.TextAgentAddress_TextChanged);
			// 
			// LabelAgentAddress
			// 
			this.LabelAgentAddress.Location = new System.Drawing.Point(8, 76);
			this.LabelAgentAddress.Name = "LabelAgentAddress";
			this.LabelAgentAddress.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentAddress.TabIndex = 9;
			this.LabelAgentAddress.Text = "Address";
			// 
			// TextAgentAgency
			// 
			this.TextAgentAgency.Location = new System.Drawing.Point(64, 48);
			this.TextAgentAgency.Name = "TextAgentAgency";
			this.TextAgentAgency.Size = new System.Drawing.Size(332, 20);
			this.TextAgentAgency.TabIndex = 8;
			this.TextAgentAgency.Text = "";
			this.TextAgentAgency.TextChanged += new System.EventHandler(this.TextAgentAgency_TextChanged);
			// 
			// LabelAgentAgency
			// 
			this.LabelAgentAgency.Location = new System.Drawing.Point(8, 52);
			this.LabelAgentAgency.Name = "LabelAgentAgency";
			this.LabelAgentAgency.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentAgency.TabIndex = 7;
			this.LabelAgentAgency.Text = "Company";
			// 
			// TextAgentNameLast
			// 
			this.TextAgentNameLast.Location = new System.Drawing.Point(288, 24);
			this.TextAgentNameLast.Name = "TextAgentNameLast";
			this.TextAgentNameLast.Size = new System.Drawing.Size(108, 20);
			this.TextAgentNameLast.TabIndex = 6;
			this.TextAgentNameLast.Text = "";
			this.TextAgentNameLast.TextChanged += new System.EventHandler(this.TextAgentNameLast_TextChanged);
			// 
			// TextAgentNameMiddle
			// 
			this.TextAgentNameMiddle.Location = new System.Drawing.Point(176, 24);
			this.TextAgentNameMiddle.Name = "TextAgentNameMiddle";
			this.TextAgentNameMiddle.Size = new System.Drawing.Size(108, 20);
			this.TextAgentNameMiddle.TabIndex = 5;
			this.TextAgentNameMiddle.Text = "";
			this.TextAgentNameMiddle.TextChanged += new System.EventHandler(this.TextAgentNameMiddle_TextChanged);
			// 
			// TextAgentNameFirst
			// 
			this.TextAgentNameFirst.Location = new System.Drawing.Point(64, 24);
			this.TextAgentNameFirst.Name = "TextAgentNameFirst";
			this.TextAgentNameFirst.Size = new System.Drawing.Size(108, 20);
			this.TextAgentNameFirst.TabIndex = 4;
			this.TextAgentNameFirst.Text = "";
			this.TextAgentNameFirst.TextChanged += new System.EventHandler(this.TextAgentNameFirst_TextChanged);
			// 
			// LabelAgentName
			// 
			this.LabelAgentName.Location = new System.Drawing.Point(8, 28);
			this.LabelAgentName.Name = "LabelAgentName";
			this.LabelAgentName.Size = new System.Drawing.Size(56, 16);
			this.LabelAgentName.TabIndex = 3;
			this.LabelAgentName.Text = "Name";
			// 
			// LabelAgentNameLast
			// 
			this.LabelAgentNameLast.Location = new System.Drawing.Point(292, 8);
			this.LabelAgentNameLast.Name = "LabelAgentNameLast";
			this.LabelAgentNameLast.Size = new System.Drawing.Size(44, 16);
			this.LabelAgentNameLast.TabIndex = 2;
			this.LabelAgentNameLast.Text = "Last";
			// 
			// LabelAgentNameMiddle
			// 
			this.LabelAgentNameMiddle.Location = new System.Drawing.Point(180, 8);
			this.LabelAgentNameMiddle.Name = "LabelAgentNameMiddle";
			this.LabelAgentNameMiddle.Size = new System.Drawing.Size(44, 16);
			this.LabelAgentNameMiddle.TabIndex = 1;
			this.LabelAgentNameMiddle.Text = "Middle";
			// 
			// LabelAgentNameFirst
			// 
			this.LabelAgentNameFirst.Location = new System.Drawing.Point(68, 8);
			this.LabelAgentNameFirst.Name = "LabelAgentNameFirst";
			this.LabelAgentNameFirst.Size = new System.Drawing.Size(44, 16);
			this.LabelAgentNameFirst.TabIndex = 0;
			this.LabelAgentNameFirst.Text = "First";
			// 
			// PageClient
			// 
			this.PageClient.Controls.Add(this.TextClientEMail);
			this.PageClient.Controls.Add(this.LabelClientEMail);
			this.PageClient.Controls.Add(this.TextClientPhone);
			this.PageClient.Controls.Add(this.LabelClientPhone);
			this.PageClient.Controls.Add(this.PushNotes);
			this.PageClient.Controls.Add(this.RadioClientSexFemale);
			this.PageClient.Controls.Add(this.RadioClientSexMale);
			this.PageClient.Controls.Add(this.LabelClientSex);
			this.PageClient.Controls.Add(this.TextClientAge);
			this.PageClient.Controls.Add(this.LabelClientAge);
			this.PageClient.Controls.Add(this.CheckClientDOB);
			this.PageClient.Controls.Add(this.DateClientDOB);
			this.PageClient.Controls.Add(this.LabelClientDOB);
			this.PageClient.Controls.Add(this.TextClientZip);
			this.PageClient.Controls.Add(this.LabelClientZip);
			this.PageClient.Controls.Add(this.DropClientState);
			this.PageClient.Controls.Add(this.LabelClientState);
			this.PageClient.Controls.Add(this.TextClientCity);
			this.PageClient.Controls.Add(this.LabelClientCity);
			this.PageClient.Controls.Add(this.TextClientAddress);
			this.PageClient.Controls.Add(this.LabelClientAddress);
			this.PageClient.Controls.Add(this.TextClientNameLast);
			this.PageClient.Controls.Add(this.TextClientNameMiddle);
			this.PageClient.Controls.Add(this.TextClientNameFirst);
			this.PageClient.Controls.Add(this.LabelClientName);
			this.PageClient.Controls.Add(this.LabelClientNameLast);
			this.PageClient.Controls.Add(this.LabelClientNameMiddle);
			this.PageClient.Controls.Add(this.LabelClientNameFirst);
			this.PageClient.Location = new System.Drawing.Point(4, 22);
			this.PageClient.Name = "PageClient";
			this.PageClient.Size = new System.Drawing.Size(584, 425);
			this.PageClient.TabIndex = 1;
			this.PageClient.Text = "Client";
			// 
			// TextClientEMail
			// 
			this.TextClientEMail.Location = new System.Drawing.Point(64, 120);
			this.TextClientEMail.Name = "TextClientEMail";
			this.TextClientEMail.Size = new System.Drawing.Size(192, 20);
			this.TextClientEMail.TabIndex = 18;
			this.TextClientEMail.Text = "";
			this.TextClientEMail.TextChanged += new System.EventHandler(this.TextClientEMail_TextChanged);
			// 
			// LabelClientEMail
			// 
			this.LabelClientEMail.Location = new System.Drawing.Point(8, 124);
			this.LabelClientEMail.Name = "LabelClientEMail";
			this.LabelClientEMail.Size = new System.Drawing.Size(52, 16);
			this.LabelClientEMail.TabIndex = 17;
			this.LabelClientEMail.Text = "E-Mail";
			// 
			// TextClientPhone
			// 
			this.TextClientPhone.Location = new System.Drawing.Point(64, 96);
			this.TextClientPhone.Name = "TextClientPhone";
			this.TextClientPhone.Size = new System.Drawing.Size(192, 20);
			this.TextClientPhone.TabIndex = 16;
			this.TextClientPhone.Text = "";
			this.TextClientPhone.TextChanged += new System.EventHandler(this.TextClientPhone_TextChanged);
			// 
			// LabelClientPhone
			// 
			this.LabelClientPhone.Location = new System.Drawing.Point(8, 100);
			this.LabelClientPhone.Name = "LabelClientPhone";
			this.LabelClientPhone.Size = new System.Drawing.Size(52, 16);
			this.LabelClientPhone.TabIndex = 15;
			this.LabelClientPhone.Text = "Phone";
			// 
			// PushNotes
			// 
			this.PushNotes.Location = new System.Drawing.Point(64, 208);
			this.PushNotes.Name = "PushNotes";
			this.PushNotes.Size = new System.Drawing.Size(64, 24);
			this.PushNotes.TabIndex = 27;
			this.PushNotes.Text = "Notes";
			this.PushNotes.Click += new System.EventHandler(this.PushNotes_Click);
			// 
			// RadioClientSexFemale
			// 
			this.RadioClientSexFemale.Location = new System.Drawing.Point(72, 184);
			this.RadioClientSexFemale.Name = "RadioClientSexFemale";
			this.RadioClientSexFemale.Size = new System.Drawing.Size(60, 16);
			this.RadioClientSexFemale.TabIndex = 26;
			this.RadioClientSexFemale.Text = "Female";
			this.RadioClientSexFemale.CheckedChanged += new System.EventHandler(this.RadioClientSexFemale_CheckedChanged);
			// 
			// RadioClientSexMale
			// 
			this.RadioClientSexMale.Location = new System.Drawing.Point(72, 168);
			this.RadioClientSexMale.Name = "RadioClientSexMale";
			this.RadioClientSexMale.Size = new System.Drawing.Size(60, 16);
			this.RadioClientSexMale.TabIndex = 25;
			this.RadioClientSexMale.Text = "Male";
			this.RadioClientSexMale.CheckedChanged += new System.EventHandler(this.RadioClientSexMale_CheckedChanged);
			// 
			// LabelClientSex
			// 
			this.LabelClientSex.Location = new System.Drawing.Point(8, 176);
			this.LabelClientSex.Name = "LabelClientSex";
			this.LabelClientSex.Size = new System.Drawing.Size(52, 16);
			this.LabelClientSex.TabIndex = 24;
			this.LabelClientSex.Text = "Sex";
			// 
			// TextClientAge
			// 
			this.TextClientAge.Location = new System.Drawing.Point(212, 144);
			this.TextClientAge.MaxLength = 2;
			this.TextClientAge.Name = "TextClientAge";
			this.TextClientAge.Size = new System.Drawing.Size(24, 20);
			this.TextClientAge.TabIndex = 23;
			this.TextClientAge.Text = "";
			this.TextClientAge.TextChanged += new System.EventHandler(this.TextClientAge_TextChanged);
			this.TextClientAge.Leave += new System.EventHandler(this.TextClientAge_Leave);
			// 
			// LabelClientAge
			// 
			this.LabelClientAge.Location = new System.Drawing.Point(176, 148);
			this.LabelClientAge.Name = "LabelClientAge";
			this.LabelClientAge.Size = new System.Drawing.Size(32, 16);
			this.LabelClientAge.TabIndex = 22;
			this.LabelClientAge.Text = "Age";
			// 
			// CheckClientDOB
			// 
			this.CheckClientDOB.Location = new System.Drawing.Point(64, 148);
			this.CheckClientDOB.Name = "CheckClientDOB";
			this.CheckClientDOB.Size = new System.Drawing.Size(16, 16);
			this.CheckClientDOB.TabIndex = 20;
			this.CheckClientDOB.CheckedChanged += new System.EventHandler(this.CheckClientDOB_CheckedChanged);
			// 
			// DateClientDOB
			// 
			this.DateClientDOB.CustomFormat = "MM/dd/yyyy";
			this.DateClientDOB.Location = new System.Drawing.Point(84, 144);
			this.DateClientDOB.MaxDate = new System.DateTime(2007, 4, 11, 0, 0, 0, 0);
			this.DateClientDOB.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DateClientDOB.Name = "DateClientDOB";
			this.DateClientDOB.Size = new System.Drawing.Size(88, 21);
			this.DateClientDOB.TabIndex = 21;
			this.DateClientDOB.TabStop = false;
			this.DateClientDOB.Value = new System.DateTime(2004, 1, 1, 0, 0, 0, 0);
			this.DateClientDOB.Leave += new System.EventHandler(this.DateClientDOB_Leave);
			this.DateClientDOB.ValueChanged += new System.EventHandler(this.DateClientDOB_ValueChanged);
			// 
			// LabelClientDOB
			// 
			this.LabelClientDOB.Location = new System.Drawing.Point(8, 148);
			this.LabelClientDOB.Name = "LabelClientDOB";
			this.LabelClientDOB.Size = new System.Drawing.Size(52, 16);
			this.LabelClientDOB.TabIndex = 19;
			this.LabelClientDOB.Text = "Birthdate";
			// 
			// TextClientZip
			// 
			this.TextClientZip.Location = new System.Drawing.Point(320, 72);
			this.TextClientZip.Name = "TextClientZip";
			this.TextClientZip.Size = new System.Drawing.Size(76, 20);
			this.TextClientZip.TabIndex = 14;
			this.TextClientZip.Text = "";
			this.TextClientZip.TextChanged += new System.EventHandler(this.TextClientZip_TextChanged);
			// 
			// LabelClientZip
			// 
			this.LabelClientZip.Location = new System.Drawing.Point(260, 76);
			this.LabelClientZip.Name = "LabelClientZip";
			this.LabelClientZip.Size = new System.Drawing.Size(56, 16);
			this.LabelClientZip.TabIndex = 13;
			this.LabelClientZip.Text = "Zip Code";
			// 
			// DropClientState
			// 
			this.DropClientState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DropClientState.Location = new System.Drawing.Point(212, 72);
			this.DropClientState.Name = "DropClientState";
			this.DropClientState.Size = new System.Drawing.Size(44, 21);
			this.DropClientState.TabIndex = 12;
			this.DropClientState.SelectedIndexChanged += new System.EventHandler(this.DropClientState_SelectedIndexChanged);
			// 
			// LabelClientState
			// 
			this.LabelClientState.Location = new System.Drawing.Point(176, 76);
			this.LabelClientState.Name = "LabelClientState";
			this.LabelClientState.Size = new System.Drawing.Size(32, 16);
			this.LabelClientState.TabIndex = 11;
			this.LabelClientState.Text = "State";
			// 
			// TextClientCity
			// 
			this.TextClientCity.Location = new System.Drawing.Point(64, 72);
			this.TextClientCity.Name = "TextClientCity";
			this.TextClientCity.Size = new System.Drawing.Size(108, 20);
			this.TextClientCity.TabIndex = 10;
			this.TextClientCity.Text = "";
			this.TextClientCity.TextChanged += new System.EventHandler(this.TextClientCity_TextChanged);
			// 
			// LabelClientCity
			// 
			this.LabelClientCity.Location = new System.Drawing.Point(8, 76);
			this.LabelClientCity.Name = "LabelClientCity";
			this.LabelClientCity.Size = new System.Drawing.Size(52, 16);
			this.LabelClientCity.TabIndex = 9;
			this.LabelClientCity.Text = "City";
			// 
			// TextClientAddress
			// 
			this.TextClientAddress.Location = new System.Drawing.Point(64, 48);
			this.TextClientAddress.Name = "TextClientAddress";
			this.TextClientAddress.Size = new System.Drawing.Size(332, 20);
			this.TextClientAddress.TabIndex = 8;
			this.TextClientAddress.Text = "";
			this.TextClientAddress.TextChanged += new System.EventHandler(this.TextClientAddress_TextChanged);
			// 
			// LabelClientAddress
			// 
			this.LabelClientAddress.Location = new System.Drawing.Point(8, 52);
			this.LabelClientAddress.Name = "LabelClientAddress";
			this.LabelClientAddress.Size = new System.Drawing.Size(52, 16);
			this.LabelClientAddress.TabIndex = 7;
			this.LabelClientAddress.Text = "Address";
			// 
			// TextClientNameLast
			// 
			this.TextClientNameLast.Location = new System.Drawing.Point(288, 24);
			this.TextClientNameLast.Name = "TextClientNameLast";
			this.TextClientNameLast.Size = new System.Drawing.Size(108, 20);
			this.TextClientNameLast.TabIndex = 6;
			this.TextClientNameLast.Text = "";
			this.TextClientNameLast.TextChanged += new System.EventHandler(this.TextClientNameLast_TextChanged);
			// 
			// TextClientNameMiddle
			// 
			this.TextClientNameMiddle.Location = new System.Drawing.Point(176, 24);
			this.TextClientNameMiddle.Name = "TextClientNameMiddle";
			this.TextClientNameMiddle.Size = new System.Drawing.Size(108, 20);
			this.TextClientNameMiddle.TabIndex = 5;
			this.TextClientNameMiddle.Text = "";
			this.TextClientNameMiddle.TextChanged += new System.EventHandler(this.TextClientNameMiddle_TextChanged);
			// 
			// TextClientNameFirst
			// 
			this.TextClientNameFirst.Location = new System.Drawing.Point(64, 24);
			this.TextClientNameFirst.Name = "TextClientNameFirst";
			this.TextClientNameFirst.Size = new System.Drawing.Size(108, 20);
			this.TextClientNameFirst.TabIndex = 4;
			this.TextClientNameFirst.Text = "";
			this.TextClientNameFirst.TextChanged += new System.EventHandler(this.TextClientNameFirst_TextChanged);
			// 
			// LabelClientName
			// 
			this.LabelClientName.Location = new System.Drawing.Point(8, 28);
			this.LabelClientName.Name = "LabelClientName";
			this.LabelClientName.Size = new System.Drawing.Size(52, 16);
			this.LabelClientName.TabIndex = 3;
			this.LabelClientName.Text = "Name";
			// 
			// LabelClientNameLast
			// 
			this.LabelClientNameLast.Location = new System.Drawing.Point(292, 8);
			this.LabelClientNameLast.Name = "LabelClientNameLast";
			this.LabelClientNameLast.Size = new System.Drawing.Size(44, 16);
			this.LabelClientNameLast.TabIndex = 2;
			this.LabelClientNameLast.Text = "Last";
			// 
			// LabelClientNameMiddle
			// 
			this.LabelClientNameMiddle.Location = new System.Drawing.Point(180, 8);
			this.LabelClientNameMiddle.Name = "LabelClientNameMiddle";
			this.LabelClientNameMiddle.Size = new System.Drawing.Size(44, 16);
			this.LabelClientNameMiddle.TabIndex = 1;
			this.LabelClientNameMiddle.Text = "Middle";
			// 
			// LabelClientNameFirst
			// 
			this.LabelClientNameFirst.Location = new System.Drawing.Point(68, 8);
			this.LabelClientNameFirst.Name = "LabelClientNameFirst";
			this.LabelClientNameFirst.Size = new System.Drawing.Size(44, 16);
			this.LabelClientNameFirst.TabIndex = 0;
			this.LabelClientNameFirst.Text = "First";
			// 
			// PageDescription
			// 
			this.PageDescription.Controls.Add(this.groupBox3);
			this.PageDescription.Controls.Add(this.TextDescription);
			this.PageDescription.Controls.Add(this.LabelDescription);
			this.PageDescription.Location = new System.Drawing.Point(4, 22);
			this.PageDescription.Name = "PageDescription";
			this.PageDescription.Size = new System.Drawing.Size(584, 425);
			this.PageDescription.TabIndex = 4;
			this.PageDescription.Text = "Description";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.LabelBaseStateValue);
			this.groupBox3.Controls.Add(this.LabelBaseState);
			this.groupBox3.Controls.Add(this.LabelBaseSexValue);
			this.groupBox3.Controls.Add(this.LabelBaseSex);
			this.groupBox3.Controls.Add(this.LabelBaseAgeValue);
			this.groupBox3.Controls.Add(this.LabelBaseAge);
			this.groupBox3.Controls.Add(this.LabelBaseNameValue);
			this.groupBox3.Controls.Add(this.LabelBaseName);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 124);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Personal Information";
			// 
			// LabelBaseStateValue
			// 
			this.LabelBaseStateValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LabelBaseStateValue.Location = new System.Drawing.Point(76, 96);
			this.LabelBaseStateValue.Name = "LabelBaseStateValue";
			this.LabelBaseStateValue.Size = new System.Drawing.Size(28, 20);
			this.LabelBaseStateValue.TabIndex = 16;
			// 
			// LabelBaseState
			// 
			this.LabelBaseState.Location = new System.Drawing.Point(8, 100);
			this.LabelBaseState.Name = "LabelBaseState";
			this.LabelBaseState.Size = new System.Drawing.Size(64, 16);
			this.LabelBaseState.TabIndex = 15;
			this.LabelBaseState.Text = "State";
			// 
			// LabelBaseSexValue
			// 
			this.LabelBaseSexValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LabelBaseSexValue.Location = new System.Drawing.Point(76, 72);
			this.LabelBaseSexValue.Name = "LabelBaseSexValue";
			this.LabelBaseSexValue.Size = new System.Drawing.Size(56, 20);
			this.LabelBaseSexValue.TabIndex = 14;
			// 
			// LabelBaseSex
			// 
			this.LabelBaseSex.Location = new System.Drawing.Point(8, 76);
			this.LabelBaseSex.Name = "LabelBaseSex";
			this.LabelBaseSex.Size = new System.Drawing.Size(64, 16);
			this.LabelBaseSex.TabIndex = 13;
			this.LabelBaseSex.Text = "Sex";
			// 
			// LabelBaseAgeValue
			// 
			this.LabelBaseAgeValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LabelBaseAgeValue.Location = new System.Drawing.Point(76, 48);
			this.LabelBaseAgeValue.Name = "LabelBaseAgeValue";
			this.LabelBaseAgeValue.Size = new System.Drawing.Size(28, 20);
			this.LabelBaseAgeValue.TabIndex = 12;
			// 
			// LabelBaseAge
			// 
			this.LabelBaseAge.Location = new System.Drawing.Point(8, 52);
			this.LabelBaseAge.Name = "LabelBaseAge";
			this.LabelBaseAge.Size = new System.Drawing.Size(64, 16);
			this.LabelBaseAge.TabIndex = 11;
			this.LabelBaseAge.Text = "Age";
			// 
			// LabelBaseNameValue
			// 
			this.LabelBaseNameValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.LabelBaseNameValue.Location = new System.Drawing.Point(76, 24);
			this.LabelBaseNameValue.Name = "LabelBaseNameValue";
			this.LabelBaseNameValue.Size = new System.Drawing.Size(252, 20);
			this.LabelBaseNameValue.TabIndex = 10;
			// 
			// LabelBaseName
			// 
			this.LabelBaseName.Location = new System.Drawing.Point(8, 28);
			this.LabelBaseName.Name = "LabelBaseName";
			this.LabelBaseName.Size = new System.Drawing.Size(64, 16);
			this.LabelBaseName.TabIndex = 9;
			this.LabelBaseName.Text = "Name";
			// 
			// TextDescription
			// 
			this.TextDescription.Location = new System.Drawing.Point(84, 140);
			this.TextDescription.Name = "TextDescription";
			this.TextDescription.Size = new System.Drawing.Size(252, 20);
			this.TextDescription.TabIndex = 2;
			this.TextDescription.Text = "";
			this.TextDescription.TextChanged += new System.EventHandler(this.TextDescription_TextChanged);
			// 
			// LabelDescription
			// 
			this.LabelDescription.Location = new System.Drawing.Point(16, 144);
			this.LabelDescription.Name = "LabelDescription";
			this.LabelDescription.Size = new System.Drawing.Size(64, 16);
			this.LabelDescription.TabIndex = 1;
			this.LabelDescription.Text = "Description";
			// 
			// Page403b
			// 
			this.Page403b.Controls.Add(this.GroupSpecial);
			this.Page403b.Controls.Add(this.GroupContributions);
			this.Page403b.Controls.Add(this.GroupCompensation);
			this.Page403b.Controls.Add(this.GroupEmployer);
			this.Page403b.Location = new System.Drawing.Point(4, 22);
			this.Page403b.Name = "Page403b";
			this.Page403b.Size = new System.Drawing.Size(584, 425);
			this.Page403b.TabIndex = 2;
			this.Page403b.Text = "403(b)";
			// 
			// GroupSpecial
			// 
			this.GroupSpecial.Controls.Add(this.CheckOrganization);
			this.GroupSpecial.Controls.Add(this.TextPriorLimitContrib);
			this.GroupSpecial.Controls.Add(this.LabelPriorLimitContrib);
			this.GroupSpecial.Controls.Add(this.TextPriorDCContrib);
			this.GroupSpecial.Controls.Add(this.LabelPriorDCContrib);
			this.GroupSpecial.Location = new System.Drawing.Point(8, 284);
			this.GroupSpecial.Name = "GroupSpecial";
			this.GroupSpecial.Size = new System.Drawing.Size(560, 96);
			this.GroupSpecial.TabIndex = 3;
			this.GroupSpecial.TabStop = false;
			this.GroupSpecial.Text = "Special Long Service Limit Increase";
			// 
			// CheckOrganization
			// 
			this.CheckOrganization.Location = new System.Drawing.Point(16, 24);
			this.CheckOrganization.Name = "CheckOrganization";
			this.CheckOrganization.Size = new System.Drawing.Size(504, 16);
			this.CheckOrganization.TabIndex = 0;
			this.CheckOrganization.Text = "Employee of Educational, Hospital, Home Health Services, Welfare, or Religious Or" +
				"ganization";
			this.CheckOrganization.CheckedChanged += new System.EventHandler(this.CheckOrganization_CheckedChanged);
			// 
			// TextPriorLimitContrib
			// 
			this.TextPriorLimitContrib.Location = new System.Drawing.Point(460, 68);
			this.TextPriorLimitContrib.MaxLength = 6;
			this.TextPriorLimitContrib.Name = "TextPriorLimitContrib";
			this.TextPriorLimitContrib.Size = new System.Drawing.Size(88, 20);
			this.TextPriorLimitContrib.TabIndex = 4;
			this.TextPriorLimitContrib.Text = "";
			this.TextPriorLimitContrib.Leave += new System.EventHandler(this.TextPriorLimitContrib_Leave);
			this.TextPriorLimitContrib.Enter += new System.EventHandler(this.TextPriorLimitContrib_Enter);
			// 
			// LabelPriorLimitContrib
			// 
			this.LabelPriorLimitContrib.AutoSize = true;
			this.LabelPriorLimitContrib.Location = new System.Drawing.Point(16, 72);
			this.LabelPriorLimitContrib.Name = "LabelPriorLimitContrib";
			this.LabelPriorLimitContrib.Size = new System.Drawing.Size(443, 16);
			this.LabelPriorLimitContrib.TabIndex = 3;
			this.LabelPriorLimitContrib.Text = "All prior Long Service contributions plus all designated Roth contributions for " +
				"prior years";
			// 
			// TextPriorDCContrib
			// 
			this.TextPriorDCContrib.Location = new System.Drawing.Point(460, 44);
			this.TextPriorDCContrib.MaxLength = 6;
			this.TextPriorDCContrib.Name = "TextPriorDCContrib";
			this.TextPriorDCContrib.Size = new System.Drawing.Size(88, 20);
			this.TextPriorDCContrib.TabIndex = 2;
			this.TextPriorDCContrib.Text = "";
			this.TextPriorDCContrib.Leave += new System.EventHandler(this.TextPriorDCContrib_Leave);
			this.TextPriorDCContrib.Enter += new System.EventHandler(this.TextPriorDCContrib_Enter);
			// 
			// LabelPriorDCContrib
			// 
			this.LabelPriorDCContrib.AutoSize = true;
			this.LabelPriorDCContrib.Location = new System.Drawing.Point(16, 48);
			this.LabelPriorDCContrib.Name = "LabelPriorDCContrib";
			this.LabelPriorDCContrib.Size = new System.Drawing.Size(386, 16);
			this.LabelPriorDCContrib.TabIndex = 1;
			this.LabelPriorDCContrib.Text = "Total Prior Contributions to all Defined Contribution Plans with this Employer";
			// 
			// GroupContributions
			// 
			this.GroupContributions.Controls.Add(this.TextOtherContrib);
			this.GroupContributions.Controls.Add(this.LabelOtherContrib);
			this.GroupContributions.Controls.Add(this.TextThisContrib);
			this.GroupContributions.Controls.Add(this.LabelThisContrib);
			this.GroupContributions.Location = new System.Drawing.Point(8, 208);
			this.GroupContributions.Name = "GroupContributions";
			this.GroupContributions.Size = new System.Drawing.Size(560, 72);
			this.GroupContributions.TabIndex = 2;
			this.GroupContributions.TabStop = false;
			this.GroupContributions.Text = "Elective Contributions This Year To Other Defined Contribution Plans";
			// 
			// TextOtherContrib
			// 
			this.TextOtherContrib.Location = new System.Drawing.Point(460, 44);
			this.TextOtherContrib.MaxLength = 6;
			this.TextOtherContrib.Name = "TextOtherContrib";
			this.TextOtherContrib.Size = new System.Drawing.Size(88, 20);
			this.TextOtherContrib.TabIndex = 3;
			this.TextOtherContrib.Text = "";
			this.TextOtherContrib.Leave += new System.EventHandler(this.TextOtherContrib_Leave);
			this.TextOtherContrib.Enter += new System.EventHandler(this.TextOtherContrib_Enter);
			// 
			// LabelOtherContrib
			// 
			this.LabelOtherContrib.AutoSize = true;
			this.LabelOtherContrib.Location = new System.Drawing.Point(14, 48);
			this.LabelOtherContrib.Name = "LabelOtherContrib";
			this.LabelOtherContrib.Size = new System.Drawing.Size(287, 16);
			this.LabelOtherContrib.TabIndex = 2;
			this.LabelOtherContrib.Text = "Other Employers\' Plans, Including 403(b), Excluding 457";
			// 
			// TextThisContrib
			// 
			this.TextThisContrib.Location = new System.Drawing.Point(460, 20);
			this.TextThisContrib.MaxLength = 6;
			this.TextThisContrib.Name = "TextThisContrib";
			this.TextThisContrib.Size = new System.Drawing.Size(88, 20);
			this.TextThisContrib.TabIndex = 1;
			this.TextThisContrib.Text = "";
			this.TextThisContrib.Leave += new System.EventHandler(this.TextThisContrib_Leave);
			this.TextThisContrib.Enter += new System.EventHandler(this.TextThisContrib_Enter);
			// 
			// LabelThisContrib
			// 
			this.LabelThisContrib.AutoSize = true;
			this.LabelThisContrib.Location = new System.Drawing.Point(14, 24);
			this.LabelThisContrib.Name = "LabelThisContrib";
			this.LabelThisContrib.Size = new System.Drawing.Size(251, 16);
			this.LabelThisContrib.TabIndex = 0;
			this.LabelThisContrib.Text = "This Employer\'s Plans, Excluding 403(b) and 457";
			// 
			// GroupCompensation
			// 
			this.GroupCompensation.Controls.Add(this.DropCalcYear);
			this.GroupCompensation.Controls.Add(this.LabelCalcYear);
			this.GroupCompensation.Controls.Add(this.TextDCAmount);
			this.GroupCompensation.Controls.Add(this.LabelDCAmount);
			this.GroupCompensation.Controls.Add(this.TextDBPercent);
			this.GroupCompensation.Controls.Add(this.LabelDBPercent);
			this.GroupCompensation.Controls.Add(this.TextSalary);
			this.GroupCompensation.Controls.Add(this.LabelSalary);
			this.GroupCompensation.Location = new System.Drawing.Point(8, 84);
			this.GroupCompensation.Name = "GroupCompensation";
			this.GroupCompensation.Size = new System.Drawing.Size(560, 120);
			this.GroupCompensation.TabIndex = 1;
			this.GroupCompensation.TabStop = false;
			this.GroupCompensation.Text = "Includable Compensation";
			// 
			// DropCalcYear
			// 
			this.DropCalcYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DropCalcYear.Location = new System.Drawing.Point(144, 20);
			this.DropCalcYear.Name = "DropCalcYear";
			this.DropCalcYear.Size = new System.Drawing.Size(68, 21);
			this.DropCalcYear.TabIndex = 1;
			this.DropCalcYear.SelectedIndexChanged += new System.EventHandler(this.DropCalcYear_SelectedIndexChanged);
			// 
			// LabelCalcYear
			// 
			this.LabelCalcYear.AutoSize = true;
			this.LabelCalcYear.Location = new System.Drawing.Point(16, 24);
			this.LabelCalcYear.Name = "LabelCalcYear";
			this.LabelCalcYear.Size = new System.Drawing.Size(87, 16);
			this.LabelCalcYear.TabIndex = 0;
			this.LabelCalcYear.Text = "Calculation Year";
			// 
			// TextDCAmount
			// 
			this.TextDCAmount.Location = new System.Drawing.Point(460, 92);
			this.TextDCAmount.MaxLength = 6;
			this.TextDCAmount.Name = "TextDCAmount";
			this.TextDCAmount.Size = new System.Drawing.Size(88, 20);
			this.TextDCAmount.TabIndex = 7;
			this.TextDCAmount.Text = "";
			this.TextDCAmount.Leave += new System.EventHandler(this.TextDCAmount_Leave);
			this.TextDCAmount.Enter += new System.EventHandler(this.TextDCAmount_Enter);
			// 
			// LabelDCAmount
			// 
			this.LabelDCAmount.AutoSize = true;
			this.LabelDCAmount.Location = new System.Drawing.Point(16, 96);
			this.LabelDCAmount.Name = "LabelDCAmount";
			this.LabelDCAmount.Size = new System.Drawing.Size(403, 16);
			this.LabelDCAmount.TabIndex = 6;
			this.LabelDCAmount.Text = "Mandatory Annual Contribution to Defined Contribution Plans Other than 403(b)";
			// 
			// TextDBPercent
			// 
			this.TextDBPercent.Location = new System.Drawing.Point(460, 68);
			this.TextDBPercent.MaxLength = 6;
			this.TextDBPercent.Name = "TextDBPercent";
			this.TextDBPercent.Size = new System.Drawing.Size(88, 20);
			this.TextDBPercent.TabIndex = 5;
			this.TextDBPercent.Text = "";
			this.TextDBPercent.Leave += new System.EventHandler(this.TextDBPercent_Leave);
			this.TextDBPercent.Enter += new System.EventHandler(this.TextDBPercent_Enter);
			// 
			// LabelDBPercent
			// 
			this.LabelDBPercent.AutoSize = true;
			this.LabelDBPercent.Location = new System.Drawing.Point(16, 72);
			this.LabelDBPercent.Name = "LabelDBPercent";
			this.LabelDBPercent.Size = new System.Drawing.Size(325, 16);
			this.LabelDBPercent.TabIndex = 4;
			this.LabelDBPercent.Text = "Defined Benefit Plan (DALRATRA) Percentage Deducted From Salary";
			// 
			// TextSalary
			// 
			this.TextSalary.Location = new System.Drawing.Point(144, 44);
			this.TextSalary.MaxLength = 6;
			this.TextSalary.Name = "TextSalary";
			this.TextSalary.Size = new System.Drawing.Size(88, 20);
			this.TextSalary.TabIndex = 3;
			this.TextSalary.Text = "";
			this.TextSalary.Leave += new System.EventHandler(this.TextSalary_Leave);
			this.TextSalary.Enter += new System.EventHandler(this.TextSalary_Enter);
			// 
			// LabelSalary
			// 
			this.LabelSalary.AutoSize = true;
			this.LabelSalary.Location = new System.Drawing.Point(16, 48);
			this.LabelSalary.Name = "LabelSalary";
			this.LabelSalary.Size = new System.Drawing.Size(77, 16);
			this.LabelSalary.TabIndex = 2;
			this.LabelSalary.Text = "Current Salary";
			// 
			// GroupEmployer
			// 
			this.GroupEmployer.Controls.Add(this.TextEmployerName);
			this.GroupEmployer.Controls.Add(this.LabelEmployerName);
			this.GroupEmployer.Controls.Add(this.DateHire);
			this.GroupEmployer.Controls.Add(this.LabelHire);
			this.GroupEmployer.Location = new System.Drawing.Point(8, 8);
			this.GroupEmployer.Name = "GroupEmployer";
			this.GroupEmployer.Size = new System.Drawing.Size(560, 72);
			this.GroupEmployer.TabIndex = 0;
			this.GroupEmployer.TabStop = false;
			this.GroupEmployer.Text = "This Employer";
			// 
			// TextEmployerName
			// 
			this.TextEmployerName.Location = new System.Drawing.Point(144, 44);
			this.TextEmployerName.Name = "TextEmployerName";
			this.TextEmployerName.Size = new System.Drawing.Size(145, 20);
			this.TextEmployerName.TabIndex = 3;
			this.TextEmployerName.Text = "";
			this.TextEmployerName.TextChanged += new System.EventHandler(this.TextEmployerName_TextChanged);
			// 
			// LabelEmployerName
			// 
			this.LabelEmployerName.AutoSize = true;
			this.LabelEmployerName.Location = new System.Drawing.Point(16, 48);
			this.LabelEmployerName.Name = "LabelEmployerName";
			this.LabelEmployerName.Size = new System.Drawing.Size(85, 16);
			this.LabelEmployerName.TabIndex = 2;
			this.LabelEmployerName.Text = "Employer Name";
			// 
			// DateHire
			// 
			this.DateHire.CustomFormat = "MM/dd/yyyy";
			this.DateHire.Location = new System.Drawing.Point(144, 20);
			this.DateHire.MaxDate = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
			this.DateHire.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.DateHire.Name = "DateHire";
			this.DateHire.Size = new System.Drawing.Size(88, 20);
			this.DateHire.TabIndex = 1;
			this.DateHire.Value = new System.DateTime(2004, 1, 1, 0, 0, 0, 0);
			this.DateHire.ValueChanged += new System.EventHandler(this.DateHire_ValueChanged);
			// 
			// LabelHire
			// 
			this.LabelHire.AutoSize = true;
			this.LabelHire.Location = new System.Drawing.Point(16, 24);
			this.LabelHire.Name = "LabelHire";
			this.LabelHire.Size = new System.Drawing.Size(64, 16);
			this.LabelHire.TabIndex = 0;
			this.LabelHire.Text = "Date of Hire";
			// 
			// PagePreview
			// 
			this.PagePreview.Controls.Add(this.PreviewPrint);
			this.PagePreview.Controls.Add(this.PushPDF);
			this.PagePreview.Controls.Add(this.PushPrint);
			this.PagePreview.Controls.Add(this.LabelPrinter);
			this.PagePreview.Controls.Add(this.DropPrinter);
			this.PagePreview.Controls.Add(this.GroupPrint);
			this.PagePreview.Location = new System.Drawing.Point(4, 22);
			this.PagePreview.Name = "PagePreview";
			this.PagePreview.Size = new System.Drawing.Size(584, 425);
			this.PagePreview.TabIndex = 3;
			this.PagePreview.Text = "Preview";
			// 
			// PreviewPrint
			// 
			this.PreviewPrint.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.PreviewPrint.Location = new System.Drawing.Point(8, 68);
			this.PreviewPrint.Name = "PreviewPrint";
			this.PreviewPrint.Size = new System.Drawing.Size(572, 351);
			this.PreviewPrint.TabIndex = 5;
			this.PreviewPrint.TabStop = false;
			this.PreviewPrint.Text = "ctrlPreview1";
			this.PreviewPrint.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.PreviewPrint.SizeChanged += new System.EventHandler(this.PreviewPrint_SizeChanged);
			// 
			// PushPDF
			// 
			this.PushPDF.Location = new System.Drawing.Point(516, 20);
			this.PushPDF.Name = "PushPDF";
			this.PushPDF.Size = new System.Drawing.Size(60, 20);
			this.PushPDF.TabIndex = 4;
			this.PushPDF.Text = "PDF";
			this.PushPDF.Click += new System.EventHandler(this.PushPDF_Click);
			// 
			// PushPrint
			// 
			this.PushPrint.Location = new System.Drawing.Point(452, 20);
			this.PushPrint.Name = "PushPrint";
			this.PushPrint.Size = new System.Drawing.Size(60, 20);
			this.PushPrint.TabIndex = 3;
			this.PushPrint.Text = "Print";
			this.PushPrint.Click += new System.EventHandler(this.PushPrint_Click);
			// 
			// LabelPrinter
			// 
			this.LabelPrinter.Location = new System.Drawing.Point(140, 24);
			this.LabelPrinter.Name = "LabelPrinter";
			this.LabelPrinter.Size = new System.Drawing.Size(48, 16);
			this.LabelPrinter.TabIndex = 1;
			this.LabelPrinter.Text = "Printer";
			// 
			// DropPrinter
			// 
			this.DropPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DropPrinter.Location = new System.Drawing.Point(192, 20);
			this.DropPrinter.Name = "DropPrinter";
			this.DropPrinter.Size = new System.Drawing.Size(256, 21);
			this.DropPrinter.TabIndex = 2;
			this.DropPrinter.SelectedIndexChanged += new System.EventHandler(this.DropPrinter_SelectedIndexChanged);
			// 
			// GroupPrint
			// 
			this.GroupPrint.Controls.Add(this.CheckPrintReport);
			this.GroupPrint.Controls.Add(this.CheckPrintCover);
			this.GroupPrint.Location = new System.Drawing.Point(8, 8);
			this.GroupPrint.Name = "GroupPrint";
			this.GroupPrint.Size = new System.Drawing.Size(120, 56);
			this.GroupPrint.TabIndex = 0;
			this.GroupPrint.TabStop = false;
			this.GroupPrint.Text = "Output";
			// 
			// CheckPrintReport
			// 
			this.CheckPrintReport.Location = new System.Drawing.Point(12, 32);
			this.CheckPrintReport.Name = "CheckPrintReport";
			this.CheckPrintReport.Size = new System.Drawing.Size(96, 16);
			this.CheckPrintReport.TabIndex = 1;
			this.CheckPrintReport.Text = "Report";
			this.CheckPrintReport.CheckedChanged += new System.EventHandler(this.CheckPrintReport_CheckedChanged);
			// 
			// CheckPrintCover
			// 
			this.CheckPrintCover.Location = new System.Drawing.Point(12, 16);
			this.CheckPrintCover.Name = "CheckPrintCover";
			this.CheckPrintCover.Size = new System.Drawing.Size(96, 16);
			this.CheckPrintCover.TabIndex = 0;
			this.CheckPrintCover.Text = "Cover";
			this.CheckPrintCover.CheckedChanged += new System.EventHandler(this.CheckPrintCover_CheckedChanged);
			// 
			// MenuMain
			// 
			this.MenuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MainFile,
																					 this.MainView,
																					 this.MainHelp});
			// 
			// MainFile
			// 
			this.MainFile.Index = 0;
			this.MainFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MainFileNew,
																					 this.MainFileLine0,
																					 this.MainFileOpen,
																					 this.MainFileLine1,
																					 this.MainFileSave,
																					 this.MainFileSaveDefault,
																					 this.MainFileLine2,
																					 this.MainFileBackup,
																					 this.MainFileRestore,
																					 this.MainFileLine3,
																					 this.MainFileUpdate,
																					 this.MainFileLine4,
																					 this.MainFileExit});
			this.MainFile.Text = "File";
			// 
			// MainFileNew
			// 
			this.MainFileNew.Index = 0;
			this.MainFileNew.Text = "New";
			this.MainFileNew.Click += new System.EventHandler(this.MainFileNew_Click);
			// 
			// MainFileLine0
			// 
			this.MainFileLine0.Index = 1;
			this.MainFileLine0.Text = "-";
			// 
			// MainFileOpen
			// 
			this.MainFileOpen.Index = 2;
			this.MainFileOpen.Text = "Open";
			this.MainFileOpen.Click += new System.EventHandler(this.MainFileOpen_Click);
			// 
			// MainFileLine1
			// 
			this.MainFileLine1.Index = 3;
			this.MainFileLine1.Text = "-";
			// 
			// MainFileSave
			// 
			this.MainFileSave.Index = 4;
			this.MainFileSave.Text = "Save";
			this.MainFileSave.Click += new System.EventHandler(this.MainFileSave_Click);
			// 
			// MainFileSaveDefault
			// 
			this.MainFileSaveDefault.Index = 5;
			this.MainFileSaveDefault.Text = "Save as Default";
			this.MainFileSaveDefault.Click += new System.EventHandler(this.MainFileSaveDefault_Click);
			// 
			// MainFileLine2
			// 
			this.MainFileLine2.Index = 6;
			this.MainFileLine2.Text = "-";
			// 
			// MainFileBackup
			// 
			this.MainFileBackup.Index = 7;
			this.MainFileBackup.Text = "Backup";
			this.MainFileBackup.Click += new System.EventHandler(this.MainFileBackup_Click);
			// 
			// MainFileRestore
			// 
			this.MainFileRestore.Index = 8;
			this.MainFileRestore.Text = "Restore";
			this.MainFileRestore.Click += new System.EventHandler(this.MainFileRestore_Click);
			// 
			// MainFileLine3
			// 
			this.MainFileLine3.Index = 9;
			this.MainFileLine3.Text = "-";
			// 
			// MainFileUpdate
			// 
			this.MainFileUpdate.Index = 10;
			this.MainFileUpdate.Text = "Internet Update";
			this.MainFileUpdate.Click += new System.EventHandler(this.MainFileUpdate_Click);
			// 
			// MainFileLine4
			// 
			this.MainFileLine4.Index = 11;
			this.MainFileLine4.Text = "-";
			// 
			// MainFileExit
			// 
			this.MainFileExit.Index = 12;
			this.MainFileExit.Text = "Exit";
			this.MainFileExit.Click += new System.EventHandler(this.MainFileExit_Click);
			// 
			// MainView
			// 
			this.MainView.Index = 1;
			this.MainView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MainViewSize});
			this.MainView.Text = "View";
			// 
			// MainViewSize
			// 
			this.MainViewSize.Index = 0;
			this.MainViewSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MainViewSizeSmallest,
																						 this.MainViewSizeSmall,
																						 this.MainViewSizeMedium,
																						 this.MainViewSizeLarge,
																						 this.MainViewSizeLargest});
			this.MainViewSize.Text = "Font Size";
			// 
			// MainViewSizeSmallest
			// 
			this.MainViewSizeSmallest.Index = 0;
			this.MainViewSizeSmallest.Text = "Smallest";
			this.MainViewSizeSmallest.Click += new System.EventHandler(this.MainViewSizeSmallest_Click);
			// 
			// MainViewSizeSmall
			// 
			this.MainViewSizeSmall.Index = 1;
			this.MainViewSizeSmall.Text = "Small";
			this.MainViewSizeSmall.Click += new System.EventHandler(this.MainViewSizeSmall_Click);
			// 
			// MainViewSizeMedium
			// 
			this.MainViewSizeMedium.Index = 2;
			this.MainViewSizeMedium.Text = "Medium";
			this.MainViewSizeMedium.Click += new System.EventHandler(this.MainViewSizeMedium_Click);
			// 
			// MainViewSizeLarge
			// 
			this.MainViewSizeLarge.Index = 3;
			this.MainViewSizeLarge.Text = "Large";
			this.MainViewSizeLarge.Click += new System.EventHandler(this.MainViewSizeLarge_Click);
			// 
			// MainViewSizeLargest
			// 
			this.MainViewSizeLargest.Index = 4;
			this.MainViewSizeLargest.Text = "Largest";
			this.MainViewSizeLargest.Click += new System.EventHandler(this.MainViewSizeLargest_Click);
			// 
			// MainHelp
			// 
			this.MainHelp.Index = 2;
			this.MainHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MainHelpContents,
																					 this.MainHelpLine0,
																					 this.MainHelpTutorial,
																					 this.MainHelpLine1,
																					 this.MainHelpAbout});
			this.MainHelp.Text = "Help";
			// 
			// MainHelpContents
			// 
			this.MainHelpContents.Index = 0;
			this.MainHelpContents.Text = "Contents";
			this.MainHelpContents.Click += new System.EventHandler(this.MainHelpContents_Click);
			// 
			// MainHelpLine0
			// 
			this.MainHelpLine0.Index = 1;
			this.MainHelpLine0.Text = "-";
			// 
			// MainHelpAbout
			// 
			this.MainHelpAbout.Index = 4;
			this.MainHelpAbout.Text = "About";
			this.MainHelpAbout.Click += new System.EventHandler(this.MainHelpAbout_Click);
			// 
			// MainHelpTutorial
			// 
			this.MainHelpTutorial.Index = 2;
			this.MainHelpTutorial.Text = "Tutorial";
			this.MainHelpTutorial.Click += new System.EventHandler(this.MainHelpTutorial_Click);
			// 
			// MainHelpLine1
			// 
			this.MainHelpLine1.Index = 3;
			this.MainHelpLine1.Text = "-";
			// 
			// MAC403bForm
			// 
			this.AcceptButton = this.PushOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.PushCancel;
			this.ClientSize = new System.Drawing.Size(600, 489);
			this.Controls.Add(this.TabMain);
			this.Controls.Add(this.PushCancel);
			this.Controls.Add(this.PushOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.MenuMain;
			this.MinimumSize = new System.Drawing.Size(608, 504);
			this.Name = "MAC403bForm";
			this.Text = "403(b)";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MAC403bForm_Closing);
			this.Load += new System.EventHandler(this.MAC403bForm_Load);
			this.Activated += new System.EventHandler(this.MAC403bForm_Activated);
			this.TabMain.ResumeLayout(false);
			this.PageAgent.ResumeLayout(false);
			this.PageClient.ResumeLayout(false);
			this.PageDescription.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.Page403b.ResumeLayout(false);
			this.GroupSpecial.ResumeLayout(false);
			this.GroupContributions.ResumeLayout(false);
			this.GroupCompensation.ResumeLayout(false);
			this.GroupEmployer.ResumeLayout(false);
			this.PagePreview.ResumeLayout(false);
			this.GroupPrint.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Send form.
		/// </summary>
		public override DialogResult DoForm
		(
			Form the_parent,
			Library.BaseFormMode the_mode,
			Library.Packet data_describe,
			Library.Packet data_person,
			Library.Packet data_in,
			Library.Packet data_out,
			Library.Packet data_optprint,
			Library.Canvas my_canvas,
			ArrayList my_graphs,
			Library.InitFile init_parent,
			Library.ProxySetup proxy_setup,
			Library.StateList the_states
		)
		{
			//
			// Return.
			//
			DialogResult RetVal = DialogResult.None;

			//
			// Splash.
			//
			if (the_parent.Tag is string &&
				String.Compare((string)the_parent.Tag, "Splash", true) == 0)
					the_parent.Visible = false; // Splash on top.

			//
			// Parent.
			//
			Mode = the_mode;
			// Settings not found in this form's file are looked up through the caller's settings
			// file.
			Init.Parent = init_parent;

			//
			// Work path.
			//
			Library.WorkPathType wp_type = Library.WorkPathType.USER;
			// The work folder is per user and keyed by gate and build.
			IPath = Library.WorkPath.FolderBuild
			(
				wp_type,
				ServiceGate,
				UpdateBuild
			);
			IName = "MAC403bForm.Init";
			// The folder must exist before the settings file is moved or loaded into it.
			System.IO.Directory.CreateDirectory(IPath);
			// The settings file is brought from the program folder into the work folder before
			// loading, so later runs read the per-user copy.
			Init.FileMove(RPath + IName, IPath + IName);
			Init.FileLoad(IPath + IName); // over-ride default

			//
			// Res-related.
			//
			Library.ResLoad TheRes = new Library.ResLoad();

			//
			// Proxy-related.
			//
			if (proxy_setup == null)
				p_setup = new Library.ProxySetup();
			else
				p_setup = proxy_setup;

			//
			// States.
			//
			if (the_states == null)
			{
				// Without a state list from the caller a new one is built and overridden from the
				// StateList.Init resource when that loads.
				s_list = new Library.StateList();

				try
				{
					Library.InitFile ListFile = new Library.InitFile();
					ListFile.FileText(TheRes.LoadString(RName +
						"|StateList.Init"));
					// Parse errors are swallowed, keeping the default list contents.
					s_list.Override(ListFile);
				}
				catch{}
				finally
				{
					// In finally, so the default state is set whether or not the resource loaded.
					s_list.Default = DefaultState;
				}
			}
			else s_list = the_states;

			//
			// Font-related.
			//
			font_size = Library.FontSize.StartUp(this.MinimumSize);
			// In INTERNET mode the host supplies the font size through DoAction; a non-int answer
			// keeps the startup size, and the menu is not updated because the View menu is removed
			// for this mode.
			if (Mode == Library.BaseFormMode.INTERNET)
			{
				if (DoAction != null)
				{
					object o = DoAction("GetFontSize");
					if (o is int)
						font_size = (int)o;
				}
			}
			else
			{
				// Otherwise a saved FontSize is validated before use, then the menu check marks
				// are synced to it.
				if (Init.Exists("FontSize"))
					font_size = Library.FontSize.Validate(Init.GetInt32("FontSize"));
				FontSizeMenu();
			}

			//
			// Beta release context.
			//
			LabelActivate.Visible = false;
			// The activation note stays hidden unless DoCredential returns OK with credential
			// data.
			LabelActivate.Text = String.Empty;
			BetaRelease.Reset();
			// The beta packet is optional; a missing file or unreadable markup leaves it reset,
			// making IsBetaUpgrade false and adding nothing to DataIn.
			if (System.IO.File.Exists(RPath + "BetaRelease.NETRes"))
			{
				try
				{
					BetaRelease.MarkupIn(TheRes.LoadString(RPath +
						"BetaRelease.NETRes|BetaRelease.xml"), "Packet");
				}
				catch {}
			}

			//
			// Install-related.
			//
			switch (Mode)
			{
				// INSTALL and STANDALONE run activation and then the update check before the form
				// is shown.
				case Library.BaseFormMode.INSTALL:
				case Library.BaseFormMode.STANDALONE:

					// Credentials.
					switch (DoCredential(the_parent))
					{
						// Each advisor field that the credential record supplies is locked, so
						// PushDataPerson's values from the record cannot be edited.
						case DialogResult.OK:
							// Any credential data shows the help text explaining the locked
							// fields.
							if (CRecord.data.Count > 0)
							{
								LabelActivate.Visible = true;
								LabelActivate.Text = CHelp;
							}
							if (CRecord.HasData("NameFirst"))
								TextAgentNameFirst.Enabled = false;
							if (CRecord.HasData("NameMiddle"))
								TextAgentNameMiddle.Enabled = false;
							if (CRecord.HasData("NameLast"))
								TextAgentNameLast.Enabled = false;
							if (CRecord.HasData("Agency"))
								TextAgentAgency.Enabled = false;
							if (CRecord.HasData("Address"))
								TextAgentAddress.Enabled = false;
							if (CRecord.HasData("City"))
								TextAgentCity.Enabled = false;
							if (CRecord.HasData("StateCode"))
								DropAgentState.Enabled = false;
							if (CRecord.HasData("Zip"))
								TextAgentZip.Enabled = false;
							if (CRecord.HasData("Phone"))
								TextAgentPhone.Enabled = false;
							if (CRecord.HasData("EMail"))
								TextAgentEMail.Enabled = false;
							if (CRecord.HasData("License"))
								TextAgentLicense.Enabled = false;
							break;
						// A cancelled activation aborts the whole run; a None result from
						// DoCredential, when no credential resource exists, continues like OK but
						// locks nothing.
						case DialogResult.Cancel:
							RetVal = DialogResult.Cancel;
							break;
					}

					// Update.
					if (RetVal == DialogResult.None)
					{
						// LastMove and LastGet read the update status from the per-user store.
						Library.AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
						UpdateLast = Library.AppUpdate.LastGet
						(
							ServiceGate,
							UpdateBuild
						); // 2 = working disabled, 1 = working good,
						   // 0 = working to go, -1 = beta exception,
						   // -2 = enabled exception

						// Startup.
						if (Library.StartUp.Run(the_parent, RPath, Info, Init))
						{
							// A true result from StartUp.Run forces status 0 and schedules the
							// tutorial, which MAC403bForm_Activated shows once.
							UpdateLast = 0;
							Init.TokenSet("AutoTutorial", true);
						}

						// Beta release.	
						if (IsBetaUpgrade)
							UpdateLast = -1; // not in registry

						// Decide.
						Library.UpdateAction ua = Library.AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse);
						// UpdateTest also fills UpdateNext for the About dialog; only -1 and 1 are
						// handled and any other result opens the form normally.
						switch ((int)ua)
						{
							case -1: // beta upgrade
								// Beta upgrade builds lose the Internet Update item and its
								// separator.
								MainFile.MenuItems.Remove(MainFileUpdate);
								MainFile.MenuItems.Remove(MainFileLine4);
								break;
							case 1: // ask
								// Status 0 is stored before asking, so a declined or failed update
								// is asked again next run.
								UpdateLast = 0;
								Library.AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
								if
								(
									Library.AppUpdate.UpdateAsk
									(
										the_parent,
										GetFontFactor(GetFontSize()),
										p_setup,
										true
									) == DialogResult.Yes
								)
								{
									// DoInternetUpdate runs before the form is shown, and Abort
									// then skips ShowDialog and the post-dialog update further
									// down.
									bool success = DoInternetUpdate(the_parent);
									if (success)
									{
										UpdateLast = DateTime.Now.Ticks;
										Library.AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
									}
									// Abort is set whether or not the update succeeded; only
									// success records the new tick count.
									RetVal = DialogResult.Abort;
								}
								else RetVal = DialogResult.Cancel;
								break;
						}
					}
					break;

				// In INTERNET mode the host reports the last update state through
				// DoAction("GetUpdateLast"); a missing host or a non-long answer leaves UpdateLast
				// at -1 and runs no check.
				case Library.BaseFormMode.INTERNET:

					// Update.
					UpdateLast = -1; // no update
					if (DoAction != null)
					{
						object putf = DoAction("GetUpdateLast");
						if (putf is long)
						{
							long UpdateRestart = (long)putf;
							// Only -1 and 0 are special markers; any other value is treated as a
							// stored update time and tested below.
							if (UpdateRestart <= 0 && UpdateRestart >= -1)
							{
								// Subtracting -1 maps -1 to case 0 and 0 to case 1, so a host
								// answer of 0 runs activation and the update check.
								switch ((int)(UpdateRestart - -1))
								{
									case 0: // just return from update
										UpdateLast = -1; // no update
										break;
									case 1: // just executed
										// Activation runs only on this first start; Cancel stops
										// the form before it is shown.
										DialogResult dr = DoCredential(the_parent);
										if (dr == DialogResult.Cancel)
											RetVal = DialogResult.Cancel;

										if (RetVal == DialogResult.None)
										{
											Library.AppUpdate.LastMove(ServiceGate, UpdateBuild, Init);
											UpdateLast = Library.AppUpdate.LastGet
											(
												ServiceGate,
												UpdateBuild
											); // 2 = working disabled, 1 = working good,
										   // 0 = working to go, -1 = beta exception,
										   // -2 = enabled exception

										// Beta release.	
											if (IsBetaUpgrade)
												UpdateLast = -1; // not in registry

											// Decide.
											Library.UpdateAction ua = Library.AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse);
											// Unlike the standalone path, only the ASK result is
											// acted on here.
											if (ua == Library.UpdateAction.ASK)
											{
												UpdateLast = 0;
												Library.AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
												if
												(
													Library.AppUpdate.UpdateAsk
													(
														the_parent,
														GetFontFactor(GetFontSize()),
														p_setup,
														true
													) == DialogResult.Yes
												)
												{
													bool success = DoInternetUpdate(the_parent);
													if (success)
													{
														UpdateLast = DateTime.Now.Ticks;
														Library.AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
														// After a successful update the host is told to
														// exit; Abort keeps this form from opening either
														// way.
														DoAction("Exit");
													}
													RetVal = DialogResult.Abort;
												}
												else RetVal = DialogResult.Cancel;
											}
										}
										break;
								}
							}
							else
							{
								// Decide.
								UpdateLast = UpdateRestart;
								// A beta upgrade overrides the host's time with -1 before testing.
								if (IsBetaUpgrade)
									UpdateLast = -1; // not in registry

								Library.UpdateAction ua = Library.AppUpdate.UpdateTest(UpdateDelay, UpdateLast, out UpdateNext, UpdateLapse);
								if (ua == Library.UpdateAction.ASK)
								{
									if
									(
										Library.AppUpdate.UpdateAsk
										(
											the_parent,
											GetFontFactor(GetFontSize()),
											p_setup,
											true
										) == DialogResult.Yes
									)
									{
											// Here the host performs the update itself, and Abort
											// keeps the form closed.
											DoAction("InternetUpdate");
											RetVal = DialogResult.Abort;
									}
									else RetVal = DialogResult.Cancel;
								}
							}
						}
					}
					break;
			}
			// Everything below runs only when activation and update checks did not end the run.
			if (RetVal == DialogResult.None)
			{
				//
				// Ready.
				//
				TheState.Default = s_list.Default;
				// Both state lists are filled from the same StateList; PullDataPerson later casts
				// their selected items to StateItem.
				s_list.DropFill(DropAgentState);
				s_list.DropFill(DropClientState);
				DateClientDOB.MinDate = new DateTime(1900, 1, 1);
				// Both date pickers are limited to today and start at today until case data is
				// pushed in.
				DateClientDOB.MaxDate = DateTime.Today;
				DateClientDOB.Value = DateTime.Today;
				DateHire.MinDate = new DateTime(1900, 1, 1);
				DateHire.MaxDate = DateTime.Today;
				DateHire.Value = DateTime.Today;

				//
				// Restricted.
				//
				// Install or Standalone.
				switch(Mode)
				{
					// INSTALL loses all case-file menu items; both INSTALL and STANDALONE drop the
					// Description tab and the OK/Cancel buttons, and the tab control then fills
					// the client area less a 4-pixel margin.
					case Library.BaseFormMode.INSTALL:
					case Library.BaseFormMode.STANDALONE:
						if (Mode == Library.BaseFormMode.INSTALL)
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
						TabMain.TabPages.Remove(PageDescription);
						this.Controls.Remove(PushOK);
						this.Controls.Remove(PushCancel);
						Rectangle big_r = this.ClientRectangle;
						big_r.Inflate(-4, -4);
						TabMain.Bounds = big_r;
						break;
					// INTERNET mode runs as a bare dialog without File and View menus or the
					// advisor and client tabs; the host decides whether the Description tab stays.
					case Library.BaseFormMode.INTERNET:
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
							object no_description = DoAction("NoDescription");
							if (no_description is bool)
								if ((bool)no_description)
									TabMain.TabPages.Remove(PageDescription);
						}
						break;
				}

				//
				// Help.
				//
				OnlineHelp = "Help\\Help_MAC403b.html";
				OnlineTutor = "Help\\Tutor_MAC403b.NETPresent";
				// The Tutorial item and its separator are removed when the tutorial file is
				// absent, so ShowTutorial is reached only from AutoTutorial then.
				if (!System.IO.File.Exists(RPath + OnlineTutor))
				{
					MainHelp.MenuItems.Remove(MainHelpTutorial);
					MainHelp.MenuItems.Remove(MainHelpLine1);
				}

				//
				// Some data.
				//
				TheStore.TheGate = ServiceGate;
				TheStore.TheBuild = UpdateBuild;
				TheStore.FileDir = "Storage";
				// Each column entry pairs a title with a packet/key path into a saved case, with
				// an optional format as a third part.
				TheStore.Columns.Add("Name,Person/ClientNameReverse");
				TheStore.Columns.Add("Employer,In/EmployerName");
				TheStore.Columns.Add("Year,Out/Yeer");
				TheStore.Columns.Add("Salary,In/SalaryAnnual,$0");
				// The packets are cleared, then Describe, Person, In and OptPrint are seeded from
				// the caller's packets; Out is left empty.
				StoreReset();
				DataDescribe.Reset();
				DataDescribe.Import(data_describe);
				DataPerson.Reset();
				DataPerson.Import(data_person);
				DataIn.Reset();
				DataIn.Import(data_in);
				DataOptPrint.Reset();
				DataOptPrint.Import(data_optprint);

				//
				// Even more data.
				//
				switch(Mode)
				{
					case Library.BaseFormMode.INSTALL:
					case Library.BaseFormMode.STANDALONE:
						// Default storage is prepared in both modes; the case storage only in
						// STANDALONE, because INSTALL has no open or save menu.
						TheStore.MakeDef();
						TheStore.MoveDef(RPath);
						if (Mode == Library.BaseFormMode.STANDALONE)
						{
							TheStore.Make();
							TheStore.Move(RPath);
						}
						// StoreNew replaces the seeded packets with the saved defaults wherever
						// those hold values.
						StoreNew();
						break;
					case Library.BaseFormMode.INTERNET:
						// Opens on Description when the host kept it, otherwise on the 403(b) tab.
						if (TabMain.TabPages.Contains(PageDescription))
							TabMain.SelectedTab = PageDescription;
						else TabMain.SelectedTab = Page403b;
						// Pushing data into controls fires change events that set QuoteDirty, so
						// it is cleared afterwards.
						NoValue();
						TextDescription.Text
							= DataDescribe.GetString("Description");
						PushDataPerson();
						PushDataIn();
						PushDataOptPrint();
						QuoteDirty = false;
						break;
				}
				SetCaption();

				//
				// Run..
				//
				RetVal = this.ShowDialog(the_parent);
				// Abort from the dialog comes from the Internet Update menu, and the update runs
				// after the window is closed.
				if (RetVal == DialogResult.Abort) // update
				{
					if (DoInternetUpdate(the_parent))
					{
						UpdateLast = System.DateTime.Now.Ticks;
						Library.AppUpdate.LastSet(ServiceGate, UpdateBuild, UpdateLast);
					}
				}

				//
				// Internet.
				//
				else if(RetVal == DialogResult.OK)
				{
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
					my_canvas.Reset(String.Empty);
					my_canvas.Import(TheCanvas);
					my_graphs.Clear();
				}
			}

			//
			// Done.
			//
			Init.FileSave(IPath + IName);
			return RetVal;
		}

		/// <summary>
		/// Perform the requested Cred-related action.
		/// </summary>
		public object SubCredFormAction(string Command)
		{
			// Forwards a command from the credential forms to the host's DoAction; returns null
			// when no host handler is set.
			object ret = null;
			if (this.DoAction != null)
				ret = this.DoAction(Command);
			return ret;
		}

		#region Local.

		/// <summary>
		/// Display help file.
		/// </summary>
		private void ShowHelpFile(string anchor)
		{
			// Nothing happens when the help file is missing; a non-empty anchor is appended after
			// '#' to jump within the page.
			if (System.IO.File.Exists(RPath + OnlineHelp))
			{
				string h = RPath + OnlineHelp;
				if (anchor.Length > 0)
					h += "#" + anchor;
				System.Diagnostics.Process.Start("IExplore.exe", h);
			}
		}

		/// <summary>
		/// Show Tutorial.
		/// </summary>
		private void ShowTutorial()
		{
			// The tutorial viewer inherits this form's settings file as its parent.
			if (System.IO.File.Exists(RPath + OnlineTutor))
			{
				Library.FormShow Show = new Library.FormShow();
				Show.RPath = RPath;
				Show.Init.Parent = this.Init;
				Show.TheShow.FileIn(RPath + OnlineTutor);
				Show.DoShow();
				Show = null;
			}
		}

		/// <summary>
		/// Resolve not saved.
		/// </summary>
		private bool StoreResolve()
		{
			// Returns true when there is nothing to save, the user answers No, or the save
			// succeeds; false on Cancel or when validation or saving fails, which stops New, Open
			// and closing.
			bool RetVal = true;
			if (QuoteDirty)
			{
				DialogResult dr = MessageBox.Show("Save changes?", "Confirm",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr != DialogResult.Cancel)
				{
					if (dr == DialogResult.Yes)
					{
						// DoValue is needed first because StoreSave reads the client name from
						// DataPerson, which only a successful pull fills.
						if (DoValue()) RetVal = StoreSave();
						else RetVal = false; // Quote error, data not saved.
					}
				}
				else RetVal = false;
			}
			return RetVal;
		}

		/// <summary>
		/// Reset store.
		/// </summary>
		private void StoreReset()
		{
			// Clears all six packets, including Out and OptGraph, which are never seeded
			// elsewhere.
			DataDescribe.Reset();
			DataPerson.Reset();
			DataIn.Reset();
			DataOut.Reset();
			DataOptPrint.Reset();
			DataOptGraph.Reset();
		}

		/// <summary>
		/// Initialize.
		/// </summary>
		private void StoreNew()
		{
			// Loads the saved default case and shows it like a normal case.
			ArrayList ReturnValue = TheStore.LoadDef();
			StoreArrayIn(ReturnValue);
		}

		/// <summary>
		/// Load Quote from file.
		/// </summary>
		private void StoreLoad()
		{
			// An empty path means the user cancelled the file picker, and the current case is then
			// left untouched.
			string FilePath = TheStore.Select(this, Init, GetFontFactor(GetFontSize()));
			if (FilePath.Length > 0)
			{
				StoreReset();
				ArrayList ReturnValue = TheStore.Load(FilePath);
				StoreArrayIn(ReturnValue);
			}
		}

		/// <summary>
		/// Save Quote to file.
		/// </summary>
		private bool StoreSave()
		{
			bool RetVal = true;
			// The file name comes from the reversed client name passed through the store's filter;
			// a name that filters down to nothing blocks the save.
			string FileFragm = Library.FileStore.Filter
			(
				DataPerson.GetString("ClientNameReverse")
			).Trim();
			if (FileFragm.Length == 0)
			{
				TabMain.SelectedTab = PageClient;
				TextClientNameFirst.Focus();
				MessageBox.Show("Enter the client name", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				RetVal = false;
			}
			else
			{
				// Person, In, Out and OptPrint are written together, so the saved case includes
				// the last calculated results.
				TheStore.Save(StoreArrayOut(), FileFragm);
				QuoteDirty = false;
			}
			return RetVal;
		}

		/// <summary>
		/// Save Quote to default file.
		/// </summary>
		private void StoreSaveDefault()
		{
			// A copy is saved so the live DataPerson keeps the client names.
			Library.Packet SaveDataPerson = new Library.Packet();
			SaveDataPerson.Tag = "Person";
			SaveDataPerson.Import(DataPerson);
			// In STANDALONE the client name keys are dropped so a new case does not start with the
			// previous client; INSTALL keeps them.
			if (Mode == Library.BaseFormMode.STANDALONE)
			{
				SaveDataPerson.DropValue("ClientNameFirst");
				SaveDataPerson.DropValue("ClientNameMiddle");
				SaveDataPerson.DropValue("ClientNameLast");
				SaveDataPerson.DropValue("ClientName");
				SaveDataPerson.DropValue("ClientNameReverse");
			}
			ArrayList SaveArray = new ArrayList();
			SaveArray.Add(SaveDataPerson);
			SaveArray.Add(DataIn);
			SaveArray.Add(DataOptPrint);
			// Defaults hold Person, In and OptPrint only; Out is not stored because it is
			// recalculated.
			TheStore.SaveDef(SaveArray);
		}

		/// <summary>
		/// Use buffer.
		/// </summary>
		private void StoreArrayIn(ArrayList buffer)
		{
			// Only packets tagged Person, In or OptPrint are used, matched ignoring case and
			// spaces; other entries and untagged packets are skipped.
			int LenBuffer = buffer.Count;
			for (int i = 0; i < LenBuffer; i ++)
			{
				if (buffer[i] is Library.Packet)
				{
					Library.Packet ChunkBuffer = (Library.Packet)buffer[i];
					if (ChunkBuffer.Tag != null)
					{
						switch(ChunkBuffer.Tag.ToString().Trim().ToUpper())
						{
							case "PERSON":
								// The Import calls pass false as a second argument, unlike the
								// one-argument Import used in DoForm.
								DataPerson.Import(ChunkBuffer, false);
								break;
							case "IN":
								DataIn.Import(ChunkBuffer, false);
								break;
							case "OPTPRINT":
								DataOptPrint.Import(ChunkBuffer, false);
								break;
						}
					}
				}
			}
			// A blank advisor name with editable name fields opens the advisor tab first;
			// otherwise the client tab opens.
			if (TextAgentNameFirst.Enabled
				&& TextAgentNameMiddle.Enabled
				&& TextAgentNameLast.Enabled
				&& DataPerson.GetString("AgentNameFirst").Trim().Length == 0
				&& DataPerson.GetString("AgentNameMiddle").Trim().Length == 0
				&& DataPerson.GetString("AgentNameLast").Trim().Length == 0)
			{
				TabMain.SelectedTab = PageAgent;
			}
			else
			{
				TabMain.SelectedTab = PageClient;
			}
			// NoValue drops cached results; the pushes fire change events that set QuoteDirty
			// again, hence the final reset.
			NoValue();
			PushDataPerson();
			PushDataIn();
			PushDataOptPrint();
			QuoteDirty = false;
		}

		/// <summary>
		/// Prepare buffer.
		/// </summary>
		private ArrayList StoreArrayOut()
		{
			// The live packets are returned, not copies, so the store sees their current contents.
			ArrayList RetVal = new ArrayList();
			RetVal.Add(DataPerson);
			RetVal.Add(DataIn);
			RetVal.Add(DataOut);
			RetVal.Add(DataOptPrint);
			return RetVal;
		}

		/// <summary>
		/// Pull Info From Data.
		/// </summary>
		private void PullDataDescribe(Boolean mute)
		{
			// The mute argument is not used by this method or the other Pull methods.
			DataDescribe.Reset();
			DataDescribe["Description"] = TextDescription.Text.Trim();
		}

		/// <summary>
		/// Push Data To Windows.
		/// </summary>
		private void PushDataPerson()
		{
			//
			// Resolve.
			//
			if (DataPerson.TestValue("ClientDOB"))
				TheAge.Changed(DataPerson.GetDateTime("ClientDOB"));
			else TheAge.Changed(DataPerson.GetInt32("ClientAge"));
			// The age tracker is fed the birth date when one is stored, otherwise the plain age,
			// before the labels read AgeLast.
			TheState.Changed(TheState.GetStateItem(DropClientState, DataPerson.GetString("ClientStateCode")));

			//
			// Responsible.
			//
			LabelBaseNameValue.Text = DataPerson.GetString("ClientName");
			// The Description tab shows a read-only summary of the client taken from the packet.
			LabelBaseAgeValue.Text = Library.TextForm.SetInteger(TheAge.AgeLast);
			// ClientSex 0 means male and any other value female, matching PullDataPerson's 0 or 1.
			if (DataPerson.GetInt32("ClientSex") == 0)
				LabelBaseSexValue.Text = "Male";
			else LabelBaseSexValue.Text = "Female";
			LabelBaseStateValue.Text = TheState.StateCode;

			//
			// Agent.
			//
			if (CRecord.HasData("NameFirst"))
				TextAgentNameFirst.Text = CRecord.GetData("NameFirst");
			else TextAgentNameFirst.Text = DataPerson.GetString("AgentNameFirst");
			// For every advisor field a value from the credential record wins over the saved case,
			// so locked fields always show activation data.
			if (CRecord.HasData("NameMiddle"))
				TextAgentNameMiddle.Text = CRecord.GetData("NameMiddle");
			else TextAgentNameMiddle.Text = DataPerson.GetString("AgentNameMiddle");
			if (CRecord.HasData("NameLast"))
				TextAgentNameLast.Text = CRecord.GetData("NameLast");
			else TextAgentNameLast.Text = DataPerson.GetString("AgentNameLast");
			if (CRecord.HasData("Agency"))
				TextAgentAgency.Text = CRecord.GetData("Agency");
			else TextAgentAgency.Text = DataPerson.GetString("AgentAgency");
			if (CRecord.HasData("Address"))
				TextAgentAddress.Text = CRecord.GetData("Address");
			else TextAgentAddress.Text = DataPerson.GetString("AgentAddress");
			if (CRecord.HasData("City"))
				TextAgentCity.Text = CRecord.GetData("City");
			else TextAgentCity.Text = DataPerson.GetString("AgentCity");
			if (CRecord.HasData("StateCode"))
				DropAgentState.SelectedItem = TheState.GetStateItem(DropAgentState, CRecord.GetData("StateCode"));
			else DropAgentState.SelectedItem = TheState.GetStateItem(DropAgentState, DataPerson.GetString("AgentStateCode"));
			if (CRecord.HasData("Zip"))
				TextAgentZip.Text = CRecord.GetData("Zip");
			else TextAgentZip.Text = DataPerson.GetString("AgentZip");
			if (CRecord.HasData("Phone"))
				TextAgentPhone.Text = CRecord.GetData("Phone");
			else TextAgentPhone.Text = DataPerson.GetString("AgentPhone");
			if (CRecord.HasData("EMail"))
				TextAgentEMail.Text = CRecord.GetData("EMail");
			else TextAgentEMail.Text = DataPerson.GetString("AgentEMail");
			if (CRecord.HasData("License"))
				TextAgentLicense.Text = CRecord.GetData("License");
			else TextAgentLicense.Text = DataPerson.GetString("AgentLicense");

			//
			// Client.
			//
			TextClientNameFirst.Text = DataPerson.GetString("ClientNameFirst");
			TextClientNameMiddle.Text = DataPerson.GetString("ClientNameMiddle");
			TextClientNameLast.Text = DataPerson.GetString("ClientNameLast");
			TextClientAddress.Text = DataPerson.GetString("ClientAddress");
			TextClientCity.Text = DataPerson.GetString("ClientCity");
			DropClientState.SelectedItem = TheState.GetStateItem(DropClientState, DataPerson.GetString("ClientStateCode"));
			TextClientZip.Text = DataPerson.GetString("ClientZip");
			TextClientPhone.Text = DataPerson.GetString("ClientPhone");
			TextClientEMail.Text = DataPerson.GetString("ClientEMail");
			// With a stored birth date the date picker shows it and the age is derived from it;
			// otherwise only the age is shown and the checkbox is cleared.
			if (DataPerson.TestValue("ClientDOB"))
			{
				DateClientDOB.Value = TheAge.DOB;
				TextClientAge.Text = Library.TextForm.SetInteger(TheAge.AgeLast);
				CheckClientDOB.Checked = true;
			}
			else
			{
				TextClientAge.Text = Library.TextForm.SetInteger(TheAge.AgeLast);
				CheckClientDOB.Checked = false;
			}
			// ResolveDOB then enables the date or the age box to match the checkbox.
			ResolveDOB(CheckClientDOB.Checked);
			if (DataPerson.GetInt32("ClientSex") == 0)
				RadioClientSexMale.Checked = true;
			else RadioClientSexFemale.Checked = true;

			//
			// Note.
			//
			System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
			// Notes travel as bytes in the packet and are decoded as UTF-8 here.
			client_notes = ue.GetString(DataPerson.GetFile("Notes"));
		}

		/// <summary>
		/// Pull Info From Windows.
		/// </summary>
		private void PullDataPerson(Boolean mute)
		{
			// Only INSTALL and STANDALONE rebuild DataPerson from the controls; in INTERNET mode
			// the advisor and client tabs are removed, so the packet keeps what the host passed
			// in.
			switch(Mode)
			{
				default: break;
				case Library.BaseFormMode.INSTALL:
				case Library.BaseFormMode.STANDALONE:

					//
					// Clear.
					//
					DataPerson.Reset();

					//
					// Agency.
					//
					string agent_name_first = TextAgentNameFirst.Text.Trim();
					string agent_name_middle = TextAgentNameMiddle.Text.Trim();
					string agent_name_last = TextAgentNameLast.Text.Trim();
					// Full and reverse names are built once here and stored beside the parts;
					// StoreSave uses ClientNameReverse and DoOutput checks AgentName and
					// ClientName.
					string agent_name = Library.PersonName.NameFull(agent_name_first, agent_name_middle, agent_name_last);
					DataPerson["AgentNameFirst"] = agent_name_first;
					DataPerson["AgentNameMiddle"] = agent_name_middle;
					DataPerson["AgentNameLast"] = agent_name_last;
					DataPerson["AgentName"] = agent_name;
					DataPerson["AgentAgency"] = TextAgentAgency.Text.Trim();
					DataPerson["AgentAddress"] = TextAgentAddress.Text.Trim();
					DataPerson["AgentCity"] = TextAgentCity.Text.Trim();
					Library.StateItem agst = (Library.StateItem)DropAgentState.SelectedItem;
					DataPerson["AgentStateCode"] = agst.StateCode;
					DataPerson["AgentStateName"] = agst.StateName;
					DataPerson["AgentZip"] = TextAgentZip.Text.Trim();
					DataPerson["AgentPhone"] = TextAgentPhone.Text.Trim();
					DataPerson["AgentEMail"] = TextAgentEMail.Text.Trim();
					DataPerson["AgentLicense"] = TextAgentLicense.Text.Trim();

					//
					// Client.
					//
					string nf = TextClientNameFirst.Text.Trim();
					string nm = TextClientNameMiddle.Text.Trim();
					string nl = TextClientNameLast.Text.Trim();
					string name = Library.PersonName.NameFull(nf, nm, nl);
					string rname = Library.PersonName.NameFullReverse(nf, nm, nl);
					DataPerson["ClientNameFirst"] = nf;
					DataPerson["ClientNameMiddle"] = nm;
					DataPerson["ClientNameLast"] = nl;
					DataPerson["ClientName"] = name;
					DataPerson["ClientNameReverse"] = rname;
					DataPerson["ClientAddress"] = TextClientAddress.Text.Trim();
					DataPerson["ClientCity"] = TextClientCity.Text.Trim();
					Library.StateItem st = (Library.StateItem)DropClientState.SelectedItem;
					DataPerson["ClientStateCode"] = st.StateCode;
					DataPerson["ClientStateName"] = st.StateName;
					DataPerson["ClientZip"] = TextClientZip.Text.Trim();
					DataPerson["ClientPhone"] = TextClientPhone.Text.Trim();
					DataPerson["ClientEMail"] = TextClientEMail.Text.Trim();
					// ClientDOB is written only when the checkbox is on, so PushDataPerson's
					// TestValue can tell the two cases apart later.
					if (CheckClientDOB.Checked)
						DataPerson["ClientDOB"] = DateClientDOB.Value;
					DataPerson["ClientAge"] = Library.TextForm.GetInt32(TextClientAge.Text);
					if (RadioClientSexMale.Checked)
						DataPerson["ClientSex"] = 0;
					else DataPerson["ClientSex"] = 1;

					//
					// Note.
					//
					System.Text.UTF8Encoding ue = new System.Text.UTF8Encoding();
					DataPerson["Notes"] = ue.GetBytes(client_notes);

					break;
			}
		}

		/// <summary>
		/// Push Data To Windows.
		/// </summary>
		private void PushDataIn()
		{
			//
			// Range.
			//
			DateTime calc_date = DataIn.GetDateTime("DateIll").Date;
			// A stored year outside year_min..year_max is clamped to the nearest end, so the index
			// calc_year - year_min is always within the list.
			int calc_year = calc_date.Year;
			if (calc_year < year_min)
				calc_year = year_min;
			if (calc_year > year_max)
				calc_year = year_max;
			DropCalcYear.SelectedIndex = calc_year - year_min;
			DateTime hire_date = DataIn.GetDateTime("DateHire").Date;
			// The hire date is clamped into the picker's range, which DoForm sets to end today.
			if (hire_date < DateHire.MinDate)
				hire_date = DateHire.MinDate;
			if (hire_date > DateHire.MaxDate)
				hire_date = DateHire.MaxDate;
			DateHire.Value = hire_date;

			//
			// Rest.
			//
			TextEmployerName.Text = DataIn.GetString("EmployerName");
			TextSalary.Text = Library.TextForm.SetDollar(DataIn.GetDecimal("SalaryAnnual"), 0);
			TextDBPercent.Text = Library.TextForm.SetPercent(DataIn.GetDecimal("DBPercent"), 2);
			TextDCAmount.Text = Library.TextForm.SetDollar(DataIn.GetDecimal("DCAmount"), 0);
			TextThisContrib.Text = Library.TextForm.SetDollar(DataIn.GetDecimal("ThisContrib"), 0);
			TextOtherContrib.Text = Library.TextForm.SetDollar(DataIn.GetDecimal("OtherContrib"), 0);
			CheckOrganization.Checked = DataIn.GetBoolean("Organization");
			TextPriorDCContrib.Text = Library.TextForm.SetDollar(DataIn.GetDecimal("PriorDCContrib"), 0);
			// Prior limit contributions are shown only while ResolvePriorLimit has the field
			// enabled.
			if (TextPriorLimitContrib.Enabled)
				TextPriorLimitContrib.Text = Library.TextForm.SetDollar(DataIn.GetDecimal("PriorLimitContrib"), 0);
		}

		/// <summary>
		/// Pull Info From Windows.
		/// </summary>
		private void PullDataIn(Boolean mute)
		{
			DataIn.Reset();
			// The beta packet's values are copied into DataIn first, so they reach the calculator
			// with every run.
			DataIn.Import(BetaRelease);

			//
			// Version and dates.
			//
			DataIn["Version"] = VNum;
			DataIn["DateOfProposal"] = DateTime.Today;
			// The calculation date is December 31 of the chosen year.
			DataIn["DateIll"] = new DateTime((int)DropCalcYear.SelectedItem, 12, 31);

			//
			// Employer.
			//
			DataIn["DateHire"] = DateHire.Value;
			DataIn["EmployerName"] = TextEmployerName.Text.Trim();

			//
			// Compensation and contributions.
			//
			DataIn["SalaryAnnual"] = Library.TextForm.GetDecimal(TextSalary.Text);
			DataIn["DBPercent"] = Library.TextForm.GetDecimal(TextDBPercent.Text);
			DataIn["DCAmount"] = Library.TextForm.GetDecimal(TextDCAmount.Text);
			DataIn["ThisContrib"] = Library.TextForm.GetDecimal(TextThisContrib.Text);
			DataIn["OtherContrib"] = Library.TextForm.GetDecimal(TextOtherContrib.Text);

			//
			// Special Long Service.
			//
			DataIn["Organization"] = CheckOrganization.Checked;
			DataIn["PriorDCContrib"] = Library.TextForm.GetDecimal(TextPriorDCContrib.Text);
			// When the field is disabled a zero is sent instead of its blank text.
			decimal PriorLimitContrib = 0;
			if (TextPriorLimitContrib.Enabled)
				PriorLimitContrib = Library.TextForm.GetDecimal(TextPriorLimitContrib.Text);
			DataIn["PriorLimitContrib"] = PriorLimitContrib;
		}

		/// <summary>
		/// Push Data To Windows.
		/// </summary>
		private void PushDataOptPrint()
		{
			// Locked checkboxes keep the setting from the constructor; only enabled ones follow
			// the case, where 0 means off and any other number on.
			if (CheckPrintCover.Enabled)
			{
				if (DataOptPrint.GetInt32("PageCover") == 0)
					CheckPrintCover.Checked = false;
				else CheckPrintCover.Checked = true;
			}
			if (CheckPrintReport.Enabled)
			{
				if (DataOptPrint.GetInt32("PageReport") == 0)
					CheckPrintReport.Checked = false;
				else CheckPrintReport.Checked = true;
			}
			if (DropPrinter.Enabled)
			{
				// The default printer is selected first; a case-insensitive name match in the list
				// then replaces it, and no match keeps the default.
				DropPrinter.SelectedItem = TheCanvas.DefaultPrinter;
				string PrinterName = DataOptPrint.GetString("Printer");
				for (int pi = DropPrinter.Items.Count, i = 0; i < pi; i ++)
				{
					if (String.Compare((string)DropPrinter.Items[i], PrinterName, true) == 0)
					{
						DropPrinter.SelectedIndex = i;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Pull Info From Windows.
		/// </summary>
		private void PullDataOptPrint(Boolean mute)
		{
			// Options are rebuilt from the controls as 1 or 0 flags; the printer name is stored
			// only while printing is available.
			DataOptPrint.Reset();
			if (CheckPrintCover.Checked)
				DataOptPrint["PageCover"] = 1;
			else DataOptPrint["PageCover"] = 0;
			if (CheckPrintReport.Checked)
				DataOptPrint["PageReport"] = 1;
			else DataOptPrint["PageReport"] = 0;
			if (DropPrinter.Enabled)
				DataOptPrint["Printer"] = (string)DropPrinter.SelectedItem;
			DataOptPrint["NumberCover"] = number_cover;
		}

		/// <summary>
		/// Set caption.
		/// </summary>
		private void SetCaption()
		{
			// The caption is an optional beta stamp plus a space, then the product name, with an
			// edition suffix in INSTALL and STANDALONE.
			string caption = String.Empty;
			if (BetaRelease.TestValue("StampInput"))
				caption += BetaRelease.GetString("StampInput");
			if (caption.Length > 0)
				caption += " ";
			caption += NameProduct;
			switch (Mode)
			{
				case Library.BaseFormMode.STANDALONE:
				case Library.BaseFormMode.INSTALL:
					caption += " - " + NameCompany + " Edition";
					break;
			}
			this.Text = caption;
		}

		/// <summary>
		/// Resolve age from Date of Birth or vice versa.
		/// </summary>
		private void ResolveDOB(bool enabled)
		{
			bool dob_on = enabled;
			bool dob_off = !enabled;
			// Acts only when the controls disagree with the request, so repeated calls with the
			// same state change nothing.
			if (DateClientDOB.Enabled != dob_on || TextClientAge.Enabled != dob_off)
			{
				DateClientDOB.Enabled = dob_on;
				TextClientAge.Enabled = dob_off;
				if (!enabled)
				{
					// A blank custom format hides the date while it is disabled, and the age box
					// becomes the age source.
					DateClientDOB.CustomFormat = "          ";
					TheAge.Changed(Library.TextForm.GetInt32(TextClientAge.Text));
				}
				else
				{
					DateClientDOB.CustomFormat = "MM/dd/yyyy";
					// The age text is refreshed only when the tracker reports a change from the
					// date.
					if (TheAge.Changed(DateClientDOB.Value))
						TextClientAge.Text = Library.TextForm.SetInteger(TheAge.AgeLast);
				}
			}
		}

		/// <summary>
		/// Resolve prior limit.
		/// </summary>
		private void ResolvePriorLimit()
		{
			bool enabled = true;
			// The field is enabled only when December 31 of the calculation year is not before the
			// hire date plus 15 years: a hire in June of year Y enables it from calculation year
			// Y+15, but not for Y+14.
			DateTime DateCalc = new DateTime((int)DropCalcYear.SelectedItem, 12, 31);
			DateTime DateCompare = DateHire.Value;
			if (DateCalc < DateCompare.AddYears(15))
				enabled = false;
			if (TextPriorLimitContrib.Enabled != enabled)
			{
				// Switching on shows a zero amount; switching off clears the text, which
				// PullDataIn then replaces with 0.
				if (enabled)
				{
					LabelPriorLimitContrib.Enabled = true;
					TextPriorLimitContrib.Enabled = true;
					TextPriorLimitContrib.Text = Library.TextForm.SetDollar(0, 0);
				}
				else
				{
					LabelPriorLimitContrib.Enabled = false;
					TextPriorLimitContrib.Enabled = false;
					TextPriorLimitContrib.Text = String.Empty;
				}
			}
		}

		#endregion

		#region Gug data.

		/// <summary>
		/// Do Value.
		/// </summary>
		private bool DoValue()
		{
			// Runs only when the cached value is stale; returns whether the calculator has
			// produced current results.
			if (!ValidValue)
			{
				QuoteDirty = true;
				// Pending window messages are processed before the controls are read.
				Application.DoEvents();
				bool has_error = false;
				// A Validation error carries the tab and control to show; it leaves ValidValue
				// false so later stages are not built.
				try
				{
					PullDataDescribe(false);
					PullDataPerson(false);
					PullDataIn(false);
				}
				catch (Library.Validation e)
				{
					has_error = true;
					TabMain.SelectedTab = e.TheTab;
					e.TheControl.Focus();
					MessageBox.Show(e.Message, "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				if (!has_error)
				{
					this.Cursor = Cursors.WaitCursor;
					// The same Person and In packets go to the service or to the local calculator,
					// and either fills DataOut.
					if (p_mode == Library.ProxyMode.NETWORK)
					{
						Library.BaseCalcLoad.Service
						(
							this,
							p_setup,
							ServiceURL,
							ServiceTimeout,
							ServiceGate,
							ServiceKey,
							"MAC403bCalc",
							DataPerson,
							DataIn,
							DataOut,
							"Values"
						);
					}
					else Library.BaseCalcLoad.Invoke
					(
						RPath,
						"MAC403bCalc",
						DataPerson,
						DataIn,
						DataOut,
						"Values"
						);
					// The cursor is restored only after a run that returns normally.
					ValidValue = true;
					this.Cursor = Cursors.Default;
				}
			}
			return ValidValue;
		}

		/// <summary>
		/// Do output.
		/// </summary>
		private bool DoOutput()
		{
			// Needs a current calculation; a failed DoValue makes this return false without
			// touching the canvas.
			if (!ValidOutput && DoValue())
			{
				QuoteDirty = true;
				Application.DoEvents();
				bool has_error = false;
				try
				{
					// In INSTALL and STANDALONE the advisor name, advisor company and client name
					// must be present before a report is built; the first missing one is reported.
					switch(Mode)
					{
						case Library.BaseFormMode.INSTALL:
						case Library.BaseFormMode.STANDALONE:

							// Advisor first.
							if (DataPerson.GetString("AgentName").Length == 0)
							{
								throw new Library.Validation
								(
									"Enter the advisor name",
									TextAgentNameFirst
									);
							}
							if (DataPerson.GetString("AgentAgency").Length == 0)
							{
								throw new Library.Validation
									(
									"Enter the advisor company",
									TextAgentAgency
									);
							}
							if (DataPerson.GetString("ClientName").Length == 0)
							{
								throw new Library.Validation
									(
									"Enter the client name",
									TextClientNameFirst
									);
							}
							break;
					}
					PullDataOptPrint(false);
				}
				catch (Library.Validation e)
				{
					has_error = true;
					TabMain.SelectedTab = e.TheTab;
					e.TheControl.Focus();
					MessageBox.Show(e.Message, "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				if (!has_error)
				{
					this.Cursor = Cursors.WaitCursor;

					// Printer.
					string p_name = DataOptPrint.GetString("Printer");
					// The canvas is reset to the chosen printer before drawing so page sizes
					// follow it.
					TheCanvas.Reset(p_name);

					// Do.
					bool DoOut = false;
					// With neither the cover nor the report selected nothing is drawn, yet the
					// output still counts as valid and Print and PDF report it as empty.
					if (DataOptPrint.GetInt32("PageReport") == 1)
						DoOut = true;
					if (DataOptPrint.GetInt32("PageCover") == 1)
						DoOut = true;
					if (DoOut)
					{
						if (p_mode == Library.ProxyMode.NETWORK)
						{
							Library.BasePrintLoad.Service
							(
								this,
								p_setup,
								ServiceURL,
								ServiceTimeout,
								ServiceGate,
								ServiceKey,
								"MAC403bPrint",
								"TIFF",
								DataPerson,
								DataIn,
								DataOut,
								DataOptPrint,
								TheCanvas
							);
						}
						else Library.BasePrintLoad.Invoke
							(
							RPath,
							"MAC403bPrint",
							DataPerson,
							DataIn,
							DataOut,
							DataOptPrint,
							TheCanvas
							);
					}

					// Goody.
					ValidOutput = true;
					// ValidOutput set here stops later visits from redrawing until an input or
					// print option changes.
					this.Cursor = Cursors.Default;
				}
			}
			return ValidOutput;
		}

		/// <summary>
		/// Do Preview.
		/// </summary>
		private bool DoPreview()
		{
			// Builds output first when needed, then renders pages at a resolution fitted to the
			// preview width.
			if (!ValidPreview && DoOutput())
			{
				Application.DoEvents();

				// Resolve.
				int p_res = PreviewPrint.PixelPerInch
				(
					(decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH
				);
				TheCanvas.DrawResolution = p_res;
				TheCanvas.ToPreview(PreviewPrint);

				// Goody.
				ValidPreview = true;
			}
			return ValidPreview;
		}

		/// <summary>
		/// No Value.
		/// </summary>
		private void NoValue()
		{
			// Invalidation cascades: a changed input clears the value, output and preview caches,
			// and always marks the case unsaved.
			QuoteDirty = true;
			if (ValidValue)
			{
				ValidValue = false;
				NoOutput();
			}
		}

		/// <summary>
		/// No Output.
		/// </summary>
		private void NoOutput()
		{
			// Print-option changes enter here, keeping the calculation but discarding the drawn
			// pages and the preview.
			QuoteDirty = true;
			if (ValidOutput)
			{
				ValidOutput = false;
				TheCanvas.Reset(String.Empty);
				NoPreview();
			}
		}

		/// <summary>
		/// No Preview.
		/// </summary>
		private void NoPreview()
		{
			if (ValidPreview)
			{
				ValidPreview = false;
				PreviewPrint.Reset();
			}
		}

		#endregion

		#region Sizer.

		/// <summary>
		/// Private size value.
		/// </summary>
		private int GetFontSize()
		{
			return font_size;
		}

		/// <summary>
		/// Private size value.
		/// </summary>
		private float GetFontFactor(int f_size)
		{
			return Library.FontSize.Factor(f_size);
		}

		/// <summary>
		/// Set and reset font size.
		/// </summary>
		private void FontSizeChange(int f_size)
		{
			// Applies a new size index, moves the menu check mark, rescales the form and stores
			// the index in the settings file.
			font_size = f_size;
			FontSizeMenu(); // checks
			ResolveSizer();
			Init.TokenSet("FontSize", font_size);
		}

		/// <summary>
		/// Font size menu.
		/// </summary>
		private void FontSizeMenu()
		{
			// The check follows item position, so the size indices 0 to 4 must stay in the same
			// order as the menu items.
			for (int pi = MainViewSize.MenuItems.Count, i = 0; i < pi; i ++)
			{
				if (i == font_size)
					MainViewSize.MenuItems[i].Checked = true;
				else MainViewSize.MenuItems[i].Checked = false;
			}
		}
		
		/// <summary>
		/// Resolve sizer.
		/// </summary>
		private void ResolveSizer()
		{
			// Font factor.
			float f_factor = GetFontFactor(GetFontSize());

			// Sizer.
			TheSizer.Update(f_factor);
			// The minimum form size is scaled with the same factor as the controls.
			TheSizer.FormMin(f_factor);
		}

		#endregion

		#region Menu handlers.

		private void MAC403bForm_Load(object sender, System.EventArgs e)
		{
			// Controls are scaled before saved window placement is applied.
			ResolveSizer();
			Init.FormLoad(this);
		}

		private void MAC403bForm_Closing(object sender, CancelEventArgs e)
		{
			// INSTALL always saves the current entries as defaults without validation; STANDALONE
			// asks to save and can cancel closing; INTERNET with OK must produce output and, when
			// its tab exists, a description.
			switch(Mode)
			{
				case Library.BaseFormMode.INSTALL:
					PullDataDescribe(true);
					PullDataPerson(true);
					PullDataIn(true);
					PullDataOptPrint(true);
					StoreSaveDefault();
					break;
				case Library.BaseFormMode.STANDALONE:
					if (!StoreResolve())
						e.Cancel = true;
					break;
				case Library.BaseFormMode.INTERNET:
					if (this.DialogResult == DialogResult.OK)
					{
						if (DoOutput())
						{
							if (TabMain.TabPages.Contains(PageDescription) &&
								DataDescribe.GetString("Description").Length == 0)
							{
								TabMain.SelectedTab = PageDescription;
								TextDescription.Focus();
								MessageBox.Show("Enter a description", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								e.Cancel = true;
							}
						}
						else e.Cancel = true;
					}
					break;
			}
			// Window placement is saved only when the form is really closing.
			if (!e.Cancel)
				Init.FormSave(this);
		}

		private void MAC403bForm_Activated(object sender, System.EventArgs e)
		{
			// AutoTutorial is set by DoForm after a first-run startup; the tutorial is shown once
			// and the token cleared.
			if (Init.Exists("AutoTutorial"))
			{
				if (Init.GetBoolean("AutoTutorial"))
					ShowTutorial();
				Init.TokenClear("AutoTutorial");
			}
		}

		private void MainFileNew_Click(object sender, System.EventArgs e)
		{
			// New first resolves unsaved edits, then clears all packets and loads the defaults.
			if (StoreResolve())
			{
				StoreReset();
				StoreNew();
			}
		}

		private void MainFileOpen_Click(object sender, System.EventArgs e)
		{
			if (StoreResolve())
				StoreLoad();
		}

		private void MainFileSave_Click(object sender, System.EventArgs e)
		{
			// Recalculates before saving so the file holds current input and results.
			if (DoValue())
				StoreSave();
		}

		private void MainFileSaveDefault_Click(object sender, System.EventArgs e)
		{
			// Reads all controls directly, without validation or calculation, before saving
			// defaults.
			PullDataDescribe(true);
			PullDataPerson(true);
			PullDataIn(true);
			PullDataOptPrint(true);
			StoreSaveDefault();
		}

		private void MainFileBackup_Click(object sender, System.EventArgs e)
		{
			TheStore.Backup(this, Init, GetFontFactor(GetFontSize()));
		}

		private void MainFileRestore_Click(object sender, System.EventArgs e)
		{
			TheStore.Restore(this, Init, GetFontFactor(GetFontSize()));
		}

		private void MainFileUpdate_Click(object sender, System.EventArgs e)
		{
			// Beta builds only get an information message.
			if (IsBetaUpgrade)
			{
				MessageBox.Show
				(
					this,
					"This beta version of the software cannot use internet update.",
					"Beta Version",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
				);
				return;
			}
			// A Yes answer closes the dialog with Abort, and DoForm then runs the update.
			if
			(
				Library.AppUpdate.UpdateAsk
				(
					this,
					GetFontFactor(GetFontSize()),
					p_setup,
					false
				) == DialogResult.Yes
			)
				this.DialogResult = DialogResult.Abort;
		}

		private void MainFileExit_Click(object sender, System.EventArgs e)
		{
			// Closing with Cancel still goes through MAC403bForm_Closing, so STANDALONE asks to
			// save first.
			this.DialogResult = DialogResult.Cancel;
		}

		private void MainViewSizeSmallest_Click(object sender, System.EventArgs e)
		{
			FontSizeChange((int)FontFactor.Smallest);
		}

		private void MainViewSizeSmall_Click(object sender, System.EventArgs e)
		{
			FontSizeChange((int)FontFactor.Small);
		}

		private void MainViewSizeMedium_Click(object sender, System.EventArgs e)
		{
			FontSizeChange((int)FontFactor.Medium);
		}

		private void MainViewSizeLarge_Click(object sender, System.EventArgs e)
		{
			FontSizeChange((int)FontFactor.Large);
		}

		private void MainViewSizeLargest_Click(object sender, System.EventArgs e)
		{
			FontSizeChange((int)FontFactor.Largest);
		}

		private void MainHelpContents_Click(object sender, System.EventArgs e)
		{
			ShowHelpFile(String.Empty);
		}

		private void MainHelpTutorial_Click(object sender, System.EventArgs e)
		{
			ShowTutorial();
		}

		private void MainHelpAbout_Click(object sender, System.EventArgs e)
		{
			// Credential details and the next update time filled by UpdateTest are passed for
			// display.
			string code = CRecord.code;
			string on = CRecord.date_on;
			string off = CRecord.date_off;
			FormAbout About = new FormAbout(RName, code, on, off, UpdateNext, CompanyLink);
			About.Text = "About " + NameProduct;
			About.ShowDialog(this);
			About.Dispose();
			About = null;
		}


		#endregion

		#region Tab controls.

		private void TabMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The handler can also run while pages are added or removed before the window exists;
			// the check keeps the preview from building then.
			if (this.IsHandleCreated) // fixes constructor bug
			{
				Application.DoEvents();
				// Only the Preview tab does work, building whatever stage is stale.
				switch(TabMain.SelectedTab.Name)
				{
					case "PagePreview":
						DoPreview();
						break;
				}
			}
		}
		#endregion

		#region Agent controls.

		private void TextAgentNameFirst_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentNameMiddle_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentNameLast_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentAgency_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentAddress_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentCity_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void DropAgentState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentZip_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentPhone_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentEMail_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextAgentLicense_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		#endregion

		#region Client controls.

		private void TextClientNameFirst_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientNameMiddle_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientNameLast_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientAddress_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientCity_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void DropClientState_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The state tracker is updated before the cached results are dropped.
			TheState.Changed((Library.StateItem)DropClientState.SelectedItem);
			NoValue();
		}

		private void TextClientZip_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientPhone_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientEMail_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void CheckClientDOB_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching between birth date and age entry changes which control is the age source.
			ResolveDOB(CheckClientDOB.Checked);
			NoValue();
		}

		private void DateClientDOB_ValueChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void DateClientDOB_Leave(object sender, System.EventArgs e)
		{
			// Leaving the date picker recalculates the age shown in the age box.
			if (TheAge.Changed(DateClientDOB.Value))
				TextClientAge.Text = Library.TextForm.SetInteger(TheAge.AgeLast);
		}

		private void TextClientAge_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void TextClientAge_Leave(object sender, System.EventArgs e)
		{
			// The age text is normalised by reading it as an integer and writing it back, and that
			// number becomes the tracked age.
			TextClientAge.Text = Library.TextForm.SetInteger(Library.TextForm.GetInt32(TextClientAge.Text));
			TheAge.Changed(Library.TextForm.GetInt32(TextClientAge.Text));
		}

		private void RadioClientSexMale_CheckedChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void RadioClientSexFemale_CheckedChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void PushNotes_Click(object sender, System.EventArgs e)
		{
			// The notes dialog works on a copy; the notes change and results are invalidated only
			// on OK.
			FormNotes client_notes_form = new FormNotes(GetFontFactor(GetFontSize()));
			client_notes_form.Init.Parent = Init;
			client_notes_form.TextNotes.Text = client_notes;
			DialogResult dr = client_notes_form.ShowDialog(this);
			if (dr == DialogResult.OK)
			{
				client_notes = client_notes_form.TextNotes.Text;
				NoValue();
			}
			client_notes_form.Dispose();
		}

		#endregion

		#region 403(b) controls.

		private void TextDescription_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}

		private void DateHire_ValueChanged(object sender, System.EventArgs e)
		{
			NoValue();
			// Hire date and calculation year both feed ResolvePriorLimit because both enter its
			// 15-year test.
			ResolvePriorLimit();
		}

		private void TextEmployerName_TextChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}
		
		private void DropCalcYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NoValue();
			ResolvePriorLimit();
		}

		private void TextSalary_Enter(object sender, System.EventArgs e)
		{
			// On entry the formatted text is kept in Tag and replaced with the plain number for
			// editing; on leave the value is reformatted and results are invalidated only if the
			// text differs, so tabbing through a field recalculates nothing.
			TextSalary.Tag = TextSalary.Text;
			TextSalary.Text = Library.TextForm.GetDecimal(TextSalary.Text).ToString();
		}

		private void TextSalary_Leave(object sender, System.EventArgs e)
		{
			// The amount is shown in dollar format with no decimals.
			TextSalary.Text = Library.TextForm.SetDollar(Library.TextForm.GetDecimal(TextSalary.Text), 0);
			if (TextSalary.Text != (string)TextSalary.Tag)
				NoValue();
		}

		private void TextDBPercent_Enter(object sender, System.EventArgs e)
		{
			TextDBPercent.Tag = TextDBPercent.Text;
			TextDBPercent.Text = Library.TextForm.GetDecimal(TextDBPercent.Text).ToString();
		}

		private void TextDBPercent_Leave(object sender, System.EventArgs e)
		{
			// The percent is reformatted with two decimals before being compared with the text
			// saved on entry.
			TextDBPercent.Text = Library.TextForm.SetPercent(Library.TextForm.GetDecimal(TextDBPercent.Text), 2);
			if (TextDBPercent.Text != (string)TextDBPercent.Tag)
				NoValue();
		}

		private void TextDCAmount_Enter(object sender, System.EventArgs e)
		{
			TextDCAmount.Tag = TextDCAmount.Text;
			TextDCAmount.Text = Library.TextForm.GetDecimal(TextDCAmount.Text).ToString();
		}

		private void TextDCAmount_Leave(object sender, System.EventArgs e)
		{
			TextDCAmount.Text = Library.TextForm.SetDollar(Library.TextForm.GetDecimal(TextDCAmount.Text), 0);
			if (TextDCAmount.Text != (string)TextDCAmount.Tag)
				NoValue();
		}

		private void TextThisContrib_Enter(object sender, System.EventArgs e)
		{
			TextThisContrib.Tag = TextThisContrib.Text;
			TextThisContrib.Text = Library.TextForm.GetDecimal(TextThisContrib.Text).ToString();
		}

		private void TextThisContrib_Leave(object sender, System.EventArgs e)
		{
			TextThisContrib.Text = Library.TextForm.SetDollar(Library.TextForm.GetDecimal(TextThisContrib.Text), 0);
			if (TextThisContrib.Text != (string)TextThisContrib.Tag)
				NoValue();
		}

		private void TextOtherContrib_Enter(object sender, System.EventArgs e)
		{
			TextOtherContrib.Tag = TextOtherContrib.Text;
			TextOtherContrib.Text = Library.TextForm.GetDecimal(TextOtherContrib.Text).ToString();
		}

		private void TextOtherContrib_Leave(object sender, System.EventArgs e)
		{
			TextOtherContrib.Text = Library.TextForm.SetDollar(Library.TextForm.GetDecimal(TextOtherContrib.Text), 0);
			if (TextOtherContrib.Text != (string)TextOtherContrib.Tag)
				NoValue();
		}

		private void CheckOrganization_CheckedChanged(object sender, System.EventArgs e)
		{
			NoValue();
		}
		
		private void TextPriorDCContrib_Enter(object sender, System.EventArgs e)
		{
			TextPriorDCContrib.Tag = TextPriorDCContrib.Text;
			TextPriorDCContrib.Text = Library.TextForm.GetDecimal(TextPriorDCContrib.Text).ToString();
		}

		private void TextPriorDCContrib_Leave(object sender, System.EventArgs e)
		{
			TextPriorDCContrib.Text = Library.TextForm.SetDollar(Library.TextForm.GetDecimal(TextPriorDCContrib.Text), 0);
			if (TextPriorDCContrib.Text != (string)TextPriorDCContrib.Tag)
				NoValue();
		}

		private void TextPriorLimitContrib_Enter(object sender, System.EventArgs e)
		{
			TextPriorLimitContrib.Tag = TextPriorLimitContrib.Text;
			TextPriorLimitContrib.Text = Library.TextForm.GetDecimal(TextPriorLimitContrib.Text).ToString();
		}

		private void TextPriorLimitContrib_Leave(object sender, System.EventArgs e)
		{
			TextPriorLimitContrib.Text = Library.TextForm.SetDollar(Library.TextForm.GetDecimal(TextPriorLimitContrib.Text), 0);
			if (TextPriorLimitContrib.Text != (string)TextPriorLimitContrib.Tag)
				NoValue();
		}
		#endregion

		#region Preview controls.

		private void CheckPrintCover_CheckedChanged(object sender, System.EventArgs e)
		{
			// Print options keep the calculation and discard only the output; the preview is
			// rebuilt at once when it is on screen.
			NoOutput();
			if (PreviewPrint.Visible)
				DoPreview();
		}

		private void CheckPrintReport_CheckedChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
				DoPreview();
		}

		private void DropPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			NoOutput();
			if (PreviewPrint.Visible)
				DoPreview();
		}

		private void PushPrint_Click(object sender, System.EventArgs e)
		{
			// Zero pages means no output has been built or neither page type is selected.
			if (TheCanvas.PageTotal == 0)
			{
				MessageBox.Show("The output is empty.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Preflight.
			if (TheCanvas.Status())
			{
				MessageBox.Show("The selected printer is offline, out of paper, or otherwise unavailable.\r\nPlease correct the problem or select a different printer.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Print.
			this.Cursor = Cursors.WaitCursor;
			TheCanvas.Print("MAC 403(b) Report");
			this.Cursor = Cursors.Default;
		}

		private void PushPDF_Click(object sender, System.EventArgs e)
		{
			if (TheCanvas.PageTotal == 0)
			{
				MessageBox.Show("The output is empty.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			SaveFileDialog PDFs = new SaveFileDialog();
			PDFs.Filter = "Adobe PDF Files (*.PDF)|*.PDF";
			// The last export path is remembered in the settings file and offered again.
			PDFs.FileName = Init.GetString("ExportPDF");
			PDFs.RestoreDirectory = true;
			if (PDFs.ShowDialog(this) == DialogResult.OK)
			{
				Init.TokenSet("ExportPDF", PDFs.FileName);
				Application.DoEvents();
				this.Cursor = Cursors.WaitCursor;
				try
				{
					// Any export failure, such as the file being open elsewhere, only shows a
					// message and leaves the stored path updated.
					TheCanvas.ExportToPDF(PDFs.FileName);
				}
				catch
				{
					MessageBox.Show(this,
						"Cannot export to PDF (is the file being used by another process?)",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
				this.Cursor = Cursors.Default;
			}
			PDFs.Dispose();
		}

		private void PreviewPrint_SizeChanged(object sender, System.EventArgs e)
		{
			// Resizing redraws every page, canvas pages numbered from 1 and preview slots from 0,
			// and only when the computed resolution changes; a hidden preview is dropped so it is
			// rebuilt when next shown.
			if (this.WindowState != FormWindowState.Minimized)
			{
				if (PreviewPrint.Visible)
				{
					int p_res = PreviewPrint.PixelPerInch
					(
						(decimal)TheCanvas.PageMaxWidth / TheCanvas.TWIPS_PER_INCH
					);
					if (TheCanvas.DrawResolution != p_res)
					{
						TheCanvas.DrawResolution = p_res;
						for (int pi = TheCanvas.PageTotal, i = 0; i < pi; i ++)
							PreviewPrint[i] = TheCanvas.Draw(i + 1);
					}
				}
				else NoPreview();
			}
		}

		#endregion

		#region Cred.

		/// <summary>
		/// Do Credential Registration.
		/// </summary>
		private DialogResult DoCredential(Form the_parent)
		{
			//
			// Return value.
			//
			DialogResult RetVal = DialogResult.None;

			//
			// Create Cred blank.
			//
			CRecord.Clear();

			//
			// Find Cred resource.
			//
			bool traditional = false;
			// Without a Credential.Init resource activation is skipped and None is returned, which
			// DoForm treats as a normal start.
			Library.ResLoad TheRes = new Library.ResLoad();
			Library.InitFile CredFile = new Library.InitFile();
			try
			{
				string CredStream
					= TheRes.LoadString(RName + "|Credential.Init");
				CredFile.FileText(CredStream);
				traditional = true;
			}
			catch {}

			//
			// Traditional method.
			//
			if (traditional)
			{
				//
				// Explode Cred File into Fields.
				//
				string NameDatabase = CredFile.GetString(CredFile.TokenAssert("NameDatabase"));
				string NameTable = CredFile.GetString(CredFile.TokenAssert("NameTable"));
				string NameField = CredFile.GetString("NameField");
				// The credential record's fields are defined by the NameField setting before
				// registration fills them.
				CRecord.Parse(NameField);
				int UserRun = CredFile.GetInt32("Trial");
				bool AllowReq = CredFile.GetBoolean("Validate");

				//
				// Decode.
				//
				string FormName = CredFile.GetString("FormName");
				string Help = CredFile.GetString("Help");
				// A Help setting replaces the built-in text shown under the locked advisor fields.
				if (Help.Length > 0)
					CHelp = Help;
				else CHelp = "To change the information in any of the above disabled fields call:\r\n    TelnoVio, Inc.\r\n    (555) 555-0100\r\n\r\nSelect the Help|About... menu for additional information.";
				// Moves any older activation record into the per-user location for this gate and
				// build before registering.
				Library.Credential.MoveRecord
				(
					Library.WorkRegType.APPINITUSER,
					"TelnoVio\\" + ServiceGate + "\\Activate\\" + UpdateBuild,
					ServiceGate,
					UpdateBuild
				);

				//
				// Execute.
				//
				try
				{
					RetVal = Library.Credential.Register
					(
						ServiceURL,
						ServiceTimeout,
						ServiceGate,
						ServiceKey,
						UpdateBuild,
						NameDatabase,
						NameTable,
						AllowReq,
						RPath,
						FormName,
						the_parent,
						CRecord,
						UserRun,
						Init,
						p_setup,
						s_list,
						new Library.CallbackCredFormAction(this.SubCredFormAction)
					);
					if (RetVal == DialogResult.OK)
					{
						try
						{
							// The credential's end date, as ticks, becomes UpdateLapse for the
							// update test; a date that fails to parse is ignored and the previous
							// value kept.
							this.UpdateLapse
								= Convert.ToDateTime(CRecord.date_off).Ticks;
						}
						catch {}
					}
				}
				catch (Exception rx)
				{
					// Show message box.
					Library.CredRegErr form1 = new Library.CredRegErr(DisabledHead, DisabledBody, CRecord.code);
					switch
					(
						form1.Message
						(
							the_parent,
							rx.Message
						)
					)
					{
						// Re-register removes the activation and starts a new copy of the program;
						// Update runs an internet update; every error path returns Cancel so this
						// run stops.
						case Library.CredRegErrFix.REREGISTER:
							Library.Credential.Unregister(ServiceGate, UpdateBuild);
							System.Diagnostics.Process.Start(Application.ExecutablePath);
							break;
						case Library.CredRegErrFix.UPDATE:
							bool success = DoInternetUpdate(the_parent);
							if (success)
							{
								UpdateLast = DateTime.Now.Ticks;
								Library.AppUpdate.LastSet(
									ServiceGate,
									UpdateBuild,
									UpdateLast);
							}
							break;
					}
					RetVal = DialogResult.Cancel;
				}
			}

			//
			// Done.
			//
			return RetVal;
		}

		/// <summary>
		/// Do Internet Update.
		/// </summary>
		private bool DoInternetUpdate(Form the_parent)
		{
			bool RetVal = false;
			try
			{
				// Get.
				string credupdate = Library.AppUpdate.Invoke(the_parent, p_setup, ServiceURL, ServiceTimeout, ServiceGate, ServiceKey, UpdateBuild, RPath, CRecord.guid);

				// Update registry.
				try
				{
					// The update returns credential markup; when it parses, the record is written
					// back to the registry, and failures there still count as a successful update.
					if (CRecord.MarkupIn(credupdate))
						Library.Credential.RegistryPut(ServiceGate, UpdateBuild, CRecord);
				}
				catch{}

				// Success.
				RetVal = true;
			}
			catch (Exception nx)
			{
				// Show message box.
				Library.AppUpdateErr form1 = new Library.AppUpdateErr(DisabledHead, DisabledBody, CRecord.code);
				Library.AppUpdateErrFix what = form1.Message(the_parent, nx.Message);
				switch (what)
				{
					// Only re-registration is acted on; it removes the activation and starts a new
					// copy of the program, and the method returns false.
					case Library.AppUpdateErrFix.REREGISTER:
						Library.Credential.Unregister(ServiceGate, UpdateBuild);
						System.Diagnostics.Process.Start(Application.ExecutablePath);
						break;
				}
			}
			return RetVal;
		}

		#endregion
	}
}
