/*
 * Builds the main tax-analysis window and loads its starting settings. The constructor first lays
 * out the controls, then creates one tagged Packet per data section, fills the printer list or
 * turns printing off, and reads the Initialize.Init resource whose keys override built-in
 * defaults. The resulting names, service and update settings are copied into the inherited Info
 * collection, where code outside this constructor can read them by key. Dispose releases the
 * designer's component container before the base form cleans up.
 */
using System;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Library;

namespace Tax1040Form {
	public partial class Tax1040Form : BaseForm {
		/// <summary>
		/// Full path of the resource file, built from RPath in the constructor; it is the source
		/// for the initialization text and for Info["ResourceFile"].
		/// </summary>
		string RName;
		Sizer TheSizer;
		InitFile Init;
		BaseFormMode Mode;

		/// <summary>
		/// Each Packet gets a distinct Tag in the constructor ("Describe", "Person", "In", "Out",
		/// "OptPrint", "OptGraph"), so the six sections can be told apart by tag.
		/// </summary>
		Packet DataDescribe;
		Packet DataPerson;
		Packet DataIn;
		Packet DataOut;
		Packet DataOptPrint;
		Packet DataOptGraph;
		Graph TheGraph;
		Canvas TheCanvas;
		MyAge TheAge;
		MyState TheState;
		MyStore TheStore;
		string IPath;
		string IName;

		/// <summary>
		/// Set from the ModeModule key: 0 gives None, any other value gives LocalModule, and a
		/// missing key leaves None.
		/// </summary>
		ProxyMode     p_mode;
		ProxySetup    p_setup;
		StateList     s_list;
		string NameCompany;
		string NameProduct;
		string DefaultState;
		string ServiceURL;
		int    ServiceTimeout;
		string ServiceGate;
		string ServiceKey;
		string UpdateBuild;
		string UpdateDelay;
		long   UpdateLast;
		long   UpdateLapse;
		string UpdateNext;
		/// <summary>
		/// Each entry is one "label,target" string, as the built-in entries show; the constructor
		/// either keeps the defaults or replaces them all from the CompanyLink key.
		/// </summary>
		ArrayList CompanyLink;
		/// <summary>
		/// Starts as an empty Packet in the constructor; IsBetaUpgrade reads its BetaType value.
		/// </summary>
		Packet BetaRelease;

		int font_size;
		string client_notes;
		string form_w4;
		string form_w4_file;
		string OnlineHelp;
		string OnlineTutor;


		/// <summary>
		/// The constructor never sets these flags, so they keep the C# default of false.
		/// </summary>
		bool ValidValue;
		bool ValidGraphMake;
		bool ValidGraphShow;
		bool ValidOutput;
		bool ValidPreview;
		bool QuoteDirty;

