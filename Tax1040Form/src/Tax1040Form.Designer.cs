using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using Library;

namespace Tax1040Form
{
   public partial class Tax1040Form : BaseForm
   {
      #region Component Designer Generated Code
      private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Tax1040Form));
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
            this.TextAgentEMail = new System.Windows.Forms.TextBox();
            this.LabelAgentEMail = new System.Windows.Forms.Label();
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
            this.PageTax = new System.Windows.Forms.TabPage();
            this.LabelRevisedPaycheck = new System.Windows.Forms.Label();
            this.TextRPayNet = new System.Windows.Forms.TextBox();
            this.TextCPayNet = new System.Windows.Forms.TextBox();
            this.LabelPayNet = new System.Windows.Forms.Label();
            this.TextDeductItemized2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DropSPayPerYear = new System.Windows.Forms.ComboBox();
            this.DropCPayPerYear = new System.Windows.Forms.ComboBox();
            this.LabelGrossLine = new System.Windows.Forms.Label();
            this.LabelLastTaxLine = new System.Windows.Forms.Label();
            this.TextLastRefund = new System.Windows.Forms.TextBox();
            this.TextLastTax = new System.Windows.Forms.TextBox();
            this.TextSPayWithhold = new System.Windows.Forms.TextBox();
            this.TextCPayWithhold = new System.Windows.Forms.TextBox();
            this.TextCPayContrib = new System.Windows.Forms.TextBox();
            this.TextCreditOther = new System.Windows.Forms.TextBox();
            this.TextDeductItemized = new System.Windows.Forms.TextBox();
            this.TextGross = new System.Windows.Forms.TextBox();
            this.TextExempt16 = new System.Windows.Forms.TextBox();
            this.TextExempt = new System.Windows.Forms.TextBox();
            this.DateEffective = new Library.CtrlDate();
            this.LabelSpouse = new System.Windows.Forms.Label();
            this.LabelClient = new System.Windows.Forms.Label();
            this.LabelPayWithhold = new System.Windows.Forms.Label();
            this.LabelPayContrib = new System.Windows.Forms.Label();
            this.LabelPayPerYear = new System.Windows.Forms.Label();
            this.RadioHead = new System.Windows.Forms.RadioButton();
            this.RadioMarriedSeparate = new System.Windows.Forms.RadioButton();
            this.RadioMarriedJoint = new System.Windows.Forms.RadioButton();
            this.RadioSingle = new System.Windows.Forms.RadioButton();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.LabelLastRefund = new System.Windows.Forms.Label();
            this.LabelLastTax = new System.Windows.Forms.Label();
            this.LabelCreditOther = new System.Windows.Forms.Label();
            this.LabelDeductItemized2 = new System.Windows.Forms.Label();
            this.CheckDeductStandard = new System.Windows.Forms.CheckBox();
            this.LabelDeductItemized = new System.Windows.Forms.Label();
            this.LabelGross = new System.Windows.Forms.Label();
            this.LabelEffective = new System.Windows.Forms.Label();
            this.LabelExempt16 = new System.Windows.Forms.Label();
            this.LabelExempt = new System.Windows.Forms.Label();
            this.PageGraph = new System.Windows.Forms.TabPage();
            this.LabelGraphText = new System.Windows.Forms.Label();
            this.GroupGraph = new System.Windows.Forms.GroupBox();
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
            this.PushFormW4 = new System.Windows.Forms.Button();
            this.CheckPrintGraph = new System.Windows.Forms.CheckBox();
            this.CheckPrintWorksheet = new System.Windows.Forms.CheckBox();
            this.CheckPrintCover = new System.Windows.Forms.CheckBox();
            this.PagePresent = new System.Windows.Forms.TabPage();
            this.RadioPresent2 = new System.Windows.Forms.RadioButton();
            this.RadioPresent1 = new System.Windows.Forms.RadioButton();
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
            this.groupBox3.SuspendLayout();
            this.PageTax.SuspendLayout();
            this.PageGraph.SuspendLayout();
            this.GroupGraph.SuspendLayout();
            this.PagePreview.SuspendLayout();
            this.GroupPrint.SuspendLayout();
            this.PagePresent.SuspendLayout();
            this.SuspendLayout();
            // 
            // PushCancel
            // 
            this.PushCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.PushCancel.Location = new System.Drawing.Point(332, 500);
            this.PushCancel.Name = "PushCancel";
            this.PushCancel.Size = new System.Drawing.Size(64, 24);
            this.PushCancel.TabIndex = 2;
            this.PushCancel.Text = "Cancel";
            // 
            // PushOK
            // 
            this.PushOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.PushOK.Location = new System.Drawing.Point(236, 500);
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
            this.TabMain.Controls.Add(this.PageTax);
            this.TabMain.Controls.Add(this.PageGraph);
            this.TabMain.Controls.Add(this.PagePreview);
            this.TabMain.Controls.Add(this.PagePresent);
            this.TabMain.Location = new System.Drawing.Point(4, 4);
            this.TabMain.Name = "TabMain";
            this.TabMain.SelectedIndex = 0;
            this.TabMain.Size = new System.Drawing.Size(616, 488);
            this.TabMain.TabIndex = 0;
            this.TabMain.SelectedIndexChanged += new System.EventHandler(this.TabMain_SelectedIndexChanged);
            // 
            // PageAgent
            // 
            this.PageAgent.Controls.Add(this.GroupBroker);
            this.PageAgent.Controls.Add(this.TextAgentEMail);
            this.PageAgent.Controls.Add(this.LabelAgentEMail);
            this.PageAgent.Controls.Add(this.TextAgentLicense);
            this.PageAgent.Controls.Add(this.LabelAgentLicense);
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
            this.PageAgent.Size = new System.Drawing.Size(608, 462);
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
            this.PageClient.Size = new System.Drawing.Size(608, 462);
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
            this.PageDescription.Size = new System.Drawing.Size(608, 462);
            this.PageDescription.TabIndex = 6;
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
            // PageTax
            // 
            this.PageTax.Controls.Add(this.LabelRevisedPaycheck);
            this.PageTax.Controls.Add(this.TextRPayNet);
            this.PageTax.Controls.Add(this.TextCPayNet);
            this.PageTax.Controls.Add(this.LabelPayNet);
            this.PageTax.Controls.Add(this.TextDeductItemized2);
            this.PageTax.Controls.Add(this.label1);
            this.PageTax.Controls.Add(this.DropSPayPerYear);
            this.PageTax.Controls.Add(this.DropCPayPerYear);
            this.PageTax.Controls.Add(this.LabelGrossLine);
            this.PageTax.Controls.Add(this.LabelLastTaxLine);
            this.PageTax.Controls.Add(this.TextLastRefund);
            this.PageTax.Controls.Add(this.TextLastTax);
            this.PageTax.Controls.Add(this.TextSPayWithhold);
            this.PageTax.Controls.Add(this.TextCPayWithhold);
            this.PageTax.Controls.Add(this.TextCPayContrib);
            this.PageTax.Controls.Add(this.TextCreditOther);
            this.PageTax.Controls.Add(this.TextDeductItemized);
            this.PageTax.Controls.Add(this.TextGross);
            this.PageTax.Controls.Add(this.TextExempt16);
            this.PageTax.Controls.Add(this.TextExempt);
            this.PageTax.Controls.Add(this.DateEffective);
            this.PageTax.Controls.Add(this.LabelSpouse);
            this.PageTax.Controls.Add(this.LabelClient);
            this.PageTax.Controls.Add(this.LabelPayWithhold);
            this.PageTax.Controls.Add(this.LabelPayContrib);
            this.PageTax.Controls.Add(this.LabelPayPerYear);
            this.PageTax.Controls.Add(this.RadioHead);
            this.PageTax.Controls.Add(this.RadioMarriedSeparate);
            this.PageTax.Controls.Add(this.RadioMarriedJoint);
            this.PageTax.Controls.Add(this.RadioSingle);
            this.PageTax.Controls.Add(this.LabelStatus);
            this.PageTax.Controls.Add(this.LabelLastRefund);
            this.PageTax.Controls.Add(this.LabelLastTax);
            this.PageTax.Controls.Add(this.LabelCreditOther);
            this.PageTax.Controls.Add(this.LabelDeductItemized2);
            this.PageTax.Controls.Add(this.CheckDeductStandard);
            this.PageTax.Controls.Add(this.LabelDeductItemized);
            this.PageTax.Controls.Add(this.LabelGross);
            this.PageTax.Controls.Add(this.LabelEffective);
            this.PageTax.Controls.Add(this.LabelExempt16);
            this.PageTax.Controls.Add(this.LabelExempt);
            this.PageTax.Location = new System.Drawing.Point(4, 22);
            this.PageTax.Name = "PageTax";
            this.PageTax.Size = new System.Drawing.Size(608, 462);
            this.PageTax.TabIndex = 2;
            this.PageTax.Text = "Tax Information";
            // 
            // LabelRevisedPaycheck
            // 
            this.LabelRevisedPaycheck.Location = new System.Drawing.Point(511, 226);
            this.LabelRevisedPaycheck.Name = "LabelRevisedPaycheck";
            this.LabelRevisedPaycheck.Size = new System.Drawing.Size(80, 54);
            this.LabelRevisedPaycheck.TabIndex = 40;
            this.LabelRevisedPaycheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextRPayNet
            // 
            this.TextRPayNet.Location = new System.Drawing.Point(511, 284);
            this.TextRPayNet.Name = "TextRPayNet";
            this.TextRPayNet.Size = new System.Drawing.Size(84, 20);
            this.TextRPayNet.TabIndex = 30;
            this.TextRPayNet.Text = "";
            this.TextRPayNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextRPayNet.Leave += new System.EventHandler(this.TextRPayNet_Leave);
            this.TextRPayNet.Enter += new System.EventHandler(this.TextRPayNet_Enter);
            // 
            // TextCPayNet
            // 
            this.TextCPayNet.Location = new System.Drawing.Point(422, 284);
            this.TextCPayNet.Name = "TextCPayNet";
            this.TextCPayNet.Size = new System.Drawing.Size(84, 20);
            this.TextCPayNet.TabIndex = 29;
            this.TextCPayNet.Text = "";
            this.TextCPayNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextCPayNet.Leave += new System.EventHandler(this.TextCPayNet_Leave);
            this.TextCPayNet.Enter += new System.EventHandler(this.TextCPayNet_Enter);
            // 
            // LabelPayNet
            // 
            this.LabelPayNet.Location = new System.Drawing.Point(422, 226);
            this.LabelPayNet.Name = "LabelPayNet";
            this.LabelPayNet.Size = new System.Drawing.Size(80, 54);
            this.LabelPayNet.TabIndex = 24;
            this.LabelPayNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextDeductItemized2
            // 
            this.TextDeductItemized2.Location = new System.Drawing.Point(400, 188);
            this.TextDeductItemized2.Name = "TextDeductItemized2";
            this.TextDeductItemized2.Size = new System.Drawing.Size(84, 20);
            this.TextDeductItemized2.TabIndex = 18;
            this.TextDeductItemized2.Text = "";
            this.TextDeductItemized2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextDeductItemized2.Leave += new System.EventHandler(this.TextDeductItemized2_Leave);
            this.TextDeductItemized2.Enter += new System.EventHandler(this.TextDeductItemized2_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(236, 364);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 38;
            this.label1.Text = "(Form 1040 Line 72)";
            // 
            // DropSPayPerYear
            // 
            this.DropSPayPerYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DropSPayPerYear.Location = new System.Drawing.Point(160, 308);
            this.DropSPayPerYear.Name = "DropSPayPerYear";
            this.DropSPayPerYear.Size = new System.Drawing.Size(44, 21);
            this.DropSPayPerYear.TabIndex = 31;
            this.DropSPayPerYear.SelectedIndexChanged += new System.EventHandler(this.DropSPayPerYear_SelectedIndexChanged);
            // 
            // DropCPayPerYear
            // 
            this.DropCPayPerYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DropCPayPerYear.Location = new System.Drawing.Point(160, 284);
            this.DropCPayPerYear.Name = "DropCPayPerYear";
            this.DropCPayPerYear.Size = new System.Drawing.Size(44, 21);
            this.DropCPayPerYear.TabIndex = 26;
            this.DropCPayPerYear.SelectedIndexChanged += new System.EventHandler(this.DropCPayPerYear_SelectedIndexChanged);
            // 
            // LabelGrossLine
            // 
            this.LabelGrossLine.Location = new System.Drawing.Point(236, 140);
            this.LabelGrossLine.Name = "LabelGrossLine";
            this.LabelGrossLine.Size = new System.Drawing.Size(128, 16);
            this.LabelGrossLine.TabIndex = 13;
            this.LabelGrossLine.Text = "(Form 1040 Line 37)";
            // 
            // LabelLastTaxLine
            // 
            this.LabelLastTaxLine.Location = new System.Drawing.Point(236, 340);
            this.LabelLastTaxLine.Name = "LabelLastTaxLine";
            this.LabelLastTaxLine.Size = new System.Drawing.Size(128, 16);
            this.LabelLastTaxLine.TabIndex = 35;
            this.LabelLastTaxLine.Text = "(Form 1040 Line 44)";
            // 
            // TextLastRefund
            // 
            this.TextLastRefund.Location = new System.Drawing.Point(144, 360);
            this.TextLastRefund.Name = "TextLastRefund";
            this.TextLastRefund.Size = new System.Drawing.Size(84, 20);
            this.TextLastRefund.TabIndex = 37;
            this.TextLastRefund.Text = "";
            this.TextLastRefund.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextLastRefund.Leave += new System.EventHandler(this.TextLastRefund_Leave);
            this.TextLastRefund.Enter += new System.EventHandler(this.TextLastRefund_Enter);
            // 
            // TextLastTax
            // 
            this.TextLastTax.Location = new System.Drawing.Point(144, 336);
            this.TextLastTax.Name = "TextLastTax";
            this.TextLastTax.Size = new System.Drawing.Size(84, 20);
            this.TextLastTax.TabIndex = 34;
            this.TextLastTax.Text = "";
            this.TextLastTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextLastTax.Leave += new System.EventHandler(this.TextLastTax_Leave);
            this.TextLastTax.Enter += new System.EventHandler(this.TextLastTax_Enter);
            // 
            // TextSPayWithhold
            // 
            this.TextSPayWithhold.Location = new System.Drawing.Point(333, 308);
            this.TextSPayWithhold.Name = "TextSPayWithhold";
            this.TextSPayWithhold.Size = new System.Drawing.Size(84, 20);
            this.TextSPayWithhold.TabIndex = 32;
            this.TextSPayWithhold.Text = "";
            this.TextSPayWithhold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextSPayWithhold.Leave += new System.EventHandler(this.TextSPayWithhold_Leave);
            this.TextSPayWithhold.Enter += new System.EventHandler(this.TextSPayWithhold_Enter);
            // 
            // TextCPayWithhold
            // 
            this.TextCPayWithhold.Location = new System.Drawing.Point(333, 284);
            this.TextCPayWithhold.Name = "TextCPayWithhold";
            this.TextCPayWithhold.Size = new System.Drawing.Size(84, 20);
            this.TextCPayWithhold.TabIndex = 28;
            this.TextCPayWithhold.Text = "";
            this.TextCPayWithhold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextCPayWithhold.Leave += new System.EventHandler(this.TextCPayWithhold_Leave);
            this.TextCPayWithhold.Enter += new System.EventHandler(this.TextCPayWithhold_Enter);
            // 
            // TextCPayContrib
            // 
            this.TextCPayContrib.Location = new System.Drawing.Point(244, 284);
            this.TextCPayContrib.Name = "TextCPayContrib";
            this.TextCPayContrib.Size = new System.Drawing.Size(84, 20);
            this.TextCPayContrib.TabIndex = 27;
            this.TextCPayContrib.Text = "";
            this.TextCPayContrib.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextCPayContrib.Leave += new System.EventHandler(this.TextCPayContrib_Leave);
            this.TextCPayContrib.Enter += new System.EventHandler(this.TextCPayContrib_Enter);
            // 
            // TextCreditOther
            // 
            this.TextCreditOther.Location = new System.Drawing.Point(232, 216);
            this.TextCreditOther.Name = "TextCreditOther";
            this.TextCreditOther.Size = new System.Drawing.Size(84, 20);
            this.TextCreditOther.TabIndex = 20;
            this.TextCreditOther.Text = "";
            this.TextCreditOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextCreditOther.Leave += new System.EventHandler(this.TextCreditOther_Leave);
            this.TextCreditOther.Enter += new System.EventHandler(this.TextCreditOther_Enter);
            // 
            // TextDeductItemized
            // 
            this.TextDeductItemized.Location = new System.Drawing.Point(400, 164);
            this.TextDeductItemized.Name = "TextDeductItemized";
            this.TextDeductItemized.Size = new System.Drawing.Size(84, 20);
            this.TextDeductItemized.TabIndex = 16;
            this.TextDeductItemized.Text = "";
            this.TextDeductItemized.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextDeductItemized.Leave += new System.EventHandler(this.TextDeductItemized_Leave);
            this.TextDeductItemized.Enter += new System.EventHandler(this.TextDeductItemized_Enter);
            // 
            // TextGross
            // 
            this.TextGross.Location = new System.Drawing.Point(144, 136);
            this.TextGross.Name = "TextGross";
            this.TextGross.Size = new System.Drawing.Size(84, 20);
            this.TextGross.TabIndex = 12;
            this.TextGross.Text = "";
            this.TextGross.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextGross.Leave += new System.EventHandler(this.TextGross_Leave);
            this.TextGross.Enter += new System.EventHandler(this.TextGross_Enter);
            // 
            // TextExempt16
            // 
            this.TextExempt16.Location = new System.Drawing.Point(432, 108);
            this.TextExempt16.MaxLength = 2;
            this.TextExempt16.Name = "TextExempt16";
            this.TextExempt16.Size = new System.Drawing.Size(24, 20);
            this.TextExempt16.TabIndex = 10;
            this.TextExempt16.Text = "";
            this.TextExempt16.Leave += new System.EventHandler(this.TextExempt16_Leave);
            this.TextExempt16.Enter += new System.EventHandler(this.TextExempt16_Enter);
            // 
            // TextExempt
            // 
            this.TextExempt.Location = new System.Drawing.Point(144, 108);
            this.TextExempt.MaxLength = 2;
            this.TextExempt.Name = "TextExempt";
            this.TextExempt.Size = new System.Drawing.Size(24, 20);
            this.TextExempt.TabIndex = 8;
            this.TextExempt.Text = "";
            this.TextExempt.Leave += new System.EventHandler(this.TextExempt_Leave);
            this.TextExempt.Enter += new System.EventHandler(this.TextExempt_Enter);
            // 
            // DateEffective
            // 
            this.DateEffective.CustomFormat = "MM/dd/yyyy";
            this.DateEffective.Location = new System.Drawing.Point(144, 4);
            this.DateEffective.MaxDate = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
            this.DateEffective.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DateEffective.Name = "DateEffective";
            this.DateEffective.Size = new System.Drawing.Size(88, 20);
            this.DateEffective.TabIndex = 1;
            this.DateEffective.Value = new System.DateTime(2006, 1, 1, 0, 0, 0, 0);
            this.DateEffective.ValueChanged += new System.EventHandler(this.DateEffective_ValueChanged);
            // 
            // LabelSpouse
            // 
            this.LabelSpouse.Location = new System.Drawing.Point(8, 312);
            this.LabelSpouse.Name = "LabelSpouse";
            this.LabelSpouse.Size = new System.Drawing.Size(132, 16);
            this.LabelSpouse.TabIndex = 30;
            this.LabelSpouse.Text = "Spouse Paycheck";
            // 
            // LabelClient
            // 
            this.LabelClient.Location = new System.Drawing.Point(8, 288);
            this.LabelClient.Name = "LabelClient";
            this.LabelClient.Size = new System.Drawing.Size(132, 16);
            this.LabelClient.TabIndex = 25;
            this.LabelClient.Text = "Client Paycheck";
            // 
            // LabelPayWithhold
            // 
            this.LabelPayWithhold.Location = new System.Drawing.Point(333, 240);
            this.LabelPayWithhold.Name = "LabelPayWithhold";
            this.LabelPayWithhold.Size = new System.Drawing.Size(80, 40);
            this.LabelPayWithhold.TabIndex = 23;
            this.LabelPayWithhold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelPayContrib
            // 
            this.LabelPayContrib.Location = new System.Drawing.Point(244, 240);
            this.LabelPayContrib.Name = "LabelPayContrib";
            this.LabelPayContrib.Size = new System.Drawing.Size(80, 40);
            this.LabelPayContrib.TabIndex = 22;
            this.LabelPayContrib.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelPayPerYear
            // 
            this.LabelPayPerYear.Location = new System.Drawing.Point(144, 240);
            this.LabelPayPerYear.Name = "LabelPayPerYear";
            this.LabelPayPerYear.Size = new System.Drawing.Size(80, 44);
            this.LabelPayPerYear.TabIndex = 21;
            this.LabelPayPerYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RadioHead
            // 
            this.RadioHead.Location = new System.Drawing.Point(144, 84);
            this.RadioHead.Name = "RadioHead";
            this.RadioHead.Size = new System.Drawing.Size(128, 16);
            this.RadioHead.TabIndex = 6;
            this.RadioHead.Text = "Head of Household";
            this.RadioHead.CheckedChanged += new System.EventHandler(this.RadioHead_CheckedChanged);
            // 
            // RadioMarriedSeparate
            // 
            this.RadioMarriedSeparate.Location = new System.Drawing.Point(144, 68);
            this.RadioMarriedSeparate.Name = "RadioMarriedSeparate";
            this.RadioMarriedSeparate.Size = new System.Drawing.Size(128, 16);
            this.RadioMarriedSeparate.TabIndex = 5;
            this.RadioMarriedSeparate.Text = "Married Separate";
            this.RadioMarriedSeparate.CheckedChanged += new System.EventHandler(this.RadioMarriedSeparate_CheckedChanged);
            // 
            // RadioMarriedJoint
            // 
            this.RadioMarriedJoint.Location = new System.Drawing.Point(144, 52);
            this.RadioMarriedJoint.Name = "RadioMarriedJoint";
            this.RadioMarriedJoint.Size = new System.Drawing.Size(128, 16);
            this.RadioMarriedJoint.TabIndex = 4;
            this.RadioMarriedJoint.Text = "Married Joint";
            this.RadioMarriedJoint.CheckedChanged += new System.EventHandler(this.RadioMarriedJoint_CheckedChanged);
            // 
            // RadioSingle
            // 
            this.RadioSingle.Location = new System.Drawing.Point(144, 36);
            this.RadioSingle.Name = "RadioSingle";
            this.RadioSingle.Size = new System.Drawing.Size(128, 16);
            this.RadioSingle.TabIndex = 3;
            this.RadioSingle.Text = "Single";
            this.RadioSingle.CheckedChanged += new System.EventHandler(this.RadioSingle_CheckedChanged);
            // 
            // LabelStatus
            // 
            this.LabelStatus.Location = new System.Drawing.Point(8, 36);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(132, 16);
            this.LabelStatus.TabIndex = 2;
            this.LabelStatus.Text = "Filing Status";
            // 
            // LabelLastRefund
            // 
            this.LabelLastRefund.Location = new System.Drawing.Point(8, 364);
            this.LabelLastRefund.Name = "LabelLastRefund";
            this.LabelLastRefund.Size = new System.Drawing.Size(132, 16);
            this.LabelLastRefund.TabIndex = 36;
            this.LabelLastRefund.Text = "Last Year\'s Refund";
            // 
            // LabelLastTax
            // 
            this.LabelLastTax.Location = new System.Drawing.Point(8, 340);
            this.LabelLastTax.Name = "LabelLastTax";
            this.LabelLastTax.Size = new System.Drawing.Size(132, 16);
            this.LabelLastTax.TabIndex = 33;
            this.LabelLastTax.Text = "Last Year\'s Tax Due";
            // 
            // LabelCreditOther
            // 
            this.LabelCreditOther.Location = new System.Drawing.Point(8, 220);
            this.LabelCreditOther.Name = "LabelCreditOther";
            this.LabelCreditOther.Size = new System.Drawing.Size(212, 16);
            this.LabelCreditOther.TabIndex = 19;
            this.LabelCreditOther.Text = "All Tax Credits Except Child Tax Credit";
            // 
            // LabelDeductItemized2
            // 
            this.LabelDeductItemized2.Location = new System.Drawing.Point(144, 192);
            this.LabelDeductItemized2.Name = "LabelDeductItemized2";
            this.LabelDeductItemized2.Size = new System.Drawing.Size(240, 16);
            this.LabelDeductItemized2.TabIndex = 17;
            this.LabelDeductItemized2.Text = "Itemized Deductions (After Recommendations)";
            // 
            // CheckDeductStandard
            // 
            this.CheckDeductStandard.Location = new System.Drawing.Point(8, 168);
            this.CheckDeductStandard.Name = "CheckDeductStandard";
            this.CheckDeductStandard.Size = new System.Drawing.Size(132, 16);
            this.CheckDeductStandard.TabIndex = 14;
            this.CheckDeductStandard.Text = "Standard Deduction";
            this.CheckDeductStandard.CheckedChanged += new System.EventHandler(this.CheckDeductStandard_CheckedChanged);
            // 
            // LabelDeductItemized
            // 
            this.LabelDeductItemized.Location = new System.Drawing.Point(144, 168);
            this.LabelDeductItemized.Name = "LabelDeductItemized";
            this.LabelDeductItemized.Size = new System.Drawing.Size(252, 16);
            this.LabelDeductItemized.TabIndex = 15;
            this.LabelDeductItemized.Text = "Itemized Deductions (Before Recommendations)";
            // 
            // LabelGross
            // 
            this.LabelGross.Location = new System.Drawing.Point(8, 140);
            this.LabelGross.Name = "LabelGross";
            this.LabelGross.Size = new System.Drawing.Size(132, 16);
            this.LabelGross.TabIndex = 11;
            this.LabelGross.Text = "Adjusted Gross Income";
            // 
            // LabelEffective
            // 
            this.LabelEffective.Location = new System.Drawing.Point(8, 8);
            this.LabelEffective.Name = "LabelEffective";
            this.LabelEffective.Size = new System.Drawing.Size(132, 16);
            this.LabelEffective.TabIndex = 0;
            this.LabelEffective.Text = "Paycheck Date Effective";
            // 
            // LabelExempt16
            // 
            this.LabelExempt16.Location = new System.Drawing.Point(196, 112);
            this.LabelExempt16.Name = "LabelExempt16";
            this.LabelExempt16.Size = new System.Drawing.Size(228, 16);
            this.LabelExempt16.TabIndex = 9;
            this.LabelExempt16.Text = "Children Under Age 17 Through End of Year";
            // 
            // LabelExempt
            // 
            this.LabelExempt.Location = new System.Drawing.Point(8, 112);
            this.LabelExempt.Name = "LabelExempt";
            this.LabelExempt.Size = new System.Drawing.Size(132, 16);
            this.LabelExempt.TabIndex = 7;
            this.LabelExempt.Text = "Number of Exemptions";
            // 
            // PageGraph
            // 
            this.PageGraph.Controls.Add(this.LabelGraphText);
            this.PageGraph.Controls.Add(this.GroupGraph);
            this.PageGraph.Controls.Add(this.LabelGraphNote);
            this.PageGraph.Controls.Add(this.PictureGraph);
            this.PageGraph.Location = new System.Drawing.Point(4, 22);
            this.PageGraph.Name = "PageGraph";
            this.PageGraph.Size = new System.Drawing.Size(608, 462);
            this.PageGraph.TabIndex = 3;
            this.PageGraph.Text = "Graph";
            // 
            // LabelGraphText
            // 
            this.LabelGraphText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelGraphText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelGraphText.Location = new System.Drawing.Point(8, 56);
            this.LabelGraphText.Name = "LabelGraphText";
            this.LabelGraphText.Size = new System.Drawing.Size(212, 404);
            this.LabelGraphText.TabIndex = 1;
            // 
            // GroupGraph
            // 
            this.GroupGraph.Controls.Add(this.RadioGraph0);
            this.GroupGraph.Location = new System.Drawing.Point(8, 8);
            this.GroupGraph.Name = "GroupGraph";
            this.GroupGraph.Size = new System.Drawing.Size(212, 44);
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
            this.RadioGraph0.Tag = "TaxBracket";
            this.RadioGraph0.Text = "Tax Bracket";
            this.RadioGraph0.CheckedChanged += new System.EventHandler(this.RadioGraph0_CheckedChanged);
            // 
            // LabelGraphNote
            // 
            this.LabelGraphNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelGraphNote.Location = new System.Drawing.Point(228, 8);
            this.LabelGraphNote.Name = "LabelGraphNote";
            this.LabelGraphNote.Size = new System.Drawing.Size(220, 20);
            this.LabelGraphNote.TabIndex = 2;
            this.LabelGraphNote.Text = "Click the graph to adjust the view";
            // 
            // PictureGraph
            // 
            this.PictureGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureGraph.Location = new System.Drawing.Point(228, 32);
            this.PictureGraph.Name = "PictureGraph";
            this.PictureGraph.Size = new System.Drawing.Size(376, 428);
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
            this.PagePreview.Size = new System.Drawing.Size(608, 462);
            this.PagePreview.TabIndex = 4;
            this.PagePreview.Text = "Preview";
            // 
            // PreviewPrint
            // 
            this.PreviewPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviewPrint.Location = new System.Drawing.Point(8, 124);
            this.PreviewPrint.Name = "PreviewPrint";
            this.PreviewPrint.Size = new System.Drawing.Size(596, 328);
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
            this.GroupPrint.Controls.Add(this.PushFormW4);
            this.GroupPrint.Controls.Add(this.CheckPrintGraph);
            this.GroupPrint.Controls.Add(this.CheckPrintWorksheet);
            this.GroupPrint.Controls.Add(this.CheckPrintCover);
            this.GroupPrint.Location = new System.Drawing.Point(8, 8);
            this.GroupPrint.Name = "GroupPrint";
            this.GroupPrint.Size = new System.Drawing.Size(120, 112);
            this.GroupPrint.TabIndex = 0;
            this.GroupPrint.TabStop = false;
            this.GroupPrint.Text = "Output";
            // 
            // CheckPrintDisclosure
            // 
            this.CheckPrintDisclosure.Location = new System.Drawing.Point(12, 32);
            this.CheckPrintDisclosure.Name = "CheckPrintDisclosure";
            this.CheckPrintDisclosure.Size = new System.Drawing.Size(96, 16);
            this.CheckPrintDisclosure.TabIndex = 1;
            this.CheckPrintDisclosure.Text = "Disclosure";
            this.CheckPrintDisclosure.CheckedChanged += new System.EventHandler(this.CheckPrintDisclosure_CheckedChanged);
            // 
            // PushFormW4
            // 
            this.PushFormW4.Location = new System.Drawing.Point(28, 84);
            this.PushFormW4.Name = "PushFormW4";
            this.PushFormW4.Size = new System.Drawing.Size(64, 20);
            this.PushFormW4.TabIndex = 4;
            this.PushFormW4.Text = "Form W-4";
            this.PushFormW4.Click += new System.EventHandler(this.PushFormW4_Click);
            // 
            // CheckPrintGraph
            // 
            this.CheckPrintGraph.Location = new System.Drawing.Point(12, 64);
            this.CheckPrintGraph.Name = "CheckPrintGraph";
            this.CheckPrintGraph.Size = new System.Drawing.Size(96, 16);
            this.CheckPrintGraph.TabIndex = 3;
            this.CheckPrintGraph.Text = "Graphs";
            this.CheckPrintGraph.CheckedChanged += new System.EventHandler(this.CheckPrintGraph_CheckedChanged);
            // 
            // CheckPrintWorksheet
            // 
            this.CheckPrintWorksheet.Location = new System.Drawing.Point(12, 48);
            this.CheckPrintWorksheet.Name = "CheckPrintWorksheet";
            this.CheckPrintWorksheet.Size = new System.Drawing.Size(96, 16);
            this.CheckPrintWorksheet.TabIndex = 2;
            this.CheckPrintWorksheet.Text = "Worksheet";
            this.CheckPrintWorksheet.CheckedChanged += new System.EventHandler(this.CheckPrintWorksheet_CheckedChanged);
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
            // PagePresent
            // 
            this.PagePresent.Controls.Add(this.RadioPresent2);
            this.PagePresent.Controls.Add(this.RadioPresent1);
            this.PagePresent.Controls.Add(this.RadioPresent0);
            this.PagePresent.Controls.Add(this.PushPresentStart);
            this.PagePresent.Location = new System.Drawing.Point(4, 22);
            this.PagePresent.Name = "PagePresent";
            this.PagePresent.Size = new System.Drawing.Size(608, 462);
            this.PagePresent.TabIndex = 5;
            this.PagePresent.Text = "Presentation";
            // 
            // RadioPresent2
            // 
            this.RadioPresent2.Location = new System.Drawing.Point(8, 40);
            this.RadioPresent2.Name = "RadioPresent2";
            this.RadioPresent2.Size = new System.Drawing.Size(200, 16);
            this.RadioPresent2.TabIndex = 2;
            this.RadioPresent2.Tag = "TaxRoth403b";
            this.RadioPresent2.Text = "Roth 403(b)";
            // 
            // RadioPresent1
            // 
            this.RadioPresent1.Location = new System.Drawing.Point(8, 24);
            this.RadioPresent1.Name = "RadioPresent1";
            this.RadioPresent1.Size = new System.Drawing.Size(200, 16);
            this.RadioPresent1.TabIndex = 1;
            this.RadioPresent1.Tag = "TaxRefund";
            this.RadioPresent1.Text = "Income Tax Refund Analysis";
            // 
            // RadioPresent0
            // 
            this.RadioPresent0.Location = new System.Drawing.Point(8, 8);
            this.RadioPresent0.Name = "RadioPresent0";
            this.RadioPresent0.Size = new System.Drawing.Size(200, 16);
            this.RadioPresent0.TabIndex = 0;
            this.RadioPresent0.Tag = "TaxMystery";
            this.RadioPresent0.Text = "Tax Mystery";
            // 
            // PushPresentStart
            // 
            this.PushPresentStart.Location = new System.Drawing.Point(216, 8);
            this.PushPresentStart.Name = "PushPresentStart";
            this.PushPresentStart.Size = new System.Drawing.Size(60, 20);
            this.PushPresentStart.TabIndex = 3;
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
            // Tax1040Form
            // 
            this.AcceptButton = this.PushOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.PushCancel;
            this.ClientSize = new System.Drawing.Size(624, 529);
            this.Controls.Add(this.TabMain);
            this.Controls.Add(this.PushCancel);
            this.Controls.Add(this.PushOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.MenuMain;
            this.MinimumSize = new System.Drawing.Size(632, 544);
            this.Name = "Tax1040Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Income Tax Refund Analysis";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Tax1040Form_Closing);
            this.Load += new System.EventHandler(this.Tax1040Form_Load);
            this.Activated += new System.EventHandler(this.Tax1040Form_Activated);
            this.TabMain.ResumeLayout(false);
            this.PageAgent.ResumeLayout(false);
            this.GroupBroker.ResumeLayout(false);
            this.PageClient.ResumeLayout(false);
            this.PageDescription.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.PageTax.ResumeLayout(false);
            this.PageGraph.ResumeLayout(false);
            this.GroupGraph.ResumeLayout(false);
            this.PagePreview.ResumeLayout(false);
            this.GroupPrint.ResumeLayout(false);
            this.PagePresent.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion

   }
}
