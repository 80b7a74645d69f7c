/*
 * Sets up the main form of a retirement-planning application. The constructor builds the designer
 * controls, creates one empty tagged packet for each section of a quote (description, person,
 * inputs, outputs, print and graph options) and more packets for side tools, and fills the printer
 * list. It then reads an initialization text from the resource file, and each key found there
 * replaces a built-in default for proxy mode, naming, service, update, disabled-message,
 * illustration, link and activation settings. Some of the resulting values are copied into the
 * base form's Info table under the same key names.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Library;

namespace MitaVex
{
	public partial class MitaVex : Library.BaseForm
	{
		/// <summary>
		/// The menu and control fields below are assigned by InitializeComponent. Of these, the
		/// constructor touches only DropPrinter, PushPrint, PushPDF and GroupIllustration.
		/// </summary>
		private System.Windows.Forms.MainMenu MenuMain;
		private System.Windows.Forms.MenuItem MainFile;
		private System.Windows.Forms.MenuItem MainView;
		private System.Windows.Forms.MenuItem MainHelp;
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
		private System.Windows.Forms.TabControl TabMain;
		private System.Windows.Forms.TabPage PageAgent;
		private System.Windows.Forms.TabPage PageClient;
		private System.Windows.Forms.TabPage PagePreview;
		private System.Windows.Forms.Button PushCancel;
		private System.Windows.Forms.Button PushOK;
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
		private System.Windows.Forms.TextBox TextDescription;
		private System.Windows.Forms.Label LabelDescription;
		/// <summary>
		/// These print controls are internal rather than private, so other code in the same
		/// assembly can reach them directly.
		/// </summary>
		internal System.Windows.Forms.Button PushPDF;
		internal System.Windows.Forms.Button PushPrint;
		internal System.Windows.Forms.Label LabelPrinter;
		internal System.Windows.Forms.ComboBox DropPrinter;
		internal System.Windows.Forms.GroupBox GroupPrint;
		internal System.Windows.Forms.CheckBox CheckPrintReport;
		internal System.Windows.Forms.CheckBox CheckPrintCover;
		private Library.CtrlPreview PreviewPrint;
		private System.Windows.Forms.TabPage PageGraph;
		private System.Windows.Forms.Label LabelGraphText;
		private System.Windows.Forms.GroupBox GroupGraph;
		private System.Windows.Forms.RadioButton RadioGraph0;
		private System.Windows.Forms.Label LabelGraphNote;
		private System.Windows.Forms.PictureBox PictureGraph;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label LabelBaseStateValue;
		private System.Windows.Forms.Label LabelBaseState;
		private System.Windows.Forms.Label LabelBaseSexValue;
		private System.Windows.Forms.Label LabelBaseSex;
		private System.Windows.Forms.Label LabelBaseAgeValue;
		private System.Windows.Forms.Label LabelBaseAge;
		private System.Windows.Forms.Label LabelBaseNameValue;
		private System.Windows.Forms.Label LabelBaseName;
		private System.Windows.Forms.TabPage PageDALRATRA;
		private System.Windows.Forms.GroupBox GroupOtherFactors;
		private System.Windows.Forms.Label LabelIncomeGoal;
		private System.Windows.Forms.GroupBox GroupDALRATRA;
		private System.Windows.Forms.Label LabelRetPlanDCRoR;
		private System.Windows.Forms.TextBox TextRetPlanDCRoR;
		private System.Windows.Forms.TextBox TextRetPlanDC;
		private System.Windows.Forms.Label LabelRetPlanDC;
		private System.Windows.Forms.TextBox TextSSRetAge;
		private System.Windows.Forms.Label LabelLifeExpAge;
		private System.Windows.Forms.Label LabelSSRetAge;
		private System.Windows.Forms.Label LabelInflationPct;
		private System.Windows.Forms.TextBox TextSSBenefit;
		private System.Windows.Forms.Label LabelSSBenefit;
		private System.Windows.Forms.TextBox TextLifeExpAge;
		private System.Windows.Forms.TextBox TextIncomeGoal;
		private System.Windows.Forms.TextBox TextInflationPct;
		private System.Windows.Forms.CheckBox CheckSSFormula;
		private System.Windows.Forms.TextBox TextDCCont;
		private System.Windows.Forms.TextBox TextAnnualReturn;
		private System.Windows.Forms.TextBox TextDCValue;
		private System.Windows.Forms.Label LabelDCCont;
		private System.Windows.Forms.Label LabelAnnualReturn;
		private System.Windows.Forms.Label LabelDCValue;
		private System.Windows.Forms.ComboBox ComboRetPlan;
		private System.Windows.Forms.TextBox TextRetAge;
		private System.Windows.Forms.Label LabelRetAge;
		private Library.CtrlDate DateRetirement;
		private System.Windows.Forms.Label LabelRetirement;
		private System.Windows.Forms.TextBox TextSalaryIncrease;
		private System.Windows.Forms.TextBox TextSalary;
		private System.Windows.Forms.Label LabelSalaryIncrease;
		private System.Windows.Forms.Label LabelSalary;
		private Library.CtrlDate DateHire;
		private System.Windows.Forms.Label LabelStartingDate;
		private System.Windows.Forms.TextBox TextOtherService;
		private System.Windows.Forms.Label LabelOtherServiceCredit;
		private System.Windows.Forms.CheckBox CheckSSNone;
		internal System.Windows.Forms.CheckBox CheckPrintLedger;
		internal System.Windows.Forms.CheckBox CheckPrintGraph;
		private System.Windows.Forms.TextBox TextDCContAdd;
		private System.Windows.Forms.TabPage PagePresent;
		private System.Windows.Forms.Button PushPresentStart;
		private System.Windows.Forms.RadioButton RadioPresent0;
		private System.Windows.Forms.RadioButton RadioPresent1;
		private System.Windows.Forms.RadioButton RadioPresent2;
		private System.Windows.Forms.RadioButton RadioPresent3;
		private System.Windows.Forms.GroupBox GroupActivate;
		private System.Windows.Forms.Button PushOrder;
		private System.Windows.Forms.Label LabelExpire;
		private System.Windows.Forms.MenuItem MainHelpDetails;
		private System.Windows.Forms.Button PushLifeExp;
		private System.Windows.Forms.Button PushNotes;
		private System.Windows.Forms.Button PushMAC403b;
		private System.Windows.Forms.MenuItem MainHelpTrain;
		private System.Windows.Forms.GroupBox GroupTSAPlan;
		private System.Windows.Forms.CheckBox CheckRetPlan;
		private System.Windows.Forms.TextBox TextEmployerName;
		private System.Windows.Forms.Label LabelEmployerName;
		private System.Windows.Forms.TextBox TextEmployeePct;
		private System.Windows.Forms.Label LabelEmployeePct;
		private System.Windows.Forms.TextBox TextEmployerPct;
		private System.Windows.Forms.Label LabelEmployerPct;
		private System.Windows.Forms.TextBox TextRetPlanName;
		private System.Windows.Forms.Label LabelRetPlanName;
		private System.Windows.Forms.RadioButton RadioPresent4;
		private System.Windows.Forms.TextBox TextPaychecksYear;
		private System.Windows.Forms.Label LabelPaychecksYear;
		private System.Windows.Forms.TextBox TextEmployeePctAdd;
		private System.Windows.Forms.Label LabelDCContCurrent;
		private System.Windows.Forms.Label LabelDCContAdd;
		private System.Windows.Forms.Label LabelEmployeePctAdd;
		private System.Windows.Forms.Label LabelEmployeePctCurrent;
		private System.Windows.Forms.Button PushTax1040;
		private System.Windows.Forms.TextBox TextTaxBracket;
		private System.Windows.Forms.Label LabelTaxBracket;
		private System.Windows.Forms.Button PushPaycheck;
		private System.Windows.Forms.CheckBox CheckIsInflation;
		private System.Windows.Forms.TextBox TextAgentEMail;
		private System.Windows.Forms.Label LabelAgentEMail;
		private System.Windows.Forms.Label LabelActivate;
		private System.Windows.Forms.TextBox TextClientEMail;
		private System.Windows.Forms.Label LabelClientEMail;
		private System.Windows.Forms.TextBox TextClientPhone;
		private System.Windows.Forms.Label LabelClientPhone;
		private System.Windows.Forms.MenuItem MainFileImport;
		private System.Windows.Forms.CheckBox CheckPrintDisclosure;
		private System.Windows.Forms.GroupBox GroupBroker;
		private System.Windows.Forms.Label LabelBrokerState;
		private System.Windows.Forms.TextBox TextBrokerZip;
		private System.Windows.Forms.ComboBox DropBrokerState;
		private System.Windows.Forms.TextBox TextBrokerCity;
		private System.Windows.Forms.Label LabelBrokerCity;
		private System.Windows.Forms.TextBox TextBrokerAddress;
		private System.Windows.Forms.Label LabelBrokerAddress;
		private System.Windows.Forms.TextBox TextBrokerName;
		private System.Windows.Forms.Label LabelBrokerName;
		private System.Windows.Forms.Label LabelBrokerZip;
		private System.Windows.Forms.TextBox TextBrokerPhone;
		private System.Windows.Forms.Label LabelBrokerPhone;
		private System.Windows.Forms.GroupBox GroupIllustration;
		private System.Windows.Forms.Button PushIllustration;
		private System.Windows.Forms.TextBox TextReduction;
		private System.Windows.Forms.Label LabelReduction;
		private System.Windows.Forms.GroupBox GroupOtherAccounts;
		private System.Windows.Forms.TextBox TextOtherCont;
		private System.Windows.Forms.TextBox TextOtherRoR;
		private System.Windows.Forms.TextBox TextOtherValue;
		private System.Windows.Forms.Label LabelOtherCont;
		private System.Windows.Forms.Label LabelOtherRoR;
		private System.Windows.Forms.Label LabelOtherValue;
		private System.Windows.Forms.MenuItem MainFileLine3;
		private System.Windows.Forms.MenuItem MainFileLine4;
		private System.Windows.Forms.MenuItem MainFileLine5;
		private System.Windows.Forms.MenuItem MainFileLine2;
		private System.Windows.Forms.MenuItem MainFileBackup;
		private System.Windows.Forms.MenuItem MainFileRestore;
		private System.Windows.Forms.MenuItem MainHelpLine2;
		private System.Windows.Forms.MenuItem MainHelpLine3;
		private System.Windows.Forms.MenuItem MainHelpTutorial;
		private System.Windows.Forms.MenuItem MainHelpLine1;
		private System.Windows.Forms.RadioButton RadioPresent5;
		
		/// <summary>
		/// Full path of the resource file, built in the constructor from RPath. The initialization
		/// text is loaded from it by appending an entry name after a pipe.
		/// </summary>
		string RName;
		/// <summary>
		/// Created bound to this form in the constructor.
		/// </summary>
		Library.Sizer TheSizer;
		string IPath;
		string IName;
		/// <summary>
		/// Created empty in the constructor. Resource settings are read into a separate local
		/// InitFile, not into this field.
		/// </summary>
		Library.InitFile Init;
		Library.BaseFormMode Mode;
		/// <summary>
		/// Each of these six packets gets a Tag naming its section in the constructor: Describe,
		/// Person, In, Out, OptPrint and OptGraph.
		/// </summary>
		Library.Packet DataDescribe;
		Library.Packet DataPerson;
		Library.Packet DataIn;
		Library.Packet DataOut;
		Library.Packet DataOptPrint;
		Library.Packet DataOptGraph;
		Library.Graph TheGraph;
		Library.Canvas TheCanvas;
		Library.MyAge TheAge;
		Library.MyState TheState;
		Library.MyStore TheStore;
		/// <summary>
		/// Starts as System and changes to Internal only when the ModeModule key is present and not
		/// zero.
		/// </summary>
		Library.ProxyMode p_mode;
		/// <summary>
		/// Both start null in the constructor.
		/// </summary>
		Library.ProxySetup p_setup;
		Library.StateList s_list;
		/// <summary>
		/// Built-in defaults are set in the constructor and replaced by resource keys of the same
		/// name when present.
		/// </summary>
		string NameCompany;
		string NameProduct;
		string DefaultState;
		/// <summary>
		/// Only the timeout, gate and key can come from resources. The constructor never reads the
		/// URL from the resource text.
		/// </summary>
		string ServiceURL;
		int ServiceTimeout;
		string ServiceGate;
		string ServiceKey;
		/// <summary>
		/// UpdateBuild and UpdateDelay have resource-overridable defaults. UpdateLast and
		/// UpdateLapse start at zero, and UpdateNext starts empty.
		/// </summary>
		string UpdateBuild;
		string UpdateDelay;
		long UpdateLast;
		long UpdateLapse;
		string UpdateNext;
		/// <summary>
		/// Both stay empty unless the matching resource keys exist.
		/// </summary>
		string DisabledHead;
		string DisabledBody;
		/// <summary>
		/// Holds three states. It is null when the Illustration key is missing, which also hides
		/// GroupIllustration. It is an empty array when the key is blank. Otherwise it holds the
		/// comma-separated parts, so "A,B" gives two entries.
		/// </summary>
		string[] Illustration;
		/// <summary>
		/// Holds link entries as strings. The built-in ones pair a label and a target with a comma.
		/// A CompanyLink resource key replaces the whole list.
		/// </summary>
		ArrayList CompanyLink;
		/// <summary>
		/// Starts at 0 in the constructor.
		/// </summary>
		int font_size;
		Library.CredRecord CRecord;
		string CHelp;
		/// <summary>
		/// Set true only when the Activate key exists and reads as 1. Any other value leaves it
		/// false.
		/// </summary>
		private bool AMode;
		private string AProd;
		private string AName;
		private Library.ActFile AFile;
		/// <summary>
		/// Created empty in the constructor.
		/// </summary>
		private Library.Packet BetaRelease;
		/// <summary>
		/// Starts false in the constructor.
		/// </summary>
		private bool AutoExpire;
		private string OnlineHelp;
		private string OnlineTutor;
		/// <summary>
		/// None of these flags is set in the constructor, so each starts with the bool default of
		/// false.
		/// </summary>
		private bool ValidValue;
		private bool ValidGraphMake;
		private bool ValidGraphShow;
		private bool ValidOutput;
		private bool ValidPreview;
		private bool QuoteDirty;
		/// <summary>
		/// Starts as an empty string, not null.
		/// </summary>
		private string client_notes;
		/// <summary>
		/// Each side-tool packet below starts as a new empty Packet.
		/// </summary>
		private Library.Packet life_exp_present;
		private Library.Packet tax_1040_in;
		private Library.Packet tax_1040_out;
		private Library.Packet tax_1040_optprint;
		private Library.Packet mac_403b_in;
		private Library.Packet mac_403b_out;
		private Library.Packet mac_403b_optprint;
		private Library.Packet paycheck_in;
		private Library.Packet paycheck_out;
		private Library.Packet paycheck_optprint;
		private Library.Packet risk_present;
		
		/// <summary>
		/// Stays null unless designer code assigns it. Dispose checks for null before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Order matters here. Controls must exist before the printer list and illustration group
		/// are touched, and RPath must be known before RName is built.
		/// </summary>
		public MitaVex()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Supplies the version, description and resource path. RPath must be assigned here
			// before RName is built from it.
			AssemblyInfo a_info = new AssemblyInfo();
			VNum = a_info.Version.ToString();
			
			Comment = a_info.Description;
			RPath = a_info.RPath;
			
			// Replaces the assembly version assigned above, so VNum ends up as this fixed text.
			VNum = "2007.4.0";
			
			// RPath and the file name are joined with no separator added, so any separator has to
			// be part of RPath.
			RName = RPath+"MitaVex.NETRes";
			
			TheSizer = new Library.Sizer(this);
			
			Init = new Library.InitFile();
			
			DataDescribe = new Packet();
			DataDescribe.Tag = "Describe";
			
			DataPerson = new Packet();
			DataPerson.Tag = "Person";
			
			DataIn = new Packet();
			DataIn.Tag = "In";
			
			DataOut = new Packet();
			DataOut.Tag = "Out";
			
			DataOptPrint = new Packet();
			DataOptPrint.Tag = "OptPrint";
			
			DataOptGraph = new Packet();
			DataOptGraph.Tag = "OptGraph";
			
			TheGraph = new Graph();
			TheCanvas = new Canvas();
			
			// A null printer list disables the printer drop-down and both output buttons.
			// Otherwise each printer name is added in the order returned.
			string[] printers = TheCanvas.Printers;
			if ( printers == null ) 
			{
				DropPrinter.Enabled = false;
				PushPrint.Enabled = false;
				PushPDF.Enabled = false;
			}
			else
			{
				// An empty, non-null array adds no items but leaves the print controls enabled.
				for ( int i=0; i < printers.Length; i++ ) DropPrinter.Items.Add(printers[i]);
			}
			
			TheAge = new MyAge();
			TheState = new MyState();
			TheStore = new MyStore();
			
			// Any exception while loading is swallowed by the empty catch. That leaves res_init
			// without loaded text, and the defaults below are kept wherever Exists reports a key
			// missing.
			ResLoad res_load = new ResLoad();
			InitFile res_init = new InitFile();
			try
			{
				res_init.FileText(res_load.LoadString(RName + "|Initialize.Init"));
			}
			catch{}

			// For example, no ModeModule key gives System, a value of 0 gives System, and 2 or -1
			// gives Internal.
			p_mode = ProxyMode.System;		//local default
			if ( res_init.Exists("ModeModule") )
			{
				if ( res_init.GetInt32("ModeModule") == 0 )
				{
					p_mode = ProxyMode.System;
				}
				else
				{
					p_mode = ProxyMode.Internal;
				}
			}
			p_setup = null;
			s_list = null;
			NameCompany = "TelnoVio, Inc.";
			NameProduct = "Straight Talk Retirement System";
			// Each of these keys only overrides its default when Exists finds it. A present but
			// empty value replaces the default with that value.
			if ( res_init.Exists("NameCompany") ) NameCompany = res_init.GetString("NameCompany");
			if ( res_init.Exists("NameProduct") ) NameProduct = res_init.GetString("NameProduct");
			DefaultState = "CA";
			if ( res_init.Exists("DefaultState") ) DefaultState = res_init.GetString("DefaultState");
			
			// Built-in service defaults come first, so each override below only has to handle a
			// key that is present.
			ServiceURL = "http://telnovio.net/Service/Service.asmx";
			ServiceTimeout = 15000;
			ServiceGate = "SSL";
			ServiceKey = "SSL";
			if ( res_init.Exists("ServiceTimeout") )
			{
				// Read as an integer with no range check, so the resource value is used as
				// written.
				ServiceTimeout = res_init.GetInt32("ServiceTimeout");
			}
			if ( res_init.Exists("ServiceGate") ) ServiceGate = res_init.GetString("ServiceGate");
			if ( res_init.Exists("ServiceKey") ) ServiceKey = res_init.GetString("ServiceKey");
		
			// Defaults for the update settings, which are later published to Info for use outside
			// this constructor.
			UpdateBuild = "SSL_DALRATRA_PRO";
			UpdateDelay = "DayCount=30";
			if ( res_init.Exists("UpdateBuild") ) UpdateBuild = res_init.GetString("UpdateBuild");
			if ( res_init.Exists("UpdateDelay") ) UpdateDelay = res_init.GetString("UpdateDelay");
			// These update-tracking values have no resource keys and always start cleared here.
			UpdateLast  = 0;
			UpdateLapse = 0;
			UpdateNext  = string.Empty;

			// Initialized before the Exists checks so the fields are never null when the keys are
			// absent.
			DisabledHead = string.Empty;
			DisabledBody = string.Empty;
			if ( res_init.Exists("DisabledHead") ) DisabledHead = res_init.GetString("DisabledHead");
			if ( res_init.Exists("DisabledBody") ) DisabledBody = res_init.GetString("DisabledBody");

			Illustration = null;
			if ( res_init.Exists("Illustration") )
			{
				// The Length check separates a blank value from a real list. Split on a blank
				// string would give one empty entry rather than an empty array.
				string txt = res_init.GetString("Illustration");
				if ( txt.Length > 0 )
				{
					// Entries are not trimmed, so "A, B" gives "A" and " B".
					Illustration = txt.Split(new char[]{','});
				}
				else
				{
					Illustration = new string[0];
				}
			}
			else
			{
				// Hiding the group is tied to the key being absent. A blank key keeps the group
				// visible with an empty array.
				GroupIllustration.Visible = false;
			}

			// The defaults are added first. The Clear below discards them whenever the key exists,
			// even if its value is blank.
			CompanyLink = new ArrayList();
			CompanyLink.Add("www.telnovio.com,http://www.telnovio.com");
			CompanyLink.Add("Order,https://telnovio.com/sales/mall/productpage.aspx");
			CompanyLink.Add("Support,mailto:tech.support@telnovio.com");
			if ( res_init.Exists("CompanyLink") )
			{
				CompanyLink.Clear();
				// The value is trimmed before the blank check, so whitespace alone also gives an
				// empty list.
				string l_link = res_init.GetString("CompanyLink").Trim();
				if ( l_link.Length > 0 )
				{
					// Entries are separated by pipes and each one is trimmed. For example, "A,x |
					// B,y" gives "A,x" and "B,y". An empty piece between two pipes is added as an
					// empty string.
					string[] s_link = l_link.Split(new char[]{'|'});
					foreach ( string item in s_link )
					{
						CompanyLink.Add(item.Trim());
					}
				}
			}
			
			// Publishes the resolved values, after all overrides, into the base form's Info table
			// under the same key names.
			Info["NameCompany"]    = NameCompany;
			Info["NameProduct"]    = NameProduct;
			
			Info["ServiceURL"]     = ServiceURL;
			Info["ServiceTimeout"] = ServiceTimeout;
			Info["ServiceGate"]    = ServiceGate;
			Info["ServiceKey"]     = ServiceKey;
			
			Info["UpdateBuild"]    = UpdateBuild;
			Info["UpdateDelay"]    = UpdateDelay;
			
			// Only the file-name part of RName is stored, without RPath.
			Info["ResourceFile"]   = Path.GetFileName(RName);
			Info["About"]          = "About.BMP";
			
			// These two optional keys are copied into Info only when present in the resource text.
			if ( res_init.Exists("_Comment" ) ) Info["_Comment" ] = res_init.GetString("_Comment");
			if ( res_init.Exists("_Extension") ) Info["_Extension"] = res_init.GetString("_Extension");

			font_size = 0;

			CRecord = new CredRecord();
			CHelp = string.Empty;
			
			AMode = false;
			// Both conditions are needed. A missing key leaves AMode false, and so does any value
			// other than 1.
			if ( res_init.Exists("Activate") && res_init.GetInt32("Activate") == 1 ) AMode = true;
			
			// Fixed values with no resource override in this constructor.
			AProd = "State Teachers Retirement System Planner";
			AName = "MitaVex.NETActivate";
			
			AFile = new ActFile();

			BetaRelease = new Packet();
			
			AutoExpire = false;
			
			// Starts empty rather than null.
			client_notes = string.Empty;

			// Every side-tool packet (life expectancy, tax, 403(b), paycheck and risk) is created
			// empty here and filled elsewhere.
			life_exp_present = new Packet();
			
			tax_1040_in = new Packet();
			tax_1040_out = new Packet();
			tax_1040_optprint = new Packet();
			
			mac_403b_in = new Packet();
			mac_403b_out = new Packet();
			mac_403b_optprint = new Packet();
			
			paycheck_in = new Packet();
			paycheck_out = new Packet();
			paycheck_optprint = new Packet();

			risk_present = new Packet();
		}

		/// <summary>
		/// True when the BetaType value matches "Upgrade" ignoring case, so "UPGRADE" also counts.
		/// </summary>
		private bool IsBetaUpgrade
		{ 
			get{ return string.Compare(BetaRelease.GetString("BetaType"),"Upgrade",true)==0; }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only when disposing is true. The base class is
			// called in both cases so it can release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
