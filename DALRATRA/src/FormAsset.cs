/*
 * Shows the caller's list of MyAsset records in a ledger grid, with a tick box on each row, and
 * closes with OK, Cancel or Other. The constructor keeps the caller's ArrayList by reference.
 * Ticks written by GridData_CheckChange therefore land directly in the caller's MyAsset objects,
 * whichever button closes the window. Load scales the window, restores its saved placement and
 * builds the grid through DrawData. Closing writes the placement back to the file named by IName.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Library;

namespace DALRATRA {
  public class FormAsset : Form {
    Container components = null;
    CtrlLedger GridData;
    Panel PanelPush;
    Button PushIgnore;
    Button PushCancel;
    Button PushOK;
    string IName;
    public InitFile Init;
    Sizer TheSizer;
    float FontScale;
    ArrayList Assets;
    public FormAsset(float font_scale, ArrayList list) {
      InitializeComponent();
      IName = "FormAsset.Init";
      Init = new InitFile();
      TheSizer = new Sizer(this);
      FontScale = font_scale;
      Assets = list;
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
			this.GridData.Size = new System.Drawing.Size(496, 124);
			this.GridData.TabIndex = 0;
			this.GridData.TabStop = false;
			this.GridData.TipActive = false;
			this.GridData.CheckChange += new Library.EventLedgerCheckChange(this.GridData_CheckChange);
			// 
			// PanelPush
			// 
			this.PanelPush.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.PanelPush.Controls.Add(this.PushIgnore);
			this.PanelPush.Controls.Add(this.PushCancel);
			this.PanelPush.Controls.Add(this.PushOK);
			this.PanelPush.Location = new System.Drawing.Point(104, 132);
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
			// FormAsset
			// 
			this.AcceptButton = this.PushOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.PushCancel;
			this.ClientSize = new System.Drawing.Size(504, 166);
			this.ControlBox = false;
			this.Controls.Add(this.PanelPush);
			this.Controls.Add(this.GridData);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(512, 160);
			this.Name = "FormAsset";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Tax-Sheltered Accounts";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAsset_Closing);
			this.Load += new System.EventHandler(this.FormAsset_Load);
			this.PanelPush.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    /// <summary>
    /// DrawData is called only here, so the grid shows the list as it stood when the window was
    /// first shown.
    /// </summary>
    void FormAsset_Load(object sender, System.EventArgs e) {
      TheSizer.Reset();
      TheSizer.Update(FontScale);
      TheSizer.FormMin(FontScale);
      Init.FileLoad(IName);
      Init.FormLoad(this, new FormSize());
      DrawData();;
    }
    void FormAsset_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
      Init.FormSave(this);
      Init.FileSave(IName);
    }
    /// <summary>
    /// Maps a grid row back to its asset. DrawData put asset b on row HeadingSize+1+b, so with
    /// HeadingSize 1 a tick on row 2 updates Assets[0] and a tick on row 3 updates Assets[1].
    /// </summary>
    void GridData_CheckChange(int x, int y) {
      ((MyAsset)Assets[y-GridData.HeadingSize-1]).check = GridData.GetCheck(x, y);
    }
    void DrawData() {

      // Rebuilds the grid from scratch: a bold heading row at 1.25 times the control font, then
      // one row per asset at the plain size.
      GridData.Reset();
      GridData.CanScrollV = true;
      GridData.CanScrollH = true;
      GridData.HotTracking = false;
      GridData.TipActive = true;


      GridData.HeadingSize = 1;
      GridData.FontName = GridData.Font.Name;
      GridData.FontSize = (int)(GridData.Font.Size*1.25F);
      GridData.FontBold = true;
      GridData.FontItalic = false;
      GridData.FontUnder = false;

      GridData.CellAlignX = 0;
      GridData[2, 1] = "Type";
      GridData[3, 1] = "Description";
      GridData.CellAlignX = 1;
      GridData[4, 1] = "Rate";
      GridData[5, 1] = "Balance";
      GridData[6, 1] = "Deposit";
      // Row heights are 125 percent of the current font size in integer math: a 12 font gives a
      // heading size of (int)(12*1.25) = 15 and a height of 15*125/100 = 18.
      GridData.YSize(1, GridData.FontSize*125/100);

      GridData.FontName = GridData.Font.Name;
      GridData.FontSize = (int)(GridData.Font.Size);
      GridData.FontBold = false;
      GridData.FontItalic = false;
      GridData.FontUnder = false;


      // Asset rows start right under the heading. Column 1 holds only the tick box, and columns 2
      // to 6 hold the text fields.
      for(int b=0, c=Assets.Count, row;b<c;b++) {
        MyAsset a = (MyAsset)Assets[b];
        row = GridData.HeadingSize + 1 + b;
        GridData.CellAlignX = 0;
        GridData.CellAlignY = 1;
        GridData.HasCheck(1, row, true);
        GridData.CellAlignY = 0;
        GridData[2, row] = a.type;
        GridData[3, row] = a.describe;
        GridData.CellAlignX = 2;
        GridData[4, row] = TextForm.SetPercent(a.rate, 2);
        GridData[5, row] = TextForm.SetDollar(a.balance, 0);
        GridData[6, row] = TextForm.SetDollar(a.premium, 0);
        // convert fontsize to height
        GridData.YSize(row, GridData.FontSize*125/100);
      }

    // These widths use the body font size left by the loop. Column 1 is as wide as a body row is
    // tall (12*125/100 = 15 for a 12 font). Each text column gets XAuto's measure plus 16.
    GridData.XSize(1, GridData.FontSize*125/100);
    GridData.XSize(2, 16+GridData.XAuto(2));
    GridData.XSize(3, 16+GridData.XAuto(3));
    GridData.XSize(4, 16+GridData.XAuto(4));
    GridData.XSize(5, 16+GridData.XAuto(5));
    GridData.XSize(6, 16+GridData.XAuto(6));
    }
  }

// ***************************************************************************
// Classes
// ***************************************************************************

public class MyAsset {
  public bool check;
  public string type;
  public string describe;
  public decimal rate;
  public decimal balance;
  public decimal premium;
  /// <summary>
  /// Every asset starts unticked; the grid's tick handler sets check later.
  /// </summary>
  public MyAsset(string type, string describe, decimal rate, decimal balance, decimal premium) {
    this.check = false;
    this.type = type;
    this.describe = describe;
    this.rate = rate;
    this.balance = balance;
    this.premium = premium;
  }
}

}
