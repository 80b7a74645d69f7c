/*
 * Offers a single Show Graph tick box on a Display tab, exposed to the caller as ShowGraph, and
 * remembers the window's placement in its own file named by IName. The caller can set ShowGraph
 * before showing the dialog and read it back after it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Library;

namespace DALRATRA {
  public class FormSetup : Form {
    internal Button PushCancel;
    internal Button PushOK;
    TabPage PageDisplay;
    CheckBox CheckGraph;
    TabControl TabMain;
    Container components = null;
    string IName;
    public InitFile Init;
    Sizer TheSizer;
    float FontScale;
    public FormSetup(float font_scale) {
      InitializeComponent();
      IName = "FormSetupDALRATRA.Init";
      Init = new InitFile();
      TheSizer = new Sizer(this);
      FontScale = font_scale;
    }
    public bool ShowGraph {
      get { return CheckGraph.Checked; }
      set { CheckGraph.Checked = value; }
    }
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    void InitializeComponent() {
      this.PushCancel = new System.Windows.Forms.Button();
      this.PushOK = new System.Windows.Forms.Button();
      this.TabMain = new System.Windows.Forms.TabControl();
      this.PageDisplay = new System.Windows.Forms.TabPage();
      this.CheckGraph = new System.Windows.Forms.CheckBox();
      this.TabMain.SuspendLayout();
      this.PageDisplay.SuspendLayout();
      this.SuspendLayout();
      // 
      // PushCancel
      // 
      this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.PushCancel.Location = new System.Drawing.Point(120, 100);
      this.PushCancel.Name = "PushCancel";
      this.PushCancel.Size = new System.Drawing.Size(64, 24);
      this.PushCancel.TabIndex = 2;
      this.PushCancel.Text = "Cancel";
      // 
      // PushOK
      // 
      this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.PushOK.Location = new System.Drawing.Point(52, 100);
      this.PushOK.Name = "PushOK";
      this.PushOK.Size = new System.Drawing.Size(64, 24);
      this.PushOK.TabIndex = 1;
      this.PushOK.Text = "OK";
      // 
      // TabMain
      // 
      this.TabMain.Controls.Add(this.PageDisplay);
      this.TabMain.Location = new System.Drawing.Point(4, 4);
      this.TabMain.Name = "TabMain";
      this.TabMain.SelectedIndex = 0;
      this.TabMain.Size = new System.Drawing.Size(224, 88);
      this.TabMain.TabIndex = 0;
      // 
      // PageDisplay
      // 
      this.PageDisplay.Controls.Add(this.CheckGraph);
      this.PageDisplay.Location = new System.Drawing.Point(4, 22);
      this.PageDisplay.Name = "PageDisplay";
      this.PageDisplay.Size = new System.Drawing.Size(216, 62);
      this.PageDisplay.TabIndex = 0;
      this.PageDisplay.Text = "Display";
      // 
      // CheckGraph
      // 
      this.CheckGraph.Location = new System.Drawing.Point(12, 12);
      this.CheckGraph.Name = "CheckGraph";
      this.CheckGraph.Size = new System.Drawing.Size(100, 16);
      this.CheckGraph.TabIndex = 0;
      this.CheckGraph.Text = "Show Graph";
      // 
      // FormSetup
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(234, 128);
      this.ControlBox = false;
      this.Controls.Add(this.TabMain);
      this.Controls.Add(this.PushCancel);
      this.Controls.Add(this.PushOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormSetup";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Setup";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.FormSetup_Closing);
      this.Load += new System.EventHandler(this.FormSetup_Load);
      this.TabMain.ResumeLayout(false);
      this.PageDisplay.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    /// <summary>
    /// Unlike the ledger dialogs, this fixed-border window calls FormSize rather than FormMin and
    /// restores its placement without a FormSize argument.
    /// </summary>
    void FormSetup_Load(object sender, System.EventArgs e) {
      TheSizer.Reset();
      TheSizer.Update(FontScale);
      TheSizer.FormSize(FontScale);
      Init.FileLoad(IName);
      Init.FormLoad(this);
    }
    /// <summary>
    /// Placement is stored into Init first and the file is written afterwards, the reverse of the
    /// load order.
    /// </summary>
    void FormSetup_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
      Init.FormSave(this);
      Init.FileSave(IName);
    }
  }
}
