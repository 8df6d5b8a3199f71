/*
 * Shows and edits ground control point display settings in a fixed dialog with two tabs: one for
 * filters and one for rendering. Callers load an IGcpSettings and an IGcpRenderingSettings object
 * with put_Settings and put_RenderingSettings, then read the control states back into such objects
 * with get_Settings and get_RenderingSettings. OK and Cancel close the dialog through their
 * DialogResult, and Apply raises ApplyButtonClicked while the dialog stays open. Label font
 * choices skip the get_ path and are written straight into the rendering object kept by
 * put_RenderingSettings, so that method must run before the font button is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel
{
    public class GCPSettingsDlg : Form
    {
        #region Win Form Members

        private Panel            panel1;
        private Button           HelpBtn;
        private Button           CancelBtn;
        private Button           ApplyBtn;
        private Button           OKBtn;
        private GroupBox         groupBox1;
        private CheckBox         checkBoxTypeFull;
        private CheckBox         checkBoxTypeNone;
        private CheckBox         checkBoxTypeVertical;
        private CheckBox         checkBoxTypeHorizontal;
        private GroupBox         groupBox2;
        private Panel            panel3;
        private RadioButton      radioButtonActiveVP;
        private RadioButton      radioButtonAll;
        private RadioButton      radioButtonAnyVP;
        private Panel            panel2;
        private GroupBox         groupBox3;
        private ComboBox         comboBoxStatus;
        private CheckBox         checkBoxUsageControl;
        private CheckBox         checkBoxUsageTie;
        private CheckBox         checkBoxUsageCheck;
        private RadioButton      radioButtonLeftOrRight;
        private RadioButton      radioButtonLeftAndRight;
        private TabControl       tabControl1;
        private TabPage          tabPageDisplayFilter;
        private TabPage          tabPageRenderingSettings;
        private ComboBox         comboBoxSymbolSize;
        private Label            label2;
        private Label            label1;
        private Label            label3;
        private Button           buttonLabelFont;
        private GroupBox         groupBox5;
        private GroupBox         groupBox4;
        private Label            label5;
        private ColorPicker      buttonSymbolColor;
        private CheckBox         checkUseBackColor;
        private ColorPicker      colorPickerLabelBackground;
        private ColorPicker      colorPickerLabelText;
        private CheckBox         checkBoxAutoLoad;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set by put_RenderingSettings and null until then; buttonLabelFont_Click reads and writes
        /// the font fields of this same object in place.
        /// </summary>
        private IGcpRenderingSettings m_RenderingSettings;
        private IGcpSettings m_Settings;

        /// <summary>
        /// Apply passes the dialog itself as sender, so a handler can call get_Settings or
        /// get_RenderingSettings to pick up the current control states without closing the dialog.
        /// </summary>
        public delegate void ApplyButtonClickedHandler(object sender);
        private ApplyButtonClickedHandler applyButtonClicked;
        public event ApplyButtonClickedHandler ApplyButtonClicked
        {
            add
            {
                // Adding and removing handlers is serialised on the dialog instance.
                lock (this)
                {
                    applyButtonClicked += value;
                }
            }
            remove
            {
                lock (this)
                {
                    applyButtonClicked -= value;
                }
            }
        }
        public GCPSettingsDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent because it fills comboBoxStatus, which must already
            // exist.
            InitializeStringResources();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GCPSettingsDlg));
            this.panel1 = new System.Windows.Forms.Panel();
            this.HelpBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ApplyBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxTypeNone = new System.Windows.Forms.CheckBox();
            this.checkBoxTypeVertical = new System.Windows.Forms.CheckBox();
            this.checkBoxTypeHorizontal = new System.Windows.Forms.CheckBox();
            this.checkBoxTypeFull = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonActiveVP = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonAnyVP = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxAutoLoad = new System.Windows.Forms.CheckBox();
            this.radioButtonLeftAndRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeftOrRight = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.checkBoxUsageControl = new System.Windows.Forms.CheckBox();
            this.checkBoxUsageTie = new System.Windows.Forms.CheckBox();
            this.checkBoxUsageCheck = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDisplayFilter = new System.Windows.Forms.TabPage();
            this.tabPageRenderingSettings = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.colorPickerLabelBackground = new SelviZa.ViewPlexLib.ColorPicker();
            this.colorPickerLabelText = new SelviZa.ViewPlexLib.ColorPicker();
            this.checkUseBackColor = new System.Windows.Forms.CheckBox();
            this.buttonLabelFont = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonSymbolColor = new SelviZa.ViewPlexLib.ColorPicker();
            this.comboBoxSymbolSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageDisplayFilter.SuspendLayout();
            this.tabPageRenderingSettings.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.HelpBtn);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.ApplyBtn);
            this.panel1.Controls.Add(this.OKBtn);
            this.panel1.Name = "panel1";
            // 
            // HelpBtn
            // 
            resources.ApplyResources(this.HelpBtn, "HelpBtn");
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Name = "CancelBtn";
            // 
            // ApplyBtn
            // 
            resources.ApplyResources(this.ApplyBtn, "ApplyBtn");
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // OKBtn
            // 
            resources.ApplyResources(this.OKBtn, "OKBtn");
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Name = "OKBtn";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxTypeNone);
            this.groupBox1.Controls.Add(this.checkBoxTypeVertical);
            this.groupBox1.Controls.Add(this.checkBoxTypeHorizontal);
            this.groupBox1.Controls.Add(this.checkBoxTypeFull);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxTypeNone
            // 
            resources.ApplyResources(this.checkBoxTypeNone, "checkBoxTypeNone");
            this.checkBoxTypeNone.Name = "checkBoxTypeNone";
            this.checkBoxTypeNone.UseVisualStyleBackColor = true;
            // 
            // checkBoxTypeVertical
            // 
            resources.ApplyResources(this.checkBoxTypeVertical, "checkBoxTypeVertical");
            this.checkBoxTypeVertical.Name = "checkBoxTypeVertical";
            this.checkBoxTypeVertical.UseVisualStyleBackColor = true;
            // 
            // checkBoxTypeHorizontal
            // 
            resources.ApplyResources(this.checkBoxTypeHorizontal, "checkBoxTypeHorizontal");
            this.checkBoxTypeHorizontal.Name = "checkBoxTypeHorizontal";
            this.checkBoxTypeHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxTypeFull
            // 
            resources.ApplyResources(this.checkBoxTypeFull, "checkBoxTypeFull");
            this.checkBoxTypeFull.Name = "checkBoxTypeFull";
            this.checkBoxTypeFull.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.panel2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtonActiveVP);
            this.panel3.Controls.Add(this.radioButtonAll);
            this.panel3.Controls.Add(this.radioButtonAnyVP);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // radioButtonActiveVP
            // 
            resources.ApplyResources(this.radioButtonActiveVP, "radioButtonActiveVP");
            this.radioButtonActiveVP.Name = "radioButtonActiveVP";
            this.radioButtonActiveVP.TabStop = true;
            this.radioButtonActiveVP.UseVisualStyleBackColor = true;
            this.radioButtonActiveVP.CheckedChanged += new System.EventHandler(this.radioButtonVisibility_CheckedChanged);
            // 
            // radioButtonAll
            // 
            resources.ApplyResources(this.radioButtonAll, "radioButtonAll");
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonVisibility_CheckedChanged);
            // 
            // radioButtonAnyVP
            // 
            resources.ApplyResources(this.radioButtonAnyVP, "radioButtonAnyVP");
            this.radioButtonAnyVP.Name = "radioButtonAnyVP";
            this.radioButtonAnyVP.TabStop = true;
            this.radioButtonAnyVP.UseVisualStyleBackColor = true;
            this.radioButtonAnyVP.CheckedChanged += new System.EventHandler(this.radioButtonVisibility_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxAutoLoad);
            this.panel2.Controls.Add(this.radioButtonLeftAndRight);
            this.panel2.Controls.Add(this.radioButtonLeftOrRight);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // checkBoxAutoLoad
            // 
            resources.ApplyResources(this.checkBoxAutoLoad, "checkBoxAutoLoad");
            this.checkBoxAutoLoad.Name = "checkBoxAutoLoad";
            this.checkBoxAutoLoad.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeftAndRight
            // 
            resources.ApplyResources(this.radioButtonLeftAndRight, "radioButtonLeftAndRight");
            this.radioButtonLeftAndRight.Name = "radioButtonLeftAndRight";
            this.radioButtonLeftAndRight.TabStop = true;
            this.radioButtonLeftAndRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeftOrRight
            // 
            resources.ApplyResources(this.radioButtonLeftOrRight, "radioButtonLeftOrRight");
            this.radioButtonLeftOrRight.Name = "radioButtonLeftOrRight";
            this.radioButtonLeftOrRight.TabStop = true;
            this.radioButtonLeftOrRight.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxStatus);
            this.groupBox3.Controls.Add(this.checkBoxUsageControl);
            this.groupBox3.Controls.Add(this.checkBoxUsageTie);
            this.groupBox3.Controls.Add(this.checkBoxUsageCheck);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // comboBoxStatus
            // 
            resources.ApplyResources(this.comboBoxStatus, "comboBoxStatus");
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Name = "comboBoxStatus";
            // 
            // checkBoxUsageControl
            // 
            resources.ApplyResources(this.checkBoxUsageControl, "checkBoxUsageControl");
            this.checkBoxUsageControl.Name = "checkBoxUsageControl";
            this.checkBoxUsageControl.UseVisualStyleBackColor = true;
            // 
            // checkBoxUsageTie
            // 
            resources.ApplyResources(this.checkBoxUsageTie, "checkBoxUsageTie");
            this.checkBoxUsageTie.Name = "checkBoxUsageTie";
            this.checkBoxUsageTie.UseVisualStyleBackColor = true;
            // 
            // checkBoxUsageCheck
            // 
            resources.ApplyResources(this.checkBoxUsageCheck, "checkBoxUsageCheck");
            this.checkBoxUsageCheck.Name = "checkBoxUsageCheck";
            this.checkBoxUsageCheck.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageDisplayFilter);
            this.tabControl1.Controls.Add(this.tabPageRenderingSettings);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageDisplayFilter
            // 
            this.tabPageDisplayFilter.Controls.Add(this.groupBox3);
            this.tabPageDisplayFilter.Controls.Add(this.groupBox2);
            this.tabPageDisplayFilter.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageDisplayFilter, "tabPageDisplayFilter");
            this.tabPageDisplayFilter.Name = "tabPageDisplayFilter";
            this.tabPageDisplayFilter.UseVisualStyleBackColor = true;
            // 
            // tabPageRenderingSettings
            // 
            this.tabPageRenderingSettings.Controls.Add(this.groupBox5);
            this.tabPageRenderingSettings.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabPageRenderingSettings, "tabPageRenderingSettings");
            this.tabPageRenderingSettings.Name = "tabPageRenderingSettings";
            this.tabPageRenderingSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.colorPickerLabelBackground);
            this.groupBox5.Controls.Add(this.colorPickerLabelText);
            this.groupBox5.Controls.Add(this.checkUseBackColor);
            this.groupBox5.Controls.Add(this.buttonLabelFont);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // colorPickerLabelBackground
            // 
            this.colorPickerLabelBackground.AllowTransparency = true;
            resources.ApplyResources(this.colorPickerLabelBackground, "colorPickerLabelBackground");
            this.colorPickerLabelBackground.Name = "colorPickerLabelBackground";
            this.colorPickerLabelBackground.OpacityCheckerBoardSize = 5;
            this.colorPickerLabelBackground.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // colorPickerLabelText
            // 
            resources.ApplyResources(this.colorPickerLabelText, "colorPickerLabelText");
            this.colorPickerLabelText.Name = "colorPickerLabelText";
            this.colorPickerLabelText.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // checkUseBackColor
            // 
            resources.ApplyResources(this.checkUseBackColor, "checkUseBackColor");
            this.checkUseBackColor.Name = "checkUseBackColor";
            this.checkUseBackColor.UseVisualStyleBackColor = true;
            this.checkUseBackColor.CheckedChanged += new System.EventHandler(this.checkUseBackColor_CheckedChanged);
            // 
            // buttonLabelFont
            // 
            resources.ApplyResources(this.buttonLabelFont, "buttonLabelFont");
            this.buttonLabelFont.Name = "buttonLabelFont";
            this.buttonLabelFont.UseVisualStyleBackColor = true;
            this.buttonLabelFont.Click += new System.EventHandler(this.buttonLabelFont_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonSymbolColor);
            this.groupBox4.Controls.Add(this.comboBoxSymbolSize);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // buttonSymbolColor
            // 
            resources.ApplyResources(this.buttonSymbolColor, "buttonSymbolColor");
            this.buttonSymbolColor.Name = "buttonSymbolColor";
            this.buttonSymbolColor.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // comboBoxSymbolSize
            // 
            this.comboBoxSymbolSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSymbolSize, "comboBoxSymbolSize");
            this.comboBoxSymbolSize.FormattingEnabled = true;
            this.comboBoxSymbolSize.Items.AddRange(new object[] {
            resources.GetString("comboBoxSymbolSize.Items"),
            resources.GetString("comboBoxSymbolSize.Items1"),
            resources.GetString("comboBoxSymbolSize.Items2"),
            resources.GetString("comboBoxSymbolSize.Items3"),
            resources.GetString("comboBoxSymbolSize.Items4")});
            this.comboBoxSymbolSize.Name = "comboBoxSymbolSize";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // GCPSettingsDlg
            // 
            this.AcceptButton = this.OKBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GCPSettingsDlg";
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageDisplayFilter.ResumeLayout(false);
            this.tabPageRenderingSettings.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private void InitializeStringResources()
        {
            // The order of these three entries matters: index 0 means active and inactive, 1 means
            // active only and 2 means inactive only, and put_Settings and get_Settings both rely
            // on those positions.
            this.comboBoxStatus.Items.Clear();
            this.comboBoxStatus.Items.Add(ViewPlexExtensionsResources.comboBoxStatus_ActiveAndInactive);
            this.comboBoxStatus.Items.Add(ViewPlexExtensionsResources.comboBoxStatus_Active);
            this.comboBoxStatus.Items.Add(ViewPlexExtensionsResources.comboBoxStatus_Inactive);
        }
        #region Windows Form Event Handlers
        private void HelpBtn_Click(object sender, System.EventArgs e)
        {
            // Any failure to create the help browser or open the page is swallowed, so a missing
            // help system never breaks the dialog.
            try
            {
                SelviZa.TALMETRA.Interop.IHelpBrowser h = new SelviZa.TALMETRA.Interop.HelpBrowserClass();
                h.Browse("viewplex", "terraineditor_cntl_pt_displaysettings.html");
            }
            catch (Exception)
            {
                // no help file available, do nothing
            }
        }

        private void ApplyBtn_Click(object sender, System.EventArgs e)
        {
            // With no subscribers, Apply does nothing.
            if (this.applyButtonClicked != null)
            {
                this.applyButtonClicked(this);
            }
        }

        public void put_Settings(IGcpSettings pSet)
        {
            // A null argument is ignored and the controls keep their current states.
            if (pSet != null)
            {
                m_Settings = pSet;
                checkBoxUsageControl.Checked = pSet.DisplayControlPoints;
                checkBoxUsageTie.Checked = pSet.DisplayTiePoints;
                checkBoxUsageCheck.Checked = pSet.DisplayCheckPoints;

                checkBoxTypeFull.Checked = pSet.DisplayTypeFull;
                checkBoxTypeHorizontal.Checked = pSet.DisplayTypeHorizontal;
                checkBoxTypeVertical.Checked = pSet.DisplayTypeVertical;
                checkBoxTypeNone.Checked = pSet.DisplayTypeNone;

                // Both flags true selects 0 and inactive-only selects 2. Every other case selects
                // 1, including both flags false, which get_Settings then returns as active only.
                if (pSet.DisplayActivePoints && pSet.DisplayInactivePoints) comboBoxStatus.SelectedIndex = 0;
                else if (pSet.DisplayInactivePoints) comboBoxStatus.SelectedIndex = 2;
                else comboBoxStatus.SelectedIndex = 1;

                checkBoxAutoLoad.Checked = pSet.AutoLoadImages;

                // Any filter value other than ActiveViewPort or AnyOpenViewPort selects All.
                // Checking a radio raises radioButtonVisibility_CheckedChanged, which updates the
                // stereo and auto-load enabled states.
                if (pSet.DisplayFilter == GcpDisplayFilter.ActiveViewPort)
                {
                    radioButtonActiveVP.Checked = true;
                }
                else if (pSet.DisplayFilter == GcpDisplayFilter.AnyOpenViewPort)
                {
                    radioButtonAnyVP.Checked = true;
                }
                else
                {
                    radioButtonAll.Checked = true;
                }
                // Any stereo value other than LeftOrRight selects LeftAndRight.
                if (pSet.StereoFilter == GcpStereoFilter.LeftOrRight)
                {
                    radioButtonLeftOrRight.Checked = true;
                }
                else
                {
                    radioButtonLeftAndRight.Checked = true;
                }
            }
        }

        public void get_Settings(ref IGcpSettings ppSet)
        {
            // The caller's object is filled in place and the ref parameter itself is never
            // reassigned; a null argument is ignored.
            if (ppSet != null)
            {
                ppSet.DisplayControlPoints = checkBoxUsageControl.Checked;
                ppSet.DisplayTiePoints = checkBoxUsageTie.Checked;
                ppSet.DisplayCheckPoints = checkBoxUsageCheck.Checked;

                ppSet.DisplayTypeFull = checkBoxTypeFull.Checked;
                ppSet.DisplayTypeHorizontal = checkBoxTypeHorizontal.Checked;
                ppSet.DisplayTypeVertical = checkBoxTypeVertical.Checked;
                ppSet.DisplayTypeNone = checkBoxTypeNone.Checked;

                // Both flags start true and at most one is cleared, so index 0 and an empty
                // selection (-1) both mean show all.
                ppSet.DisplayActivePoints = true;
                ppSet.DisplayInactivePoints = true;
                if (comboBoxStatus.SelectedIndex == 2)
                {
                    ppSet.DisplayActivePoints = false;
                }
                else if (comboBoxStatus.SelectedIndex == 1)
                {
                    ppSet.DisplayInactivePoints = false;
                }

                ppSet.AutoLoadImages = checkBoxAutoLoad.Checked;

                // If none of the three visibility radios is checked, the filter falls back to All.
                if (radioButtonActiveVP.Checked)
                {
                    ppSet.DisplayFilter = GcpDisplayFilter.ActiveViewPort;
                }
                else if (radioButtonAnyVP.Checked)
                {
                    ppSet.DisplayFilter = GcpDisplayFilter.AnyOpenViewPort;
                }
                else
                {
                    ppSet.DisplayFilter = GcpDisplayFilter.All;
                }
                if (radioButtonLeftOrRight.Checked)
                {
                    ppSet.StereoFilter = GcpStereoFilter.LeftOrRight;
                }
                else
                {
                    ppSet.StereoFilter = GcpStereoFilter.LeftAndRight;
                }
            }
        }

        public void put_RenderingSettings(IGcpRenderingSettings pSet)
        {
            if (pSet != null)
            {
                m_RenderingSettings = pSet;
                // The enum value is used directly as the combo index, and the combo holds five
                // items, so only values 0 to 4 (or -1 for no selection) are accepted by
                // SelectedIndex.
                comboBoxSymbolSize.SelectedIndex = (int)pSet.SymbolSize;
                // Symbol and label text colors are rebuilt from red, green and blue alone, so the
                // picker shows them opaque.
                buttonSymbolColor.SelectedColor = Color.FromArgb(
                    GcpRenderingSettings.GetRed(pSet.SymbolColor),
                    GcpRenderingSettings.GetGreen(pSet.SymbolColor),
                    GcpRenderingSettings.GetBlue(pSet.SymbolColor));
                colorPickerLabelText.SelectedColor = Color.FromArgb(
                    GcpRenderingSettings.GetRed(pSet.LabelTextColor),
                    GcpRenderingSettings.GetGreen(pSet.LabelTextColor),
                    GcpRenderingSettings.GetBlue(pSet.LabelTextColor));
                // Alpha is inverted on the way in and inverted again in get_RenderingSettings, so
                // a stored alpha of 64 shows as 191 in the picker and is saved back as 64.
                colorPickerLabelBackground.SelectedColor = Color.FromArgb(255 - (int)GcpRenderingSettings.GetAlpha(pSet.LabelBackColor), //ColorPicker Transparency is assumed reverse....
                    GcpRenderingSettings.GetRed(pSet.LabelBackColor), 
                    GcpRenderingSettings.GetGreen(pSet.LabelBackColor),
                    GcpRenderingSettings.GetBlue(pSet.LabelBackColor));
                // Changing Checked raises checkUseBackColor_CheckedChanged, which enables or
                // disables the background picker to match.
                checkUseBackColor.Checked = pSet.LabelHasBackground;
            }
        }

        public void get_RenderingSettings(ref IGcpRenderingSettings ppSet)
        {
            // A null argument is ignored.
            if (ppSet != null)
            { 
                // An empty symbol size selection is stored as the enum value -1.
                ppSet.SymbolSize = (GcpSymbolSize)comboBoxSymbolSize.SelectedIndex;
                // The three-argument MakeColor is used for symbol and text colors, so any alpha in
                // those pickers is dropped.
                ppSet.SymbolColor = GcpRenderingSettings.MakeColor((uint)buttonSymbolColor.SelectedColor.R, (uint)buttonSymbolColor.SelectedColor.G, (uint)buttonSymbolColor.SelectedColor.B);
                ppSet.LabelTextColor = GcpRenderingSettings.MakeColor((uint)colorPickerLabelText.SelectedColor.R, (uint)colorPickerLabelText.SelectedColor.G, (uint)colorPickerLabelText.SelectedColor.B);
                //note ColorPickers are reversed....
                ppSet.LabelBackColor = GcpRenderingSettings.MakeColor((uint)colorPickerLabelBackground.SelectedColor.R, (uint)colorPickerLabelBackground.SelectedColor.G, (uint)colorPickerLabelBackground.SelectedColor.B,
                    (uint)(255 - colorPickerLabelBackground.SelectedColor.A)); 

                // The font fields are not written here because buttonLabelFont_Click has already
                // written them to m_RenderingSettings.
                ppSet.LabelHasBackground = checkUseBackColor.Checked;

                //settings which are not used in the settings dialog remains untouched:
                // labelfont
                // labelIsBold..
            }
        }

        #endregion Windows Form Event Handlers

        /// <summary>
        /// Shared by all three visibility radios and raised for both the radio being checked and
        /// the one being cleared. With All selected, the stereo choice is disabled and auto-load is
        /// enabled; any other choice reverses both.
        /// </summary>
        private void radioButtonVisibility_CheckedChanged(object sender, EventArgs e)
        {
            radioButtonLeftAndRight.Enabled = !radioButtonAll.Checked;
            radioButtonLeftOrRight.Enabled = !radioButtonAll.Checked;
            checkBoxAutoLoad.Enabled = radioButtonAll.Checked;
        }

        private void buttonLabelFont_Click(object sender, EventArgs e)
        {
            // Rebuilds the current label font from the stored name, size and four style flags so
            // the font dialog opens on it. This needs put_RenderingSettings to have run first,
            // because m_RenderingSettings is dereferenced at once.
            FontStyle fs = FontStyle.Regular;
            if (m_RenderingSettings.LabelIsBold) fs |= FontStyle.Bold;
            if (m_RenderingSettings.LabelIsItalic) fs |= FontStyle.Italic;
            if (m_RenderingSettings.LabelIsStrikeout) fs |= FontStyle.Strikeout;
            if (m_RenderingSettings.LabelIsUnderline) fs |= FontStyle.Underline;
            Font f = new Font(m_RenderingSettings.LabelFontName, m_RenderingSettings.LabelFontSize, fs);

            System.Windows.Forms.FontDialog fd = new System.Windows.Forms.FontDialog();
            fd.ShowColor = false;
            fd.Font = f;
            // Cancelling the font dialog leaves the stored font settings unchanged.
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_RenderingSettings.LabelFontName = fd.Font.Name;
                // SizeInPoints is stored so the saved size is in points whatever unit the chosen
                // font uses, matching the point size the Font constructor above expects.
                m_RenderingSettings.LabelFontSize = fd.Font.SizeInPoints;
                m_RenderingSettings.LabelIsBold = fd.Font.Bold;
                m_RenderingSettings.LabelIsItalic = fd.Font.Italic;
                m_RenderingSettings.LabelIsStrikeout = fd.Font.Strikeout;
                m_RenderingSettings.LabelIsUnderline = fd.Font.Underline;
            }
        }

        private void checkUseBackColor_CheckedChanged(object sender, EventArgs e)
        {
            // The background color can only be edited while a label background is turned on.
            colorPickerLabelBackground.Enabled = checkUseBackColor.Checked;
        }
    }
}
