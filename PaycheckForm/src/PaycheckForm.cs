/*
 * Builds the main window of a paycheck and 401k calculator. The constructor first creates the
 * designer controls, then sets up the data packets, graph, canvas and printer list. Next it reads
 * an initialization text stored in the resource file, whose keys override built-in defaults for
 * naming, the web service, update checks, disabled-state messages and company links. Those
 * settings are copied into the base form's Info table. Most fields are controls and working state
 * that other parts of this partial class fill and read; here they only get starting values.
 * Dispose releases the designer container, then lets the base form finish.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Library;

namespace PaycheckForm
{
	/// <summary>
	/// The Paycheck Analysis Calculator, a 401k calculator for an employee.
	/// </summary>
	public partial class PaycheckForm : Library.BaseForm
	{
		/// <summary>
		/// These control fields are created by InitializeComponent, which the constructor calls
		/// first. Any line that reaches DropPrinter, PushPrint, PushPDF or DropPreEmployerMatch
		/// must come after that call.
		/// </summary>
		private System.Windows.Forms.Button PushCancel;
		private System.Windows.Forms.Button PushOK;
		private System.Windows.Forms.TabControl TabMain;
		private System.Windows.Forms.MainMenu MenuMain;
		private System.Windows.Forms.MenuItem MainFile;
		private System.Windows.Forms.MenuItem MainView;
		private System.Windows.Forms.MenuItem MainHelp;
		private System.Windows.Forms.TabPage PageAgent;
		private System.Windows.Forms.TabPage PageClient;
		private System.Windows.Forms.TabPage PageDescription;
		private System.Windows.Forms.TabPage PageWithhold;
		private System.Windows.Forms.TabPage PagePaycheck;
		private System.Windows.Forms.TabPage PageOptions;
		private System.Windows.Forms.TabPage PageGraph;
		private System.Windows.Forms.TabPage PagePreview;
		private System.Windows.Forms.TabPage PagePresent;
		private System.Windows.Forms.MenuItem MainFileNew;
		private System.Windows.Forms.MenuItem MainFileLine0;
		private System.Windows.Forms.MenuItem MainFileOpen;
		private System.Windows.Forms.MenuItem MainFileLine1;
		private System.Windows.Forms.MenuItem MainFileSave;
		private System.Windows.Forms.MenuItem MainFileSaveDefault;
		private System.Windows.Forms.MenuItem MainFileUpdate;
		private System.Windows.Forms.MenuItem MainFileExit;
		private System.Windows.Forms.MenuItem MainViewSize;
		private System.Windows.Forms.MenuItem MainViewSizeSmallest;
		private System.Windows.Forms.MenuItem MainViewSizeSmall;
		private System.Windows.Forms.MenuItem MainViewSizeMedium;
		private System.Windows.Forms.MenuItem MainViewSizeLarge;
		private System.Windows.Forms.MenuItem MainViewSizeLargest;
		private System.Windows.Forms.MenuItem MainHelpContents;
		private System.Windows.Forms.MenuItem MainHelpLine0;
		private System.Windows.Forms.MenuItem MainHelpAbout;
		//
		private string RName;
		/// <summary>
		/// Built in the constructor with this form as its argument, so it is tied to this window's
		/// instance.
		/// </summary>
		private Sizer TheSizer;
		//
		private string IPath;
		private string IName;
		/// <summary>
		/// Starts as an empty InitFile. It is separate from the local ResInit that the constructor
		/// reads resource settings from.
		/// </summary>
		private InitFile Init;
		private BaseFormMode Mode;
		/// <summary>
		/// The constructor gives each of these seven packets a distinct Tag string, In and Out
		/// among them, so they can be told apart.
		/// </summary>
		private Packet DataDescribe, DataPerson, DataIn, DataOut, DataFind, DataOptPrint, DataOptGraph;
		//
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
		//
		private Button PushNotes;
		private RadioButton RadioClientSexFemale;
		private RadioButton RadioClientSexMale;
		private Label LabelClientSex;
		private TextBox TextClientAge;
		private Label LabelClientAge;
		private CheckBox CheckClientDOB;
		private CtrlDate DateClientDOB;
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
		//
		private GroupBox GroupPersonal;
		private Label LabelBaseStateValue;
		private Label LabelBaseState;
		private Label LabelBaseSexValue;
		private Label LabelBaseSex;
		private Label LabelBaseAgeValue;
		private Label LabelBaseAge;
		private Label LabelBaseNameValue;
		private Label LabelBaseName;
		//
		private TextBox TextDescription;
		private Label LabelDescription;
		private Label LabelGraphText;
		private GroupBox GroupGraph;
		private RadioButton RadioGraph0;
		private Label LabelGraphNote;
		private PictureBox PictureGraph;
		internal Button PushPDF;
		internal Button PushPrint;
		internal Label LabelPrinter;
		internal ComboBox DropPrinter;
		private GroupBox GroupPrint;
		private CheckBox CheckPrintGraph;
		private CheckBox CheckPrintCover;
		private CtrlPreview PreviewPrint;
		private RadioButton RadioPresent0;
		private Button PushPresentStart;
		private CheckBox CheckPrintComparison;
		private CheckBox CheckPrintOverview;
		//
		private GroupBox GroupSalary;
		private ComboBox DropPayPerYear;
		private Label LabelPayPerYear;
		private Label LabelGross;
		private TextBox TextGross;
		//
		private GroupBox GroupPre;
		private GroupBox GroupAfter;
		//
		private TextBox TextPreDBPlan;
		private Label LabelPreDBPlan;
		private TextBox TextPreLife;
		private Label LabelPreLife;
		private TextBox TextPreHealth;
		private Label LabelPreHealth;
		private TextBox TextPreOther;
		private Label LabelPreOther;
		//
		private TextBox TextAfterOther;
		private Label LabelAfterOther;
		private TextBox TextAfterHealth;
		private Label LabelAfterHealth;
		private TextBox TextAfterLife;
		private Label LabelAfterLife;
		private TextBox TextAfterDBPlan;
		private Label LabelAfterDBPlan;
		private TextBox TextAfterUnion;
		private Label LabelAfterUnion;
		private TextBox TextAfterSavings;
		private Label LabelAfterSavings;
		//
		private GroupBox GroupFederal;
		private ComboBox DropFederalStatus;
		private Label LabelFederalStatus;
		private TextBox TextFederalExempt;
		private Label LabelFederalExempt;
		private TextBox TextFederalAdd;
		private Label LabelFederalAdd;
		private GroupBox GroupState;
		private TextBox TextStateAdd;
		private Label LabelStateAdd;
		private TextBox TextStateExempt;
		private Label LabelStateExempt;
		private ComboBox DropStateStatus;
		private Label LabelStateStatus;
		private GroupBox GroupWithhold;
		private TextBox TextWithState;
		private Label LabelWithState;
		private TextBox TextWithFederal;
		private Label LabelWithFederal;
		private Button PushWithFederal;
		private Button PushWithState;
		private GroupBox GroupOption;
		private Button PushOptionReset;
		private Button PushOptionTransfer;
		private GroupBox GroupSummary;
		private Label LabelAmountTotal;
		private Label LabelChangeTotal;
		private Label LabelAmountSavings;
		private Label LabelChangeSavings;
		private Label LabelAmountFederal;
		private Label LabelChangeFederal;
		private Label LabelAmountState;
		private Label LabelChangeState;
		private Label LabelRevisedPay;
		private Label LabelAmountPay;
		private Label LabelChangePay;
		private TextBox TextChangePay;
		private TextBox TextPreEmployeeAmt;
		private TextBox TextPreEmployeePct;
		private Label LabelPreEmployee;
		private Label LabelAmountEmployer;
		private Label LabelChangeEmployer;
		private Label LabelAmountEmployee;
		private Label LabelChangeEmployee;
		private Label LabelPreEmployeePct;
		private Label LabelPreEmployeeAmt;
		/// <summary>
		/// The null here is replaced by a new CredRecord in the constructor, so code running after
		/// construction finds an instance.
		/// </summary>
		private CredRecord CRecord = null;
		private GroupBox GroupMatch;
		private ComboBox DropPreEmployerMatch;
		private Label LabelPreEmployerCap;
		private TextBox TextPreEmployerCap;
		private Label LabelPreEmployerAmt;
		private Label LabelPreEmployerPct;
		private TextBox TextPreEmployerAmt;
		private TextBox TextPreEmployerPct;
		private Button PushFICAMedicare;
		private Button PushFICASS;
		private TextBox TextFICAMedicare;
		private Label LabelFICAMedicare;
		private TextBox TextFICASS;
		private Label LabelFICASS;
		private TextBox TextNewEmployerAmt;
		private Label LabelNewEmployer;
		private TextBox TextNewSavings;
		private Label LabelNewSavings;
		private Label LabelNewEmployee;
		private Label LabelNewEmployeeAmt;
		private Label LabelNewEmployeePct;
		private TextBox TextNewEmployeeAmt;
		private TextBox TextNewEmployeePct;
		private RadioButton RadioGraph1;
		private GroupBox GroupAssumptions;
		private Label LabelFundValue;
		private TextBox TextFundValue;
		private Label LabelFundRoR;
		private TextBox TextFundRoR;
		private Label LabelYrAccumulate;
		private Label LabelYrWait;
		private ComboBox DropYrAccumulate;
		private ComboBox DropYrWait;
		//
		private string NameCompany;
		private string NameProduct;
		private string DefaultState;
		private string ServiceURL;
		private int ServiceTimeout;
		private string ServiceGate, ServiceKey;
		//
		private string UpdateBuild;
		private string UpdateDelay;
		private long UpdateLast;
		private long UpdateLapse;
		private string UpdateNext;
		private string DisabledHead;
		private string DisabledBody;
		//
		private ArrayList CompanyLink;
		//
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts at 0; nothing in the constructor changes it.
		/// </summary>
		private int Debug = 0;
		private Button PushTax1040;
		//
		ProxyMode p_mode;
		ProxySetup p_setup;
		StateList s_list;
		//
		private int font_size;
		private TextBox TextAgentEMail;
		private Label LabelAgentEMail;
		private TextBox TextAgentLicense;
		private Label LabelAgentLicense;
		private string CHelp, OnlineHelp, OnlineTutor;
		private Label LabelActivate;
		private Packet BetaRelease;
		/// <summary>
		/// These flags keep their default false, since the constructor never assigns them.
		/// </summary>
		private bool ValidValue, ValidGraphMake, ValidGraphShow, ValidOutput, ValidPreview;
		private Button PushMAC403b;
		//
		private TextBox TextClientEMail;
		private Label LabelClientEMail;
		private TextBox TextClientPhone;
		private Label LabelClientPhone;
		private GroupBox GroupBroker;
		private TextBox TextBrokerPhone;
		private Label LabelBrokerPhone;
		private Label LabelBrokerZip;
		private Label LabelBrokerState;
		private TextBox TextBrokerZip;
		private ComboBox DropBrokerState;
		private TextBox TextBrokerCity;
		private Label LabelBrokerCity;
		private TextBox TextBrokerAddress;
		private Label LabelBrokerAddress;
		private TextBox TextBrokerName;
		private Label LabelBrokerName;
		private CheckBox CheckPrintDisclosure;
		/// <summary>
		/// A new form starts with QuoteDirty false.
		/// </summary>
		private bool QuoteDirty = false;
		private string client_notes;
		//
		private Packet tax_1040_in;
		private Packet tax_1040_out;
		private Packet tax_1040_optprint;
		//
		private Packet mac_403b_in;
		private Packet mac_403b_out;
		private Packet mac_403b_optprint;
		private MenuItem MainFileLine3;
		private MenuItem MainFileLine4;
		private MenuItem MainFileLine2;
		private MenuItem MainFileBackup;
		private MenuItem MainFileRestore;
		private MenuItem MainHelpTutorial;
		private MenuItem MainHelpLine1;
		private Graph TheGraph;
		private Canvas TheCanvas;
		private MyAge TheAge;
		private MyState TheState;
		private MyStore TheStore;
		//
		private bool IsBetaUpgrade { get { return (string.Compare(BetaRelease.GetString("BetaType"),"Upgrade",true)==0) ? true : false; } }

		/// <summary>
		/// The order matters: controls must exist before the printer list and match choices are
		/// filled. The resource settings must be read before the Info table is filled, because Info
		/// copies the fields after their overrides are applied.
		/// </summary>
		public PaycheckForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// Define values
			AssemblyInfo ainfo = new AssemblyInfo();
			//
			VNum = ainfo.Version.ToString();
			// VNum is taken from the assembly version first, but the literal assigned a few lines
			// below replaces it. After construction VNum holds that literal.
			Comment = ainfo.Description;
			//
			RPath = ainfo.RPath;
			// This second assignment is the one that stays in effect.
			VNum = "2006.1";
			// RName is the resource file path. Info later keeps only its file name, and it is
			// combined with an entry name when the initialization text is loaded.
			RName = RPath+"PaycheckForm.NETRes";
			//
			TheSizer = new Sizer(this);
			Init = new InitFile();
			//
			DataDescribe = new Packet();
			DataPerson = new Packet();
			DataIn = new Packet();
			DataOut = new Packet();
			DataFind = new Packet();
			DataOptPrint = new Packet();
			DataOptGraph = new Packet();
			//
			DataDescribe.Tag = "Describe";
			DataPerson.Tag = "Person";
			DataIn.Tag = "In";
			DataOut.Tag = "Out";
			DataFind.Tag = "Find";
			DataOptPrint.Tag = "OptPrint";
			DataOptGraph.Tag = "OptGraph";
			//
			TheGraph = new Graph();
			TheCanvas = new Canvas();
			//
			string[] Printers = TheCanvas.Printers;
			// A null printer list disables the printer choice, Print and PDF. An empty but
			// non-null array adds no items and leaves all three enabled.
			if (Printers==null)
			{
				DropPrinter.Enabled = false;
				PushPrint.Enabled = false;
				PushPDF.Enabled = false;
			}
			else
			{
				for (int i=0; i<Printers.Length; i++)
				{
					DropPrinter.Items.Add(Printers[i]);
				}
			}
			//
			TheAge = new MyAge();
			TheState = new MyState();
			TheStore = new MyStore();
			//
			ResLoad res = new ResLoad();
			InitFile ResInit = new InitFile();
			//
			try
			{
				// Any exception from loading or parsing is swallowed. ResInit keeps whatever it
				// held, and each setting below keeps its default wherever Exists reports the key
				// missing.
				ResInit.FileText(res.LoadString(RName+"|Initialize.Init"));
			}
			catch
			{
			}
			//
			p_mode = ProxyMode.DefCredentials;
			// With no ModeModule key the mode stays DefCredentials. A value of 0 also gives
			// DefCredentials; any other integer, such as 1 or -1, selects Prompt.
			if (ResInit.Exists("ModeModule"))
			{
				if (ResInit.GetInt32("ModeModule")==0)
				{
					p_mode = ProxyMode.DefCredentials;
				}
				else
				{
					p_mode = ProxyMode.Prompt;
				}
			}
			//
			p_setup = null;		// No persistent objects
			s_list = null;

			//
			NameCompany = "TelnoVio, Inc.";
			NameProduct = "Paycheck Analysis Calculator";
			// Each naming value is replaced only if its key is present. A key present with an
			// empty value still replaces the default, leaving an empty name.
			if (ResInit.Exists("NameCompany"))
			{
				NameCompany = ResInit.GetString("NameCompany");
			}
			if (ResInit.Exists("NameProduct"))
			{
				NameProduct = ResInit.GetString("NameProduct");
			}


			DefaultState = "CA";
			if (ResInit.Exists("DefaultState"))
			{
				DefaultState = ResInit.GetString("DefaultState");
			}
			//
			ServiceURL = "http://telnovio.example/Service/Service.asmx";
			ServiceTimeout = 15000;
			ServiceGate = "SSL";
			ServiceKey = "SERVICE_KEY_PLACEHOLDER";
			if (ResInit.Exists("ServiceTimeout"))
			{
				// GetInt32 reads the timeout as an integer, replacing the default only when the
				// key exists.
				ServiceTimeout = ResInit.GetInt32("ServiceTimeout");
			}
			if (ResInit.Exists("ServiceGate"))
			{
				ServiceGate = ResInit.GetString("ServiceGate");
			}
			if (ResInit.Exists("ServiceKey"))
			{
				ServiceKey = ResInit.GetString("ServiceKey");
			}
			//
			UpdateBuild = "SSL_Paycheck";
			UpdateDelay = "DayCount=30";
			if (ResInit.Exists("UpdateBuild"))
			{
				UpdateBuild = ResInit.GetString("UpdateBuild");
			}
			if (ResInit.Exists("UpdateDelay"))
			{
				UpdateDelay = ResInit.GetString("UpdateDelay");
			}
			//
			UpdateLast = 0;
			UpdateLapse = 0;
			UpdateNext = "";
			//
			DisabledHead = "";
			DisabledBody = "";
			if (ResInit.Exists("DisabledHead"))
			{
				DisabledHead = ResInit.GetString("DisabledHead");
			}
			if (ResInit.Exists("DisabledBody"))
			{
				DisabledBody = ResInit.GetString("DisabledBody");
			}
			//
			CompanyLink = new ArrayList();
			CompanyLink.Add("www.telnovio.example,http://www.telnovio.example");
			CompanyLink.Add("Order,https://telnovio.example/sales/mall/productpage.aspx");
			CompanyLink.Add("Support,mailto:tech.support@telnovio.example");
			if (ResInit.Exists("CompanyLink"))
			{
				// A present CompanyLink key replaces the whole default list rather than adding to
				// it.
				CompanyLink.Clear();
				string links = ResInit.GetString("CompanyLink").Trim();
				// A value that is empty after trimming leaves the list empty, so no links remain
				// at all.
				if (links.Length>0)
				{
					// Entries are separated by '|' and each is trimmed. For example, "A,x | B,y"
					// yields the two entries "A,x" and "B,y". An empty segment such as the one in
					// "A,x||B,y" is still added as an empty string.
					string[] ee = links.Split(new char[] {'|'});
					for (int ii=0; ii<ee.Length; ii++)
					{
						CompanyLink.Add(ee[ii].Trim());
					}
				}
			}
			//
			Info["NameCompany"] = NameCompany;
			Info["NameProduct"] = NameProduct;
			Info["ServiceURL"] = ServiceURL;
			// Stored as an int, not a string, unlike the other entries set here.
			Info["ServiceTimeout"] = ServiceTimeout;
			Info["ServiceGate"] = ServiceGate;
			Info["ServiceKey"] = ServiceKey;
			Info["UpdateBuild"] = UpdateBuild;
			Info["UpdateDelay"] = UpdateDelay;
			// Only the file name goes into Info; the directory part of RPath is dropped.
			Info["ResourceFile"] = Path.GetFileName(RName);
			Info["About"] = "About.BMP";
			// These two entries are set only when their keys exist; otherwise the constructor
			// leaves them unset in Info.
			if (ResInit.Exists("_Comment"))
			{
				Info["_Comment"] = ResInit.GetString("_Comment");
			}
			if (ResInit.Exists("_Extension"))
			{
				Info["_Extension"] = ResInit.GetString("_Extension");
			}
			//
			// Zero Values
			//
			font_size = 0;
			// BetaRelease starts empty. IsBetaUpgrade compares its BetaType value with "Upgrade"
			// ignoring case, so both "upgrade" and "UPGRADE" count as true.
			BetaRelease = new Packet();
			//
			CRecord = new CredRecord();
			CHelp = "";
			//
			client_notes = "";

			//
			tax_1040_in = new Packet();
			tax_1040_out = new Packet();
			tax_1040_optprint = new Packet();

			//
			mac_403b_in = new Packet();
			mac_403b_out = new Packet();
			mac_403b_optprint = new Packet();

			//
			DropPreEmployerMatch.Items.Add("None");
			DropPreEmployerMatch.Items.Add("Fixed Percent");
			DropPreEmployerMatch.Items.Add("Matching");
			DropPreEmployerMatch.Items.Add("Matching with Cap");
		}

		/// <summary>
		/// Clean up resources when Exiting.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. On the finalizer path
			// the container is left alone.
			if( disposing )
			{
				// components stays null unless something sets it, so the check avoids a
				// NullReferenceException.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form is always disposed last, whichever path was taken.
			base.Dispose( disposing );
		}
	}
}