		private System.Windows.Forms.Button PushCancel;
		private System.Windows.Forms.Button PushOK;
		private System.Windows.Forms.TabControl TabMain;
		private System.Windows.Forms.MainMenu MenuMain;
		private System.Windows.Forms.MenuItem MainFile;
		private System.Windows.Forms.MenuItem MainView;
		private System.Windows.Forms.MenuItem MainHelp;
		private System.Windows.Forms.TabPage PageAgent;
		private System.Windows.Forms.TabPage PageClient;
		private System.Windows.Forms.TabPage PageTax;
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
		private System.Windows.Forms.TabPage PageDescription;
		private System.Windows.Forms.TextBox TextAgentLicense;
		private System.Windows.Forms.Label LabelAgentLicense;
		private System.Windows.Forms.TextBox TextAgentPhone;
		private System.Windows.Forms.Label LabelAgentPhone;
		private System.Windows.Forms.Label LabelAgentState;
		private System.Windows.Forms.TextBox TextAgentZip;
		private System.Windows.Forms.Label LabelAgentZip;
		private System.Windows.Forms.ComboBox DropAgentState;
		private System.Windows.Forms.TextBox TextAgentCity;
		private System.Windows.Forms.Label LabelAgentCity;
		private System.Windows.Forms.TextBox TextAgentAddress;
		private System.Windows.Forms.Label LabelAgentAddress;
		private System.Windows.Forms.TextBox TextAgentAgency;
		private System.Windows.Forms.Label LabelAgentAgency;
		private System.Windows.Forms.TextBox TextAgentNameLast;
		private System.Windows.Forms.TextBox TextAgentNameMiddle;
		private System.Windows.Forms.TextBox TextAgentNameFirst;
		private System.Windows.Forms.Label LabelAgentName;
		private System.Windows.Forms.Label LabelAgentNameLast;
		private System.Windows.Forms.Label LabelAgentNameMiddle;
		private System.Windows.Forms.Label LabelAgentNameFirst;
		private System.Windows.Forms.RadioButton RadioClientSexFemale;
		private System.Windows.Forms.RadioButton RadioClientSexMale;
		private System.Windows.Forms.Label LabelClientSex;
		private System.Windows.Forms.TextBox TextClientAge;
		private System.Windows.Forms.Label LabelClientAge;
		private System.Windows.Forms.CheckBox CheckClientDOB;
		private Library.CtrlDate DateClientDOB;
		private System.Windows.Forms.Label LabelClientDOB;
		private System.Windows.Forms.TextBox TextClientZip;
		private System.Windows.Forms.Label LabelClientZip;
		private System.Windows.Forms.ComboBox DropClientState;
		private System.Windows.Forms.Label LabelClientState;
		private System.Windows.Forms.TextBox TextClientCity;
		private System.Windows.Forms.Label LabelClientCity;
		private System.Windows.Forms.TextBox TextClientAddress;
		private System.Windows.Forms.Label LabelClientAddress;
		private System.Windows.Forms.TextBox TextClientNameLast;
		private System.Windows.Forms.TextBox TextClientNameMiddle;
		private System.Windows.Forms.TextBox TextClientNameFirst;
		private System.Windows.Forms.Label LabelClientName;
		private System.Windows.Forms.Label LabelClientNameLast;
		private System.Windows.Forms.Label LabelClientNameMiddle;
		private System.Windows.Forms.Label LabelClientNameFirst;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label LabelBaseStateValue;
		private System.Windows.Forms.Label LabelBaseState;
		private System.Windows.Forms.Label LabelBaseSexValue;
		private System.Windows.Forms.Label LabelBaseSex;
		private System.Windows.Forms.Label LabelBaseAgeValue;
		private System.Windows.Forms.Label LabelBaseAge;
		private System.Windows.Forms.Label LabelBaseNameValue;
		private System.Windows.Forms.Label LabelBaseName;
		private System.Windows.Forms.TextBox TextDescription;
		private System.Windows.Forms.Label LabelDescription;
		private System.Windows.Forms.Label LabelExempt16;
		private System.Windows.Forms.Label LabelExempt;
		private System.Windows.Forms.Label LabelEffective;
		private System.Windows.Forms.Label LabelGross;
		private System.Windows.Forms.Label LabelDeductItemized;
		private System.Windows.Forms.CheckBox CheckDeductStandard;
		private System.Windows.Forms.Label LabelCreditOther;
		private System.Windows.Forms.Label LabelLastRefund;
		private System.Windows.Forms.Label LabelLastTax;
		private System.Windows.Forms.Label LabelStatus;
		private System.Windows.Forms.RadioButton RadioSingle;
		private System.Windows.Forms.RadioButton RadioMarriedJoint;
		private System.Windows.Forms.RadioButton RadioMarriedSeparate;
		private System.Windows.Forms.RadioButton RadioHead;
		private System.Windows.Forms.Label LabelPayPerYear;
		private System.Windows.Forms.Label LabelPayContrib;
		private System.Windows.Forms.Label LabelSpouse;
		private System.Windows.Forms.Label LabelClient;
		private System.Windows.Forms.Label LabelPayWithhold;
		private System.Windows.Forms.Label LabelGraphText;
		private System.Windows.Forms.GroupBox GroupGraph;
		private System.Windows.Forms.RadioButton RadioGraph0;
		private System.Windows.Forms.Label LabelGraphNote;
		private System.Windows.Forms.PictureBox PictureGraph;
		internal System.Windows.Forms.Button PushPDF;
		internal System.Windows.Forms.Button PushPrint;
		internal System.Windows.Forms.Label LabelPrinter;
		internal System.Windows.Forms.ComboBox DropPrinter;
		internal System.Windows.Forms.GroupBox GroupPrint;
		internal System.Windows.Forms.CheckBox CheckPrintGraph;
		internal System.Windows.Forms.CheckBox CheckPrintWorksheet;
		internal System.Windows.Forms.CheckBox CheckPrintCover;
		CtrlPreview PreviewPrint;
		internal System.Windows.Forms.Button PushFormW4;
		private System.Windows.Forms.RadioButton RadioPresent1;
		private System.Windows.Forms.RadioButton RadioPresent0;
		private System.Windows.Forms.Button PushPresentStart;
		private Library.CtrlDate DateEffective;
		private System.Windows.Forms.TextBox TextExempt;
		private System.Windows.Forms.TextBox TextExempt16;
		private System.Windows.Forms.TextBox TextGross;
		private System.Windows.Forms.TextBox TextDeductItemized;
		private System.Windows.Forms.TextBox TextDeductItemized2;
		private System.Windows.Forms.TextBox TextCreditOther;
		private System.Windows.Forms.TextBox TextCPayContrib;
		private System.Windows.Forms.TextBox TextSPayWithhold;
		private System.Windows.Forms.TextBox TextCPayWithhold;
		private System.Windows.Forms.TextBox TextLastRefund;
		private System.Windows.Forms.TextBox TextLastTax;
		private System.Windows.Forms.Label LabelLastTaxLine;
		private System.Windows.Forms.Label LabelGrossLine;
		private System.Windows.Forms.ComboBox DropCPayPerYear;
		private System.Windows.Forms.ComboBox DropSPayPerYear;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LabelDeductItemized2;
		private System.Windows.Forms.TextBox TextCPayNet;
		private System.Windows.Forms.TextBox TextRPayNet;
		private System.Windows.Forms.Label LabelPayNet;
		private System.Windows.Forms.RadioButton RadioPresent2;
		/// <summary>
		/// True when BetaType equals "Upgrade" ignoring case, because the third argument of
		/// String.Compare asks for a case-insensitive comparison; "upgrade" and "UPGRADE" both give
		/// true.
		/// </summary>
		private bool IsBetaUpgrade {
            get {
                return ( String.Compare(BetaRelease.GetString("BetaType"), "Upgrade", true) == 0 );
            }
        }
		private System.Windows.Forms.Button PushNotes;
		private System.Windows.Forms.Label LabelRevisedPaycheck;
		private System.Windows.Forms.TextBox TextAgentEMail;
		private System.Windows.Forms.Label LabelAgentEMail;
		private System.Windows.Forms.TextBox TextClientEMail;
		private System.Windows.Forms.Label LabelClientEMail;
		private System.Windows.Forms.TextBox TextClientPhone;
		private System.Windows.Forms.Label LabelClientPhone;
		private System.Windows.Forms.GroupBox GroupBroker;
		private System.Windows.Forms.TextBox TextBrokerPhone;
		private System.Windows.Forms.Label LabelBrokerPhone;
		private System.Windows.Forms.Label LabelBrokerZip;
		private System.Windows.Forms.Label LabelBrokerState;
		private System.Windows.Forms.TextBox TextBrokerZip;
		private System.Windows.Forms.ComboBox DropBrokerState;
		private System.Windows.Forms.TextBox TextBrokerCity;
		private System.Windows.Forms.Label LabelBrokerCity;
		private System.Windows.Forms.TextBox TextBrokerAddress;
		private System.Windows.Forms.Label LabelBrokerAddress;
		private System.Windows.Forms.TextBox TextBrokerName;
		private System.Windows.Forms.Label LabelBrokerName;
		internal System.Windows.Forms.CheckBox CheckPrintDisclosure;
		private MenuItem MainFileLine3;
		private MenuItem MainFileLine4;
		private MenuItem MainFileLine2;
		private MenuItem MainFileBackup;
		private MenuItem MainFileRestore;
		private MenuItem MainHelpTutorial;
		private MenuItem MainHelpLine1;
		private System.ComponentModel.Container components = null;

