using System;
using System.Collections; // IEnumerator
using System.ComponentModel; // CancelEventArgs
using System.Diagnostics; // Debug
using System.Drawing; // Color
using System.Drawing.Drawing2D; // Drawing2D.Drawing2D.CompositingQuality
using System.Drawing.Printing; // Printing
using System.Globalization; // CultureInfo
using System.IO; // Path
using System.Text; // StringBuilder
using System.Windows.Forms; // Windows methods
using Library;

namespace PaycheckForm
{
public partial class PaycheckForm : BaseForm
  {
  private void InitializeComponent()
    {
    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PaycheckForm));
    this.PushCancel = new System.Windows.Forms.Button();
    this.PushOK = new System.Windows.Forms.Button();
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
    this.GroupPersonal = new System.Windows.Forms.GroupBox();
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
    this.PagePaycheck = new System.Windows.Forms.TabPage();
    this.GroupMatch = new System.Windows.Forms.GroupBox();
    this.DropPreEmployerMatch = new System.Windows.Forms.ComboBox();
    this.LabelPreEmployerCap = new System.Windows.Forms.Label();
    this.TextPreEmployerCap = new System.Windows.Forms.TextBox();
    this.LabelPreEmployerAmt = new System.Windows.Forms.Label();
    this.LabelPreEmployerPct = new System.Windows.Forms.Label();
    this.TextPreEmployerAmt = new System.Windows.Forms.TextBox();
    this.TextPreEmployerPct = new System.Windows.Forms.TextBox();
    this.GroupAfter = new System.Windows.Forms.GroupBox();
    this.TextAfterOther = new System.Windows.Forms.TextBox();
    this.LabelAfterOther = new System.Windows.Forms.Label();
    this.TextAfterHealth = new System.Windows.Forms.TextBox();
    this.LabelAfterHealth = new System.Windows.Forms.Label();
    this.TextAfterLife = new System.Windows.Forms.TextBox();
    this.LabelAfterLife = new System.Windows.Forms.Label();
    this.TextAfterDBPlan = new System.Windows.Forms.TextBox();
    this.LabelAfterDBPlan = new System.Windows.Forms.Label();
    this.TextAfterUnion = new System.Windows.Forms.TextBox();
    this.LabelAfterUnion = new System.Windows.Forms.Label();
    this.TextAfterSavings = new System.Windows.Forms.TextBox();
    this.LabelAfterSavings = new System.Windows.Forms.Label();
    this.GroupPre = new System.Windows.Forms.GroupBox();
    this.LabelPreEmployeeAmt = new System.Windows.Forms.Label();
    this.LabelPreEmployeePct = new System.Windows.Forms.Label();
    this.TextPreOther = new System.Windows.Forms.TextBox();
    this.LabelPreOther = new System.Windows.Forms.Label();
    this.TextPreHealth = new System.Windows.Forms.TextBox();
    this.LabelPreHealth = new System.Windows.Forms.Label();
    this.TextPreLife = new System.Windows.Forms.TextBox();
    this.LabelPreLife = new System.Windows.Forms.Label();
    this.TextPreDBPlan = new System.Windows.Forms.TextBox();
    this.LabelPreDBPlan = new System.Windows.Forms.Label();
    this.TextPreEmployeeAmt = new System.Windows.Forms.TextBox();
    this.TextPreEmployeePct = new System.Windows.Forms.TextBox();
    this.LabelPreEmployee = new System.Windows.Forms.Label();
    this.GroupSalary = new System.Windows.Forms.GroupBox();
    this.TextGross = new System.Windows.Forms.TextBox();
    this.LabelGross = new System.Windows.Forms.Label();
    this.DropPayPerYear = new System.Windows.Forms.ComboBox();
    this.LabelPayPerYear = new System.Windows.Forms.Label();
    this.PageWithhold = new System.Windows.Forms.TabPage();
    this.GroupWithhold = new System.Windows.Forms.GroupBox();
    this.PushFICAMedicare = new System.Windows.Forms.Button();
    this.PushFICASS = new System.Windows.Forms.Button();
    this.PushWithState = new System.Windows.Forms.Button();
    this.PushWithFederal = new System.Windows.Forms.Button();
    this.TextFICAMedicare = new System.Windows.Forms.TextBox();
    this.LabelFICAMedicare = new System.Windows.Forms.Label();
    this.TextWithFederal = new System.Windows.Forms.TextBox();
    this.LabelWithFederal = new System.Windows.Forms.Label();
    this.TextFICASS = new System.Windows.Forms.TextBox();
    this.LabelFICASS = new System.Windows.Forms.Label();
    this.TextWithState = new System.Windows.Forms.TextBox();
    this.LabelWithState = new System.Windows.Forms.Label();
    this.GroupState = new System.Windows.Forms.GroupBox();
    this.TextStateAdd = new System.Windows.Forms.TextBox();
    this.LabelStateAdd = new System.Windows.Forms.Label();
    this.TextStateExempt = new System.Windows.Forms.TextBox();
    this.LabelStateExempt = new System.Windows.Forms.Label();
    this.DropStateStatus = new System.Windows.Forms.ComboBox();
    this.LabelStateStatus = new System.Windows.Forms.Label();
    this.GroupFederal = new System.Windows.Forms.GroupBox();
    this.TextFederalAdd = new System.Windows.Forms.TextBox();
    this.LabelFederalAdd = new System.Windows.Forms.Label();
    this.TextFederalExempt = new System.Windows.Forms.TextBox();
    this.LabelFederalExempt = new System.Windows.Forms.Label();
    this.DropFederalStatus = new System.Windows.Forms.ComboBox();
    this.LabelFederalStatus = new System.Windows.Forms.Label();
    this.PageOptions = new System.Windows.Forms.TabPage();
    this.GroupSummary = new System.Windows.Forms.GroupBox();
    this.PushMAC403b = new System.Windows.Forms.Button();
    this.TextChangePay = new System.Windows.Forms.TextBox();
    this.LabelChangePay = new System.Windows.Forms.Label();
    this.LabelAmountPay = new System.Windows.Forms.Label();
    this.LabelRevisedPay = new System.Windows.Forms.Label();
    this.LabelAmountState = new System.Windows.Forms.Label();
    this.LabelChangeState = new System.Windows.Forms.Label();
    this.LabelAmountFederal = new System.Windows.Forms.Label();
    this.LabelChangeFederal = new System.Windows.Forms.Label();
    this.LabelAmountSavings = new System.Windows.Forms.Label();
    this.LabelChangeSavings = new System.Windows.Forms.Label();
    this.LabelAmountTotal = new System.Windows.Forms.Label();
    this.LabelChangeTotal = new System.Windows.Forms.Label();
    this.LabelAmountEmployer = new System.Windows.Forms.Label();
    this.LabelChangeEmployer = new System.Windows.Forms.Label();
    this.LabelAmountEmployee = new System.Windows.Forms.Label();
    this.LabelChangeEmployee = new System.Windows.Forms.Label();
    this.GroupOption = new System.Windows.Forms.GroupBox();
    this.LabelNewEmployeeAmt = new System.Windows.Forms.Label();
    this.LabelNewEmployeePct = new System.Windows.Forms.Label();
    this.TextNewEmployeeAmt = new System.Windows.Forms.TextBox();
    this.TextNewEmployeePct = new System.Windows.Forms.TextBox();
    this.TextNewEmployerAmt = new System.Windows.Forms.TextBox();
    this.LabelNewEmployer = new System.Windows.Forms.Label();
    this.PushOptionTransfer = new System.Windows.Forms.Button();
    this.PushTax1040 = new System.Windows.Forms.Button();
    this.PushOptionReset = new System.Windows.Forms.Button();
    this.TextNewSavings = new System.Windows.Forms.TextBox();
    this.LabelNewSavings = new System.Windows.Forms.Label();
    this.LabelNewEmployee = new System.Windows.Forms.Label();
    this.PageGraph = new System.Windows.Forms.TabPage();
    this.GroupAssumptions = new System.Windows.Forms.GroupBox();
    this.DropYrWait = new System.Windows.Forms.ComboBox();
    this.DropYrAccumulate = new System.Windows.Forms.ComboBox();
    this.LabelYrWait = new System.Windows.Forms.Label();
    this.LabelYrAccumulate = new System.Windows.Forms.Label();
    this.LabelFundRoR = new System.Windows.Forms.Label();
    this.TextFundRoR = new System.Windows.Forms.TextBox();
    this.TextFundValue = new System.Windows.Forms.TextBox();
    this.LabelFundValue = new System.Windows.Forms.Label();
    this.LabelGraphText = new System.Windows.Forms.Label();
    this.GroupGraph = new System.Windows.Forms.GroupBox();
    this.RadioGraph1 = new System.Windows.Forms.RadioButton();
    this.RadioGraph0 = new System.Windows.Forms.RadioButton();
    this.LabelGraphNote = new System.Windows.Forms.Label();
    this.PictureGraph = new System.Windows.Forms.PictureBox();
    this.PagePreview = new System.Windows.Forms.TabPage();
    this.PreviewPrint = new Library.CtrlPreview();
    this.PushPDF = new System.Windows.Forms.Button();
    this.PushPrint = new System.Windows.Forms.Button();
    this.LabelPrinter = new System.Windows.Forms.Label();
    this.DropPrinter = new System.Windows.Forms.ComboBox();
    this.GroupPrint = new System.Windows.Forms.GroupBox();
    this.CheckPrintDisclosure = new System.Windows.Forms.CheckBox();
    this.CheckPrintGraph = new System.Windows.Forms.CheckBox();
    this.CheckPrintComparison = new System.Windows.Forms.CheckBox();
    this.CheckPrintOverview = new System.Windows.Forms.CheckBox();
    this.CheckPrintCover = new System.Windows.Forms.CheckBox();
    this.PagePresent = new System.Windows.Forms.TabPage();
    this.RadioPresent0 = new System.Windows.Forms.RadioButton();
    this.PushPresentStart = new System.Windows.Forms.Button();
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
    this.GroupBroker.SuspendLayout();
    this.PageClient.SuspendLayout();
    this.PageDescription.SuspendLayout();
    this.GroupPersonal.SuspendLayout();
    this.PagePaycheck.SuspendLayout();
    this.GroupMatch.SuspendLayout();
    this.GroupAfter.SuspendLayout();
    this.GroupPre.SuspendLayout();
    this.GroupSalary.SuspendLayout();
    this.PageWithhold.SuspendLayout();
    this.GroupWithhold.SuspendLayout();
    this.GroupState.SuspendLayout();
    this.GroupFederal.SuspendLayout();
    this.PageOptions.SuspendLayout();
    this.GroupSummary.SuspendLayout();
    this.GroupOption.SuspendLayout();
    this.PageGraph.SuspendLayout();
    this.GroupAssumptions.SuspendLayout();
    this.GroupGraph.SuspendLayout();
    this.PagePreview.SuspendLayout();
    this.GroupPrint.SuspendLayout();
    this.PagePresent.SuspendLayout();
    this.SuspendLayout();
    // 
    // PushCancel
    // 
    this.PushCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
    this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.PushCancel.Location = new System.Drawing.Point(322, 499);
    this.PushCancel.Name = "PushCancel";
    this.PushCancel.Size = new System.Drawing.Size(64, 24);
    this.PushCancel.TabIndex = 2;
    this.PushCancel.Text = "Cancel";
    // 
    // PushOK
    // 
    this.PushOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
    this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.PushOK.Location = new System.Drawing.Point(226, 499);
    this.PushOK.Name = "PushOK";
    this.PushOK.Size = new System.Drawing.Size(64, 24);
    this.PushOK.TabIndex = 1;
    this.PushOK.Text = "OK";
    // 
    // TabMain
    // 
    this.TabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.TabMain.Controls.Add(this.PageAgent);
    this.TabMain.Controls.Add(this.PageClient);
    this.TabMain.Controls.Add(this.PageDescription);
    this.TabMain.Controls.Add(this.PagePaycheck);
    this.TabMain.Controls.Add(this.PageWithhold);
    this.TabMain.Controls.Add(this.PageOptions);
    this.TabMain.Controls.Add(this.PageGraph);
    this.TabMain.Controls.Add(this.PagePreview);
    this.TabMain.Controls.Add(this.PagePresent);
    this.TabMain.Location = new System.Drawing.Point(4, 4);
    this.TabMain.Name = "TabMain";
    this.TabMain.SelectedIndex = 0;
    this.TabMain.Size = new System.Drawing.Size(604, 487);
    this.TabMain.TabIndex = 0;
    this.TabMain.SelectedIndexChanged += new System.EventHandler(this.TabMain_SelectedIndexChanged);
    // 
    // PageAgent
    // 
    this.PageAgent.Controls.Add(this.GroupBroker);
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
    this.PageAgent.Size = new System.Drawing.Size(596, 461);
    this.PageAgent.TabIndex = 0;
    this.PageAgent.Text = "Advisor";
    // 
    // GroupBroker
    // 
    this.GroupBroker.Controls.Add(this.TextBrokerPhone);
    this.GroupBroker.Controls.Add(this.LabelBrokerPhone);
    this.GroupBroker.Controls.Add(this.LabelBrokerZip);
    this.GroupBroker.Controls.Add(this.LabelBrokerState);
    this.GroupBroker.Controls.Add(this.TextBrokerZip);
    this.GroupBroker.Controls.Add(this.DropBrokerState);
    this.GroupBroker.Controls.Add(this.TextBrokerCity);
    this.GroupBroker.Controls.Add(this.LabelBrokerCity);
    this.GroupBroker.Controls.Add(this.TextBrokerAddress);
    this.GroupBroker.Controls.Add(this.LabelBrokerAddress);
    this.GroupBroker.Controls.Add(this.TextBrokerName);
    this.GroupBroker.Controls.Add(this.LabelBrokerName);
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
    this.LabelAgentEMail.Text = "EMail";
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
    this.PageClient.Size = new System.Drawing.Size(596, 461);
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
    this.PageDescription.Controls.Add(this.GroupPersonal);
    this.PageDescription.Controls.Add(this.TextDescription);
    this.PageDescription.Controls.Add(this.LabelDescription);
    this.PageDescription.Location = new System.Drawing.Point(4, 22);
    this.PageDescription.Name = "PageDescription";
    this.PageDescription.Size = new System.Drawing.Size(596, 461);
    this.PageDescription.TabIndex = 2;
    this.PageDescription.Text = "Description";
    // 
    // GroupPersonal
    // 
    this.GroupPersonal.Controls.Add(this.LabelBaseStateValue);
    this.GroupPersonal.Controls.Add(this.LabelBaseState);
    this.GroupPersonal.Controls.Add(this.LabelBaseSexValue);
    this.GroupPersonal.Controls.Add(this.LabelBaseSex);
    this.GroupPersonal.Controls.Add(this.LabelBaseAgeValue);
    this.GroupPersonal.Controls.Add(this.LabelBaseAge);
    this.GroupPersonal.Controls.Add(this.LabelBaseNameValue);
    this.GroupPersonal.Controls.Add(this.LabelBaseName);
    this.GroupPersonal.Location = new System.Drawing.Point(8, 8);
    this.GroupPersonal.Name = "GroupPersonal";
    this.GroupPersonal.Size = new System.Drawing.Size(336, 124);
    this.GroupPersonal.TabIndex = 0;
    this.GroupPersonal.TabStop = false;
    this.GroupPersonal.Text = "Personal Information";
    // 
    // LabelBaseStateValue
    // 
    this.LabelBaseStateValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.LabelBaseStateValue.Location = new System.Drawing.Point(76, 96);
    this.LabelBaseStateValue.Name = "LabelBaseStateValue";
    this.LabelBaseStateValue.Size = new System.Drawing.Size(28, 20);
    this.LabelBaseStateValue.TabIndex = 7;
    // 
    // LabelBaseState
    // 
    this.LabelBaseState.Location = new System.Drawing.Point(8, 100);
    this.LabelBaseState.Name = "LabelBaseState";
    this.LabelBaseState.Size = new System.Drawing.Size(64, 16);
    this.LabelBaseState.TabIndex = 6;
    this.LabelBaseState.Text = "State";
    // 
    // LabelBaseSexValue
    // 
    this.LabelBaseSexValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.LabelBaseSexValue.Location = new System.Drawing.Point(76, 72);
    this.LabelBaseSexValue.Name = "LabelBaseSexValue";
    this.LabelBaseSexValue.Size = new System.Drawing.Size(56, 20);
    this.LabelBaseSexValue.TabIndex = 5;
    // 
    // LabelBaseSex
    // 
    this.LabelBaseSex.Location = new System.Drawing.Point(8, 76);
    this.LabelBaseSex.Name = "LabelBaseSex";
    this.LabelBaseSex.Size = new System.Drawing.Size(64, 16);
    this.LabelBaseSex.TabIndex = 4;
    this.LabelBaseSex.Text = "Sex";
    // 
    // LabelBaseAgeValue
    // 
    this.LabelBaseAgeValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.LabelBaseAgeValue.Location = new System.Drawing.Point(76, 48);
    this.LabelBaseAgeValue.Name = "LabelBaseAgeValue";
    this.LabelBaseAgeValue.Size = new System.Drawing.Size(28, 20);
    this.LabelBaseAgeValue.TabIndex = 3;
    // 
    // LabelBaseAge
    // 
    this.LabelBaseAge.Location = new System.Drawing.Point(8, 52);
    this.LabelBaseAge.Name = "LabelBaseAge";
    this.LabelBaseAge.Size = new System.Drawing.Size(64, 16);
    this.LabelBaseAge.TabIndex = 2;
    this.LabelBaseAge.Text = "Age";
    // 
    // LabelBaseNameValue
    // 
    this.LabelBaseNameValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.LabelBaseNameValue.Location = new System.Drawing.Point(76, 24);
    this.LabelBaseNameValue.Name = "LabelBaseNameValue";
    this.LabelBaseNameValue.Size = new System.Drawing.Size(252, 20);
    this.LabelBaseNameValue.TabIndex = 1;
    // 
    // LabelBaseName
    // 
    this.LabelBaseName.Location = new System.Drawing.Point(8, 28);
    this.LabelBaseName.Name = "LabelBaseName";
    this.LabelBaseName.Size = new System.Drawing.Size(64, 16);
    this.LabelBaseName.TabIndex = 0;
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
    // PagePaycheck
    // 
    this.PagePaycheck.Controls.Add(this.GroupMatch);
    this.PagePaycheck.Controls.Add(this.GroupAfter);
    this.PagePaycheck.Controls.Add(this.GroupPre);
    this.PagePaycheck.Controls.Add(this.GroupSalary);
    this.PagePaycheck.Location = new System.Drawing.Point(4, 22);
    this.PagePaycheck.Name = "PagePaycheck";
    this.PagePaycheck.Size = new System.Drawing.Size(596, 461);
    this.PagePaycheck.TabIndex = 4;
    this.PagePaycheck.Text = "Paycheck";
    // 
    // GroupMatch
    // 
    this.GroupMatch.Controls.Add(this.DropPreEmployerMatch);
    this.GroupMatch.Controls.Add(this.LabelPreEmployerCap);
    this.GroupMatch.Controls.Add(this.TextPreEmployerCap);
    this.GroupMatch.Controls.Add(this.LabelPreEmployerAmt);
    this.GroupMatch.Controls.Add(this.LabelPreEmployerPct);
    this.GroupMatch.Controls.Add(this.TextPreEmployerAmt);
    this.GroupMatch.Controls.Add(this.TextPreEmployerPct);
    this.GroupMatch.Location = new System.Drawing.Point(292, 84);
    this.GroupMatch.Name = "GroupMatch";
    this.GroupMatch.Size = new System.Drawing.Size(296, 96);
    this.GroupMatch.TabIndex = 2;
    this.GroupMatch.TabStop = false;
    this.GroupMatch.Text = "Employer Match";
    // 
    // DropPreEmployerMatch
    // 
    this.DropPreEmployerMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DropPreEmployerMatch.Location = new System.Drawing.Point(8, 20);
    this.DropPreEmployerMatch.Name = "DropPreEmployerMatch";
    this.DropPreEmployerMatch.Size = new System.Drawing.Size(132, 21);
    this.DropPreEmployerMatch.TabIndex = 0;
    this.DropPreEmployerMatch.SelectedIndexChanged += new System.EventHandler(this.DropPreEmployerMatch_SelectedIndexChanged);
    // 
    // LabelPreEmployerCap
    // 
    this.LabelPreEmployerCap.Location = new System.Drawing.Point(148, 72);
    this.LabelPreEmployerCap.Name = "LabelPreEmployerCap";
    this.LabelPreEmployerCap.Size = new System.Drawing.Size(52, 16);
    this.LabelPreEmployerCap.TabIndex = 5;
    this.LabelPreEmployerCap.Text = "Cap";
    // 
    // TextPreEmployerCap
    // 
    this.TextPreEmployerCap.Location = new System.Drawing.Point(204, 68);
    this.TextPreEmployerCap.Name = "TextPreEmployerCap";
    this.TextPreEmployerCap.Size = new System.Drawing.Size(52, 20);
    this.TextPreEmployerCap.TabIndex = 6;
    this.TextPreEmployerCap.Text = "";
    this.TextPreEmployerCap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreEmployerCap.Leave += new System.EventHandler(this.TextPreEmployerCap_Leave);
    this.TextPreEmployerCap.Enter += new System.EventHandler(this.TextPreEmployerCap_Enter);
    // 
    // LabelPreEmployerAmt
    // 
    this.LabelPreEmployerAmt.Location = new System.Drawing.Point(148, 24);
    this.LabelPreEmployerAmt.Name = "LabelPreEmployerAmt";
    this.LabelPreEmployerAmt.Size = new System.Drawing.Size(52, 16);
    this.LabelPreEmployerAmt.TabIndex = 1;
    this.LabelPreEmployerAmt.Text = "Amount";
    // 
    // LabelPreEmployerPct
    // 
    this.LabelPreEmployerPct.Location = new System.Drawing.Point(148, 48);
    this.LabelPreEmployerPct.Name = "LabelPreEmployerPct";
    this.LabelPreEmployerPct.Size = new System.Drawing.Size(52, 16);
    this.LabelPreEmployerPct.TabIndex = 3;
    this.LabelPreEmployerPct.Text = "Percent";
    // 
    // TextPreEmployerAmt
    // 
    this.TextPreEmployerAmt.Location = new System.Drawing.Point(204, 20);
    this.TextPreEmployerAmt.Name = "TextPreEmployerAmt";
    this.TextPreEmployerAmt.ReadOnly = true;
    this.TextPreEmployerAmt.Size = new System.Drawing.Size(84, 20);
    this.TextPreEmployerAmt.TabIndex = 2;
    this.TextPreEmployerAmt.Text = "";
    this.TextPreEmployerAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // TextPreEmployerPct
    // 
    this.TextPreEmployerPct.Location = new System.Drawing.Point(204, 44);
    this.TextPreEmployerPct.Name = "TextPreEmployerPct";
    this.TextPreEmployerPct.Size = new System.Drawing.Size(52, 20);
    this.TextPreEmployerPct.TabIndex = 4;
    this.TextPreEmployerPct.Text = "";
    this.TextPreEmployerPct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreEmployerPct.Leave += new System.EventHandler(this.TextPreEmployerPct_Leave);
    this.TextPreEmployerPct.Enter += new System.EventHandler(this.TextPreEmployerPct_Enter);
    // 
    // GroupAfter
    // 
    this.GroupAfter.Controls.Add(this.TextAfterOther);
    this.GroupAfter.Controls.Add(this.LabelAfterOther);
    this.GroupAfter.Controls.Add(this.TextAfterHealth);
    this.GroupAfter.Controls.Add(this.LabelAfterHealth);
    this.GroupAfter.Controls.Add(this.TextAfterLife);
    this.GroupAfter.Controls.Add(this.LabelAfterLife);
    this.GroupAfter.Controls.Add(this.TextAfterDBPlan);
    this.GroupAfter.Controls.Add(this.LabelAfterDBPlan);
    this.GroupAfter.Controls.Add(this.TextAfterUnion);
    this.GroupAfter.Controls.Add(this.LabelAfterUnion);
    this.GroupAfter.Controls.Add(this.TextAfterSavings);
    this.GroupAfter.Controls.Add(this.LabelAfterSavings);
    this.GroupAfter.Location = new System.Drawing.Point(8, 256);
    this.GroupAfter.Name = "GroupAfter";
    this.GroupAfter.Size = new System.Drawing.Size(276, 168);
    this.GroupAfter.TabIndex = 3;
    this.GroupAfter.TabStop = false;
    this.GroupAfter.Text = "After-Tax Contributions Per Paycheck";
    // 
    // TextAfterOther
    // 
    this.TextAfterOther.Location = new System.Drawing.Point(184, 140);
    this.TextAfterOther.Name = "TextAfterOther";
    this.TextAfterOther.Size = new System.Drawing.Size(84, 20);
    this.TextAfterOther.TabIndex = 11;
    this.TextAfterOther.Text = "";
    this.TextAfterOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextAfterOther.Leave += new System.EventHandler(this.TextAfterOther_Leave);
    this.TextAfterOther.Enter += new System.EventHandler(this.TextAfterOther_Enter);
    // 
    // LabelAfterOther
    // 
    this.LabelAfterOther.Location = new System.Drawing.Point(4, 144);
    this.LabelAfterOther.Name = "LabelAfterOther";
    this.LabelAfterOther.Size = new System.Drawing.Size(156, 16);
    this.LabelAfterOther.TabIndex = 10;
    this.LabelAfterOther.Text = "Other";
    // 
    // TextAfterHealth
    // 
    this.TextAfterHealth.Location = new System.Drawing.Point(184, 116);
    this.TextAfterHealth.Name = "TextAfterHealth";
    this.TextAfterHealth.Size = new System.Drawing.Size(84, 20);
    this.TextAfterHealth.TabIndex = 9;
    this.TextAfterHealth.Text = "";
    this.TextAfterHealth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextAfterHealth.Leave += new System.EventHandler(this.TextAfterHealth_Leave);
    this.TextAfterHealth.Enter += new System.EventHandler(this.TextAfterHealth_Enter);
    // 
    // LabelAfterHealth
    // 
    this.LabelAfterHealth.Location = new System.Drawing.Point(4, 120);
    this.LabelAfterHealth.Name = "LabelAfterHealth";
    this.LabelAfterHealth.Size = new System.Drawing.Size(156, 16);
    this.LabelAfterHealth.TabIndex = 8;
    this.LabelAfterHealth.Text = "Health Insurance";
    // 
    // TextAfterLife
    // 
    this.TextAfterLife.Location = new System.Drawing.Point(184, 92);
    this.TextAfterLife.Name = "TextAfterLife";
    this.TextAfterLife.Size = new System.Drawing.Size(84, 20);
    this.TextAfterLife.TabIndex = 7;
    this.TextAfterLife.Text = "";
    this.TextAfterLife.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextAfterLife.Leave += new System.EventHandler(this.TextAfterLife_Leave);
    this.TextAfterLife.Enter += new System.EventHandler(this.TextAfterLife_Enter);
    // 
    // LabelAfterLife
    // 
    this.LabelAfterLife.Location = new System.Drawing.Point(4, 96);
    this.LabelAfterLife.Name = "LabelAfterLife";
    this.LabelAfterLife.Size = new System.Drawing.Size(156, 16);
    this.LabelAfterLife.TabIndex = 6;
    this.LabelAfterLife.Text = "Life Insurance";
    // 
    // TextAfterDBPlan
    // 
    this.TextAfterDBPlan.Location = new System.Drawing.Point(184, 68);
    this.TextAfterDBPlan.Name = "TextAfterDBPlan";
    this.TextAfterDBPlan.Size = new System.Drawing.Size(84, 20);
    this.TextAfterDBPlan.TabIndex = 5;
    this.TextAfterDBPlan.Text = "";
    this.TextAfterDBPlan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextAfterDBPlan.Leave += new System.EventHandler(this.TextAfterDBPlan_Leave);
    this.TextAfterDBPlan.Enter += new System.EventHandler(this.TextAfterDBPlan_Enter);
    // 
    // LabelAfterDBPlan
    // 
    this.LabelAfterDBPlan.Location = new System.Drawing.Point(4, 72);
    this.LabelAfterDBPlan.Name = "LabelAfterDBPlan";
    this.LabelAfterDBPlan.Size = new System.Drawing.Size(156, 16);
    this.LabelAfterDBPlan.TabIndex = 4;
    this.LabelAfterDBPlan.Text = "Mandatory DB Plan";
    // 
    // TextAfterUnion
    // 
    this.TextAfterUnion.Location = new System.Drawing.Point(184, 44);
    this.TextAfterUnion.Name = "TextAfterUnion";
    this.TextAfterUnion.Size = new System.Drawing.Size(84, 20);
    this.TextAfterUnion.TabIndex = 3;
    this.TextAfterUnion.Text = "";
    this.TextAfterUnion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextAfterUnion.Leave += new System.EventHandler(this.TextAfterUnion_Leave);
    this.TextAfterUnion.Enter += new System.EventHandler(this.TextAfterUnion_Enter);
    // 
    // LabelAfterUnion
    // 
    this.LabelAfterUnion.Location = new System.Drawing.Point(4, 48);
    this.LabelAfterUnion.Name = "LabelAfterUnion";
    this.LabelAfterUnion.Size = new System.Drawing.Size(156, 16);
    this.LabelAfterUnion.TabIndex = 2;
    this.LabelAfterUnion.Text = "Union Dues";
    // 
    // TextAfterSavings
    // 
    this.TextAfterSavings.Location = new System.Drawing.Point(184, 20);
    this.TextAfterSavings.Name = "TextAfterSavings";
    this.TextAfterSavings.Size = new System.Drawing.Size(84, 20);
    this.TextAfterSavings.TabIndex = 1;
    this.TextAfterSavings.Text = "";
    this.TextAfterSavings.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextAfterSavings.Leave += new System.EventHandler(this.TextAfterSavings_Leave);
    this.TextAfterSavings.Enter += new System.EventHandler(this.TextAfterSavings_Enter);
    // 
    // LabelAfterSavings
    // 
    this.LabelAfterSavings.Location = new System.Drawing.Point(4, 24);
    this.LabelAfterSavings.Name = "LabelAfterSavings";
    this.LabelAfterSavings.Size = new System.Drawing.Size(156, 16);
    this.LabelAfterSavings.TabIndex = 0;
    this.LabelAfterSavings.Text = "Savings Accounts";
    // 
    // GroupPre
    // 
    this.GroupPre.Controls.Add(this.LabelPreEmployeeAmt);
    this.GroupPre.Controls.Add(this.LabelPreEmployeePct);
    this.GroupPre.Controls.Add(this.TextPreOther);
    this.GroupPre.Controls.Add(this.LabelPreOther);
    this.GroupPre.Controls.Add(this.TextPreHealth);
    this.GroupPre.Controls.Add(this.LabelPreHealth);
    this.GroupPre.Controls.Add(this.TextPreLife);
    this.GroupPre.Controls.Add(this.LabelPreLife);
    this.GroupPre.Controls.Add(this.TextPreDBPlan);
    this.GroupPre.Controls.Add(this.LabelPreDBPlan);
    this.GroupPre.Controls.Add(this.TextPreEmployeeAmt);
    this.GroupPre.Controls.Add(this.TextPreEmployeePct);
    this.GroupPre.Controls.Add(this.LabelPreEmployee);
    this.GroupPre.Location = new System.Drawing.Point(8, 84);
    this.GroupPre.Name = "GroupPre";
    this.GroupPre.Size = new System.Drawing.Size(276, 168);
    this.GroupPre.TabIndex = 1;
    this.GroupPre.TabStop = false;
    this.GroupPre.Text = "Pre-Tax Contributions Per Paycheck";
    // 
    // LabelPreEmployeeAmt
    // 
    this.LabelPreEmployeeAmt.Location = new System.Drawing.Point(128, 24);
    this.LabelPreEmployeeAmt.Name = "LabelPreEmployeeAmt";
    this.LabelPreEmployeeAmt.Size = new System.Drawing.Size(52, 16);
    this.LabelPreEmployeeAmt.TabIndex = 1;
    this.LabelPreEmployeeAmt.Text = "Amount";
    // 
    // LabelPreEmployeePct
    // 
    this.LabelPreEmployeePct.Location = new System.Drawing.Point(128, 48);
    this.LabelPreEmployeePct.Name = "LabelPreEmployeePct";
    this.LabelPreEmployeePct.Size = new System.Drawing.Size(52, 16);
    this.LabelPreEmployeePct.TabIndex = 3;
    this.LabelPreEmployeePct.Text = "Percent";
    // 
    // TextPreOther
    // 
    this.TextPreOther.Location = new System.Drawing.Point(184, 140);
    this.TextPreOther.Name = "TextPreOther";
    this.TextPreOther.Size = new System.Drawing.Size(84, 20);
    this.TextPreOther.TabIndex = 12;
    this.TextPreOther.Text = "";
    this.TextPreOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreOther.Leave += new System.EventHandler(this.TextPreOther_Leave);
    this.TextPreOther.Enter += new System.EventHandler(this.TextPreOther_Enter);
    // 
    // LabelPreOther
    // 
    this.LabelPreOther.Location = new System.Drawing.Point(4, 144);
    this.LabelPreOther.Name = "LabelPreOther";
    this.LabelPreOther.Size = new System.Drawing.Size(156, 16);
    this.LabelPreOther.TabIndex = 11;
    this.LabelPreOther.Text = "Other";
    // 
    // TextPreHealth
    // 
    this.TextPreHealth.Location = new System.Drawing.Point(184, 116);
    this.TextPreHealth.Name = "TextPreHealth";
    this.TextPreHealth.Size = new System.Drawing.Size(84, 20);
    this.TextPreHealth.TabIndex = 10;
    this.TextPreHealth.Text = "";
    this.TextPreHealth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreHealth.Leave += new System.EventHandler(this.TextPreHealth_Leave);
    this.TextPreHealth.Enter += new System.EventHandler(this.TextPreHealth_Enter);
    // 
    // LabelPreHealth
    // 
    this.LabelPreHealth.Location = new System.Drawing.Point(4, 120);
    this.LabelPreHealth.Name = "LabelPreHealth";
    this.LabelPreHealth.Size = new System.Drawing.Size(156, 16);
    this.LabelPreHealth.TabIndex = 9;
    this.LabelPreHealth.Text = "Health Insurance";
    // 
    // TextPreLife
    // 
    this.TextPreLife.Location = new System.Drawing.Point(184, 92);
    this.TextPreLife.Name = "TextPreLife";
    this.TextPreLife.Size = new System.Drawing.Size(84, 20);
    this.TextPreLife.TabIndex = 8;
    this.TextPreLife.Text = "";
    this.TextPreLife.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreLife.Leave += new System.EventHandler(this.TextPreLife_Leave);
    this.TextPreLife.Enter += new System.EventHandler(this.TextPreLife_Enter);
    // 
    // LabelPreLife
    // 
    this.LabelPreLife.Location = new System.Drawing.Point(4, 96);
    this.LabelPreLife.Name = "LabelPreLife";
    this.LabelPreLife.Size = new System.Drawing.Size(156, 16);
    this.LabelPreLife.TabIndex = 7;
    this.LabelPreLife.Text = "Life Insurance";
    // 
    // TextPreDBPlan
    // 
    this.TextPreDBPlan.Location = new System.Drawing.Point(184, 68);
    this.TextPreDBPlan.Name = "TextPreDBPlan";
    this.TextPreDBPlan.Size = new System.Drawing.Size(84, 20);
    this.TextPreDBPlan.TabIndex = 6;
    this.TextPreDBPlan.Text = "";
    this.TextPreDBPlan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreDBPlan.Leave += new System.EventHandler(this.TextPreDBPlan_Leave);
    this.TextPreDBPlan.Enter += new System.EventHandler(this.TextPreDBPlan_Enter);
    // 
    // LabelPreDBPlan
    // 
    this.LabelPreDBPlan.Location = new System.Drawing.Point(4, 72);
    this.LabelPreDBPlan.Name = "LabelPreDBPlan";
    this.LabelPreDBPlan.Size = new System.Drawing.Size(156, 16);
    this.LabelPreDBPlan.TabIndex = 5;
    this.LabelPreDBPlan.Text = "Mandatory DB Plan";
    // 
    // TextPreEmployeeAmt
    // 
    this.TextPreEmployeeAmt.Location = new System.Drawing.Point(184, 20);
    this.TextPreEmployeeAmt.Name = "TextPreEmployeeAmt";
    this.TextPreEmployeeAmt.Size = new System.Drawing.Size(84, 20);
    this.TextPreEmployeeAmt.TabIndex = 2;
    this.TextPreEmployeeAmt.Text = "";
    this.TextPreEmployeeAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreEmployeeAmt.Leave += new System.EventHandler(this.TextPreEmployeeAmt_Leave);
    this.TextPreEmployeeAmt.Enter += new System.EventHandler(this.TextPreEmployeeAmt_Enter);
    // 
    // TextPreEmployeePct
    // 
    this.TextPreEmployeePct.Location = new System.Drawing.Point(184, 44);
    this.TextPreEmployeePct.Name = "TextPreEmployeePct";
    this.TextPreEmployeePct.Size = new System.Drawing.Size(52, 20);
    this.TextPreEmployeePct.TabIndex = 4;
    this.TextPreEmployeePct.Text = "";
    this.TextPreEmployeePct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextPreEmployeePct.Leave += new System.EventHandler(this.TextPreEmployeePct_Leave);
    this.TextPreEmployeePct.Enter += new System.EventHandler(this.TextPreEmployeePct_Enter);
    // 
    // LabelPreEmployee
    // 
    this.LabelPreEmployee.Location = new System.Drawing.Point(4, 24);
    this.LabelPreEmployee.Name = "LabelPreEmployee";
    this.LabelPreEmployee.Size = new System.Drawing.Size(120, 16);
    this.LabelPreEmployee.TabIndex = 0;
    this.LabelPreEmployee.Text = "Employee Contribution";
    // 
    // GroupSalary
    // 
    this.GroupSalary.Controls.Add(this.TextGross);
    this.GroupSalary.Controls.Add(this.LabelGross);
    this.GroupSalary.Controls.Add(this.DropPayPerYear);
    this.GroupSalary.Controls.Add(this.LabelPayPerYear);
    this.GroupSalary.Location = new System.Drawing.Point(8, 8);
    this.GroupSalary.Name = "GroupSalary";
    this.GroupSalary.Size = new System.Drawing.Size(276, 72);
    this.GroupSalary.TabIndex = 0;
    this.GroupSalary.TabStop = false;
    this.GroupSalary.Text = "Salary";
    // 
    // TextGross
    // 
    this.TextGross.Location = new System.Drawing.Point(184, 20);
    this.TextGross.Name = "TextGross";
    this.TextGross.Size = new System.Drawing.Size(84, 20);
    this.TextGross.TabIndex = 1;
    this.TextGross.Text = "";
    this.TextGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextGross.Leave += new System.EventHandler(this.TextGross_Leave);
    this.TextGross.Enter += new System.EventHandler(this.TextGross_Enter);
    // 
    // LabelGross
    // 
    this.LabelGross.Location = new System.Drawing.Point(4, 24);
    this.LabelGross.Name = "LabelGross";
    this.LabelGross.Size = new System.Drawing.Size(156, 16);
    this.LabelGross.TabIndex = 0;
    this.LabelGross.Text = "Gross Salary Per Paycheck";
    // 
    // DropPayPerYear
    // 
    this.DropPayPerYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DropPayPerYear.Location = new System.Drawing.Point(184, 44);
    this.DropPayPerYear.Name = "DropPayPerYear";
    this.DropPayPerYear.Size = new System.Drawing.Size(52, 21);
    this.DropPayPerYear.TabIndex = 3;
    this.DropPayPerYear.SelectedIndexChanged += new System.EventHandler(this.DropPayPerYear_SelectedIndexChanged);
    // 
    // LabelPayPerYear
    // 
    this.LabelPayPerYear.Location = new System.Drawing.Point(4, 48);
    this.LabelPayPerYear.Name = "LabelPayPerYear";
    this.LabelPayPerYear.Size = new System.Drawing.Size(156, 16);
    this.LabelPayPerYear.TabIndex = 2;
    this.LabelPayPerYear.Text = "Paychecks Per Year";
    // 
    // PageWithhold
    // 
    this.PageWithhold.Controls.Add(this.GroupWithhold);
    this.PageWithhold.Controls.Add(this.GroupState);
    this.PageWithhold.Controls.Add(this.GroupFederal);
    this.PageWithhold.Location = new System.Drawing.Point(4, 22);
    this.PageWithhold.Name = "PageWithhold";
    this.PageWithhold.Size = new System.Drawing.Size(596, 461);
    this.PageWithhold.TabIndex = 3;
    this.PageWithhold.Text = "Withholding";
    // 
    // GroupWithhold
    // 
    this.GroupWithhold.Controls.Add(this.PushFICAMedicare);
    this.GroupWithhold.Controls.Add(this.PushFICASS);
    this.GroupWithhold.Controls.Add(this.PushWithState);
    this.GroupWithhold.Controls.Add(this.PushWithFederal);
    this.GroupWithhold.Controls.Add(this.TextFICAMedicare);
    this.GroupWithhold.Controls.Add(this.LabelFICAMedicare);
    this.GroupWithhold.Controls.Add(this.TextWithFederal);
    this.GroupWithhold.Controls.Add(this.LabelWithFederal);
    this.GroupWithhold.Controls.Add(this.TextFICASS);
    this.GroupWithhold.Controls.Add(this.LabelFICASS);
    this.GroupWithhold.Controls.Add(this.TextWithState);
    this.GroupWithhold.Controls.Add(this.LabelWithState);
    this.GroupWithhold.Location = new System.Drawing.Point(8, 216);
    this.GroupWithhold.Name = "GroupWithhold";
    this.GroupWithhold.Size = new System.Drawing.Size(404, 120);
    this.GroupWithhold.TabIndex = 2;
    this.GroupWithhold.TabStop = false;
    this.GroupWithhold.Text = "Withholding Amount";
    // 
    // PushFICAMedicare
    // 
    this.PushFICAMedicare.Location = new System.Drawing.Point(256, 92);
    this.PushFICAMedicare.Name = "PushFICAMedicare";
    this.PushFICAMedicare.Size = new System.Drawing.Size(64, 22);
    this.PushFICAMedicare.TabIndex = 11;
    this.PushFICAMedicare.Text = "Calculate";
    this.PushFICAMedicare.Click += new System.EventHandler(this.PushFICAMedicare_Click);
    // 
    // PushFICASS
    // 
    this.PushFICASS.Location = new System.Drawing.Point(256, 68);
    this.PushFICASS.Name = "PushFICASS";
    this.PushFICASS.Size = new System.Drawing.Size(64, 22);
    this.PushFICASS.TabIndex = 8;
    this.PushFICASS.Text = "Calculate";
    this.PushFICASS.Click += new System.EventHandler(this.PushFICASS_Click);
    // 
    // PushWithState
    // 
    this.PushWithState.Location = new System.Drawing.Point(256, 44);
    this.PushWithState.Name = "PushWithState";
    this.PushWithState.Size = new System.Drawing.Size(64, 22);
    this.PushWithState.TabIndex = 5;
    this.PushWithState.Text = "Calculate";
    this.PushWithState.Click += new System.EventHandler(this.PushWithState_Click);
    // 
    // PushWithFederal
    // 
    this.PushWithFederal.Location = new System.Drawing.Point(256, 20);
    this.PushWithFederal.Name = "PushWithFederal";
    this.PushWithFederal.Size = new System.Drawing.Size(64, 22);
    this.PushWithFederal.TabIndex = 2;
    this.PushWithFederal.Text = "Calculate";
    this.PushWithFederal.Click += new System.EventHandler(this.PushWithFederal_Click);
    // 
    // TextFICAMedicare
    // 
    this.TextFICAMedicare.Location = new System.Drawing.Point(164, 92);
    this.TextFICAMedicare.Name = "TextFICAMedicare";
    this.TextFICAMedicare.Size = new System.Drawing.Size(84, 20);
    this.TextFICAMedicare.TabIndex = 10;
    this.TextFICAMedicare.Text = "";
    this.TextFICAMedicare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextFICAMedicare.Leave += new System.EventHandler(this.TextFICAMedicare_Leave);
    this.TextFICAMedicare.Enter += new System.EventHandler(this.TextFICAMedicare_Enter);
    // 
    // LabelFICAMedicare
    // 
    this.LabelFICAMedicare.Location = new System.Drawing.Point(4, 96);
    this.LabelFICAMedicare.Name = "LabelFICAMedicare";
    this.LabelFICAMedicare.Size = new System.Drawing.Size(156, 16);
    this.LabelFICAMedicare.TabIndex = 9;
    this.LabelFICAMedicare.Text = "Medicare";
    // 
    // TextWithFederal
    // 
    this.TextWithFederal.Location = new System.Drawing.Point(164, 20);
    this.TextWithFederal.Name = "TextWithFederal";
    this.TextWithFederal.Size = new System.Drawing.Size(84, 20);
    this.TextWithFederal.TabIndex = 1;
    this.TextWithFederal.Text = "";
    this.TextWithFederal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextWithFederal.Leave += new System.EventHandler(this.TextWithFederal_Leave);
    this.TextWithFederal.Enter += new System.EventHandler(this.TextWithFederal_Enter);
    // 
    // LabelWithFederal
    // 
    this.LabelWithFederal.Location = new System.Drawing.Point(4, 24);
    this.LabelWithFederal.Name = "LabelWithFederal";
    this.LabelWithFederal.Size = new System.Drawing.Size(156, 16);
    this.LabelWithFederal.TabIndex = 0;
    this.LabelWithFederal.Text = "Federal";
    // 
    // TextFICASS
    // 
    this.TextFICASS.Location = new System.Drawing.Point(164, 68);
    this.TextFICASS.Name = "TextFICASS";
    this.TextFICASS.Size = new System.Drawing.Size(84, 20);
    this.TextFICASS.TabIndex = 7;
    this.TextFICASS.Text = "";
    this.TextFICASS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextFICASS.Leave += new System.EventHandler(this.TextFICASS_Leave);
    this.TextFICASS.Enter += new System.EventHandler(this.TextFICASS_Enter);
    // 
    // LabelFICASS
    // 
    this.LabelFICASS.Location = new System.Drawing.Point(4, 72);
    this.LabelFICASS.Name = "LabelFICASS";
    this.LabelFICASS.Size = new System.Drawing.Size(156, 16);
    this.LabelFICASS.TabIndex = 6;
    this.LabelFICASS.Text = "Social Security";
    // 
    // TextWithState
    // 
    this.TextWithState.Location = new System.Drawing.Point(164, 44);
    this.TextWithState.Name = "TextWithState";
    this.TextWithState.Size = new System.Drawing.Size(84, 20);
    this.TextWithState.TabIndex = 4;
    this.TextWithState.Text = "";
    this.TextWithState.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextWithState.Leave += new System.EventHandler(this.TextWithState_Leave);
    this.TextWithState.Enter += new System.EventHandler(this.TextWithState_Enter);
    // 
    // LabelWithState
    // 
    this.LabelWithState.Location = new System.Drawing.Point(4, 48);
    this.LabelWithState.Name = "LabelWithState";
    this.LabelWithState.Size = new System.Drawing.Size(156, 16);
    this.LabelWithState.TabIndex = 3;
    this.LabelWithState.Text = "State";
    // 
    // GroupState
    // 
    this.GroupState.Controls.Add(this.TextStateAdd);
    this.GroupState.Controls.Add(this.LabelStateAdd);
    this.GroupState.Controls.Add(this.TextStateExempt);
    this.GroupState.Controls.Add(this.LabelStateExempt);
    this.GroupState.Controls.Add(this.DropStateStatus);
    this.GroupState.Controls.Add(this.LabelStateStatus);
    this.GroupState.Location = new System.Drawing.Point(8, 112);
    this.GroupState.Name = "GroupState";
    this.GroupState.Size = new System.Drawing.Size(404, 96);
    this.GroupState.TabIndex = 1;
    this.GroupState.TabStop = false;
    this.GroupState.Text = "State Withholding";
    // 
    // TextStateAdd
    // 
    this.TextStateAdd.Location = new System.Drawing.Point(164, 68);
    this.TextStateAdd.Name = "TextStateAdd";
    this.TextStateAdd.Size = new System.Drawing.Size(84, 20);
    this.TextStateAdd.TabIndex = 5;
    this.TextStateAdd.Text = "";
    this.TextStateAdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextStateAdd.Leave += new System.EventHandler(this.TextStateAdd_Leave);
    this.TextStateAdd.Enter += new System.EventHandler(this.TextStateAdd_Enter);
    // 
    // LabelStateAdd
    // 
    this.LabelStateAdd.Location = new System.Drawing.Point(4, 72);
    this.LabelStateAdd.Name = "LabelStateAdd";
    this.LabelStateAdd.Size = new System.Drawing.Size(156, 16);
    this.LabelStateAdd.TabIndex = 4;
    this.LabelStateAdd.Text = "Additional Withholding";
    // 
    // TextStateExempt
    // 
    this.TextStateExempt.Location = new System.Drawing.Point(164, 44);
    this.TextStateExempt.Name = "TextStateExempt";
    this.TextStateExempt.Size = new System.Drawing.Size(36, 20);
    this.TextStateExempt.TabIndex = 3;
    this.TextStateExempt.Text = "";
    this.TextStateExempt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextStateExempt.Leave += new System.EventHandler(this.TextStateExempt_Leave);
    this.TextStateExempt.Enter += new System.EventHandler(this.TextStateExempt_Enter);
    // 
    // LabelStateExempt
    // 
    this.LabelStateExempt.Location = new System.Drawing.Point(4, 48);
    this.LabelStateExempt.Name = "LabelStateExempt";
    this.LabelStateExempt.Size = new System.Drawing.Size(156, 16);
    this.LabelStateExempt.TabIndex = 2;
    this.LabelStateExempt.Text = "Number of Exemptions";
    // 
    // DropStateStatus
    // 
    this.DropStateStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DropStateStatus.Location = new System.Drawing.Point(164, 20);
    this.DropStateStatus.Name = "DropStateStatus";
    this.DropStateStatus.Size = new System.Drawing.Size(232, 21);
    this.DropStateStatus.TabIndex = 1;
    this.DropStateStatus.SelectedIndexChanged += new System.EventHandler(this.DropStateStatus_SelectedIndexChanged);
    // 
    // LabelStateStatus
    // 
    this.LabelStateStatus.Location = new System.Drawing.Point(4, 24);
    this.LabelStateStatus.Name = "LabelStateStatus";
    this.LabelStateStatus.Size = new System.Drawing.Size(156, 16);
    this.LabelStateStatus.TabIndex = 0;
    this.LabelStateStatus.Text = "Withholding Status";
    // 
    // GroupFederal
    // 
    this.GroupFederal.Controls.Add(this.TextFederalAdd);
    this.GroupFederal.Controls.Add(this.LabelFederalAdd);
    this.GroupFederal.Controls.Add(this.TextFederalExempt);
    this.GroupFederal.Controls.Add(this.LabelFederalExempt);
    this.GroupFederal.Controls.Add(this.DropFederalStatus);
    this.GroupFederal.Controls.Add(this.LabelFederalStatus);
    this.GroupFederal.Location = new System.Drawing.Point(8, 8);
    this.GroupFederal.Name = "GroupFederal";
    this.GroupFederal.Size = new System.Drawing.Size(404, 96);
    this.GroupFederal.TabIndex = 0;
    this.GroupFederal.TabStop = false;
    this.GroupFederal.Text = "Federal Withholding";
    // 
    // TextFederalAdd
    // 
    this.TextFederalAdd.Location = new System.Drawing.Point(164, 68);
    this.TextFederalAdd.Name = "TextFederalAdd";
    this.TextFederalAdd.Size = new System.Drawing.Size(84, 20);
    this.TextFederalAdd.TabIndex = 5;
    this.TextFederalAdd.Text = "";
    this.TextFederalAdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextFederalAdd.Leave += new System.EventHandler(this.TextFederalAdd_Leave);
    this.TextFederalAdd.Enter += new System.EventHandler(this.TextFederalAdd_Enter);
    // 
    // LabelFederalAdd
    // 
    this.LabelFederalAdd.Location = new System.Drawing.Point(4, 72);
    this.LabelFederalAdd.Name = "LabelFederalAdd";
    this.LabelFederalAdd.Size = new System.Drawing.Size(156, 16);
    this.LabelFederalAdd.TabIndex = 4;
    this.LabelFederalAdd.Text = "Additional Withholding";
    // 
    // TextFederalExempt
    // 
    this.TextFederalExempt.Location = new System.Drawing.Point(164, 44);
    this.TextFederalExempt.Name = "TextFederalExempt";
    this.TextFederalExempt.Size = new System.Drawing.Size(36, 20);
    this.TextFederalExempt.TabIndex = 3;
    this.TextFederalExempt.Text = "";
    this.TextFederalExempt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextFederalExempt.Leave += new System.EventHandler(this.TextFederalExempt_Leave);
    this.TextFederalExempt.Enter += new System.EventHandler(this.TextFederalExempt_Enter);
    // 
    // LabelFederalExempt
    // 
    this.LabelFederalExempt.Location = new System.Drawing.Point(4, 48);
    this.LabelFederalExempt.Name = "LabelFederalExempt";
    this.LabelFederalExempt.Size = new System.Drawing.Size(156, 16);
    this.LabelFederalExempt.TabIndex = 2;
    this.LabelFederalExempt.Text = "Number of Exemptions";
    // 
    // DropFederalStatus
    // 
    this.DropFederalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DropFederalStatus.Location = new System.Drawing.Point(164, 20);
    this.DropFederalStatus.Name = "DropFederalStatus";
    this.DropFederalStatus.Size = new System.Drawing.Size(232, 21);
    this.DropFederalStatus.TabIndex = 1;
    this.DropFederalStatus.SelectedIndexChanged += new System.EventHandler(this.DropFederalStatus_SelectedIndexChanged);
    // 
    // LabelFederalStatus
    // 
    this.LabelFederalStatus.Location = new System.Drawing.Point(4, 24);
    this.LabelFederalStatus.Name = "LabelFederalStatus";
    this.LabelFederalStatus.Size = new System.Drawing.Size(156, 16);
    this.LabelFederalStatus.TabIndex = 0;
    this.LabelFederalStatus.Text = "Withholding Status";
    // 
    // PageOptions
    // 
    this.PageOptions.Controls.Add(this.GroupSummary);
    this.PageOptions.Controls.Add(this.GroupOption);
    this.PageOptions.Location = new System.Drawing.Point(4, 22);
    this.PageOptions.Name = "PageOptions";
    this.PageOptions.Size = new System.Drawing.Size(596, 461);
    this.PageOptions.TabIndex = 5;
    this.PageOptions.Text = "Options";
    // 
    // GroupSummary
    // 
    this.GroupSummary.Controls.Add(this.PushMAC403b);
    this.GroupSummary.Controls.Add(this.TextChangePay);
    this.GroupSummary.Controls.Add(this.LabelChangePay);
    this.GroupSummary.Controls.Add(this.LabelAmountPay);
    this.GroupSummary.Controls.Add(this.LabelRevisedPay);
    this.GroupSummary.Controls.Add(this.LabelAmountState);
    this.GroupSummary.Controls.Add(this.LabelChangeState);
    this.GroupSummary.Controls.Add(this.LabelAmountFederal);
    this.GroupSummary.Controls.Add(this.LabelChangeFederal);
    this.GroupSummary.Controls.Add(this.LabelAmountSavings);
    this.GroupSummary.Controls.Add(this.LabelChangeSavings);
    this.GroupSummary.Controls.Add(this.LabelAmountTotal);
    this.GroupSummary.Controls.Add(this.LabelChangeTotal);
    this.GroupSummary.Controls.Add(this.LabelAmountEmployer);
    this.GroupSummary.Controls.Add(this.LabelChangeEmployer);
    this.GroupSummary.Controls.Add(this.LabelAmountEmployee);
    this.GroupSummary.Controls.Add(this.LabelChangeEmployee);
    this.GroupSummary.Location = new System.Drawing.Point(8, 136);
    this.GroupSummary.Name = "GroupSummary";
    this.GroupSummary.Size = new System.Drawing.Size(428, 236);
    this.GroupSummary.TabIndex = 1;
    this.GroupSummary.TabStop = false;
    this.GroupSummary.Text = "Summary";
    // 
    // PushMAC403b
    // 
    this.PushMAC403b.Location = new System.Drawing.Point(356, 20);
    this.PushMAC403b.Name = "PushMAC403b";
    this.PushMAC403b.Size = new System.Drawing.Size(64, 24);
    this.PushMAC403b.TabIndex = 16;
    this.PushMAC403b.Text = "MAC";
    this.PushMAC403b.Click += new System.EventHandler(this.PushMAC403b_Click);
    // 
    // TextChangePay
    // 
    this.TextChangePay.Location = new System.Drawing.Point(264, 176);
    this.TextChangePay.Name = "TextChangePay";
    this.TextChangePay.Size = new System.Drawing.Size(84, 20);
    this.TextChangePay.TabIndex = 13;
    this.TextChangePay.Text = "";
    this.TextChangePay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextChangePay.Leave += new System.EventHandler(this.TextChangePay_Leave);
    this.TextChangePay.Enter += new System.EventHandler(this.TextChangePay_Enter);
    // 
    // LabelChangePay
    // 
    this.LabelChangePay.Location = new System.Drawing.Point(4, 180);
    this.LabelChangePay.Name = "LabelChangePay";
    this.LabelChangePay.Size = new System.Drawing.Size(236, 16);
    this.LabelChangePay.TabIndex = 12;
    this.LabelChangePay.Text = "Change in Take-Home Pay";
    // 
    // LabelAmountPay
    // 
    this.LabelAmountPay.Location = new System.Drawing.Point(268, 212);
    this.LabelAmountPay.Name = "LabelAmountPay";
    this.LabelAmountPay.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountPay.TabIndex = 15;
    this.LabelAmountPay.Text = "0.00";
    this.LabelAmountPay.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelRevisedPay
    // 
    this.LabelRevisedPay.Location = new System.Drawing.Point(4, 212);
    this.LabelRevisedPay.Name = "LabelRevisedPay";
    this.LabelRevisedPay.Size = new System.Drawing.Size(236, 16);
    this.LabelRevisedPay.TabIndex = 14;
    this.LabelRevisedPay.Text = "Revised Take-Home Pay";
    // 
    // LabelAmountState
    // 
    this.LabelAmountState.Location = new System.Drawing.Point(268, 148);
    this.LabelAmountState.Name = "LabelAmountState";
    this.LabelAmountState.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountState.TabIndex = 11;
    this.LabelAmountState.Text = "0.00";
    this.LabelAmountState.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelChangeState
    // 
    this.LabelChangeState.Location = new System.Drawing.Point(4, 148);
    this.LabelChangeState.Name = "LabelChangeState";
    this.LabelChangeState.Size = new System.Drawing.Size(236, 16);
    this.LabelChangeState.TabIndex = 10;
    this.LabelChangeState.Text = "Change in State Withholding";
    // 
    // LabelAmountFederal
    // 
    this.LabelAmountFederal.Location = new System.Drawing.Point(268, 128);
    this.LabelAmountFederal.Name = "LabelAmountFederal";
    this.LabelAmountFederal.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountFederal.TabIndex = 9;
    this.LabelAmountFederal.Text = "0.00";
    this.LabelAmountFederal.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelChangeFederal
    // 
    this.LabelChangeFederal.Location = new System.Drawing.Point(4, 128);
    this.LabelChangeFederal.Name = "LabelChangeFederal";
    this.LabelChangeFederal.Size = new System.Drawing.Size(236, 16);
    this.LabelChangeFederal.TabIndex = 8;
    this.LabelChangeFederal.Text = "Change in Federal Withholding";
    // 
    // LabelAmountSavings
    // 
    this.LabelAmountSavings.Location = new System.Drawing.Point(268, 96);
    this.LabelAmountSavings.Name = "LabelAmountSavings";
    this.LabelAmountSavings.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountSavings.TabIndex = 7;
    this.LabelAmountSavings.Text = "0.00";
    this.LabelAmountSavings.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelChangeSavings
    // 
    this.LabelChangeSavings.Location = new System.Drawing.Point(4, 96);
    this.LabelChangeSavings.Name = "LabelChangeSavings";
    this.LabelChangeSavings.Size = new System.Drawing.Size(236, 16);
    this.LabelChangeSavings.TabIndex = 6;
    this.LabelChangeSavings.Text = "Change in Savings Accounts Contributions";
    // 
    // LabelAmountTotal
    // 
    this.LabelAmountTotal.Location = new System.Drawing.Point(268, 64);
    this.LabelAmountTotal.Name = "LabelAmountTotal";
    this.LabelAmountTotal.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountTotal.TabIndex = 5;
    this.LabelAmountTotal.Text = "0.00";
    this.LabelAmountTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelChangeTotal
    // 
    this.LabelChangeTotal.Location = new System.Drawing.Point(4, 64);
    this.LabelChangeTotal.Name = "LabelChangeTotal";
    this.LabelChangeTotal.Size = new System.Drawing.Size(236, 16);
    this.LabelChangeTotal.TabIndex = 4;
    this.LabelChangeTotal.Text = "Change in Total Contributions";
    // 
    // LabelAmountEmployer
    // 
    this.LabelAmountEmployer.Location = new System.Drawing.Point(268, 44);
    this.LabelAmountEmployer.Name = "LabelAmountEmployer";
    this.LabelAmountEmployer.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountEmployer.TabIndex = 3;
    this.LabelAmountEmployer.Text = "0.00";
    this.LabelAmountEmployer.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelChangeEmployer
    // 
    this.LabelChangeEmployer.Location = new System.Drawing.Point(4, 44);
    this.LabelChangeEmployer.Name = "LabelChangeEmployer";
    this.LabelChangeEmployer.Size = new System.Drawing.Size(236, 16);
    this.LabelChangeEmployer.TabIndex = 2;
    this.LabelChangeEmployer.Text = "Change in Employer Match Contributions";
    // 
    // LabelAmountEmployee
    // 
    this.LabelAmountEmployee.Location = new System.Drawing.Point(268, 24);
    this.LabelAmountEmployee.Name = "LabelAmountEmployee";
    this.LabelAmountEmployee.Size = new System.Drawing.Size(76, 16);
    this.LabelAmountEmployee.TabIndex = 1;
    this.LabelAmountEmployee.Text = "0.00";
    this.LabelAmountEmployee.TextAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // LabelChangeEmployee
    // 
    this.LabelChangeEmployee.Location = new System.Drawing.Point(4, 24);
    this.LabelChangeEmployee.Name = "LabelChangeEmployee";
    this.LabelChangeEmployee.Size = new System.Drawing.Size(236, 16);
    this.LabelChangeEmployee.TabIndex = 0;
    this.LabelChangeEmployee.Text = "Change in Employee Contributions";
    // 
    // GroupOption
    // 
    this.GroupOption.Controls.Add(this.LabelNewEmployeeAmt);
    this.GroupOption.Controls.Add(this.LabelNewEmployeePct);
    this.GroupOption.Controls.Add(this.TextNewEmployeeAmt);
    this.GroupOption.Controls.Add(this.TextNewEmployeePct);
    this.GroupOption.Controls.Add(this.TextNewEmployerAmt);
    this.GroupOption.Controls.Add(this.LabelNewEmployer);
    this.GroupOption.Controls.Add(this.PushOptionTransfer);
    this.GroupOption.Controls.Add(this.PushTax1040);
    this.GroupOption.Controls.Add(this.PushOptionReset);
    this.GroupOption.Controls.Add(this.TextNewSavings);
    this.GroupOption.Controls.Add(this.LabelNewSavings);
    this.GroupOption.Controls.Add(this.LabelNewEmployee);
    this.GroupOption.Location = new System.Drawing.Point(8, 8);
    this.GroupOption.Name = "GroupOption";
    this.GroupOption.Size = new System.Drawing.Size(428, 120);
    this.GroupOption.TabIndex = 0;
    this.GroupOption.TabStop = false;
    this.GroupOption.Text = "Revised Contributions Per Paycheck";
    // 
    // LabelNewEmployeeAmt
    // 
    this.LabelNewEmployeeAmt.Location = new System.Drawing.Point(208, 24);
    this.LabelNewEmployeeAmt.Name = "LabelNewEmployeeAmt";
    this.LabelNewEmployeeAmt.Size = new System.Drawing.Size(52, 16);
    this.LabelNewEmployeeAmt.TabIndex = 2;
    this.LabelNewEmployeeAmt.Text = "Amount";
    // 
    // LabelNewEmployeePct
    // 
    this.LabelNewEmployeePct.Location = new System.Drawing.Point(208, 48);
    this.LabelNewEmployeePct.Name = "LabelNewEmployeePct";
    this.LabelNewEmployeePct.Size = new System.Drawing.Size(52, 16);
    this.LabelNewEmployeePct.TabIndex = 4;
    this.LabelNewEmployeePct.Text = "Percent";
    // 
    // TextNewEmployeeAmt
    // 
    this.TextNewEmployeeAmt.Location = new System.Drawing.Point(264, 20);
    this.TextNewEmployeeAmt.Name = "TextNewEmployeeAmt";
    this.TextNewEmployeeAmt.Size = new System.Drawing.Size(84, 20);
    this.TextNewEmployeeAmt.TabIndex = 3;
    this.TextNewEmployeeAmt.Text = "";
    this.TextNewEmployeeAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextNewEmployeeAmt.Leave += new System.EventHandler(this.TextNewEmployeeAmt_Leave);
    this.TextNewEmployeeAmt.Enter += new System.EventHandler(this.TextNewEmployeeAmt_Enter);
    // 
    // TextNewEmployeePct
    // 
    this.TextNewEmployeePct.Location = new System.Drawing.Point(264, 44);
    this.TextNewEmployeePct.Name = "TextNewEmployeePct";
    this.TextNewEmployeePct.Size = new System.Drawing.Size(52, 20);
    this.TextNewEmployeePct.TabIndex = 5;
    this.TextNewEmployeePct.Text = "";
    this.TextNewEmployeePct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextNewEmployeePct.Leave += new System.EventHandler(this.TextNewEmployeePct_Leave);
    this.TextNewEmployeePct.Enter += new System.EventHandler(this.TextNewEmployeePct_Enter);
    // 
    // TextNewEmployerAmt
    // 
    this.TextNewEmployerAmt.Location = new System.Drawing.Point(264, 68);
    this.TextNewEmployerAmt.Name = "TextNewEmployerAmt";
    this.TextNewEmployerAmt.ReadOnly = true;
    this.TextNewEmployerAmt.Size = new System.Drawing.Size(84, 20);
    this.TextNewEmployerAmt.TabIndex = 7;
    this.TextNewEmployerAmt.Text = "";
    this.TextNewEmployerAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // LabelNewEmployer
    // 
    this.LabelNewEmployer.Location = new System.Drawing.Point(80, 72);
    this.LabelNewEmployer.Name = "LabelNewEmployer";
    this.LabelNewEmployer.Size = new System.Drawing.Size(156, 16);
    this.LabelNewEmployer.TabIndex = 6;
    this.LabelNewEmployer.Text = "Employer Match";
    // 
    // PushOptionTransfer
    // 
    this.PushOptionTransfer.Location = new System.Drawing.Point(356, 92);
    this.PushOptionTransfer.Name = "PushOptionTransfer";
    this.PushOptionTransfer.Size = new System.Drawing.Size(64, 22);
    this.PushOptionTransfer.TabIndex = 10;
    this.PushOptionTransfer.Text = "Transfer";
    this.PushOptionTransfer.Click += new System.EventHandler(this.PushOptionTransfer_Click);
    // 
    // PushTax1040
    // 
    this.PushTax1040.Location = new System.Drawing.Point(356, 20);
    this.PushTax1040.Name = "PushTax1040";
    this.PushTax1040.Size = new System.Drawing.Size(64, 22);
    this.PushTax1040.TabIndex = 11;
    this.PushTax1040.Text = "Maximize";
    this.PushTax1040.Click += new System.EventHandler(this.PushTax1040_Click);
    // 
    // PushOptionReset
    // 
    this.PushOptionReset.Location = new System.Drawing.Point(8, 20);
    this.PushOptionReset.Name = "PushOptionReset";
    this.PushOptionReset.Size = new System.Drawing.Size(64, 22);
    this.PushOptionReset.TabIndex = 0;
    this.PushOptionReset.Text = "Reset";
    this.PushOptionReset.Click += new System.EventHandler(this.PushOptionReset_Click);
    // 
    // TextNewSavings
    // 
    this.TextNewSavings.Location = new System.Drawing.Point(264, 92);
    this.TextNewSavings.Name = "TextNewSavings";
    this.TextNewSavings.Size = new System.Drawing.Size(84, 20);
    this.TextNewSavings.TabIndex = 9;
    this.TextNewSavings.Text = "";
    this.TextNewSavings.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextNewSavings.Leave += new System.EventHandler(this.TextNewSavings_Leave);
    this.TextNewSavings.Enter += new System.EventHandler(this.TextNewSavings_Enter);
    // 
    // LabelNewSavings
    // 
    this.LabelNewSavings.Location = new System.Drawing.Point(80, 96);
    this.LabelNewSavings.Name = "LabelNewSavings";
    this.LabelNewSavings.Size = new System.Drawing.Size(156, 16);
    this.LabelNewSavings.TabIndex = 8;
    this.LabelNewSavings.Text = "Savings Accounts";
    // 
    // LabelNewEmployee
    // 
    this.LabelNewEmployee.Location = new System.Drawing.Point(80, 24);
    this.LabelNewEmployee.Name = "LabelNewEmployee";
    this.LabelNewEmployee.Size = new System.Drawing.Size(124, 16);
    this.LabelNewEmployee.TabIndex = 1;
    this.LabelNewEmployee.Text = "Employee Contribution";
    // 
    // PageGraph
    // 
    this.PageGraph.Controls.Add(this.GroupAssumptions);
    this.PageGraph.Controls.Add(this.LabelGraphText);
    this.PageGraph.Controls.Add(this.GroupGraph);
    this.PageGraph.Controls.Add(this.LabelGraphNote);
    this.PageGraph.Controls.Add(this.PictureGraph);
    this.PageGraph.Location = new System.Drawing.Point(4, 22);
    this.PageGraph.Name = "PageGraph";
    this.PageGraph.Size = new System.Drawing.Size(596, 461);
    this.PageGraph.TabIndex = 6;
    this.PageGraph.Text = "Graph";
    // 
    // GroupAssumptions
    // 
    this.GroupAssumptions.Controls.Add(this.DropYrWait);
    this.GroupAssumptions.Controls.Add(this.DropYrAccumulate);
    this.GroupAssumptions.Controls.Add(this.LabelYrWait);
    this.GroupAssumptions.Controls.Add(this.LabelYrAccumulate);
    this.GroupAssumptions.Controls.Add(this.LabelFundRoR);
    this.GroupAssumptions.Controls.Add(this.TextFundRoR);
    this.GroupAssumptions.Controls.Add(this.TextFundValue);
    this.GroupAssumptions.Controls.Add(this.LabelFundValue);
    this.GroupAssumptions.Location = new System.Drawing.Point(8, 68);
    this.GroupAssumptions.Name = "GroupAssumptions";
    this.GroupAssumptions.Size = new System.Drawing.Size(188, 132);
    this.GroupAssumptions.TabIndex = 1;
    this.GroupAssumptions.TabStop = false;
    this.GroupAssumptions.Text = "Assumptions";
    // 
    // DropYrWait
    // 
    this.DropYrWait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DropYrWait.Location = new System.Drawing.Point(128, 104);
    this.DropYrWait.Name = "DropYrWait";
    this.DropYrWait.Size = new System.Drawing.Size(52, 21);
    this.DropYrWait.TabIndex = 7;
    this.DropYrWait.SelectedIndexChanged += new System.EventHandler(this.DropYrWait_SelectedIndexChanged);
    // 
    // DropYrAccumulate
    // 
    this.DropYrAccumulate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.DropYrAccumulate.Location = new System.Drawing.Point(128, 76);
    this.DropYrAccumulate.Name = "DropYrAccumulate";
    this.DropYrAccumulate.Size = new System.Drawing.Size(52, 21);
    this.DropYrAccumulate.TabIndex = 5;
    this.DropYrAccumulate.SelectedIndexChanged += new System.EventHandler(this.DropYrAccumulate_SelectedIndexChanged);
    // 
    // LabelYrWait
    // 
    this.LabelYrWait.Location = new System.Drawing.Point(8, 108);
    this.LabelYrWait.Name = "LabelYrWait";
    this.LabelYrWait.Size = new System.Drawing.Size(116, 16);
    this.LabelYrWait.TabIndex = 6;
    this.LabelYrWait.Text = "Years to Wait";
    // 
    // LabelYrAccumulate
    // 
    this.LabelYrAccumulate.Location = new System.Drawing.Point(8, 80);
    this.LabelYrAccumulate.Name = "LabelYrAccumulate";
    this.LabelYrAccumulate.Size = new System.Drawing.Size(116, 16);
    this.LabelYrAccumulate.TabIndex = 4;
    this.LabelYrAccumulate.Text = "Years to Accumulate";
    // 
    // LabelFundRoR
    // 
    this.LabelFundRoR.Location = new System.Drawing.Point(8, 52);
    this.LabelFundRoR.Name = "LabelFundRoR";
    this.LabelFundRoR.Size = new System.Drawing.Size(116, 16);
    this.LabelFundRoR.TabIndex = 2;
    this.LabelFundRoR.Text = "Fund Rate of Return *";
    // 
    // TextFundRoR
    // 
    this.TextFundRoR.Location = new System.Drawing.Point(128, 48);
    this.TextFundRoR.Name = "TextFundRoR";
    this.TextFundRoR.Size = new System.Drawing.Size(52, 20);
    this.TextFundRoR.TabIndex = 3;
    this.TextFundRoR.Text = "";
    this.TextFundRoR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextFundRoR.Leave += new System.EventHandler(this.TextFundRoR_Leave);
    this.TextFundRoR.Enter += new System.EventHandler(this.TextFundRoR_Enter);
    // 
    // TextFundValue
    // 
    this.TextFundValue.Location = new System.Drawing.Point(96, 20);
    this.TextFundValue.Name = "TextFundValue";
    this.TextFundValue.Size = new System.Drawing.Size(84, 20);
    this.TextFundValue.TabIndex = 1;
    this.TextFundValue.Text = "";
    this.TextFundValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    this.TextFundValue.Leave += new System.EventHandler(this.TextFundValue_Leave);
    this.TextFundValue.Enter += new System.EventHandler(this.TextFundValue_Enter);
    // 
    // LabelFundValue
    // 
    this.LabelFundValue.Location = new System.Drawing.Point(8, 24);
    this.LabelFundValue.Name = "LabelFundValue";
    this.LabelFundValue.Size = new System.Drawing.Size(80, 16);
    this.LabelFundValue.TabIndex = 0;
    this.LabelFundValue.Text = "Fund Value *";
    // 
    // LabelGraphText
    // 
    this.LabelGraphText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)));
    this.LabelGraphText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.LabelGraphText.Location = new System.Drawing.Point(8, 208);
    this.LabelGraphText.Name = "LabelGraphText";
    this.LabelGraphText.Size = new System.Drawing.Size(188, 248);
    this.LabelGraphText.TabIndex = 2;
    // 
    // GroupGraph
    // 
    this.GroupGraph.Controls.Add(this.RadioGraph1);
    this.GroupGraph.Controls.Add(this.RadioGraph0);
    this.GroupGraph.Location = new System.Drawing.Point(8, 8);
    this.GroupGraph.Name = "GroupGraph";
    this.GroupGraph.Size = new System.Drawing.Size(188, 56);
    this.GroupGraph.TabIndex = 0;
    this.GroupGraph.TabStop = false;
    this.GroupGraph.Text = "Graph";
    // 
    // RadioGraph1
    // 
    this.RadioGraph1.Location = new System.Drawing.Point(8, 36);
    this.RadioGraph1.Name = "RadioGraph1";
    this.RadioGraph1.Size = new System.Drawing.Size(176, 16);
    this.RadioGraph1.TabIndex = 1;
    this.RadioGraph1.Tag = "Retire";
    this.RadioGraph1.Text = "Retirement Fund";
    this.RadioGraph1.CheckedChanged += new System.EventHandler(this.RadioGraph1_CheckedChanged);
    // 
    // RadioGraph0
    // 
    this.RadioGraph0.Location = new System.Drawing.Point(8, 20);
    this.RadioGraph0.Name = "RadioGraph0";
    this.RadioGraph0.Size = new System.Drawing.Size(176, 16);
    this.RadioGraph0.TabIndex = 0;
    this.RadioGraph0.Tag = "Compare";
    this.RadioGraph0.Text = "Paycheck Comparison";
    this.RadioGraph0.CheckedChanged += new System.EventHandler(this.RadioGraph0_CheckedChanged);
    // 
    // LabelGraphNote
    // 
    this.LabelGraphNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.LabelGraphNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    this.LabelGraphNote.Location = new System.Drawing.Point(204, 8);
    this.LabelGraphNote.Name = "LabelGraphNote";
    this.LabelGraphNote.Size = new System.Drawing.Size(212, 20);
    this.LabelGraphNote.TabIndex = 3;
    this.LabelGraphNote.Text = "Click the graph to adjust the view";
    // 
    // PictureGraph
    // 
    this.PictureGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.PictureGraph.Location = new System.Drawing.Point(204, 32);
    this.PictureGraph.Name = "PictureGraph";
    this.PictureGraph.Size = new System.Drawing.Size(388, 424);
    this.PictureGraph.TabIndex = 13;
    this.PictureGraph.TabStop = false;
    this.PictureGraph.SizeChanged += new System.EventHandler(this.PictureGraph_SizeChanged);
    this.PictureGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureGraph_MouseDown);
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
    this.PagePreview.Size = new System.Drawing.Size(596, 461);
    this.PagePreview.TabIndex = 7;
    this.PagePreview.Text = "Preview";
    // 
    // PreviewPrint
    // 
    this.PreviewPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.PreviewPrint.Location = new System.Drawing.Point(8, 112);
    this.PreviewPrint.Name = "PreviewPrint";
    this.PreviewPrint.Size = new System.Drawing.Size(584, 344);
    this.PreviewPrint.TabIndex = 5;
    this.PreviewPrint.TabStop = false;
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
    this.GroupPrint.Controls.Add(this.CheckPrintDisclosure);
    this.GroupPrint.Controls.Add(this.CheckPrintGraph);
    this.GroupPrint.Controls.Add(this.CheckPrintComparison);
    this.GroupPrint.Controls.Add(this.CheckPrintOverview);
    this.GroupPrint.Controls.Add(this.CheckPrintCover);
    this.GroupPrint.Location = new System.Drawing.Point(8, 8);
    this.GroupPrint.Name = "GroupPrint";
    this.GroupPrint.Size = new System.Drawing.Size(120, 100);
    this.GroupPrint.TabIndex = 0;
    this.GroupPrint.TabStop = false;
    this.GroupPrint.Text = "Output";
    // 
    // CheckPrintDisclosure
    // 
    this.CheckPrintDisclosure.Location = new System.Drawing.Point(16, 32);
    this.CheckPrintDisclosure.Name = "CheckPrintDisclosure";
    this.CheckPrintDisclosure.Size = new System.Drawing.Size(96, 16);
    this.CheckPrintDisclosure.TabIndex = 1;
    this.CheckPrintDisclosure.Text = "Disclosure";
    this.CheckPrintDisclosure.CheckedChanged += new System.EventHandler(this.CheckPrintDisclosure_CheckedChanged);
    // 
    // CheckPrintGraph
    // 
    this.CheckPrintGraph.Location = new System.Drawing.Point(16, 80);
    this.CheckPrintGraph.Name = "CheckPrintGraph";
    this.CheckPrintGraph.Size = new System.Drawing.Size(96, 16);
    this.CheckPrintGraph.TabIndex = 4;
    this.CheckPrintGraph.Text = "Graphs";
    this.CheckPrintGraph.CheckedChanged += new System.EventHandler(this.CheckPrintGraph_CheckedChanged);
    // 
    // CheckPrintComparison
    // 
    this.CheckPrintComparison.Location = new System.Drawing.Point(16, 64);
    this.CheckPrintComparison.Name = "CheckPrintComparison";
    this.CheckPrintComparison.Size = new System.Drawing.Size(96, 16);
    this.CheckPrintComparison.TabIndex = 3;
    this.CheckPrintComparison.Text = "Comparison";
    this.CheckPrintComparison.CheckedChanged += new System.EventHandler(this.CheckPrintComparison_CheckedChanged);
    // 
    // CheckPrintOverview
    // 
    this.CheckPrintOverview.Location = new System.Drawing.Point(16, 48);
    this.CheckPrintOverview.Name = "CheckPrintOverview";
    this.CheckPrintOverview.Size = new System.Drawing.Size(96, 16);
    this.CheckPrintOverview.TabIndex = 2;
    this.CheckPrintOverview.Text = "Overview";
    this.CheckPrintOverview.CheckedChanged += new System.EventHandler(this.CheckPrintOverview_CheckedChanged);
    // 
    // CheckPrintCover
    // 
    this.CheckPrintCover.Location = new System.Drawing.Point(16, 16);
    this.CheckPrintCover.Name = "CheckPrintCover";
    this.CheckPrintCover.Size = new System.Drawing.Size(96, 16);
    this.CheckPrintCover.TabIndex = 0;
    this.CheckPrintCover.Text = "Cover";
    this.CheckPrintCover.CheckedChanged += new System.EventHandler(this.CheckPrintCover_CheckedChanged);
    // 
    // PagePresent
    // 
    this.PagePresent.Controls.Add(this.RadioPresent0);
    this.PagePresent.Controls.Add(this.PushPresentStart);
    this.PagePresent.Location = new System.Drawing.Point(4, 22);
    this.PagePresent.Name = "PagePresent";
    this.PagePresent.Size = new System.Drawing.Size(596, 461);
    this.PagePresent.TabIndex = 8;
    this.PagePresent.Text = "Presentation";
    // 
    // RadioPresent0
    // 
    this.RadioPresent0.Location = new System.Drawing.Point(8, 8);
    this.RadioPresent0.Name = "RadioPresent0";
    this.RadioPresent0.Size = new System.Drawing.Size(200, 16);
    this.RadioPresent0.TabIndex = 0;
    this.RadioPresent0.Tag = "FutureName";
    this.RadioPresent0.Text = "Future Presentation";
    // 
    // PushPresentStart
    // 
    this.PushPresentStart.Location = new System.Drawing.Point(216, 8);
    this.PushPresentStart.Name = "PushPresentStart";
    this.PushPresentStart.Size = new System.Drawing.Size(60, 20);
    this.PushPresentStart.TabIndex = 1;
    this.PushPresentStart.Text = "Start";
    this.PushPresentStart.Click += new System.EventHandler(this.PushPresentStart_Click);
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
    // PaycheckForm
    // 
    this.AcceptButton = this.PushOK;
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.CancelButton = this.PushCancel;
    this.ClientSize = new System.Drawing.Size(612, 529);
    this.Controls.Add(this.TabMain);
    this.Controls.Add(this.PushCancel);
    this.Controls.Add(this.PushOK);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.Menu = this.MenuMain;
    this.MinimumSize = new System.Drawing.Size(620, 552);
    this.Name = "PaycheckForm";
    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
    this.Text = "Paycheck Analysis";
    this.Closing += new System.ComponentModel.CancelEventHandler(this.PaycheckForm_Closing);
    this.Load += new System.EventHandler(this.PaycheckForm_Load);
    this.Activated += new System.EventHandler(this.PaycheckForm_Activated);
    this.TabMain.ResumeLayout(false);
    this.PageAgent.ResumeLayout(false);
    this.GroupBroker.ResumeLayout(false);
    this.PageClient.ResumeLayout(false);
    this.PageDescription.ResumeLayout(false);
    this.GroupPersonal.ResumeLayout(false);
    this.PagePaycheck.ResumeLayout(false);
    this.GroupMatch.ResumeLayout(false);
    this.GroupAfter.ResumeLayout(false);
    this.GroupPre.ResumeLayout(false);
    this.GroupSalary.ResumeLayout(false);
    this.PageWithhold.ResumeLayout(false);
    this.GroupWithhold.ResumeLayout(false);
    this.GroupState.ResumeLayout(false);
    this.GroupFederal.ResumeLayout(false);
    this.PageOptions.ResumeLayout(false);
    this.GroupSummary.ResumeLayout(false);
    this.GroupOption.ResumeLayout(false);
    this.PageGraph.ResumeLayout(false);
    this.GroupAssumptions.ResumeLayout(false);
    this.GroupGraph.ResumeLayout(false);
    this.PagePreview.ResumeLayout(false);
    this.GroupPrint.ResumeLayout(false);
    this.PagePresent.ResumeLayout(false);
    this.ResumeLayout(false);
    }
  }
}
