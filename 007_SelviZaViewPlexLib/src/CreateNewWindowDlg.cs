/*
 * Shows a fixed modal dialog where the user picks a grid size of rows by columns and an undocked
 * flag. Clicking button1 opens a TableSizeSelectorDropDown that is bounded by MaxRows and MaxCols.
 * Its TableSizeSelectedOK event stores the chosen size and refreshes the button caption. MaxRows
 * and MaxCols must be set before the user clicks the button. Rows, Columns and Undocked are read
 * after OK or Cancel closes the dialog through DialogResult.
 */
#region Using directives

using GalvaNex.Controls;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace SelviZa.ViewPlexLib {
  /// <summary>
  /// New Window creation dialog
  /// </summary>
  public class CreateNewWindowDlg : Form {
    #region Private members

    private Panel panel3;
    private Button cancelBtn;
    private Button OKBtn;
    private GroupBox groupBox1;
    private ContextMenu emptycontext;
    private CheckBox UndockedCheckBox;
    private Button button1;
    /// <summary>
    /// Defaults allow at most a 3 x 3 grid, and the selection starts as a single 1 x 1 cell.
    /// </summary>
    private int m_maxRows = 3;
    private int m_maxCols = 3;
    private int m_Rows = 1;
    private int m_Cols = 1;
    private SelviZa.Forms.Controls.HelpButton buttonHelp;
    private System.ComponentModel.Container components;
    #endregion

    #region Public functions

    /// <summary>
    /// Returns the number of rows chosen
    /// </summary>
    public int Rows {
      get {
        return m_Rows;
      }
    }

    /// <summary>
    ///  Returns the number of columns chosen
    /// </summary>
    public int Columns {
      get {
        return m_Cols;
      }
    }

    /// <summary>
    /// Get or set the maximum number of rows
    /// </summary>
    public int MaxRows {
      get {
        return m_maxRows;
      }
      set {
        m_maxRows = value;
      }
    }

    /// <summary>
    /// Get or set the maximum number of cols
    /// </summary>
    public int MaxCols {
      get {
        return m_maxCols;
      }
      set {
        m_maxCols = value;
      }
    }

    /// <summary>
    ///  Return the undocked state of the check box
    /// </summary>
    public bool Undocked {
      get {
        return UndockedCheckBox.Checked;
      }
    }

    private string ButtonText {
      get {
        // With 2 rows and 3 columns, this gives "2 x 3".
        return String.Format("{0:d} x {1:d}", Rows, Columns);
      }
    }
    #endregion

    #region Construction and Destruction

    /// <summary>
    /// Creates a new window
    /// </summary>
    public CreateNewWindowDlg() {
      InitializeComponent();

      // The resource text set in InitializeComponent is replaced here, so the button shows "1 x 1"
      // from the start.
      button1.Text = ButtonText;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateNewWindowDlg));
      this.panel3 = new System.Windows.Forms.Panel();
      this.buttonHelp = new SelviZa.Forms.Controls.HelpButton();
      this.cancelBtn = new System.Windows.Forms.Button();
      this.OKBtn = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.button1 = new System.Windows.Forms.Button();
      this.UndockedCheckBox = new System.Windows.Forms.CheckBox();
      this.emptycontext = new System.Windows.Forms.ContextMenu();
      this.panel3.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.buttonHelp);
      this.panel3.Controls.Add(this.cancelBtn);
      this.panel3.Controls.Add(this.OKBtn);
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Name = "panel3";
      // 
      // buttonHelp
      // 
      this.buttonHelp.HelpFile = "create_new_window.html";
      this.buttonHelp.HelpFolder = "viewplex";
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      // 
      // cancelBtn
      // 
      this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.cancelBtn, "cancelBtn");
      this.cancelBtn.Name = "cancelBtn";
      // 
      // OKBtn
      // 
      this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.OKBtn, "OKBtn");
      this.OKBtn.Name = "OKBtn";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.button1);
      this.groupBox1.Controls.Add(this.UndockedCheckBox);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // button1
      // 
      resources.ApplyResources(this.button1, "button1");
      this.button1.Name = "button1";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // UndockedCheckBox
      // 
      resources.ApplyResources(this.UndockedCheckBox, "UndockedCheckBox");
      this.UndockedCheckBox.Name = "UndockedCheckBox";
      // 
      // CreateNewWindowDlg
      // 
      this.AcceptButton = this.OKBtn;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.cancelBtn;
      this.ControlBox = false;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.panel3);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CreateNewWindowDlg";
      this.ShowInTaskbar = false;
      this.panel3.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #endregion

    private void button1_Click(object sender, EventArgs e) {

      // Each click builds a new selector anchored to button1, with the handler and sizes set
      // before Show.
      TableSizeSelectorDropDown tableSizeSelector = new TableSizeSelectorDropDown((Control)button1);
      tableSizeSelector.TableSizeSelectedOK += new TableSizeSelectedOKEventHandler(tableSizeSelector_TableSizeSelectedOK);
      tableSizeSelector.CellSpacing = 0;
      tableSizeSelector.Margin = 5;
      tableSizeSelector.DisplayCellSize = 25;
      // Size takes width first, so columns come before rows: MaxCols 3 and MaxRows 2 give Size(3,
      // 2).
      tableSizeSelector.DisplaySize = new Size(MaxCols, MaxRows);
      tableSizeSelector.MaxTableSize = new Size(MaxCols, MaxRows);
      tableSizeSelector.SelectedRectColor = SystemColors.Highlight;
      tableSizeSelector.OutlineRectColor = SystemColors.WindowText;
      tableSizeSelector.TextColor = SystemColors.WindowText;
      tableSizeSelector.BackColor = SystemColors.Control;
      tableSizeSelector.Show();
    }

    private void tableSizeSelector_TableSizeSelectedOK(object sender, TableSizeEventArgs e) {
      // Take the new selection and set the rows columns
      if ((e.NewTableSize).Width > 0 && (e.NewTableSize).Height > 0) {
        // Height maps to rows and Width maps to columns, matching the Size built in button1_Click.
        m_Rows = e.NewTableSize.Height;
        m_Cols = e.NewTableSize.Width;

        button1.Text = ButtonText;
      }
    }
  }
}
