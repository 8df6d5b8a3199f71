using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace SelviZa.ViewPlexLib
{
  /// <summary>
  /// Summary-Beschreibung für ZoomControl.
  /// </summary>
  public class ZoomControl : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// User interface for displaying and changing zoom factor
    /// </summary>
    #region Public types
    /// <summary>
    /// Type of callback function for zoom changed event
    /// </summary>
    public delegate void ZoomFactorChangedEventHandler(object sender, double factor);

    /// <summary>
    /// Types for displaying zoom factor
    /// </summary>
    public enum EnumDisplayMode {
      Ratio = 0,                    // e.g. "5:1"
      Percent = 1,                  // e.g. "100 %"
      Scale = 2                     // e.g. "1:5"
    }
    #endregion
    #region Private members

    // Event mechanism
    private ZoomFactorChangedEventHandler m_ZoomFactorChanged;
    public EventHandler FitToWindowClicked;

    private System.Windows.Forms.ImageList ImageList1;
    private System.Windows.Forms.ContextMenu DropdownMenu;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem MenuItemShowAs;
    private System.Windows.Forms.MenuItem MenuItemRatio;
    private System.Windows.Forms.MenuItem MenuItemPercentage;
    private System.Windows.Forms.MenuItem MenuItemScale;
    private System.Windows.Forms.Button SelectButton;
    private System.ComponentModel.IContainer components;

    private System.Collections.Specialized.StringCollection m_NamesRatio;
    private System.Collections.Specialized.StringCollection m_NamesPercentage;
    private System.Collections.Specialized.StringCollection m_NamesScale;
    private ZoomControl.EnumDisplayMode m_DisplayMode = EnumDisplayMode.Ratio;

    private double m_CurrentValue;
    private int m_CurrentIndex;
    /// <summary>
    /// 2^-12 lies below the smallest factor 2^-10, and the 256 maximum lies above the largest
    /// factor 4, so by default every preset passes the filter in SetDisplayMode.
    /// </summary>
    private double m_MinValue = 0.000244140625;
    private double m_MaxValue = 256;
    private double m_MapScaleValue;
    private double m_ZoomScaleValue;

    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem FitToWindowMenuItem;
    private System.Windows.Forms.Label DisplayText;
    private System.Windows.Forms.ContextMenu contextMenu1;
    /// <summary>
    /// Zoom factors in the same order as the name tables; SetCurrent maps a menu index to an index
    /// here by adding m_FactorOffset.
    /// </summary>
    private double[] m_Factors;
    private int m_FactorOffset;
    private int m_ValueItemCount;

    #endregion
    #region Event mechanisms

    /// <summary>
    /// This callback is called when zoom factor to display or to set has changed
    /// </summary>
    public event ZoomFactorChangedEventHandler ZoomFactorChanged {
      // Synchronized locks on this instance, so concurrent add and remove calls are serialized.
      [System.Runtime.CompilerServices.MethodImpl (  System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add{
        m_ZoomFactorChanged += value;
      }
      [System.Runtime.CompilerServices.MethodImpl (  System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove{
        m_ZoomFactorChanged -= value;
      }
    }

    #endregion
    #region Construction and Destruction

    /// <summary>
    ///  Constructor
    /// </summary>
    public ZoomControl()
      : base()
    {
      // Order matters: the menu and the string tables must exist before SetDisplayMode fills the
      // menu, and SetCurrent reads the filled menu. Index 2 is factor 1.
      InitializeComponent();
      InitializeStringTables();
      SetDisplayMode(EnumDisplayMode.Ratio);
      SetCurrent(2); // "1:1"
    }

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
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomControl));
      this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
      this.SelectButton = new System.Windows.Forms.Button();
      this.DropdownMenu = new System.Windows.Forms.ContextMenu();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.MenuItemShowAs = new System.Windows.Forms.MenuItem();
      this.MenuItemRatio = new System.Windows.Forms.MenuItem();
      this.MenuItemPercentage = new System.Windows.Forms.MenuItem();
      this.MenuItemScale = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.FitToWindowMenuItem = new System.Windows.Forms.MenuItem();
      this.DisplayText = new System.Windows.Forms.Label();
      this.contextMenu1 = new System.Windows.Forms.ContextMenu();
      this.SuspendLayout();
      // 
      // ImageList1
      // 
      this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
      this.ImageList1.TransparentColor = System.Drawing.Color.Fuchsia;
      this.ImageList1.Images.SetKeyName(0, "");
      // 
      // SelectButton
      // 
      this.SelectButton.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.SelectButton, "SelectButton");
      this.SelectButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.SelectButton.ImageList = this.ImageList1;
      this.SelectButton.Name = "SelectButton";
      this.SelectButton.UseVisualStyleBackColor = false;
      this.SelectButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectButton_MouseDown);
      // 
      // DropdownMenu
      // 
      this.DropdownMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.MenuItemShowAs,
            this.menuItem3,
            this.FitToWindowMenuItem});
      // 
      // menuItem1
      // 
      this.menuItem1.Index = 0;
      resources.ApplyResources(this.menuItem1, "menuItem1");
      // 
      // MenuItemShowAs
      // 
      this.MenuItemShowAs.Index = 1;
      this.MenuItemShowAs.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuItemRatio,
            this.MenuItemPercentage,
            this.MenuItemScale});
      resources.ApplyResources(this.MenuItemShowAs, "MenuItemShowAs");
      // 
      // MenuItemRatio
      // 
      this.MenuItemRatio.Index = 0;
      resources.ApplyResources(this.MenuItemRatio, "MenuItemRatio");
      this.MenuItemRatio.Click += new System.EventHandler(this.DisplayModeMenuItem_Click);
      // 
      // MenuItemPercentage
      // 
      this.MenuItemPercentage.Index = 1;
      resources.ApplyResources(this.MenuItemPercentage, "MenuItemPercentage");
      this.MenuItemPercentage.Click += new System.EventHandler(this.DisplayModeMenuItem_Click);
      // 
      // MenuItemScale
      // 
      this.MenuItemScale.Index = 2;
      resources.ApplyResources(this.MenuItemScale, "MenuItemScale");
      this.MenuItemScale.Click += new System.EventHandler(this.DisplayModeMenuItem_Click);
      // 
      // menuItem3
      // 
      this.menuItem3.Index = 2;
      resources.ApplyResources(this.menuItem3, "menuItem3");
      // 
      // FitToWindowMenuItem
      // 
      this.FitToWindowMenuItem.Index = 3;
      resources.ApplyResources(this.FitToWindowMenuItem, "FitToWindowMenuItem");
      this.FitToWindowMenuItem.Click += new System.EventHandler(this.FitToWindowMenuItem_Click);
      // 
      // DisplayText
      // 
      this.DisplayText.BackColor = System.Drawing.SystemColors.Window;
      resources.ApplyResources(this.DisplayText, "DisplayText");
      this.DisplayText.Name = "DisplayText";
      // 
      // ZoomControl
      // 
      this.Controls.Add(this.DisplayText);
      this.Controls.Add(this.SelectButton);
      this.Name = "ZoomControl";
      resources.ApplyResources(this, "$this");
      this.ResumeLayout(false);

    }
    #endregion

    #endregion

    #region Public properties

    /// <summary>
    ///  Property to control display mode
    /// </summary>
    public ZoomControl.EnumDisplayMode DisplayMode {
      get {
        return m_DisplayMode;
      }
      set {
        // Returning early skips rebuilding the menu; SetMinMaxValue calls SetDisplayMode directly
        // so that a rebuild happens with the same mode.
        if(m_DisplayMode == value)  // if displaymode hasn't changed, do nothing
          return;

        SetDisplayMode(value);
      }
    }

    /// <summary>
    ///   Property to control the displayed value
    /// </summary>
    public double Value {
      get {
        return m_CurrentValue;
      }
      set {
        // Updates the display only; ZoomFactorChanged is raised only from a value menu selection.
        SetCurrentValue(value);
      }
    }

    public double MapScaleValue {
      get {
        return m_MapScaleValue;
      }
      set {
        m_MapScaleValue = value;
      }
    }

    public double ZoomScaleValue {
      get {
        return m_ZoomScaleValue;
      }
      set {
        m_ZoomScaleValue = value;
      }
    }

    #endregion
    #region Event handling

    /// <summary>
    /// Invoked when the user clicks the select button
    /// </summary>
    private void SelectButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      if ( e.Button == MouseButtons.Left ) {
        // Left button only; the menu opens anchored to the bottom-left corner of the label.
        DropdownMenu.Show( this.DisplayText, new Point(0,  DisplayText.Height));
      }
    }

    // -------------- Context menu items -------------- begin

    /// <summary>
    /// Called when a display mode should be set by the user. Propagates the current value to the new display mode.
    /// </summary>
    private void DisplayModeMenuItem_Click(object sender, System.EventArgs e) {
      // Ratio and Percent show ZoomScaleValue, Scale shows MapScaleValue. Switching mode
      // re-renders the text without raising ZoomFactorChanged.
      m_CurrentValue = ZoomScaleValue;

      if(sender == MenuItemRatio) {
        DisplayMode = EnumDisplayMode.Ratio;
      }
      else if(sender == MenuItemPercentage) {
        DisplayMode = EnumDisplayMode.Percent;
      }
      else
      {
        DisplayMode = EnumDisplayMode.Scale;
        m_CurrentValue = m_MapScaleValue;
      }

      SetCurrentValue(m_CurrentValue);
    }

    /// <summary>
    /// Called when a zoom factor value has been selected by the user.
    /// </summary>
    protected  void ValueMenuItem_Click(object sender, System.EventArgs e) {
      MenuItem item = sender as MenuItem;
      // item.Index is the position in DropdownMenu; SetCurrent maps it into m_Factors.
      SetCurrent(item.Index);

      OnZoomFactorChanged();
    }

    /// <summary>
    /// Called when select box entry 'Fit to window' has been selected
    /// </summary>
    private void FitToWindowMenuItem_Click(object sender, System.EventArgs e) {
      OnFitToWindowClicked();
    }

    /// <summary>
    /// Sets new min and max. Updates dropdown list accordingly.
    /// </summary>
    public void SetMinMaxValue(double min, double max) {
      // Reversed bounds are swapped, so (8, 0.5) acts like (0.5, 8).
      if(min > max) {
        SetMinMaxValue(max, min);
        return;
      }

      m_MinValue = min;
      m_MaxValue = max;

      // Update menu items
      SetDisplayMode(DisplayMode);
    }

    #endregion
    #region Methods

    /// <summary>
    ///  Fills the string tables, used for item display in selection box
    /// </summary>
    private void InitializeStringTables() {
      m_NamesRatio = new StringCollection();
      m_NamesRatio.AddRange
        (
        new string[13] {
                         "4x", "2x", "1:1" , "2:1"  , "4:1"  , "8:1",
                         "16:1", "32:1", "64:1" , "128:1", "256:1",
                         "512:1", "1024:1"
                       });

      m_NamesPercentage = new StringCollection();
      m_NamesPercentage.AddRange
        (
        new string[13] {
                         "400 %", "200 %", "100 %", "50 %", "25 %", "12.5 %", "6.25 %",
                         "3.125 %", "1.5625 %","0.78125 %", "0.390625 %",
                         "0.1953125 %", "0.09765625 %"
                       });

      m_NamesScale = new StringCollection();

      m_Factors = new double[13] {4, 2, 1, 0.5, 0.25, 0.125, 0.0625, 
                                  0.03125, 0.015625, 0.0078125, 0.00390625, 0.001953125, 0.0009765625 };
    }

    /// <summary>
    ///  Populate the selection box with definitions, which are valid for newly set mode
    /// </summary>
    /// <param name="mode"></param>
    private void SetDisplayMode(ZoomControl.EnumDisplayMode mode) {

      StringCollection  namesCurrent;
      switch(mode) {
        case EnumDisplayMode.Percent: // "100 %"
          namesCurrent = m_NamesPercentage;
          m_DisplayMode = EnumDisplayMode.Percent;
          MenuItemRatio.Checked = false;
          MenuItemPercentage.Checked = true;
          MenuItemScale.Checked = false;
          namesCurrent = m_NamesPercentage;
          break;
        case EnumDisplayMode.Ratio: // "8:1"
        default: // default is ratio
          namesCurrent = m_NamesRatio;
          m_DisplayMode = EnumDisplayMode.Ratio;
          MenuItemRatio.Checked = true;
          MenuItemPercentage.Checked = false;
          MenuItemScale.Checked = false;
          break;
        case EnumDisplayMode.Scale: // "1:25"
          namesCurrent = m_NamesScale;
          m_DisplayMode = EnumDisplayMode.Scale;
          MenuItemRatio.Checked = false;
          MenuItemPercentage.Checked = false;
          MenuItemScale.Checked = true;
          break;
      }

      // First remove old entries
      int i = 0;
      // Value items sit above the first item whose text is "-"; removing at index 0 until that
      // separator reaches the top clears them. Without such an item the indexer runs past the end.
      while(DropdownMenu.MenuItems[i].Text != "-") {
        DropdownMenu.MenuItems.RemoveAt(0);
      }

      // Add display mode-specific names
      m_ValueItemCount = 0;
      for(i = 0; i < namesCurrent.Count; i++) {         // Index in the "names" containers, index in "factor" table
        // Presets outside the min/max range are left out of the menu.
        if(m_Factors[i] < m_MinValue || m_Factors[i] > m_MaxValue) {
          continue;
        }

        if(m_ValueItemCount == 0) {
          m_FactorOffset = i;
        }
        MenuItem menuItem = new MenuItem(namesCurrent[i]);
        DropdownMenu.MenuItems.Add(m_ValueItemCount++, menuItem);

        // Add handler to menu item
        menuItem.Click += new System.EventHandler(this.ValueMenuItem_Click);
      }
    }

    /// <summary>
    /// Called when another item has been selected.
    /// </summary>
    private void SetCurrent(int index) {
      ClearMenuItemsCheck();

      SetDisplayText( DropdownMenu.MenuItems[index].Text);

      DropdownMenu.MenuItems[index].Checked = true;
      m_CurrentIndex = index;
      // A matched value is stored as the exact table factor, and the text comes from the menu item
      // rather than from formatting.
      m_CurrentValue = m_Factors[index + m_FactorOffset];
    }

    /// <summary>
    /// Called when a new zoom value has been set.
    /// </summary>
    private void SetCurrentValue(double val) {
      m_CurrentValue = val;
      for(int i = 0; i < m_Factors.Length; i++ ) {
        // Absolute tolerance of 1e-5, far below the gap of about 0.001 between the two smallest
        // factors, so at most one preset matches.
        if(Math.Abs(val - m_Factors[i]) < 0.00001) {
          if(i >= m_FactorOffset && i - m_FactorOffset < m_ValueItemCount) {
            SetCurrent(i - m_FactorOffset);
            return;
          }
          break;
        }
      }

      // Value wasn't found, so clear current item
      ClearMenuItemsCheck();
      // Nothing matched: no item stays checked and the text is formatted from val.
      SetDisplayText(val);
    }
    /// <summary>
    /// Clears all checkboxes of drop down box
    /// </summary>
    private void ClearMenuItemsCheck() {
      int i = 0;
      // Same "-" separator rule as in SetDisplayMode; only the value items above it are unchecked.
      while(DropdownMenu.MenuItems[i].Text != "-") {
        DropdownMenu.MenuItems[i].Checked = false;
        i++;
      }
    }

    /// <summary>
    ///  Updates displayed text
    /// </summary>
    private void SetDisplayText(string str) {
      DisplayText.Text = str;
    }

    /// <summary>
    /// Sets displayed text directly taking val
    /// </summary>
    private void SetDisplayText(double val) {
      // Mathematically 2^log2(1/val) equals 1/val; e.g. val 0.2 gives 5.
      double divisor_log2 = Math.Pow(2, Math.Log(1/val, 2));

      string buf = "";
      switch(m_DisplayMode) {
        case EnumDisplayMode.Ratio:
          // Below 1 shows "N : 1" (0.2 gives " 5.00 : 1"); 1 or above shows "Nx" (3 gives "
          // 3.00x"). Width 5 right-aligns, and F uses the culture's default decimal count.
          if(divisor_log2 > 1)     // Show ->1
            buf = String.Format("{0,5:F} : 1", divisor_log2);
          else                      // Show 1>
            buf = String.Format("{0,5:F}x", 1 / divisor_log2);
          break;
        case EnumDisplayMode.Percent:
          // 100 / (1/val) is 100 times val, so 0.2 gives "20.00%".
          buf = String.Format("{0,5:F}%", 100 / divisor_log2);
          break;
        case EnumDisplayMode.Scale:
          // Casting to int truncates, so 2500.7 shows "1:2500".
          buf = String.Format("1:{0:D}", (int)val );
          break;
        default:
          break;
      }

      DisplayText.Text = buf;
    }

    /// <summary>
    ///  Invokes zoom factor changed callback
    /// </summary>
    protected void OnZoomFactorChanged() {
      if( this.m_ZoomFactorChanged != null )
        this.m_ZoomFactorChanged(this, m_CurrentValue);
    }

    /// <summary>
    /// Invokes fit to window callback
    /// </summary>
    protected void OnFitToWindowClicked() {
      if( FitToWindowClicked != null ) {
        FitToWindowClicked(this, new EventArgs());
      }
    }

    #endregion
  }
}
