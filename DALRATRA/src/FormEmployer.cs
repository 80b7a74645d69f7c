/*
 * Lists the caller's MyEmployer records, organization and title, in a ledger grid with whole-row
 * selection, and closes with OK, Cancel or Other. The caller reads the chosen row through Selected
 * after the dialog returns. Load scales the window, restores its saved placement and fills the
 * grid. Closing saves the placement to the file named by IName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Library;

namespace DALRATRA {
  public class FormEmployer : Form {
    Container components = null;
    CtrlLedger GridData;
    Panel PanelPush;
    Button PushCancel;
    Button PushOK;
    Button PushIgnore;
    string IName;
    public InitFile Init;
    Sizer TheSizer;
    float FontScale;
    ArrayList Employers;
    public FormEmployer(float font_scale, ArrayList list) {
      InitializeComponent();
      IName = "FormEmployer.Init";
      Init = new InitFile();
      TheSizer = new Sizer(this);
      FontScale = font_scale;
      Employers = list;
    }
    /// <summary>
    /// Passes straight through to the grid's selected row number, with no translation to an index
    /// in Employers. Any value set before the window shows is replaced, because DrawData sets
    /// SelectedY to 0 when Load runs.
    /// </summary>
    public int Selected {
      get { return GridData.SelectedY; }
      set { GridData.SelectedY = value; }
    }
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    void InitializeComponent() {
			this.GridData = new Library.CtrlLedger();
			this.PanelPush = new System.Windows.Forms.Panel();
			this.PushIgnore = new System.Windows.Forms.Button();
			this.PushCancel = new System.Windows.Forms.Button();
			this.PushOK = new System.Windows.Forms.Button();
			this.PanelPush.SuspendLayout();
			this.SuspendLayout();
			// 
			// GridData
			// 
			this.GridData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.GridData.AutoSelect = Library.LedgerAutoSelect.None;
			this.GridData.CanScrollH = false;
			this.GridData.CanScrollV = true;
			this.GridData.CellAlignX = 0;
			this.GridData.CellAlignY = 0;
			this.GridData.Effects = false;
			this.GridData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.GridData.FootnoteSize = 0;
			this.GridData.GridLines = Library.LedgerGridLines.None;
			this.GridData.HeadingSize = 0;
			this.GridData.HotTracking = false;
			this.GridData.Location = new System.Drawing.Point(4, 4);
			this.GridData.Name = "GridData";
			this.GridData.SelectedX = -1;
			this.GridData.SelectedY = -1;
			this.GridData.Size = new System.Drawing.Size(304, 124);
			this.GridData.TabIndex = 0;
			this.GridData.TabStop = false;
			this.GridData.TipActive = false;
			// 
			// PanelPush
			// 
			this.PanelPush.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.PanelPush.Controls.Add(this.PushIgnore);
			this.PanelPush.Controls.Add(this.PushCancel);
			this.PanelPush.Controls.Add(this.PushOK);
			this.PanelPush.Location = new System.Drawing.Point(8, 132);
			this.PanelPush.Name = "PanelPush";
			this.PanelPush.Size = new System.Drawing.Size(296, 32);
			this.PanelPush.TabIndex = 1;
			// 
			// PushIgnore
			// 
			this.PushIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.PushIgnore.Location = new System.Drawing.Point(232, 4);
			this.PushIgnore.Name = "PushIgnore";
			this.PushIgnore.Size = new System.Drawing.Size(64, 24);
			this.PushIgnore.TabIndex = 2;
			this.PushIgnore.Text = "Other";
			// 
			// PushCancel
			// 
			this.PushCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.PushCancel.Location = new System.Drawing.Point(148, 4);
			this.PushCancel.Name = "PushCancel";
			this.PushCancel.Size = new System.Drawing.Size(64, 24);
			this.PushCancel.TabIndex = 1;
			this.PushCancel.Text = "Cancel";
			// 
			// PushOK
			// 
			this.PushOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.PushOK.Location = new System.Drawing.Point(80, 4);
			this.PushOK.Name = "PushOK";
			this.PushOK.Size = new System.Drawing.Size(64, 24);
			this.PushOK.TabIndex = 0;
			this.PushOK.Text = "OK";
			// 
			// FormEmployer
			// 
			this.AcceptButton = this.PushOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.PushCancel;
			this.ClientSize = new System.Drawing.Size(312, 166);
			this.ControlBox = false;
			this.Controls.Add(this.PanelPush);
			this.Controls.Add(this.GridData);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 160);
			this.Name = "FormEmployer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Employers";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEmployer_Closing);
			this.Load += new System.EventHandler(this.FormEmployer_Load);
			this.PanelPush.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    /// <summary>
    /// DrawData is called only here, so the list is drawn once, when the window is first shown.
    /// </summary>
    void FormEmployer_Load(object sender, System.EventArgs e) {
      TheSizer.Reset();
      TheSizer.Update(FontScale);
      TheSizer.FormMin(FontScale);
      Init.FileLoad(IName);
      Init.FormLoad(this, new FormSize());
      DrawData();;
    }
    void FormEmployer_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
      Init.FormSave(this);
      Init.FileSave(IName);
    }
    void DrawData() {

      GridData.Reset();
      GridData.CanScrollV = true;
      GridData.CanScrollH = true;
      GridData.HotTracking = false;
      GridData.TipActive = true;


      // The heading row is bold at 1.25 times the control font. Its height is fixed before the
      // labels go in and uses that enlarged size, so a 12 font becomes 15 and gives a height of
      // 18.
      GridData.HeadingSize = 1;
      GridData.FontName = GridData.Font.Name;
      GridData.FontSize = (int)(GridData.Font.Size*1.25F);
      GridData.FontBold = true;
      GridData.FontItalic = false;
      GridData.FontUnder = false;

      GridData.CellAlignX = 0;
      GridData.YSize(1, GridData.FontSize*125/100);
      GridData[1, 1] = "Organization";
      GridData[2, 1] = "Title";

      GridData.FontName = GridData.Font.Name;
      GridData.FontSize = (int)(GridData.Font.Size);
      GridData.FontBold = false;
      GridData.FontItalic = false;
      GridData.FontUnder = false;

      // Employer b goes on row HeadingSize+1+b, so with one heading row the first employer sits on
      // row 2.
      for(int b=0, c=Employers.Count, row;b<c;b++) {
        MyEmployer a = (MyEmployer)Employers[b];
        row = GridData.HeadingSize + 1 + b;
        GridData[1, row] = a.org;
        GridData[2, row] = a.title;
        // convert fontsize to height
        GridData.YSize(row, GridData.FontSize*125/100);
      }
      // Each column is sized to the grid's own measure of its contents plus 16.
      GridData.XSize(1, 16+GridData.XAuto(1));
      GridData.XSize(2, 16+GridData.XAuto(2));
      // Row selection is switched on only after the rows exist, and the selection is then set to
      // 0.
      GridData.AutoSelect = LedgerAutoSelect.Row;
      GridData.SelectedY = 0;
    }
  }

// ***************************************************************************
// Classes
// ***************************************************************************

public class MyEmployer {
  public string org;
  public string title;
  public MyEmployer(string org, string title) {
    this.org = org;
    this.title = title;
  }
}

}
