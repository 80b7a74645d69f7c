using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

using Library;

namespace MitaVex
{
  public partial class MitaVex : BaseForm
  {
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MitaVex));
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
      this.MainFileImport = new System.Windows.Forms.MenuItem();
      this.MainFileLine4 = new System.Windows.Forms.MenuItem();
      this.MainFileUpdate = new System.Windows.Forms.MenuItem();
      this.MainFileLine5 = new System.Windows.Forms.MenuItem();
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
      this.MainHelpTrain = new System.Windows.Forms.MenuItem();
      this.MainHelpLine2 = new System.Windows.Forms.MenuItem();
      this.MainHelpDetails = new System.Windows.Forms.MenuItem();
      this.MainHelpLine3 = new System.Windows.Forms.MenuItem();
      this.MainHelpAbout = new System.Windows.Forms.MenuItem();
      this.TabMain = new System.Windows.Forms.TabControl();
      this.PageAgent = new System.Windows.Forms.TabPage();
      this.GroupBroker = new System.Windows.Forms.GroupBox();
      this.TextBrokerPhone = new System.Windows.Forms.TextBox();
      this.LabelBrokerPhone = new System.Windows.Forms.Label();
      this.LabelBrokerZip = new System.Windows.Forms.Label();
      this.LabelBrokerState = new System.Windows.Forms.Label();
      this.TextBrokerZip = new System.Windows.Forms.TextBox();
      this.DropBrokerState = new System.Windows.Forms.ComboBox();
      this.TextBrokerCity = new System.Windows.Forms.TextBox();
      this.LabelBrokerCity = new System.Windows.Forms.Label();
      this.TextBrokerAddress = new System.Windows.Forms.TextBox();
      this.LabelBrokerAddress = new System.Windows.Forms.Label();
      this.TextBrokerName = new System.Windows.Forms.TextBox();
      this.LabelBrokerName = new System.Windows.Forms.Label();
      this.LabelActivate = new System.Windows.Forms.Label();
      this.TextAgentEMail = new System.Windows.Forms.TextBox();
      this.LabelAgentEMail = new System.Windows.Forms.Label();
      this.GroupActivate = new System.Windows.Forms.GroupBox();
      this.LabelExpire = new System.Windows.Forms.Label();
      this.PushOrder = new System.Windows.Forms.Button();
      this.TextAgentLicense = new System.Windows.Forms.TextBox();
      this.LabelAgentLicense = new System.Windows.Forms.Label();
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
      this.PageDALRATRA = new System.Windows.Forms.TabPage();
      this.GroupOtherAccounts = new System.Windows.Forms.GroupBox();
      this.TextOtherCont = new System.Windows.Forms.TextBox();
      this.TextOtherRoR = new System.Windows.Forms.TextBox();
      this.TextOtherValue = new System.Windows.Forms.TextBox();
      this.LabelOtherCont = new System.Windows.Forms.Label();
      this.LabelOtherRoR = new System.Windows.Forms.Label();
      this.LabelOtherValue = new System.Windows.Forms.Label();
      this.GroupTSAPlan = new System.Windows.Forms.GroupBox();
      this.CheckIsInflation = new System.Windows.Forms.CheckBox();
      this.PushPaycheck = new System.Windows.Forms.Button();
      this.LabelDCContAdd = new System.Windows.Forms.Label();
      this.LabelDCContCurrent = new System.Windows.Forms.Label();
      this.PushMAC403b = new System.Windows.Forms.Button();
      this.TextDCContAdd = new System.Windows.Forms.TextBox();
      this.TextDCCont = new System.Windows.Forms.TextBox();
      this.TextAnnualReturn = new System.Windows.Forms.TextBox();
      this.TextDCValue = new System.Windows.Forms.TextBox();
      this.LabelDCCont = new System.Windows.Forms.Label();
      this.LabelAnnualReturn = new System.Windows.Forms.Label();
      this.LabelDCValue = new System.Windows.Forms.Label();
      this.GroupOtherFactors = new System.Windows.Forms.GroupBox();
      this.PushTax1040 = new System.Windows.Forms.Button();
      this.TextTaxBracket = new System.Windows.Forms.TextBox();
      this.LabelTaxBracket = new System.Windows.Forms.Label();
      this.PushLifeExp = new System.Windows.Forms.Button();
      this.CheckSSFormula = new System.Windows.Forms.CheckBox();
      this.TextInflationPct = new System.Windows.Forms.TextBox();
      this.TextIncomeGoal = new System.Windows.Forms.TextBox();
      this.TextLifeExpAge = new System.Windows.Forms.TextBox();
      this.TextSSBenefit = new System.Windows.Forms.TextBox();
      this.LabelSSBenefit = new System.Windows.Forms.Label();
      this.CheckSSNone = new System.Windows.Forms.CheckBox();
      this.TextSSRetAge = new System.Windows.Forms.TextBox();
      this.LabelLifeExpAge = new System.Windows.Forms.Label();
      this.LabelSSRetAge = new System.Windows.Forms.Label();
      this.LabelInflationPct = new System.Windows.Forms.Label();
      this.LabelIncomeGoal = new System.Windows.Forms.Label();
      this.GroupDALRATRA = new System.Windows.Forms.GroupBox();
      this.TextReduction = new System.Windows.Forms.TextBox();
      this.LabelReduction = new System.Windows.Forms.Label();
      this.LabelEmployeePctAdd = new System.Windows.Forms.Label();
      this.LabelEmployeePctCurrent = new System.Windows.Forms.Label();
      this.TextEmployeePctAdd = new System.Windows.Forms.TextBox();
      this.TextPaychecksYear = new System.Windows.Forms.TextBox();
      this.LabelPaychecksYear = new System.Windows.Forms.Label();
      this.TextRetPlanName = new System.Windows.Forms.TextBox();
      this.LabelRetPlanName = new System.Windows.Forms.Label();
      this.TextEmployeePct = new System.Windows.Forms.TextBox();
      this.LabelEmployeePct = new System.Windows.Forms.Label();
      this.TextEmployerPct = new System.Windows.Forms.TextBox();
      this.LabelEmployerPct = new System.Windows.Forms.Label();
      this.CheckRetPlan = new System.Windows.Forms.CheckBox();
      this.TextRetPlanDC = new System.Windows.Forms.TextBox();
      this.LabelRetPlanDC = new System.Windows.Forms.Label();
      this.TextRetPlanDCRoR = new System.Windows.Forms.TextBox();
      this.LabelRetPlanDCRoR = new System.Windows.Forms.Label();
      this.ComboRetPlan = new System.Windows.Forms.ComboBox();
      this.TextEmployerName = new System.Windows.Forms.TextBox();
      this.LabelEmployerName = new System.Windows.Forms.Label();
      this.TextRetAge = new System.Windows.Forms.TextBox();
      this.LabelRetAge = new System.Windows.Forms.Label();
      this.TextSalaryIncrease = new System.Windows.Forms.TextBox();
      this.TextOtherService = new System.Windows.Forms.TextBox();
      this.TextSalary = new System.Windows.Forms.TextBox();
      this.DateHire = new Library.CtrlDate();
      this.DateRetirement = new Library.CtrlDate();
      this.LabelRetirement = new System.Windows.Forms.Label();
      this.LabelSalaryIncrease = new System.Windows.Forms.Label();
      this.LabelOtherServiceCredit = new System.Windows.Forms.Label();
      this.LabelStartingDate = new System.Windows.Forms.Label();
      this.LabelSalary = new System.Windows.Forms.Label();
      this.PageGraph = new System.Windows.Forms.TabPage();
      this.LabelGraphText = new System.Windows.Forms.Label();
      this.GroupGraph = new System.Windows.Forms.GroupBox();
      this.RadioGraph0 = new System.Windows.Forms.RadioButton();
      this.LabelGraphNote = new System.Windows.Forms.Label();
      this.PictureGraph = new System.Windows.Forms.PictureBox();
      this.PagePreview = new System.Windows.Forms.TabPage();
      this.GroupIllustration = new System.Windows.Forms.GroupBox();
      this.PushIllustration = new System.Windows.Forms.Button();
      this.PreviewPrint = new Library.CtrlPreview();
      this.PushPDF = new System.Windows.Forms.Button();
      this.PushPrint = new System.Windows.Forms.Button();
      this.LabelPrinter = new System.Windows.Forms.Label();
      this.DropPrinter = new System.Windows.Forms.ComboBox();
      this.GroupPrint = new System.Windows.Forms.GroupBox();
      this.CheckPrintDisclosure = new System.Windows.Forms.CheckBox();
      this.CheckPrintGraph = new System.Windows.Forms.CheckBox();
      this.CheckPrintLedger = new System.Windows.Forms.CheckBox();
      this.CheckPrintReport = new System.Windows.Forms.CheckBox();
      this.CheckPrintCover = new System.Windows.Forms.CheckBox();
      this.PagePresent = new System.Windows.Forms.TabPage();
      this.RadioPresent5 = new System.Windows.Forms.RadioButton();
      this.RadioPresent4 = new System.Windows.Forms.RadioButton();
      this.RadioPresent3 = new System.Windows.Forms.RadioButton();
      this.RadioPresent2 = new System.Windows.Forms.RadioButton();
      this.RadioPresent1 = new System.Windows.Forms.RadioButton();
      this.RadioPresent0 = new System.Windows.Forms.RadioButton();
      this.PushPresentStart = new System.Windows.Forms.Button();
      this.PushCancel = new System.Windows.Forms.Button();
      this.PushOK = new System.Windows.Forms.Button();
      this.MainHelpTutorial = new System.Windows.Forms.MenuItem();
      this.MainHelpLine1 = new System.Windows.Forms.MenuItem();
      this.TabMain.SuspendLayout();
      this.PageAgent.SuspendLayout();
      this.GroupBroker.SuspendLayout();
      this.GroupActivate.SuspendLayout();
      this.PageClient.SuspendLayout();
      this.PageDescription.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.PageDALRATRA.SuspendLayout();
      this.GroupOtherAccounts.SuspendLayout();
      this.GroupTSAPlan.SuspendLayout();
      this.GroupOtherFactors.SuspendLayout();
      this.GroupDALRATRA.SuspendLayout();
      this.PageGraph.SuspendLayout();
      this.GroupGraph.SuspendLayout();
      this.PagePreview.SuspendLayout();
      this.GroupIllustration.SuspendLayout();
      this.GroupPrint.SuspendLayout();
      this.PagePresent.SuspendLayout();
      this.SuspendLayout();
      // 
      // MenuMain
      // 
      this.MenuMain.MenuItems.AddRange(
        new System.Windows.Forms.MenuItem[3] {
                                               this.MainFile,
                                               this.MainView,
                                               this.MainHelp});
      // 
      // MainFile
      // 
      this.MainFile.Index = 0;
      this.MainFile.MenuItems.AddRange(
        new System.Windows.Forms.MenuItem[15] {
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
                                                this.MainFileImport,
                                                this.MainFileLine4,
                                                this.MainFileUpdate,
                                                this.MainFileLine5,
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
      // MainFileImport
      // 
      this.MainFileImport.Index = 10;
      this.MainFileImport.Text = "Import";
      this.MainFileImport.Click += new System.EventHandler(this.MainFileImport_Click);
      // 
      // MainFileLine4
      // 
      this.MainFileLine4.Index = 11;
      this.MainFileLine4.Text = "-";
      // 
      // MainFileUpdate
      // 
      this.MainFileUpdate.Index = 12;
      this.MainFileUpdate.Text = "Internet Update";
      this.MainFileUpdate.Click += new System.EventHandler(this.MainFileUpdate_Click);
      // 
      // MainFileLine5
      // 
      this.MainFileLine5.Index = 13;
      this.MainFileLine5.Text = "-";
      // 
      // MainFileExit
      // 
      this.MainFileExit.Index = 14;
      this.MainFileExit.Text = "Exit";
      this.MainFileExit.Click += new System.EventHandler(this.MainFileExit_Click);
      // 
      // MainView
      // 
      this.MainView.Index = 1;
      this.MainView.MenuItems.AddRange(
        new System.Windows.Forms.MenuItem[1] {
                                               this.MainViewSize});
      this.MainView.Text = "View";
      // 
      // MainViewSize
      // 
      this.MainViewSize.Index = 0;
      this.MainViewSize.MenuItems.AddRange(
        new System.Windows.Forms.MenuItem[5] {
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
      this.MainHelp.MenuItems.AddRange(
        new System.Windows.Forms.MenuItem[9] {
                                               this.MainHelpContents,
                                               this.MainHelpLine0,
                                               this.MainHelpTutorial,
                                               this.MainHelpLine1,
                                               this.MainHelpTrain,
                                               this.MainHelpLine2,
                                               this.MainHelpDetails,
                                               this.MainHelpLine3,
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
      // MainHelpTrain
      // 
      this.MainHelpTrain.Index = 4;
      this.MainHelpTrain.Text = "Representative Training";
      // 
      // MainHelpLine2
      // 
      this.MainHelpLine2.Index = 5;
      this.MainHelpLine2.Text = "-";
      // 
      // MainHelpDetails
      // 
      this.MainHelpDetails.Index = 6;
      this.MainHelpDetails.Text = "Calculation Details";
      this.MainHelpDetails.Click += new System.EventHandler(this.MainHelpDetails_Click);
      // 
      // MainHelpLine3
      // 
      this.MainHelpLine3.Index = 7;
      this.MainHelpLine3.Text = "-";
      // 
      // MainHelpAbout
      // 
      this.MainHelpAbout.Index = 8;
      this.MainHelpAbout.Text = "About";
      this.MainHelpAbout.Click += new System.EventHandler(this.MainHelpAbout_Click);
      // 
      // TabMain
      // 
      this.TabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.TabMain.Controls.AddRange(
        new System.Windows.Forms.Control[7] {
                                              this.PageAgent,
                                              this.PageClient,
                                              this.PageDescription,
                                              this.PageDALRATRA,
                                              this.PageGraph,
                                              this.PagePreview,
                                              this.PagePresent});
      this.TabMain.Location = new System.Drawing.Point(4, 4);
      this.TabMain.Name = "TabMain";
      this.TabMain.SelectedIndex = 0;
      this.TabMain.Size = new System.Drawing.Size(676, 580);
      this.TabMain.TabIndex = 0;
      this.TabMain.SelectedIndexChanged += new System.EventHandler(this.TabMain_SelectedIndexChanged);
      // 
      // PageAgent
      // 
      this.PageAgent.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.GroupBroker,
                                             this.LabelActivate,
                                             this.TextAgentEMail,
                                             this.LabelAgentEMail,
                                             this.GroupActivate,
                                             this.TextAgentLicense,
                                             this.LabelAgentLicense,
                                             this.TextAgentPhone,
                                             this.LabelAgentPhone,
                                             this.LabelAgentState,
                                             this.TextAgentZip,
                                             this.LabelAgentZip,
                                             this.DropAgentState,
                                             this.TextAgentCity,
                                             this.LabelAgentCity,
                                             this.TextAgentAddress,
                                             this.LabelAgentAddress,
                                             this.TextAgentAgency,
                                             this.LabelAgentAgency,
                                             this.TextAgentNameLast,
                                             this.TextAgentNameMiddle,
                                             this.TextAgentNameFirst,
                                             this.LabelAgentName,
                                             this.LabelAgentNameLast,
                                             this.LabelAgentNameMiddle,
                                             this.LabelAgentNameFirst});
      this.PageAgent.Location = new System.Drawing.Point(4, 22);
      this.PageAgent.Name = "PageAgent";
      this.PageAgent.Size = new System.Drawing.Size(668, 554);
      this.PageAgent.TabIndex = 0;
      this.PageAgent.Text = "Advisor";
      // 
      // GroupBroker
      // 
      this.GroupBroker.Controls.AddRange(
        new System.Windows.Forms.Control[12] {
                                               this.TextBrokerPhone,
                                               this.LabelBrokerPhone,
                                               this.LabelBrokerZip,
                                               this.LabelBrokerState,
                                               this.TextBrokerZip,
                                               this.DropBrokerState,
                                               this.TextBrokerCity,
                                               this.LabelBrokerCity,
                                               this.TextBrokerAddress,
                                               this.LabelBrokerAddress,
                                               this.TextBrokerName,
                                               this.LabelBrokerName});
      this.GroupBroker.Location = new System.Drawing.Point(4, 200);
      this.GroupBroker.Name = "GroupBroker";
      this.GroupBroker.Size = new System.Drawing.Size(400, 120);
      this.GroupBroker.TabIndex = 23;
      this.GroupBroker.TabStop = false;
      this.GroupBroker.Text = "Broker/Dealer";
      // 
      // TextBrokerPhone
      // 
      this.TextBrokerPhone.Location = new System.Drawing.Point(60, 92);
      this.TextBrokerPhone.Name = "TextBrokerPhone";
      this.TextBrokerPhone.Size = new System.Drawing.Size(192, 20);
      this.TextBrokerPhone.TabIndex = 11;
      this.TextBrokerPhone.Text = "";
      this.TextBrokerPhone.TextChanged += new System.EventHandler(this.TextBrokerPhone_TextChanged);
      // 
      // LabelBrokerPhone
      // 
      this.LabelBrokerPhone.Location = new System.Drawing.Point(4, 96);
      this.LabelBrokerPhone.Name = "LabelBrokerPhone";
      this.LabelBrokerPhone.Size = new System.Drawing.Size(56, 16);
      this.LabelBrokerPhone.TabIndex = 10;
      this.LabelBrokerPhone.Text = "Phone";
      // 
      // LabelBrokerZip
      // 
      this.LabelBrokerZip.Location = new System.Drawing.Point(256, 72);
      this.LabelBrokerZip.Name = "LabelBrokerZip";
      this.LabelBrokerZip.Size = new System.Drawing.Size(56, 16);
      this.LabelBrokerZip.TabIndex = 8;
      this.LabelBrokerZip.Text = "Zip Code";
      // 
      // LabelBrokerState
      // 
      this.LabelBrokerState.Location = new System.Drawing.Point(172, 72);
      this.LabelBrokerState.Name = "LabelBrokerState";
      this.LabelBrokerState.Size = new System.Drawing.Size(32, 16);
      this.LabelBrokerState.TabIndex = 6;
      this.LabelBrokerState.Text = "State";
      // 
      // TextBrokerZip
      // 
      this.TextBrokerZip.Location = new System.Drawing.Point(316, 68);
      this.TextBrokerZip.Name = "TextBrokerZip";
      this.TextBrokerZip.Size = new System.Drawing.Size(76, 20);
      this.TextBrokerZip.TabIndex = 9;
      this.TextBrokerZip.Text = "";
      this.TextBrokerZip.TextChanged += new System.EventHandler(this.TextBrokerZip_TextChanged);
      // 
      // DropBrokerState
      // 
      this.DropBrokerState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.DropBrokerState.Location = new System.Drawing.Point(208, 68);
      this.DropBrokerState.Name = "DropBrokerState";
      this.DropBrokerState.Size = new System.Drawing.Size(44, 21);
      this.DropBrokerState.TabIndex = 7;
      this.DropBrokerState.SelectedIndexChanged += new System.EventHandler(this.DropBrokerState_SelectedIndexChanged);
      // 
      // TextBrokerCity
      // 
      this.TextBrokerCity.Location = new System.Drawing.Point(60, 68);
      this.TextBrokerCity.Name = "TextBrokerCity";
      this.TextBrokerCity.Size = new System.Drawing.Size(108, 20);
      this.TextBrokerCity.TabIndex = 5;
      this.TextBrokerCity.Text = "";
      this.TextBrokerCity.TextChanged += new System.EventHandler(this.TextBrokerCity_TextChanged);
      // 
      // LabelBrokerCity
      // 
      this.LabelBrokerCity.Location = new System.Drawing.Point(4, 72);
      this.LabelBrokerCity.Name = "LabelBrokerCity";
      this.LabelBrokerCity.Size = new System.Drawing.Size(56, 16);
      this.LabelBrokerCity.TabIndex = 4;
      this.LabelBrokerCity.Text = "City";
      // 
      // TextBrokerAddress
      // 
      this.TextBrokerAddress.Location = new System.Drawing.Point(60, 44);
      this.TextBrokerAddress.Name = "TextBrokerAddress";
      this.TextBrokerAddress.Size = new System.Drawing.Size(332, 20);
      this.TextBrokerAddress.TabIndex = 3;
      this.TextBrokerAddress.Text = "";
      this.TextBrokerAddress.TextChanged += new System.EventHandler(this.TextBrokerAddress_TextChanged);
      // 
      // LabelBrokerAddress
      // 
      this.LabelBrokerAddress.Location = new System.Drawing.Point(4, 48);
      this.LabelBrokerAddress.Name = "LabelBrokerAddress";
      this.LabelBrokerAddress.Size = new System.Drawing.Size(56, 16);
      this.LabelBrokerAddress.TabIndex = 2;
      this.LabelBrokerAddress.Text = "Address";
      // 
      // TextBrokerName
      // 
      this.TextBrokerName.Location = new System.Drawing.Point(60, 20);
      this.TextBrokerName.Name = "TextBrokerName";
      this.TextBrokerName.Size = new System.Drawing.Size(332, 20);
      this.TextBrokerName.TabIndex = 1;
      this.TextBrokerName.Text = "";
      this.TextBrokerName.TextChanged += new System.EventHandler(this.TextBrokerName_TextChanged);
      // 
      // LabelBrokerName
      // 
      this.LabelBrokerName.Location = new System.Drawing.Point(4, 24);
      this.LabelBrokerName.Name = "LabelBrokerName";
      this.LabelBrokerName.Size = new System.Drawing.Size(56, 16);
      this.LabelBrokerName.TabIndex = 0;
      this.LabelBrokerName.Text = "Name";
      // 
      // LabelActivate
      // 
      this.LabelActivate.Location = new System.Drawing.Point(8, 332);
      this.LabelActivate.Name = "LabelActivate";
      this.LabelActivate.Size = new System.Drawing.Size(400, 100);
      this.LabelActivate.TabIndex = 24;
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
      // GroupActivate
      // 
      this.GroupActivate.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.LabelExpire,
                                             this.PushOrder});
      this.GroupActivate.Location = new System.Drawing.Point(448, 8);
      this.GroupActivate.Name = "GroupActivate";
      this.GroupActivate.Size = new System.Drawing.Size(140, 72);
      this.GroupActivate.TabIndex = 25;
      this.GroupActivate.TabStop = false;
      this.GroupActivate.Text = "Activation";
      // 
      // LabelExpire
      // 
      this.LabelExpire.Location = new System.Drawing.Point(8, 20);
      this.LabelExpire.Name = "LabelExpire";
      this.LabelExpire.Size = new System.Drawing.Size(128, 16);
      this.LabelExpire.TabIndex = 0;
      this.LabelExpire.Text = "Expires on";
      // 
      // PushOrder
      // 
      this.PushOrder.Location = new System.Drawing.Point(36, 40);
      this.PushOrder.Name = "PushOrder";
      this.PushOrder.Size = new System.Drawing.Size(64, 24);
      this.PushOrder.TabIndex = 1;
      this.PushOrder.Text = "Reorder";
      this.PushOrder.Click += new System.EventHandler(this.PushOrder_Click);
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
      this.PageClient.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.TextClientEMail,
                                             this.LabelClientEMail,
                                             this.TextClientPhone,
                                             this.LabelClientPhone,
                                             this.PushNotes,
                                             this.RadioClientSexFemale,
                                             this.RadioClientSexMale,
                                             this.LabelClientSex,
                                             this.TextClientAge,
                                             this.LabelClientAge,
                                             this.CheckClientDOB,
                                             this.DateClientDOB,
                                             this.LabelClientDOB,
                                             this.TextClientZip,
                                             this.LabelClientZip,
                                             this.DropClientState,
                                             this.LabelClientState,
                                             this.TextClientCity,
                                             this.LabelClientCity,
                                             this.TextClientAddress,
                                             this.LabelClientAddress,
                                             this.TextClientNameLast,
                                             this.TextClientNameMiddle,
                                             this.TextClientNameFirst,
                                             this.LabelClientName,
                                             this.LabelClientNameLast,
                                             this.LabelClientNameMiddle,
                                             this.LabelClientNameFirst});
      this.PageClient.Location = new System.Drawing.Point(4, 22);
      this.PageClient.Name = "PageClient";
      this.PageClient.Size = new System.Drawing.Size(668, 554);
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
      this.PageDescription.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.groupBox3,
                                             this.TextDescription,
                                             this.LabelDescription});
      this.PageDescription.Location = new System.Drawing.Point(4, 22);
      this.PageDescription.Name = "PageDescription";
      this.PageDescription.Size = new System.Drawing.Size(668, 554);
      this.PageDescription.TabIndex = 3;
      this.PageDescription.Text = "Description";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.AddRange(
        new System.Windows.Forms.Control[8] {
                                              this.LabelBaseStateValue,
                                              this.LabelBaseState,
                                              this.LabelBaseSexValue,
                                              this.LabelBaseSex,
                                              this.LabelBaseAgeValue,
                                              this.LabelBaseAge,
                                              this.LabelBaseNameValue,
                                              this.LabelBaseName});
      this.groupBox3.Location = new System.Drawing.Point(8, 4);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(336, 124);
      this.groupBox3.TabIndex = 11;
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
      this.TextDescription.Location = new System.Drawing.Point(84, 136);
      this.TextDescription.Name = "TextDescription";
      this.TextDescription.Size = new System.Drawing.Size(252, 20);
      this.TextDescription.TabIndex = 10;
      this.TextDescription.Text = "";
      this.TextDescription.TextChanged += new System.EventHandler(this.TextDescription_TextChanged);
      // 
      // LabelDescription
      // 
      this.LabelDescription.Location = new System.Drawing.Point(16, 140);
      this.LabelDescription.Name = "LabelDescription";
      this.LabelDescription.Size = new System.Drawing.Size(64, 16);
      this.LabelDescription.TabIndex = 9;
      this.LabelDescription.Text = "Description";
      // 
      // PageDALRATRA
      // 
      this.PageDALRATRA.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.GroupOtherAccounts,
                                             this.GroupTSAPlan,
                                             this.GroupOtherFactors,
                                             this.GroupDALRATRA});
      this.PageDALRATRA.Location = new System.Drawing.Point(4, 22);
      this.PageDALRATRA.Name = "PageDALRATRA";
      this.PageDALRATRA.Size = new System.Drawing.Size(668, 554);
      this.PageDALRATRA.TabIndex = 6;
      this.PageDALRATRA.Text = "Retirement";
      // 
      // GroupOtherAccounts
      // 
      this.GroupOtherAccounts.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.TextOtherCont,
                                             this.TextOtherRoR,
                                             this.TextOtherValue,
                                             this.LabelOtherCont,
                                             this.LabelOtherRoR,
                                             this.LabelOtherValue});
      this.GroupOtherAccounts.Location = new System.Drawing.Point(8, 344);
      this.GroupOtherAccounts.Name = "GroupOtherAccounts";
      this.GroupOtherAccounts.Size = new System.Drawing.Size(628, 68);
      this.GroupOtherAccounts.TabIndex = 2;
      this.GroupOtherAccounts.TabStop = false;
      this.GroupOtherAccounts.Text = "Other Accounts";
      // 
      // TextOtherCont
      // 
      this.TextOtherCont.Location = new System.Drawing.Point(488, 40);
      this.TextOtherCont.Name = "TextOtherCont";
      this.TextOtherCont.Size = new System.Drawing.Size(88, 20);
      this.TextOtherCont.TabIndex = 5;
      this.TextOtherCont.Text = "";
      this.TextOtherCont.Leave += new System.EventHandler(this.TextOtherCont_Leave);
      this.TextOtherCont.Enter += new System.EventHandler(this.TextOtherCont_Enter);
      // 
      // TextOtherRoR
      // 
      this.TextOtherRoR.Location = new System.Drawing.Point(140, 40);
      this.TextOtherRoR.Name = "TextOtherRoR";
      this.TextOtherRoR.Size = new System.Drawing.Size(44, 20);
      this.TextOtherRoR.TabIndex = 3;
      this.TextOtherRoR.Text = "";
      this.TextOtherRoR.Leave += new System.EventHandler(this.TextOtherRoR_Leave);
      this.TextOtherRoR.Enter += new System.EventHandler(this.TextOtherRoR_Enter);
      // 
      // TextOtherValue
      // 
      this.TextOtherValue.Location = new System.Drawing.Point(140, 16);
      this.TextOtherValue.Name = "TextOtherValue";
      this.TextOtherValue.Size = new System.Drawing.Size(88, 20);
      this.TextOtherValue.TabIndex = 1;
      this.TextOtherValue.Text = "";
      this.TextOtherValue.Leave += new System.EventHandler(this.TextOtherValue_Leave);
      this.TextOtherValue.Enter += new System.EventHandler(this.TextOtherValue_Enter);
      // 
      // LabelOtherCont
      // 
      this.LabelOtherCont.AutoSize = true;
      this.LabelOtherCont.Location = new System.Drawing.Point(316, 44);
      this.LabelOtherCont.Name = "LabelOtherCont";
      this.LabelOtherCont.Size = new System.Drawing.Size(109, 16);
      this.LabelOtherCont.TabIndex = 4;
      this.LabelOtherCont.Text = "Annual Contributions";
      // 
      // LabelOtherRoR
      // 
      this.LabelOtherRoR.AutoSize = true;
      this.LabelOtherRoR.Location = new System.Drawing.Point(8, 44);
      this.LabelOtherRoR.Name = "LabelOtherRoR";
      this.LabelOtherRoR.Size = new System.Drawing.Size(78, 16);
      this.LabelOtherRoR.TabIndex = 2;
      this.LabelOtherRoR.Text = "Rate of Return";
      // 
      // LabelOtherValue
      // 
      this.LabelOtherValue.AutoSize = true;
      this.LabelOtherValue.Location = new System.Drawing.Point(8, 20);
      this.LabelOtherValue.Name = "LabelOtherValue";
      this.LabelOtherValue.Size = new System.Drawing.Size(74, 16);
      this.LabelOtherValue.TabIndex = 0;
      this.LabelOtherValue.Text = "Current Value";
      // 
      // GroupTSAPlan
      // 
      this.GroupTSAPlan.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.CheckIsInflation,
                                             this.PushPaycheck,
                                             this.LabelDCContAdd,
                                             this.LabelDCContCurrent,
                                             this.PushMAC403b,
                                             this.TextDCContAdd,
                                             this.TextDCCont,
                                             this.TextAnnualReturn,
                                             this.TextDCValue,
                                             this.LabelDCCont,
                                             this.LabelAnnualReturn,
                                             this.LabelDCValue});
      this.GroupTSAPlan.Location = new System.Drawing.Point(8, 416);
      this.GroupTSAPlan.Name = "GroupTSAPlan";
      this.GroupTSAPlan.Size = new System.Drawing.Size(628, 96);
      this.GroupTSAPlan.TabIndex = 3;
      this.GroupTSAPlan.TabStop = false;
      this.GroupTSAPlan.Text = "Tax-Sheltered Account";
      // 
      // CheckIsInflation
      // 
      this.CheckIsInflation.Location = new System.Drawing.Point(488, 68);
      this.CheckIsInflation.Name = "CheckIsInflation";
      this.CheckIsInflation.Size = new System.Drawing.Size(130, 16);
      this.CheckIsInflation.TabIndex = 10;
      this.CheckIsInflation.Text = "Adjusted For Inflation";
      this.CheckIsInflation.CheckedChanged += new System.EventHandler(this.CheckIsInflation_CheckedChanged);
      // 
      // PushPaycheck
      // 
      this.PushPaycheck.Location = new System.Drawing.Point(320, 64);
      this.PushPaycheck.Name = "PushPaycheck";
      this.PushPaycheck.Size = new System.Drawing.Size(64, 24);
      this.PushPaycheck.TabIndex = 11;
      this.PushPaycheck.Text = "Analysis";
      this.PushPaycheck.Click += new System.EventHandler(this.PushPaycheck_Click);
      // 
      // LabelDCContAdd
      // 
      this.LabelDCContAdd.Location = new System.Drawing.Point(556, 24);
      this.LabelDCContAdd.Name = "LabelDCContAdd";
      this.LabelDCContAdd.Size = new System.Drawing.Size(60, 16);
      this.LabelDCContAdd.TabIndex = 6;
      this.LabelDCContAdd.Text = "Additional";
      // 
      // LabelDCContCurrent
      // 
      this.LabelDCContCurrent.Location = new System.Drawing.Point(488, 24);
      this.LabelDCContCurrent.Name = "LabelDCContCurrent";
      this.LabelDCContCurrent.Size = new System.Drawing.Size(60, 16);
      this.LabelDCContCurrent.TabIndex = 5;
      this.LabelDCContCurrent.Text = "Current";
      // 
      // PushMAC403b
      // 
      this.PushMAC403b.Location = new System.Drawing.Point(320, 12);
      this.PushMAC403b.Name = "PushMAC403b";
      this.PushMAC403b.Size = new System.Drawing.Size(64, 24);
      this.PushMAC403b.TabIndex = 4;
      this.PushMAC403b.Text = "MAC";
      this.PushMAC403b.Click += new System.EventHandler(this.PushMAC403b_Click);
      // 
      // TextDCContAdd
      // 
      this.TextDCContAdd.Location = new System.Drawing.Point(556, 40);
      this.TextDCContAdd.Name = "TextDCContAdd";
      this.TextDCContAdd.Size = new System.Drawing.Size(60, 20);
      this.TextDCContAdd.TabIndex = 9;
      this.TextDCContAdd.Text = "";
      this.TextDCContAdd.Leave += new System.EventHandler(this.TextDCContAdd_Leave);
      this.TextDCContAdd.Enter += new System.EventHandler(this.TextDCContAdd_Enter);
      // 
      // TextDCCont
      // 
      this.TextDCCont.Location = new System.Drawing.Point(488, 40);
      this.TextDCCont.Name = "TextDCCont";
      this.TextDCCont.Size = new System.Drawing.Size(60, 20);
      this.TextDCCont.TabIndex = 8;
      this.TextDCCont.Text = "";
      this.TextDCCont.Leave += new System.EventHandler(this.TextDCCont_Leave);
      this.TextDCCont.Enter += new System.EventHandler(this.TextDCCont_Enter);
      // 
      // TextAnnualReturn
      // 
      this.TextAnnualReturn.Location = new System.Drawing.Point(140, 40);
      this.TextAnnualReturn.Name = "TextAnnualReturn";
      this.TextAnnualReturn.Size = new System.Drawing.Size(44, 20);
      this.TextAnnualReturn.TabIndex = 3;
      this.TextAnnualReturn.Text = "";
      this.TextAnnualReturn.Leave += new System.EventHandler(this.TextAnnualReturn_Leave);
      this.TextAnnualReturn.Enter += new System.EventHandler(this.TextAnnualReturn_Enter);
      // 
      // TextDCValue
      // 
      this.TextDCValue.Location = new System.Drawing.Point(140, 16);
      this.TextDCValue.Name = "TextDCValue";
      this.TextDCValue.Size = new System.Drawing.Size(88, 20);
      this.TextDCValue.TabIndex = 1;
      this.TextDCValue.Text = "";
      this.TextDCValue.Leave += new System.EventHandler(this.TextDCValue_Leave);
      this.TextDCValue.Enter += new System.EventHandler(this.TextDCValue_Enter);
      // 
      // LabelDCCont
      // 
      this.LabelDCCont.AutoSize = true;
      this.LabelDCCont.Location = new System.Drawing.Point(316, 44);
      this.LabelDCCont.Name = "LabelDCCont";
      this.LabelDCCont.Size = new System.Drawing.Size(138, 16);
      this.LabelDCCont.TabIndex = 7;
      this.LabelDCCont.Text = "Contribution Per Paycheck";
      // 
      // LabelAnnualReturn
      // 
      this.LabelAnnualReturn.AutoSize = true;
      this.LabelAnnualReturn.Location = new System.Drawing.Point(8, 44);
      this.LabelAnnualReturn.Name = "LabelAnnualReturn";
      this.LabelAnnualReturn.Size = new System.Drawing.Size(128, 16);
      this.LabelAnnualReturn.TabIndex = 2;
      this.LabelAnnualReturn.Text = "TSA Plan Rate of Return";
      // 
      // LabelDCValue
      // 
      this.LabelDCValue.AutoSize = true;
      this.LabelDCValue.Location = new System.Drawing.Point(8, 20);
      this.LabelDCValue.Name = "LabelDCValue";
      this.LabelDCValue.Size = new System.Drawing.Size(84, 16);
      this.LabelDCValue.TabIndex = 0;
      this.LabelDCValue.Text = "TSA Plan Value";
      // 
      // GroupOtherFactors
      // 
      this.GroupOtherFactors.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.PushTax1040,
                                             this.TextTaxBracket,
                                             this.LabelTaxBracket,
                                             this.PushLifeExp,
                                             this.CheckSSFormula,
                                             this.TextInflationPct,
                                             this.TextIncomeGoal,
                                             this.TextLifeExpAge,
                                             this.TextSSBenefit,
                                             this.LabelSSBenefit,
                                             this.CheckSSNone,
                                             this.TextSSRetAge,
                                             this.LabelLifeExpAge,
                                             this.LabelSSRetAge,
                                             this.LabelInflationPct,
                                             this.LabelIncomeGoal});
      this.GroupOtherFactors.Location = new System.Drawing.Point(8, 224);
      this.GroupOtherFactors.Name = "GroupOtherFactors";
      this.GroupOtherFactors.Size = new System.Drawing.Size(628, 116);
      this.GroupOtherFactors.TabIndex = 1;
      this.GroupOtherFactors.TabStop = false;
      this.GroupOtherFactors.Text = "Other Factors";
      // 
      // PushTax1040
      // 
      this.PushTax1040.Location = new System.Drawing.Point(544, 84);
      this.PushTax1040.Name = "PushTax1040";
      this.PushTax1040.Size = new System.Drawing.Size(64, 24);
      this.PushTax1040.TabIndex = 15;
      this.PushTax1040.Text = "Estimate";
      this.PushTax1040.Click += new System.EventHandler(this.PushTax1040_Click);
      // 
      // TextTaxBracket
      // 
      this.TextTaxBracket.Location = new System.Drawing.Point(488, 88);
      this.TextTaxBracket.Name = "TextTaxBracket";
      this.TextTaxBracket.Size = new System.Drawing.Size(44, 20);
      this.TextTaxBracket.TabIndex = 14;
      this.TextTaxBracket.Text = "";
      this.TextTaxBracket.Leave += new System.EventHandler(this.TextTaxBracket_Leave);
      this.TextTaxBracket.Enter += new System.EventHandler(this.TextTaxBracket_Enter);
      // 
      // LabelTaxBracket
      // 
      this.LabelTaxBracket.AutoSize = true;
      this.LabelTaxBracket.Location = new System.Drawing.Point(316, 92);
      this.LabelTaxBracket.Name = "LabelTaxBracket";
      this.LabelTaxBracket.Size = new System.Drawing.Size(118, 16);
      this.LabelTaxBracket.TabIndex = 13;
      this.LabelTaxBracket.Text = "Estimated Tax Bracket";
      // 
      // PushLifeExp
      // 
      this.PushLifeExp.Location = new System.Drawing.Point(544, 12);
      this.PushLifeExp.Name = "PushLifeExp";
      this.PushLifeExp.Size = new System.Drawing.Size(64, 24);
      this.PushLifeExp.TabIndex = 8;
      this.PushLifeExp.Text = "Estimate";
      this.PushLifeExp.Click += new System.EventHandler(this.PushLifeExp_Click);
      // 
      // CheckSSFormula
      // 
      this.CheckSSFormula.Location = new System.Drawing.Point(12, 68);
      this.CheckSSFormula.Name = "CheckSSFormula";
      this.CheckSSFormula.Size = new System.Drawing.Size(232, 16);
      this.CheckSSFormula.TabIndex = 3;
      this.CheckSSFormula.Text = "Use Standard Social Security Formula";
      this.CheckSSFormula.CheckedChanged += new System.EventHandler(this.CheckSSFormula_CheckedChanged);
      // 
      // TextInflationPct
      // 
      this.TextInflationPct.Location = new System.Drawing.Point(488, 64);
      this.TextInflationPct.MaxLength = 6;
      this.TextInflationPct.Name = "TextInflationPct";
      this.TextInflationPct.Size = new System.Drawing.Size(44, 20);
      this.TextInflationPct.TabIndex = 12;
      this.TextInflationPct.Text = "";
      this.TextInflationPct.Leave += new System.EventHandler(this.TextInflationPct_Leave);
      this.TextInflationPct.Enter += new System.EventHandler(this.TextInflationPct_Enter);
      // 
      // TextIncomeGoal
      // 
      this.TextIncomeGoal.Location = new System.Drawing.Point(488, 40);
      this.TextIncomeGoal.MaxLength = 6;
      this.TextIncomeGoal.Name = "TextIncomeGoal";
      this.TextIncomeGoal.Size = new System.Drawing.Size(88, 20);
      this.TextIncomeGoal.TabIndex = 10;
      this.TextIncomeGoal.Text = "";
      this.TextIncomeGoal.Leave += new System.EventHandler(this.TextIncomeGoal_Leave);
      this.TextIncomeGoal.Enter += new System.EventHandler(this.TextIncomeGoal_Enter);
      // 
      // TextLifeExpAge
      // 
      this.TextLifeExpAge.Location = new System.Drawing.Point(488, 16);
      this.TextLifeExpAge.MaxLength = 3;
      this.TextLifeExpAge.Name = "TextLifeExpAge";
      this.TextLifeExpAge.Size = new System.Drawing.Size(28, 20);
      this.TextLifeExpAge.TabIndex = 7;
      this.TextLifeExpAge.Text = "";
      this.TextLifeExpAge.Leave += new System.EventHandler(this.TextLifeExpAge_Leave);
      this.TextLifeExpAge.Enter += new System.EventHandler(this.TextLifeExpAge_Enter);
      // 
      // TextSSBenefit
      // 
      this.TextSSBenefit.Location = new System.Drawing.Point(196, 88);
      this.TextSSBenefit.MaxLength = 6;
      this.TextSSBenefit.Name = "TextSSBenefit";
      this.TextSSBenefit.Size = new System.Drawing.Size(88, 20);
      this.TextSSBenefit.TabIndex = 5;
      this.TextSSBenefit.Text = "";
      this.TextSSBenefit.Leave += new System.EventHandler(this.TextSSBenefit_Leave);
      this.TextSSBenefit.Enter += new System.EventHandler(this.TextSSBenefit_Enter);
      // 
      // LabelSSBenefit
      // 
      this.LabelSSBenefit.AutoSize = true;
      this.LabelSSBenefit.Location = new System.Drawing.Point(28, 92);
      this.LabelSSBenefit.Name = "LabelSSBenefit";
      this.LabelSSBenefit.Size = new System.Drawing.Size(118, 16);
      this.LabelSSBenefit.TabIndex = 4;
      this.LabelSSBenefit.Text = "Social Security Benefit";
      // 
      // CheckSSNone
      // 
      this.CheckSSNone.Location = new System.Drawing.Point(12, 20);
      this.CheckSSNone.Name = "CheckSSNone";
      this.CheckSSNone.Size = new System.Drawing.Size(200, 16);
      this.CheckSSNone.TabIndex = 0;
      this.CheckSSNone.Text = "No Participation in Social Security";
      this.CheckSSNone.CheckedChanged += new System.EventHandler(this.CheckSSNone_CheckedChanged);
      // 
      // TextSSRetAge
      // 
      this.TextSSRetAge.Location = new System.Drawing.Point(196, 40);
      this.TextSSRetAge.MaxLength = 2;
      this.TextSSRetAge.Name = "TextSSRetAge";
      this.TextSSRetAge.Size = new System.Drawing.Size(28, 20);
      this.TextSSRetAge.TabIndex = 2;
      this.TextSSRetAge.Text = "";
      this.TextSSRetAge.Leave += new System.EventHandler(this.TextSSRetAge_Leave);
      this.TextSSRetAge.Enter += new System.EventHandler(this.TextSSRetAge_Enter);
      // 
      // LabelLifeExpAge
      // 
      this.LabelLifeExpAge.AutoSize = true;
      this.LabelLifeExpAge.Location = new System.Drawing.Point(316, 20);
      this.LabelLifeExpAge.Name = "LabelLifeExpAge";
      this.LabelLifeExpAge.Size = new System.Drawing.Size(107, 16);
      this.LabelLifeExpAge.TabIndex = 6;
      this.LabelLifeExpAge.Text = "Life Expectancy Age";
      // 
      // LabelSSRetAge
      // 
      this.LabelSSRetAge.AutoSize = true;
      this.LabelSSRetAge.Location = new System.Drawing.Point(28, 44);
      this.LabelSSRetAge.Name = "LabelSSRetAge";
      this.LabelSSRetAge.Size = new System.Drawing.Size(161, 16);
      this.LabelSSRetAge.TabIndex = 1;
      this.LabelSSRetAge.Text = "Social Security Retirement Age";
      // 
      // LabelInflationPct
      // 
      this.LabelInflationPct.AutoSize = true;
      this.LabelInflationPct.Location = new System.Drawing.Point(316, 68);
      this.LabelInflationPct.Name = "LabelInflationPct";
      this.LabelInflationPct.Size = new System.Drawing.Size(105, 16);
      this.LabelInflationPct.TabIndex = 11;
      this.LabelInflationPct.Text = "Inflation Percentage";
      // 
      // LabelIncomeGoal
      // 
      this.LabelIncomeGoal.AutoSize = true;
      this.LabelIncomeGoal.Location = new System.Drawing.Point(316, 44);
      this.LabelIncomeGoal.Name = "LabelIncomeGoal";
      this.LabelIncomeGoal.Size = new System.Drawing.Size(157, 16);
      this.LabelIncomeGoal.TabIndex = 9;
      this.LabelIncomeGoal.Text = "Income Goal (Today\'s Dollars)";
      // 
      // GroupDALRATRA
      // 
      this.GroupDALRATRA.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.TextReduction,
                                             this.LabelReduction,
                                             this.LabelEmployeePctAdd,
                                             this.LabelEmployeePctCurrent,
                                             this.TextEmployeePctAdd,
                                             this.TextPaychecksYear,
                                             this.LabelPaychecksYear,
                                             this.TextRetPlanName,
                                             this.LabelRetPlanName,
                                             this.TextEmployeePct,
                                             this.LabelEmployeePct,
                                             this.TextEmployerPct,
                                             this.LabelEmployerPct,
                                             this.CheckRetPlan,
                                             this.TextRetPlanDC,
                                             this.LabelRetPlanDC,
                                             this.TextRetPlanDCRoR,
                                             this.LabelRetPlanDCRoR,
                                             this.ComboRetPlan,
                                             this.TextEmployerName,
                                             this.LabelEmployerName,
                                             this.TextRetAge,
                                             this.LabelRetAge,
                                             this.TextSalaryIncrease,
                                             this.TextOtherService,
                                             this.TextSalary,
                                             this.DateHire,
                                             this.DateRetirement,
                                             this.LabelRetirement,
                                             this.LabelSalaryIncrease,
                                             this.LabelOtherServiceCredit,
                                             this.LabelStartingDate,
                                             this.LabelSalary});
      this.GroupDALRATRA.Location = new System.Drawing.Point(8, 8);
      this.GroupDALRATRA.Name = "GroupDALRATRA";
      this.GroupDALRATRA.Size = new System.Drawing.Size(628, 212);
      this.GroupDALRATRA.TabIndex = 0;
      this.GroupDALRATRA.TabStop = false;
      this.GroupDALRATRA.Text = "Retirement Plan";
      // 
      // TextReduction
      // 
      this.TextReduction.Location = new System.Drawing.Point(488, 44);
      this.TextReduction.MaxLength = 6;
      this.TextReduction.Name = "TextReduction";
      this.TextReduction.Size = new System.Drawing.Size(44, 20);
      this.TextReduction.TabIndex = 19;
      this.TextReduction.Text = "";
      this.TextReduction.Leave += new System.EventHandler(this.TextReduction_Leave);
      this.TextReduction.Enter += new System.EventHandler(this.TextReduction_Enter);
      // 
      // LabelReduction
      // 
      this.LabelReduction.AutoSize = true;
      this.LabelReduction.Location = new System.Drawing.Point(316, 48);
      this.LabelReduction.Name = "LabelReduction";
      this.LabelReduction.Size = new System.Drawing.Size(165, 16);
      this.LabelReduction.TabIndex = 18;
      this.LabelReduction.Text = "Survivor Benefit Reduction Rate";
      // 
      // LabelEmployeePctAdd
      // 
      this.LabelEmployeePctAdd.Location = new System.Drawing.Point(556, 96);
      this.LabelEmployeePctAdd.Name = "LabelEmployeePctAdd";
      this.LabelEmployeePctAdd.Size = new System.Drawing.Size(60, 16);
      this.LabelEmployeePctAdd.TabIndex = 23;
      this.LabelEmployeePctAdd.Text = "Additional";
      // 
      // LabelEmployeePctCurrent
      // 
      this.LabelEmployeePctCurrent.Location = new System.Drawing.Point(488, 96);
      this.LabelEmployeePctCurrent.Name = "LabelEmployeePctCurrent";
      this.LabelEmployeePctCurrent.Size = new System.Drawing.Size(60, 16);
      this.LabelEmployeePctCurrent.TabIndex = 22;
      this.LabelEmployeePctCurrent.Text = "Current";
      // 
      // TextEmployeePctAdd
      // 
      this.TextEmployeePctAdd.Location = new System.Drawing.Point(556, 112);
      this.TextEmployeePctAdd.MaxLength = 6;
      this.TextEmployeePctAdd.Name = "TextEmployeePctAdd";
      this.TextEmployeePctAdd.Size = new System.Drawing.Size(44, 20);
      this.TextEmployeePctAdd.TabIndex = 26;
      this.TextEmployeePctAdd.Text = "";
      this.TextEmployeePctAdd.Leave += new System.EventHandler(this.TextEmployeePctAdd_Leave);
      this.TextEmployeePctAdd.Enter += new System.EventHandler(this.TextEmployeePctAdd_Enter);
      // 
      // TextPaychecksYear
      // 
      this.TextPaychecksYear.Location = new System.Drawing.Point(140, 88);
      this.TextPaychecksYear.MaxLength = 2;
      this.TextPaychecksYear.Name = "TextPaychecksYear";
      this.TextPaychecksYear.Size = new System.Drawing.Size(28, 20);
      this.TextPaychecksYear.TabIndex = 7;
      this.TextPaychecksYear.Text = "";
      this.TextPaychecksYear.Leave += new System.EventHandler(this.TextPaychecksYear_Leave);
      this.TextPaychecksYear.Enter += new System.EventHandler(this.TextPaychecksYear_Enter);
      // 
      // LabelPaychecksYear
      // 
      this.LabelPaychecksYear.AutoSize = true;
      this.LabelPaychecksYear.Location = new System.Drawing.Point(8, 92);
      this.LabelPaychecksYear.Name = "LabelPaychecksYear";
      this.LabelPaychecksYear.Size = new System.Drawing.Size(107, 16);
      this.LabelPaychecksYear.TabIndex = 6;
      this.LabelPaychecksYear.Text = "Paychecks Per Year";
      // 
      // TextRetPlanName
      // 
      this.TextRetPlanName.Location = new System.Drawing.Point(488, 68);
      this.TextRetPlanName.MaxLength = 12;
      this.TextRetPlanName.Name = "TextRetPlanName";
      this.TextRetPlanName.TabIndex = 21;
      this.TextRetPlanName.Text = "";
      this.TextRetPlanName.Leave += new System.EventHandler(this.TextRetPlanName_Leave);
      this.TextRetPlanName.Enter += new System.EventHandler(this.TextRetPlanName_Enter);
      // 
      // LabelRetPlanName
      // 
      this.LabelRetPlanName.AutoSize = true;
      this.LabelRetPlanName.Location = new System.Drawing.Point(316, 72);
      this.LabelRetPlanName.Name = "LabelRetPlanName";
      this.LabelRetPlanName.Size = new System.Drawing.Size(166, 16);
      this.LabelRetPlanName.TabIndex = 20;
      this.LabelRetPlanName.Text = "Defined Contribution Plan Name";
      // 
      // TextEmployeePct
      // 
      this.TextEmployeePct.Location = new System.Drawing.Point(488, 112);
      this.TextEmployeePct.MaxLength = 6;
      this.TextEmployeePct.Name = "TextEmployeePct";
      this.TextEmployeePct.Size = new System.Drawing.Size(44, 20);
      this.TextEmployeePct.TabIndex = 25;
      this.TextEmployeePct.Text = "";
      this.TextEmployeePct.Leave += new System.EventHandler(this.TextEmployeePct_Leave);
      this.TextEmployeePct.Enter += new System.EventHandler(this.TextEmployeePct_Enter);
      // 
      // LabelEmployeePct
      // 
      this.LabelEmployeePct.AutoSize = true;
      this.LabelEmployeePct.Location = new System.Drawing.Point(316, 116);
      this.LabelEmployeePct.Name = "LabelEmployeePct";
      this.LabelEmployeePct.Size = new System.Drawing.Size(161, 16);
      this.LabelEmployeePct.TabIndex = 24;
      this.LabelEmployeePct.Text = "Employee Contribution Percent";
      // 
      // TextEmployerPct
      // 
      this.TextEmployerPct.Location = new System.Drawing.Point(488, 136);
      this.TextEmployerPct.MaxLength = 6;
      this.TextEmployerPct.Name = "TextEmployerPct";
      this.TextEmployerPct.Size = new System.Drawing.Size(44, 20);
      this.TextEmployerPct.TabIndex = 28;
      this.TextEmployerPct.Text = "";
      this.TextEmployerPct.Leave += new System.EventHandler(this.TextEmployerPct_Leave);
      this.TextEmployerPct.Enter += new System.EventHandler(this.TextEmployerPct_Enter);
      // 
      // LabelEmployerPct
      // 
      this.LabelEmployerPct.AutoSize = true;
      this.LabelEmployerPct.Location = new System.Drawing.Point(316, 140);
      this.LabelEmployerPct.Name = "LabelEmployerPct";
      this.LabelEmployerPct.Size = new System.Drawing.Size(158, 16);
      this.LabelEmployerPct.TabIndex = 27;
      this.LabelEmployerPct.Text = "Employer Contribution Percent";
      // 
      // CheckRetPlan
      // 
      this.CheckRetPlan.Location = new System.Drawing.Point(300, 20);
      this.CheckRetPlan.Name = "CheckRetPlan";
      this.CheckRetPlan.Size = new System.Drawing.Size(160, 16);
      this.CheckRetPlan.TabIndex = 16;
      this.CheckRetPlan.Text = "Defined Benefit Plan";
      this.CheckRetPlan.CheckedChanged += new System.EventHandler(this.CheckRetPlan_CheckedChanged);
      // 
      // TextRetPlanDC
      // 
      this.TextRetPlanDC.Location = new System.Drawing.Point(488, 160);
      this.TextRetPlanDC.MaxLength = 6;
      this.TextRetPlanDC.Name = "TextRetPlanDC";
      this.TextRetPlanDC.Size = new System.Drawing.Size(88, 20);
      this.TextRetPlanDC.TabIndex = 30;
      this.TextRetPlanDC.Text = "";
      this.TextRetPlanDC.Leave += new System.EventHandler(this.TextRetPlanDC_Leave);
      this.TextRetPlanDC.Enter += new System.EventHandler(this.TextRetPlanDC_Enter);
      // 
      // LabelRetPlanDC
      // 
      this.LabelRetPlanDC.AutoSize = true;
      this.LabelRetPlanDC.Location = new System.Drawing.Point(316, 164);
      this.LabelRetPlanDC.Name = "LabelRetPlanDC";
      this.LabelRetPlanDC.Size = new System.Drawing.Size(59, 16);
      this.LabelRetPlanDC.TabIndex = 29;
      this.LabelRetPlanDC.Text = "Plan Value";
      // 
      // TextRetPlanDCRoR
      // 
      this.TextRetPlanDCRoR.Location = new System.Drawing.Point(488, 184);
      this.TextRetPlanDCRoR.MaxLength = 6;
      this.TextRetPlanDCRoR.Name = "TextRetPlanDCRoR";
      this.TextRetPlanDCRoR.Size = new System.Drawing.Size(44, 20);
      this.TextRetPlanDCRoR.TabIndex = 32;
      this.TextRetPlanDCRoR.Text = "";
      this.TextRetPlanDCRoR.Leave += new System.EventHandler(this.TextRetPlanDCRoR_Leave);
      this.TextRetPlanDCRoR.Enter += new System.EventHandler(this.TextRetPlanDCRoR_Enter);
      // 
      // LabelRetPlanDCRoR
      // 
      this.LabelRetPlanDCRoR.AutoSize = true;
      this.LabelRetPlanDCRoR.Location = new System.Drawing.Point(316, 188);
      this.LabelRetPlanDCRoR.Name = "LabelRetPlanDCRoR";
      this.LabelRetPlanDCRoR.Size = new System.Drawing.Size(103, 16);
      this.LabelRetPlanDCRoR.TabIndex = 31;
      this.LabelRetPlanDCRoR.Text = "Plan Rate of Return";
      // 
      // ComboRetPlan
      // 
      this.ComboRetPlan.AllowDrop = true;
      this.ComboRetPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ComboRetPlan.Location = new System.Drawing.Point(488, 16);
      this.ComboRetPlan.Name = "ComboRetPlan";
      this.ComboRetPlan.Size = new System.Drawing.Size(120, 21);
      this.ComboRetPlan.TabIndex = 17;
      this.ComboRetPlan.SelectedIndexChanged += new System.EventHandler(this.ComboRetPlan_SelectedIndexChanged);
      // 
      // TextEmployerName
      // 
      this.TextEmployerName.Location = new System.Drawing.Point(140, 16);
      this.TextEmployerName.MaxLength = 48;
      this.TextEmployerName.Name = "TextEmployerName";
      this.TextEmployerName.Size = new System.Drawing.Size(145, 20);
      this.TextEmployerName.TabIndex = 1;
      this.TextEmployerName.Text = "";
      this.TextEmployerName.Leave += new System.EventHandler(this.TextEmployerName_Leave);
      this.TextEmployerName.Enter += new System.EventHandler(this.TextEmployerName_Enter);
      // 
      // LabelEmployerName
      // 
      this.LabelEmployerName.AutoSize = true;
      this.LabelEmployerName.Location = new System.Drawing.Point(8, 20);
      this.LabelEmployerName.Name = "LabelEmployerName";
      this.LabelEmployerName.Size = new System.Drawing.Size(85, 16);
      this.LabelEmployerName.TabIndex = 0;
      this.LabelEmployerName.Text = "Employer Name";
      // 
      // TextRetAge
      // 
      this.TextRetAge.Location = new System.Drawing.Point(140, 160);
      this.TextRetAge.MaxLength = 2;
      this.TextRetAge.Name = "TextRetAge";
      this.TextRetAge.Size = new System.Drawing.Size(28, 20);
      this.TextRetAge.TabIndex = 13;
      this.TextRetAge.Text = "";
      this.TextRetAge.Leave += new System.EventHandler(this.TextRetAge_Leave);
      this.TextRetAge.Enter += new System.EventHandler(this.TextRetAge_Enter);
      // 
      // LabelRetAge
      // 
      this.LabelRetAge.AutoSize = true;
      this.LabelRetAge.Location = new System.Drawing.Point(8, 164);
      this.LabelRetAge.Name = "LabelRetAge";
      this.LabelRetAge.Size = new System.Drawing.Size(83, 16);
      this.LabelRetAge.TabIndex = 12;
      this.LabelRetAge.Text = "Retirement Age";
      // 
      // TextSalaryIncrease
      // 
      this.TextSalaryIncrease.Location = new System.Drawing.Point(140, 64);
      this.TextSalaryIncrease.MaxLength = 6;
      this.TextSalaryIncrease.Name = "TextSalaryIncrease";
      this.TextSalaryIncrease.Size = new System.Drawing.Size(44, 20);
      this.TextSalaryIncrease.TabIndex = 5;
      this.TextSalaryIncrease.Text = "";
      this.TextSalaryIncrease.Leave += new System.EventHandler(this.TextSalaryIncrease_Leave);
      this.TextSalaryIncrease.Enter += new System.EventHandler(this.TextSalaryIncrease_Enter);
      // 
      // TextOtherService
      // 
      this.TextOtherService.Location = new System.Drawing.Point(140, 184);
      this.TextOtherService.MaxLength = 5;
      this.TextOtherService.Name = "TextOtherService";
      this.TextOtherService.Size = new System.Drawing.Size(44, 20);
      this.TextOtherService.TabIndex = 15;
      this.TextOtherService.Text = "";
      this.TextOtherService.Leave += new System.EventHandler(this.TextOtherService_Leave);
      this.TextOtherService.Enter += new System.EventHandler(this.TextOtherService_Enter);
      // 
      // TextSalary
      // 
      this.TextSalary.Location = new System.Drawing.Point(140, 40);
      this.TextSalary.MaxLength = 6;
      this.TextSalary.Name = "TextSalary";
      this.TextSalary.Size = new System.Drawing.Size(88, 20);
      this.TextSalary.TabIndex = 3;
      this.TextSalary.Text = "";
      this.TextSalary.Leave += new System.EventHandler(this.TextSalary_Leave);
      this.TextSalary.Enter += new System.EventHandler(this.TextSalary_Enter);
      // 
      // DateHire
      // 
      this.DateHire.CustomFormat = "MM/dd/yyyy";
      this.DateHire.Location = new System.Drawing.Point(140, 112);
      this.DateHire.MaxDate = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
      this.DateHire.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.DateHire.Name = "DateHire";
      this.DateHire.Size = new System.Drawing.Size(88, 20);
      this.DateHire.TabIndex = 9;
      this.DateHire.Value = new System.DateTime(2004, 1, 1, 0, 0, 0, 0);
      this.DateHire.Enter += new System.EventHandler(this.DateHire_Enter);
      this.DateHire.Leave += new System.EventHandler(this.DateHire_Leave);
      // 
      // DateRetirement
      // 
      this.DateRetirement.CustomFormat = "MM/dd/yyyy";
      this.DateRetirement.Location = new System.Drawing.Point(140, 136);
      this.DateRetirement.MaxDate = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
      this.DateRetirement.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this.DateRetirement.Name = "DateRetirement";
      this.DateRetirement.Size = new System.Drawing.Size(87, 20);
      this.DateRetirement.TabIndex = 11;
      this.DateRetirement.Value = new System.DateTime(2004, 1, 1, 0, 0, 0, 0);
      this.DateRetirement.Enter += new System.EventHandler(this.DateRetirement_Enter);
      this.DateRetirement.Leave += new System.EventHandler(this.DateRetirement_Leave);
      // 
      // LabelRetirement
      // 
      this.LabelRetirement.AutoSize = true;
      this.LabelRetirement.Location = new System.Drawing.Point(8, 140);
      this.LabelRetirement.Name = "LabelRetirement";
      this.LabelRetirement.Size = new System.Drawing.Size(87, 16);
      this.LabelRetirement.TabIndex = 10;
      this.LabelRetirement.Text = "Retirement Date";
      // 
      // LabelSalaryIncrease
      // 
      this.LabelSalaryIncrease.AutoSize = true;
      this.LabelSalaryIncrease.Location = new System.Drawing.Point(8, 68);
      this.LabelSalaryIncrease.Name = "LabelSalaryIncrease";
      this.LabelSalaryIncrease.Size = new System.Drawing.Size(125, 16);
      this.LabelSalaryIncrease.TabIndex = 4;
      this.LabelSalaryIncrease.Text = "Salary Increase Percent";
      // 
      // LabelOtherServiceCredit
      // 
      this.LabelOtherServiceCredit.AutoSize = true;
      this.LabelOtherServiceCredit.Location = new System.Drawing.Point(8, 188);
      this.LabelOtherServiceCredit.Name = "LabelOtherServiceCredit";
      this.LabelOtherServiceCredit.Size = new System.Drawing.Size(107, 16);
      this.LabelOtherServiceCredit.TabIndex = 14;
      this.LabelOtherServiceCredit.Text = "Other Service Credit";
      // 
      // LabelStartingDate
      // 
      this.LabelStartingDate.AutoSize = true;
      this.LabelStartingDate.Location = new System.Drawing.Point(8, 116);
      this.LabelStartingDate.Name = "LabelStartingDate";
      this.LabelStartingDate.Size = new System.Drawing.Size(64, 16);
      this.LabelStartingDate.TabIndex = 8;
      this.LabelStartingDate.Text = "Date of Hire";
      // 
      // LabelSalary
      // 
      this.LabelSalary.AutoSize = true;
      this.LabelSalary.Location = new System.Drawing.Point(8, 44);
      this.LabelSalary.Name = "LabelSalary";
      this.LabelSalary.Size = new System.Drawing.Size(115, 16);
      this.LabelSalary.TabIndex = 2;
      this.LabelSalary.Text = "Current Annual Salary";
      // 
      // PageGraph
      // 
      this.PageGraph.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.LabelGraphText,
                                             this.GroupGraph,
                                             this.LabelGraphNote,
                                             this.PictureGraph});
      this.PageGraph.Location = new System.Drawing.Point(4, 22);
      this.PageGraph.Name = "PageGraph";
      this.PageGraph.Size = new System.Drawing.Size(668, 554);
      this.PageGraph.TabIndex = 4;
      this.PageGraph.Text = "Graph";
      // 
      // LabelGraphText
      // 
      this.LabelGraphText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)));
      this.LabelGraphText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.LabelGraphText.Location = new System.Drawing.Point(8, 56);
      this.LabelGraphText.Name = "LabelGraphText";
      this.LabelGraphText.Size = new System.Drawing.Size(188, 492);
      this.LabelGraphText.TabIndex = 1;
      // 
      // GroupGraph
      // 
      this.GroupGraph.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.RadioGraph0});
      this.GroupGraph.Location = new System.Drawing.Point(8, 8);
      this.GroupGraph.Name = "GroupGraph";
      this.GroupGraph.Size = new System.Drawing.Size(188, 44);
      this.GroupGraph.TabIndex = 0;
      this.GroupGraph.TabStop = false;
      this.GroupGraph.Text = "Graph";
      // 
      // RadioGraph0
      // 
      this.RadioGraph0.Location = new System.Drawing.Point(8, 20);
      this.RadioGraph0.Name = "RadioGraph0";
      this.RadioGraph0.Size = new System.Drawing.Size(176, 16);
      this.RadioGraph0.TabIndex = 0;
      this.RadioGraph0.Tag = "RetIncome";
      this.RadioGraph0.Text = "Retirement Income Summary";
      this.RadioGraph0.CheckedChanged += new System.EventHandler(this.RadioGraph0_CheckedChanged);
      // 
      // LabelGraphNote
      // 
      this.LabelGraphNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.LabelGraphNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.LabelGraphNote.Location = new System.Drawing.Point(204, 8);
      this.LabelGraphNote.Name = "LabelGraphNote";
      this.LabelGraphNote.Size = new System.Drawing.Size(272, 20);
      this.LabelGraphNote.TabIndex = 2;
      this.LabelGraphNote.Text = "Click the graph to adjust the view";
      // 
      // PictureGraph
      // 
      this.PictureGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.PictureGraph.Location = new System.Drawing.Point(204, 32);
      this.PictureGraph.Name = "PictureGraph";
      this.PictureGraph.Size = new System.Drawing.Size(460, 516);
      this.PictureGraph.TabIndex = 9;
      this.PictureGraph.TabStop = false;
      this.PictureGraph.SizeChanged += new System.EventHandler(this.PictureGraph_SizeChanged);
      this.PictureGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureGraph_MouseDown);
      // 
      // PagePreview
      // 
      this.PagePreview.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.GroupIllustration,
                                             this.PreviewPrint,
                                             this.PushPDF,
                                             this.PushPrint,
                                             this.LabelPrinter,
                                             this.DropPrinter,
                                             this.GroupPrint});
      this.PagePreview.Location = new System.Drawing.Point(4, 22);
      this.PagePreview.Name = "PagePreview";
      this.PagePreview.Size = new System.Drawing.Size(668, 554);
      this.PagePreview.TabIndex = 2;
      this.PagePreview.Text = "Preview";
      // 
      // GroupIllustration
      // 
      this.GroupIllustration.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.PushIllustration});
      this.GroupIllustration.Location = new System.Drawing.Point(588, 4);
      this.GroupIllustration.Name = "GroupIllustration";
      this.GroupIllustration.Size = new System.Drawing.Size(76, 48);
      this.GroupIllustration.TabIndex = 5;
      this.GroupIllustration.TabStop = false;
      this.GroupIllustration.Text = "Illustration";
      // 
      // PushIllustration
      // 
      this.PushIllustration.Location = new System.Drawing.Point(8, 20);
      this.PushIllustration.Name = "PushIllustration";
      this.PushIllustration.Size = new System.Drawing.Size(60, 20);
      this.PushIllustration.TabIndex = 0;
      this.PushIllustration.Text = "Launch";
      this.PushIllustration.Click += new System.EventHandler(this.PushIllustration_Click);
      // 
      // PreviewPrint
      // 
      this.PreviewPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.PreviewPrint.Location = new System.Drawing.Point(8, 116);
      this.PreviewPrint.Name = "PreviewPrint";
      this.PreviewPrint.Size = new System.Drawing.Size(656, 436);
      this.PreviewPrint.TabIndex = 6;
      this.PreviewPrint.TabStop = false;
      this.PreviewPrint.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
      this.PreviewPrint.SizeChanged += new System.EventHandler(this.PreviewPrint_SizeChanged);
      // 
      // PushPDF
      // 
      this.PushPDF.Location = new System.Drawing.Point(516, 24);
      this.PushPDF.Name = "PushPDF";
      this.PushPDF.Size = new System.Drawing.Size(60, 20);
      this.PushPDF.TabIndex = 4;
      this.PushPDF.Text = "PDF";
      this.PushPDF.Click += new System.EventHandler(this.PushPDF_Click);
      // 
      // PushPrint
      // 
      this.PushPrint.Location = new System.Drawing.Point(452, 24);
      this.PushPrint.Name = "PushPrint";
      this.PushPrint.Size = new System.Drawing.Size(60, 20);
      this.PushPrint.TabIndex = 3;
      this.PushPrint.Text = "Print";
      this.PushPrint.Click += new System.EventHandler(this.PushPrint_Click);
      // 
      // LabelPrinter
      // 
      this.LabelPrinter.Location = new System.Drawing.Point(140, 28);
      this.LabelPrinter.Name = "LabelPrinter";
      this.LabelPrinter.Size = new System.Drawing.Size(48, 16);
      this.LabelPrinter.TabIndex = 1;
      this.LabelPrinter.Text = "Printer";
      // 
      // DropPrinter
      // 
      this.DropPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.DropPrinter.Location = new System.Drawing.Point(192, 24);
      this.DropPrinter.Name = "DropPrinter";
      this.DropPrinter.Size = new System.Drawing.Size(256, 21);
      this.DropPrinter.TabIndex = 2;
      this.DropPrinter.SelectedIndexChanged += new System.EventHandler(this.DropPrinter_SelectedIndexChanged);
      // 
      // GroupPrint
      // 
      this.GroupPrint.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.CheckPrintDisclosure,
                                             this.CheckPrintGraph,
                                             this.CheckPrintLedger,
                                             this.CheckPrintReport,
                                             this.CheckPrintCover});
      this.GroupPrint.Location = new System.Drawing.Point(8, 8);
      this.GroupPrint.Name = "GroupPrint";
      this.GroupPrint.Size = new System.Drawing.Size(120, 104);
      this.GroupPrint.TabIndex = 0;
      this.GroupPrint.TabStop = false;
      this.GroupPrint.Text = "Output";
      // 
      // CheckPrintDisclosure
      // 
      this.CheckPrintDisclosure.Location = new System.Drawing.Point(16, 36);
      this.CheckPrintDisclosure.Name = "CheckPrintDisclosure";
      this.CheckPrintDisclosure.Size = new System.Drawing.Size(96, 16);
      this.CheckPrintDisclosure.TabIndex = 1;
      this.CheckPrintDisclosure.Text = "Disclosure";
      this.CheckPrintDisclosure.CheckedChanged += new System.EventHandler(this.CheckPrintDisclosure_CheckedChanged);
      // 
      // CheckPrintGraph
      // 
      this.CheckPrintGraph.Location = new System.Drawing.Point(16, 84);
      this.CheckPrintGraph.Name = "CheckPrintGraph";
      this.CheckPrintGraph.Size = new System.Drawing.Size(96, 16);
      this.CheckPrintGraph.TabIndex = 4;
      this.CheckPrintGraph.Text = "Graphs";
      this.CheckPrintGraph.CheckedChanged += new System.EventHandler(this.CheckPrintGraph_CheckedChanged);
      // 
      // CheckPrintLedger
      // 
      this.CheckPrintLedger.Location = new System.Drawing.Point(16, 68);
      this.CheckPrintLedger.Name = "CheckPrintLedger";
      this.CheckPrintLedger.Size = new System.Drawing.Size(96, 16);
      this.CheckPrintLedger.TabIndex = 3;
      this.CheckPrintLedger.Text = "Ledger";
      this.CheckPrintLedger.CheckedChanged += new System.EventHandler(this.CheckPrintLedger_CheckedChanged);
      // 
      // CheckPrintReport
      // 
      this.CheckPrintReport.Location = new System.Drawing.Point(16, 52);
      this.CheckPrintReport.Name = "CheckPrintReport";
      this.CheckPrintReport.Size = new System.Drawing.Size(96, 16);
      this.CheckPrintReport.TabIndex = 2;
      this.CheckPrintReport.Text = "Report";
      this.CheckPrintReport.CheckedChanged += new System.EventHandler(this.CheckPrintReport_CheckedChanged);
      // 
      // CheckPrintCover
      // 
      this.CheckPrintCover.Location = new System.Drawing.Point(16, 20);
      this.CheckPrintCover.Name = "CheckPrintCover";
      this.CheckPrintCover.Size = new System.Drawing.Size(96, 16);
      this.CheckPrintCover.TabIndex = 0;
      this.CheckPrintCover.Text = "Cover";
      this.CheckPrintCover.CheckedChanged += new System.EventHandler(this.CheckPrintCover_CheckedChanged);
      // 
      // PagePresent
      // 
      this.PagePresent.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.RadioPresent5,
                                             this.RadioPresent4,
                                             this.RadioPresent3,
                                             this.RadioPresent2,
                                             this.RadioPresent1,
                                             this.RadioPresent0,
                                             this.PushPresentStart});
      this.PagePresent.Location = new System.Drawing.Point(4, 22);
      this.PagePresent.Name = "PagePresent";
      this.PagePresent.Size = new System.Drawing.Size(668, 554);
      this.PagePresent.TabIndex = 7;
      this.PagePresent.Text = "Presentation";
      // 
      // RadioPresent5
      // 
      this.RadioPresent5.Location = new System.Drawing.Point(12, 92);
      this.RadioPresent5.Name = "RadioPresent5";
      this.RadioPresent5.Size = new System.Drawing.Size(200, 16);
      this.RadioPresent5.TabIndex = 5;
      this.RadioPresent5.Tag = "Risk";
      this.RadioPresent5.Text = "Risk Tolerance";
      // 
      // RadioPresent4
      // 
      this.RadioPresent4.Location = new System.Drawing.Point(12, 76);
      this.RadioPresent4.Name = "RadioPresent4";
      this.RadioPresent4.Size = new System.Drawing.Size(200, 16);
      this.RadioPresent4.TabIndex = 4;
      this.RadioPresent4.Tag = "Money";
      this.RadioPresent4.Text = "Controlling Your Money";
      // 
      // RadioPresent3
      // 
      this.RadioPresent3.Location = new System.Drawing.Point(12, 60);
      this.RadioPresent3.Name = "RadioPresent3";
      this.RadioPresent3.Size = new System.Drawing.Size(200, 16);
      this.RadioPresent3.TabIndex = 3;
      this.RadioPresent3.Tag = "Inflation";
      this.RadioPresent3.Text = "The Impact of Inflation";
      // 
      // RadioPresent2
      // 
      this.RadioPresent2.Location = new System.Drawing.Point(12, 44);
      this.RadioPresent2.Name = "RadioPresent2";
      this.RadioPresent2.Size = new System.Drawing.Size(200, 16);
      this.RadioPresent2.TabIndex = 2;
      this.RadioPresent2.Tag = "DALRATRAWait";
      this.RadioPresent2.Text = "Cost of Waiting";
      // 
      // RadioPresent1
      // 
      this.RadioPresent1.Location = new System.Drawing.Point(12, 28);
      this.RadioPresent1.Name = "RadioPresent1";
      this.RadioPresent1.Size = new System.Drawing.Size(200, 16);
      this.RadioPresent1.TabIndex = 1;
      this.RadioPresent1.Tag = "SelroTec";
      this.RadioPresent1.Text = "TSA Plan Tax Advantage";
      // 
      // RadioPresent0
      // 
      this.RadioPresent0.Location = new System.Drawing.Point(12, 12);
      this.RadioPresent0.Name = "RadioPresent0";
      this.RadioPresent0.Size = new System.Drawing.Size(200, 16);
      this.RadioPresent0.TabIndex = 0;
      this.RadioPresent0.Tag = "DALRATRAPresent";
      this.RadioPresent0.Text = "Retirement Plan Income";
      // 
      // PushPresentStart
      // 
      this.PushPresentStart.Location = new System.Drawing.Point(220, 12);
      this.PushPresentStart.Name = "PushPresentStart";
      this.PushPresentStart.Size = new System.Drawing.Size(60, 20);
      this.PushPresentStart.TabIndex = 6;
      this.PushPresentStart.Text = "Start";
      this.PushPresentStart.Click += new System.EventHandler(this.PushPresentStart_Click);
      // 
      // PushCancel
      // 
      this.PushCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.PushCancel.Location = new System.Drawing.Point(358, 588);
      this.PushCancel.Name = "PushCancel";
      this.PushCancel.Size = new System.Drawing.Size(64, 24);
      this.PushCancel.TabIndex = 4;
      this.PushCancel.Text = "Cancel";
      // 
      // PushOK
      // 
      this.PushOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.PushOK.Location = new System.Drawing.Point(262, 588);
      this.PushOK.Name = "PushOK";
      this.PushOK.Size = new System.Drawing.Size(64, 24);
      this.PushOK.TabIndex = 3;
      this.PushOK.Text = "OK";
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
      // MitaVex
      // 
      this.AcceptButton = this.PushOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.PushCancel;
      this.ClientSize = new System.Drawing.Size(684, 617);
      this.Controls.AddRange(
        new System.Windows.Forms.Control[] {
                                             this.PushCancel,
                                             this.PushOK,
                                             this.TabMain});
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Menu = this.MenuMain;
      this.MinimumSize = new System.Drawing.Size(692, 632);
      this.Name = "MitaVex";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Retirement Needs Analysis";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.DALRATRAForm_Closing);
      this.Load += new System.EventHandler(this.DALRATRAForm_Load);
      this.Activated += new System.EventHandler(this.MitaVex_Activated);
      this.TabMain.ResumeLayout(false);
      this.PageAgent.ResumeLayout(false);
      this.GroupBroker.ResumeLayout(false);
      this.GroupActivate.ResumeLayout(false);
      this.PageClient.ResumeLayout(false);
      this.PageDescription.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.PageDALRATRA.ResumeLayout(false);
      this.GroupOtherAccounts.ResumeLayout(false);
      this.GroupTSAPlan.ResumeLayout(false);
      this.GroupOtherFactors.ResumeLayout(false);
      this.GroupDALRATRA.ResumeLayout(false);
      this.PageGraph.ResumeLayout(false);
      this.GroupGraph.ResumeLayout(false);
      this.PagePreview.ResumeLayout(false);
      this.GroupIllustration.ResumeLayout(false);
      this.GroupPrint.ResumeLayout(false);
      this.PagePresent.ResumeLayout(false);
      this.ResumeLayout(false);
    }

  }
}