		public Tax1040Form() {
			// Must run first: every control field used below, such as DropPrinter and the Label
			// fields, is null until InitializeComponent creates it.
			InitializeComponent();

			AssemblyInfo ass = new AssemblyInfo();
			VNum     = ass.Version.ToString();
			Comment  = ass.Description;
			RPath    = ass.RPath;
			// This assignment replaces the assembly version stored just above, so VNum holds this
			// literal once the constructor finishes.
			VNum     = "2006.2.0";
			// RPath is read from AssemblyInfo just above and must already be set here, because it
			// is the directory prefix of RName.
			RName    = RPath+"Tax1040Form.NETRes";
			TheSizer = new Sizer(this);
			Init     = new InitFile();

			DataDescribe   = new Packet();
			DataDescribe.Tag = "Describe";
			DataPerson     = new Packet();
			DataPerson.Tag = "Person";
			DataIn         = new Packet();
			DataIn.Tag     = "In";
			DataOut        = new Packet();
			DataOut.Tag    = "Out";
			DataOptPrint   = new Packet();
			DataOptPrint.Tag = "OptPrint";
			DataOptGraph   = new Packet();
			DataOptGraph.Tag = "OptGraph";
			TheGraph       = new Graph();
			TheCanvas = new Canvas();
			// A null printer list turns off the printer drop-down and both output buttons. An
			// empty, non-null array adds no items and leaves all three controls enabled.
			string[] printers = TheCanvas.Printers;
			if ( printers == null ) {
				DropPrinter.Enabled = false;
				PushPrint.Enabled   = false;
				PushPDF.Enabled     = false;
			}
			else {
				int len = printers.Length;
				for (int q = 0;q < len; q++) { DropPrinter.Items.Add(printers[q]); }
			}
            TheAge         = new MyAge();
            TheState       = new MyState();
			TheStore       = new MyStore();

			// Load Initialization File
			ResLoad  RL    = new ResLoad();
			InitFile INIT  = new InitFile();
			try {
				// The resource path and the entry name are joined with '|' to form one argument.
				// Any exception while loading is swallowed, so each setting below keeps its
				// default when INIT has no matching key.
				INIT.FileText(RL.LoadString(RName+"|Initialize.Init"));
			}
			catch {
			}

			p_mode      = ProxyMode.None;
			// ModeModule is read with GetInt32 only after Exists confirms the key is present, and
			// the same pattern guards every lookup below.
			if ( INIT.Exists("ModeModule") ) {
				if ( INIT.GetInt32("ModeModule") == 0 ) {
					p_mode  = ProxyMode.None;
				}
				else {
					p_mode  = ProxyMode.LocalModule;
				}
			}
			// The constructor does not build these two objects; they stay null.
			p_setup     = null;
			s_list      = null;

			// Built-in names, which the NameCompany and NameProduct keys can each replace on their
			// own.
			NameCompany = "TelnoVio, Inc.";
			NameProduct = "Tax Analysis Calculator";
			if ( INIT.Exists("NameCompany") ) {
				NameCompany  = INIT.GetString("NameCompany");
			}
			if ( INIT.Exists("NameProduct") ) {
				NameProduct  = INIT.GetString("NameProduct");
			}

			DefaultState   = "CA";
			if ( INIT.Exists("DefaultState") ) {
				DefaultState = INIT.GetString("DefaultState");
			}

			// The service URL has no INIT override, unlike the timeout, gate and key that follow.
			ServiceURL     = "http://telnovio.net/Service/Service.asmx";
			ServiceTimeout = 15000;
			ServiceGate    = "SSL";
			ServiceKey     = "SSL";
			// ServiceTimeout is read as an integer, while ServiceGate and ServiceKey are taken as
			// strings.
			if ( INIT.Exists("ServiceTimeout") ) {
				ServiceTimeout = INIT.GetInt32("ServiceTimeout");
			}
			if ( INIT.Exists("ServiceGate") ) {
				ServiceGate    = INIT.GetString("ServiceGate");
			}
			if ( INIT.Exists("ServiceKey") ) {
				ServiceKey    = INIT.GetString("ServiceKey");
			}

			// Defaults for the update build and delay, each of which can be replaced separately
			// from INIT.
			UpdateBuild    = "SSL_Tax1040";
			UpdateDelay    = "DayCount=30";

			if ( INIT.Exists("UpdateBuild") ) {
				UpdateBuild  = INIT.GetString("UpdateBuild");
			}
			if ( INIT.Exists("UpdateDelay") ) {
				UpdateDelay  = INIT.GetString("UpdateDelay");
			}
			// The update tracking values start at zero and an empty string; the constructor does
			// not read them from INIT.
			UpdateLast     = 0;
			UpdateLapse    = 0;
			UpdateNext     = String.Empty;

			CompanyLink    = new ArrayList();
			CompanyLink.Add("www.telnovio.com,http://www.telnovio.com");
			CompanyLink.Add("Order,https://telnovio.com/sales/mall/productpage.aspx");
			CompanyLink.Add("Support,mailto:support@telnovio.com");
			// Once the CompanyLink key exists, the defaults are cleared even if its value is
			// blank. In that case the list ends up empty.
			if ( INIT.Exists("CompanyLink") ) {
				CompanyLink.Clear();
				string ss = INIT.GetString("CompanyLink").Trim();
				if ( ss.Length > 0 ) {
					// The value is split on '|' and each piece is trimmed. For example, "A,x |
					// B,y" gives the entries "A,x" and "B,y". Split keeps empty pieces, so
					// "A,x||B,y" also adds an empty string between them.
					string[] strings=ss.Split('|');
					foreach(string s in strings) {
						CompanyLink.Add(s.Trim());
					}
				}
			}

			// Publishes the settings under fixed keys in the inherited Info collection, after
			// every INIT override has been applied.
			Info["NameCompany"]    = NameCompany;
			Info["NameProduct"]    = NameProduct;
			Info["ServiceURL"]     = ServiceURL;
			Info["ServiceTimeout"] = ServiceTimeout;
			Info["ServiceGate"]    = ServiceGate;
			Info["ServiceKey"]     = ServiceKey;
			Info["UpdateBuild"]    = UpdateBuild;
			Info["UpdateDelay"]    = UpdateDelay;
			// Path.GetFileName drops the directory, so only the resource file's own name is
			// stored.
			Info["ResourceFile"]   = Path.GetFileName(RName);
			Info["About"]          = "About.BMP";

			// These two keys are copied only when INIT has them; otherwise Info gets no entry for
			// them here.
			if ( INIT.Exists("_Comment") ) {
				Info["_Comment"]     = INIT.GetString("_Comment");
			}
			if ( INIT.Exists("_Extension") ) {
				Info["_Extension"]   = INIT.GetString("_Extension");
			}
			// Zero is the starting font size; the constructor does not apply any size from the
			// View menu.
			font_size      = 0;

			BetaRelease    = new Packet();

			// Notes and the W4 form text and file name start as empty strings, not null.
			client_notes   = String.Empty;
			form_w4        = String.Empty;
			form_w4_file   = String.Empty;

			// "\r\n" breaks each caption over two or three lines, which fits the paycheck column
			// headers.
			LabelPayPerYear.Text  = "Paychecks" + "\r\n" + "Per Year";
			LabelPayContrib.Text  = "Retirement" + "\r\n" + "Contribution";
			LabelPayWithhold.Text = "Federal" + "\r\n" + "Withholding";
			LabelPayNet.Text      = "Current Net Paycheck"+"\r\n"+"(Plus After-Tax" + "\r\n" + "Deductions)";
			LabelRevisedPaycheck.Text = "Revised Net Paycheck"+"\r\n"+"(Plus After-Tax" + "\r\n" + "Deductions)";
		}

		/// <summary>
		/// Follows the standard dispose pattern: the designer's components are disposed only when
		/// called with disposing true, while base.Dispose always runs.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
