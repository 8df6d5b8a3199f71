/*
 * A WinForms user control that edits brightness, contrast, dynamic range adjustment (DRA) stretch
 * and stereo options for the viewports of a parent ViewPlex. The parent's active-viewport and
 * image-loaded events lead into UpdateValuesFromViewPort, which copies the active viewport's state
 * back into the controls. User changes go the other way: handlers write to every selected viewport
 * that has at least one image loaded, as gathered by ViewPortsActive. The shared _disableUpdate
 * flag is raised while controls are set from a viewport, so handlers that would write those values
 * back skip their work. Thumbwheel drags are relative: TrackingStarted records baselines, and
 * ValueChanged applies a scaled offset to them until TrackingStopped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// ClassInterfaceType.None stops a COM class interface from being generated for this control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class ImageAdjustmentPanel : UserControl
    {
        private Panel panel1;
        private Panel BrightnessPanel;
        private GroupBox ImageAdjustmentsGroupBox;
        private ToolTip ImageAdjustmentsPanelToolTips;
        private IContainer components;
        /// <summary>
        /// Owning ViewPlex. It supplies the active viewport, the selected viewports, the
        /// preferences holding the sensitivities and DRA defaults, and the events this panel
        /// listens to.
        /// </summary>
        private ViewPlex m_parent;
        private GroupBox groupBox1;
        private CheckBox EpipolarCorrectionCheckBox;
        private Panel panel5;
        private CheckBox InvertedStereoCheckBox;
        private ImageList imageList1;
        private ThumbwheelControl ContrastThumbwheel;
        private ThumbwheelControl BrightnessThumbwheel;
        /// <summary>
        /// InitializeComponent must run first, because InitializeStringResources fills the combo
        /// box it creates. The 0..100 range with 50 set here lasts only until
        /// UpdateThumbWheelValues resets both wheels to the 0..1 range of viewport values.
        /// </summary>
        public ImageAdjustmentPanel(ViewPlex parent)
        {
            this.m_parent = parent;
            this.InitializeComponent();

            InitializeStringResources();

            this.m_parent.ActiveViewPortChanged += new ViewPlex.ViewPortActionHandler(this.ImageAdjustmentPanel_CurrentViewPortChanged);
            this.m_parent.ImageLoaded += new ViewPlex.ImageLoadedHandler(this.ImageAdjustmentPanel_ImageLoaded);
            if (!DesignMode)
            {
                ViewPlex.AddMessageReceiver(BrightnessThumbwheel);
                ViewPlex.AddMessageReceiver(ContrastThumbwheel);
            }

            this.BrightnessThumbwheel.Sensitivity = this.m_parent.m_preferences.imgAdjWheelSensitivity;
            this.BrightnessThumbwheel.SetRange(0.0, 100.0);
            this.BrightnessThumbwheel.CurrentValue = 50.0;

            this.ContrastThumbwheel.Sensitivity = this.m_parent.m_preferences.imgAdjWheelSensitivity;
            this.ContrastThumbwheel.SetRange(0.0, 100.0);
            this.ContrastThumbwheel.CurrentValue = 50.0;

        }


        /// <summary>
        /// components owns the image list and the tooltip built on it in InitializeComponent, so
        /// disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the resource file and wires every event handler.
        /// BothImagesRadioButton starts checked, which matches the default of m_ApplyToSide.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageAdjustmentPanel));
            this.ImageAdjustmentsGroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ImageSidePanel = new System.Windows.Forms.Panel();
            this.ApplyToLabel = new System.Windows.Forms.Label();
            this.RightImageRadioButton = new System.Windows.Forms.RadioButton();
            this.BothImagesRadioButton = new System.Windows.Forms.RadioButton();
            this.LeftImageRadioButton = new System.Windows.Forms.RadioButton();
            this.DRAGroupBox = new System.Windows.Forms.GroupBox();
            this.comboBoxDraMethod = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lockDRA = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SetDRADefaultBtn = new System.Windows.Forms.Button();
            this.localDRARadio = new System.Windows.Forms.RadioButton();
            this.globalDRARadio = new System.Windows.Forms.RadioButton();
            this.noDRARadio = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ContrastResetLabel = new System.Windows.Forms.Button();
            this.ContrastUpLabel = new System.Windows.Forms.Button();
            this.ContrastDownLabel = new System.Windows.Forms.Button();
            this.ContrastThumbwheel = new SelviZa.ViewPlexLib.ThumbwheelControl();
            this.BrightnessPanel = new System.Windows.Forms.Panel();
            this.BrightnessResetLabel = new System.Windows.Forms.Button();
            this.BrightnessUpLabel = new System.Windows.Forms.Button();
            this.BrightnessThumbwheel = new SelviZa.ViewPlexLib.ThumbwheelControl();
            this.BrightnessDownLabel = new System.Windows.Forms.Button();
            this.ImageAdjustmentsPanelToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.InvertedStereoCheckBox = new System.Windows.Forms.CheckBox();
            this.EpipolarCorrectionCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ImageAdjContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.helpButton1 = new SelviZa.Forms.Controls.HelpButton();
            this.ImageAdjustmentsGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ImageSidePanel.SuspendLayout();
            this.DRAGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.BrightnessPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            //
            // ImageAdjustmentsGroupBox
            //
            this.ImageAdjustmentsGroupBox.Controls.Add(this.panel2);
            this.ImageAdjustmentsGroupBox.Controls.Add(this.panel1);
            this.ImageAdjustmentsGroupBox.Controls.Add(this.BrightnessPanel);
            resources.ApplyResources(this.ImageAdjustmentsGroupBox, "ImageAdjustmentsGroupBox");
            this.ImageAdjustmentsGroupBox.Name = "ImageAdjustmentsGroupBox";
            this.ImageAdjustmentsGroupBox.TabStop = false;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.ImageSidePanel);
            this.panel2.Controls.Add(this.DRAGroupBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            //
            // ImageSidePanel
            //
            this.ImageSidePanel.Controls.Add(this.ApplyToLabel);
            this.ImageSidePanel.Controls.Add(this.RightImageRadioButton);
            this.ImageSidePanel.Controls.Add(this.BothImagesRadioButton);
            this.ImageSidePanel.Controls.Add(this.LeftImageRadioButton);
            resources.ApplyResources(this.ImageSidePanel, "ImageSidePanel");
            this.ImageSidePanel.Name = "ImageSidePanel";
            //
            // ApplyToLabel
            //
            resources.ApplyResources(this.ApplyToLabel, "ApplyToLabel");
            this.ApplyToLabel.Name = "ApplyToLabel";
            //
            // RightImageRadioButton
            //
            resources.ApplyResources(this.RightImageRadioButton, "RightImageRadioButton");
            this.RightImageRadioButton.Name = "RightImageRadioButton";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.RightImageRadioButton, resources.GetString("RightImageRadioButton.ToolTip"));
            this.RightImageRadioButton.CheckedChanged += new System.EventHandler(this.LeftRightBoth_CheckedChanged);
            //
            // BothImagesRadioButton
            //
            resources.ApplyResources(this.BothImagesRadioButton, "BothImagesRadioButton");
            this.BothImagesRadioButton.Checked = true;
            this.BothImagesRadioButton.Name = "BothImagesRadioButton";
            this.BothImagesRadioButton.TabStop = true;
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.BothImagesRadioButton, resources.GetString("BothImagesRadioButton.ToolTip"));
            this.BothImagesRadioButton.CheckedChanged += new System.EventHandler(this.LeftRightBoth_CheckedChanged);
            //
            // LeftImageRadioButton
            //
            resources.ApplyResources(this.LeftImageRadioButton, "LeftImageRadioButton");
            this.LeftImageRadioButton.Name = "LeftImageRadioButton";
            this.LeftImageRadioButton.TabStop = true;
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.LeftImageRadioButton, resources.GetString("LeftImageRadioButton.ToolTip"));
            this.LeftImageRadioButton.CheckedChanged += new System.EventHandler(this.LeftRightBoth_CheckedChanged);
            //
            // DRAGroupBox
            //
            resources.ApplyResources(this.DRAGroupBox, "DRAGroupBox");
            this.DRAGroupBox.Controls.Add(this.comboBoxDraMethod);
            this.DRAGroupBox.Controls.Add(this.label1);
            this.DRAGroupBox.Controls.Add(this.lockDRA);
            this.DRAGroupBox.Controls.Add(this.SetDRADefaultBtn);
            this.DRAGroupBox.Controls.Add(this.localDRARadio);
            this.DRAGroupBox.Controls.Add(this.globalDRARadio);
            this.DRAGroupBox.Controls.Add(this.noDRARadio);
            this.DRAGroupBox.Name = "DRAGroupBox";
            this.DRAGroupBox.TabStop = false;
            //
            // comboBoxDraMethod
            //
            resources.ApplyResources(this.comboBoxDraMethod, "comboBoxDraMethod");
            this.comboBoxDraMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDraMethod.FormattingEnabled = true;
            this.comboBoxDraMethod.Name = "comboBoxDraMethod";
            this.comboBoxDraMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxDraMethod_SelectedIndexChanged);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // lockDRA
            //
            resources.ApplyResources(this.lockDRA, "lockDRA");
            this.lockDRA.ImageList = this.imageList1;
            this.lockDRA.Name = "lockDRA";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.lockDRA, resources.GetString("lockDRA.ToolTip"));
            this.lockDRA.CheckedChanged += new System.EventHandler(this.lockDRA_CheckedChanged);
            //
            // imageList1
            //
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "ContrastDown.bmp");
            this.imageList1.Images.SetKeyName(1, "ContrastUp.bmp");
            this.imageList1.Images.SetKeyName(2, "BrightnessDown.bmp");
            this.imageList1.Images.SetKeyName(3, "BrightnessUp.bmp");
            this.imageList1.Images.SetKeyName(4, "reset.bmp");
            this.imageList1.Images.SetKeyName(5, "Unlocked.ico");
            this.imageList1.Images.SetKeyName(6, "Locked.ico");
            //
            // SetDRADefaultBtn
            //
            resources.ApplyResources(this.SetDRADefaultBtn, "SetDRADefaultBtn");
            this.SetDRADefaultBtn.Name = "SetDRADefaultBtn";
            this.SetDRADefaultBtn.Click += new System.EventHandler(this.SetDRADefaultBtn_Click);
            //
            // localDRARadio
            //
            resources.ApplyResources(this.localDRARadio, "localDRARadio");
            this.localDRARadio.Name = "localDRARadio";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.localDRARadio, resources.GetString("localDRARadio.ToolTip"));
            this.localDRARadio.CheckedChanged += new System.EventHandler(this.DRA_CheckChanged);
            //
            // globalDRARadio
            //
            resources.ApplyResources(this.globalDRARadio, "globalDRARadio");
            this.globalDRARadio.Name = "globalDRARadio";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.globalDRARadio, resources.GetString("globalDRARadio.ToolTip"));
            this.globalDRARadio.CheckedChanged += new System.EventHandler(this.DRA_CheckChanged);
            //
            // noDRARadio
            //
            resources.ApplyResources(this.noDRARadio, "noDRARadio");
            this.noDRARadio.Name = "noDRARadio";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.noDRARadio, resources.GetString("noDRARadio.ToolTip"));
            this.noDRARadio.CheckedChanged += new System.EventHandler(this.DRA_CheckChanged);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.ContrastResetLabel);
            this.panel1.Controls.Add(this.ContrastUpLabel);
            this.panel1.Controls.Add(this.ContrastDownLabel);
            this.panel1.Controls.Add(this.ContrastThumbwheel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            //
            // ContrastResetLabel
            //
            resources.ApplyResources(this.ContrastResetLabel, "ContrastResetLabel");
            this.ContrastResetLabel.ImageList = this.imageList1;
            this.ContrastResetLabel.Name = "ContrastResetLabel";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.ContrastResetLabel, resources.GetString("ContrastResetLabel.ToolTip"));
            this.ContrastResetLabel.Click += new System.EventHandler(this.ResetLabel_Click);
            //
            // ContrastUpLabel
            //
            resources.ApplyResources(this.ContrastUpLabel, "ContrastUpLabel");
            this.ContrastUpLabel.ImageList = this.imageList1;
            this.ContrastUpLabel.Name = "ContrastUpLabel";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.ContrastUpLabel, resources.GetString("ContrastUpLabel.ToolTip"));
            this.ContrastUpLabel.Click += new System.EventHandler(this.IncreaseDecreaseLabel_Click);
            //
            // ContrastDownLabel
            //
            resources.ApplyResources(this.ContrastDownLabel, "ContrastDownLabel");
            this.ContrastDownLabel.ImageList = this.imageList1;
            this.ContrastDownLabel.Name = "ContrastDownLabel";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.ContrastDownLabel, resources.GetString("ContrastDownLabel.ToolTip"));
            this.ContrastDownLabel.Click += new System.EventHandler(this.IncreaseDecreaseLabel_Click);
            //
            // ContrastThumbwheel
            //
            resources.ApplyResources(this.ContrastThumbwheel, "ContrastThumbwheel");
            this.ContrastThumbwheel.HightlightColor = System.Drawing.SystemColors.ControlDark;
            this.ContrastThumbwheel.Name = "ContrastThumbwheel";
            this.ContrastThumbwheel.Orientation = SelviZa.ViewPlexLib.ThumbwheelControl.EnumOrientation.Horizontal;
            this.ContrastThumbwheel.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            this.ContrastThumbwheel.ProgressColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ContrastThumbwheel.ShowProgress = true;
            this.ContrastThumbwheel.ShowToolTip = false;
            this.ContrastThumbwheel.WheelColor = System.Drawing.SystemColors.ControlLightLight;
            this.ContrastThumbwheel.TrackingStarted += new System.EventHandler(this.ContrastThumbwheel_TrackingStarted);
            this.ContrastThumbwheel.TrackingStopped += new System.EventHandler(this.ContrastThumbwheel_TrackingStopped);
            this.ContrastThumbwheel.ValueChanged += new SelviZa.ViewPlexLib.ThumbwheelControl.ValueChangedEventHandler(this.ContrastThumbwheel_ValueChanged);
            //
            // BrightnessPanel
            //
            this.BrightnessPanel.Controls.Add(this.BrightnessResetLabel);
            this.BrightnessPanel.Controls.Add(this.BrightnessUpLabel);
            this.BrightnessPanel.Controls.Add(this.BrightnessThumbwheel);
            this.BrightnessPanel.Controls.Add(this.BrightnessDownLabel);
            resources.ApplyResources(this.BrightnessPanel, "BrightnessPanel");
            this.BrightnessPanel.Name = "BrightnessPanel";
            //
            // BrightnessResetLabel
            //
            resources.ApplyResources(this.BrightnessResetLabel, "BrightnessResetLabel");
            this.BrightnessResetLabel.ImageList = this.imageList1;
            this.BrightnessResetLabel.Name = "BrightnessResetLabel";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.BrightnessResetLabel, resources.GetString("BrightnessResetLabel.ToolTip"));
            this.BrightnessResetLabel.Click += new System.EventHandler(this.ResetLabel_Click);
            //
            // BrightnessUpLabel
            //
            resources.ApplyResources(this.BrightnessUpLabel, "BrightnessUpLabel");
            this.BrightnessUpLabel.ImageList = this.imageList1;
            this.BrightnessUpLabel.Name = "BrightnessUpLabel";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.BrightnessUpLabel, resources.GetString("BrightnessUpLabel.ToolTip"));
            this.BrightnessUpLabel.Click += new System.EventHandler(this.IncreaseDecreaseLabel_Click);
            //
            // BrightnessThumbwheel
            //
            resources.ApplyResources(this.BrightnessThumbwheel, "BrightnessThumbwheel");
            this.BrightnessThumbwheel.HightlightColor = System.Drawing.SystemColors.ControlDark;
            this.BrightnessThumbwheel.Name = "BrightnessThumbwheel";
            this.BrightnessThumbwheel.Orientation = SelviZa.ViewPlexLib.ThumbwheelControl.EnumOrientation.Horizontal;
            this.BrightnessThumbwheel.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            this.BrightnessThumbwheel.ProgressColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.BrightnessThumbwheel.ShowProgress = true;
            this.BrightnessThumbwheel.ShowToolTip = false;
            this.BrightnessThumbwheel.WheelColor = System.Drawing.SystemColors.ControlLightLight;
            this.BrightnessThumbwheel.TrackingStarted += new System.EventHandler(this.BrightnessThumbwheel_TrackingStarted);
            this.BrightnessThumbwheel.TrackingStopped += new System.EventHandler(this.BrightnessThumbwheel_TrackingStopped);
            this.BrightnessThumbwheel.ValueChanged += new SelviZa.ViewPlexLib.ThumbwheelControl.ValueChangedEventHandler(this.BrightnessThumbwheel_ValueChanged);
            //
            // BrightnessDownLabel
            //
            resources.ApplyResources(this.BrightnessDownLabel, "BrightnessDownLabel");
            this.BrightnessDownLabel.ImageList = this.imageList1;
            this.BrightnessDownLabel.Name = "BrightnessDownLabel";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.BrightnessDownLabel, resources.GetString("BrightnessDownLabel.ToolTip"));
            this.BrightnessDownLabel.Click += new System.EventHandler(this.IncreaseDecreaseLabel_Click);
            //
            // InvertedStereoCheckBox
            //
            resources.ApplyResources(this.InvertedStereoCheckBox, "InvertedStereoCheckBox");
            this.InvertedStereoCheckBox.Name = "InvertedStereoCheckBox";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.InvertedStereoCheckBox, resources.GetString("InvertedStereoCheckBox.ToolTip"));
            this.InvertedStereoCheckBox.CheckedChanged += new System.EventHandler(this.InvertedStereoCheckBox_CheckedChanged);
            //
            // EpipolarCorrectionCheckBox
            //
            resources.ApplyResources(this.EpipolarCorrectionCheckBox, "EpipolarCorrectionCheckBox");
            this.EpipolarCorrectionCheckBox.Name = "EpipolarCorrectionCheckBox";
            this.ImageAdjustmentsPanelToolTips.SetToolTip(this.EpipolarCorrectionCheckBox, resources.GetString("EpipolarCorrectionCheckBox.ToolTip"));
            this.EpipolarCorrectionCheckBox.CheckedChanged += new System.EventHandler(this.EpipolarCorrectionCheckBox_CheckedChanged);
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // panel5
            //
            this.panel5.Controls.Add(this.InvertedStereoCheckBox);
            this.panel5.Controls.Add(this.EpipolarCorrectionCheckBox);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            //
            // ImageAdjContextMenu
            //
            System.Windows.Forms.MenuItem[] ImageAdjMenuItems1 = new System.Windows.Forms.MenuItem[] {
            this.menuItem1};
            this.ImageAdjContextMenu.MenuItems.AddRange(ImageAdjMenuItems1);
            //
            // menuItem1
            //
            this.menuItem1.Index = 0;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Click += new System.EventHandler(this.AdjSensitivities_Click);
            //
            // helpButton1
            //
            resources.ApplyResources(this.helpButton1, "helpButton1");
            this.helpButton1.HelpFile = "imageadjustments.htm";
            this.helpButton1.HelpFolder = "viewplex";
            this.helpButton1.Name = "helpButton1";
            //
            // ImageAdjustmentPanel
            //
            resources.ApplyResources(this, "$this");
            this.ContextMenu = this.ImageAdjContextMenu;
            this.Controls.Add(this.helpButton1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ImageAdjustmentsGroupBox);
            this.Name = "ImageAdjustmentPanel";
            this.ImageAdjustmentsGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ImageSidePanel.ResumeLayout(false);
            this.DRAGroupBox.ResumeLayout(false);
            this.DRAGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.BrightnessPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The tracking flags are true only between a wheel's TrackingStarted and TrackingStopped.
        /// ValueChanged ignores events outside a drag.
        /// </summary>
        private bool m_TrackingBrightness;
        private bool m_TrackingContrast;
        /// <summary>
        /// Baselines captured when a drag starts. A side whose image is not loaded keeps the value
        /// left from an earlier drag.
        /// </summary>
        private double m_StartingLeftBrightness;
        private double m_StartingRightBrightness;
        private double m_StartingLeftContrast;
        private Panel panel2;
        private double m_StartingRightContrast;

        private Button BrightnessDownLabel;
        private Button BrightnessUpLabel;
        private Button BrightnessResetLabel;
        private Button ContrastDownLabel;
        private Button ContrastUpLabel;
        private Button ContrastResetLabel;
        private Forms.Controls.HelpButton helpButton1;
        /// <summary>
        /// Which image of the stereo pair brightness and contrast changes go to. It is chosen by
        /// the Left/Right/Both radio buttons.
        /// </summary>
        private enum EnumSide
        {
            left,
            right,
            both,
        }
        private enum EnumApplyMode
        {
            Current,
            Selected,
            All,
        }
        /// <summary>
        /// both matches BothImagesRadioButton being checked at startup.
        /// </summary>
        private EnumSide m_ApplyToSide = EnumSide.both;

        /// <summary>
        /// The item order must match the indices 0..4 used by SelectedStretchType: MinMax, Linear,
        /// StdDeviation, HistEqualization, Percentage.
        /// </summary>
        private void InitializeStringResources()
        {
            this.comboBoxDraMethod.Items.Clear();
            comboBoxDraMethod.Items.Add(ViewPlexResources.comboBoxDraMethod_MinMax);
            comboBoxDraMethod.Items.Add(ViewPlexResources.comboBoxDraMethod_Linear);
            comboBoxDraMethod.Items.Add(ViewPlexResources.comboBoxDraMethod_StdDeviation);
            comboBoxDraMethod.Items.Add(ViewPlexResources.comboBoxDraMethod_HistEqualization);
            comboBoxDraMethod.Items.Add(ViewPlexResources.comboBoxDraMethod_Percentage);
        }

        /// <summary>
        /// Sets the wheels from the parent's active viewport, not from any viewport passed to the
        /// caller. The wheels are enabled only if the chosen side has an image. For both, the two
        /// sides are averaged when both are loaded, e.g. left 0.4 and right 0.6 show 0.5. With no
        /// image loaded for the side, the wheels show 0.
        /// </summary>
        private void UpdateThumbWheelValues()
        {
            ViewPort vp = (ViewPort)m_parent.GetActiveViewPort();
            if (vp == null)
                return;
            double currentBrightness = 0;
            double currentContrast = 0;
            if (m_ApplyToSide == EnumSide.left)
            {
                BrightnessThumbwheel.Enabled = vp.IsLeftImageLoaded;
                ContrastThumbwheel.Enabled = vp.IsLeftImageLoaded;
                if (vp.IsLeftImageLoaded)
                {
                    currentBrightness = vp.LeftBrightness;
                    currentContrast = vp.LeftContrast;
                }
            }
            else if (m_ApplyToSide == EnumSide.right)
            {
                BrightnessThumbwheel.Enabled = vp.IsRightImageLoaded;
                ContrastThumbwheel.Enabled = vp.IsRightImageLoaded;
                if (vp.IsRightImageLoaded)
                {
                    currentBrightness = vp.RightBrightness;
                    currentContrast = vp.RightContrast;
                }
            }
            else
            {
                BrightnessThumbwheel.Enabled = vp.IsRightImageLoaded || vp.IsLeftImageLoaded;
                ContrastThumbwheel.Enabled = vp.IsRightImageLoaded || vp.IsLeftImageLoaded;
                if (vp.IsLeftImageLoaded && vp.IsRightImageLoaded)
                {
                    currentBrightness = (vp.LeftBrightness + vp.RightBrightness) / 2;
                    currentContrast = (vp.LeftContrast + vp.RightContrast) / 2;
                }
                else if (vp.IsLeftImageLoaded)
                {
                    currentBrightness = vp.LeftBrightness;
                    currentContrast = vp.LeftContrast;
                }
                else if (vp.IsRightImageLoaded)
                {
                    currentBrightness = vp.RightBrightness;
                    currentContrast = vp.RightContrast;
                }
            }
            // Sensitivity is scaled by the same factors the ValueChanged handlers use, so wheel
            // movement and the applied offset agree.
            BrightnessThumbwheel.Sensitivity = m_parent.m_preferences.imgAdjWheelSensitivity * vp.BrightnessContrastIncrement;
            BrightnessThumbwheel.SetRange(0, 1);
            BrightnessThumbwheel.CurrentValue = currentBrightness;

            ContrastThumbwheel.Sensitivity = m_parent.m_preferences.imgAdjWheelSensitivity * vp.BrightnessContrastIncrement;
            ContrastThumbwheel.SetRange(0, 1);
            ContrastThumbwheel.CurrentValue = currentContrast;
        }


        /// <summary>
        /// Any change of active viewport reloads the whole panel from the new one.
        /// </summary>
        public void ImageAdjustmentPanel_CurrentViewPortChanged(object sender, IViewPort vp)
        {
            UpdateValuesFromCurrentViewPort();
        }

        public void ImageAdjustmentPanel_ImageLoaded(object sender)
        {
            UpdateValuesFromCurrentViewPort();
        }

        /// <summary>
        /// Write-only. It enables the epipolar check box, and the next UpdateValuesFromViewPort
        /// call overrides the setting based on whether both images are loaded.
        /// </summary>
        public bool AllowEpipolarAdjustment
        {
            set
            {
                this.EpipolarCorrectionCheckBox.Enabled = value;
            }
        }

        /// <summary>
        /// True while controls are being set from a viewport. Change handlers check it so that
        /// these programmatic changes are not written back to the viewports.
        /// </summary>
        private bool _disableUpdate = false;
        /// <summary>
        /// Does nothing when vp is null or when it is called from a handler fired by its own
        /// programmatic changes. Controls that act on a pair (Both, epipolar, inverted stereo) need
        /// both images loaded. The single-side radio buttons need their own image.
        /// </summary>
        public void UpdateValuesFromViewPort(IViewPort vp)
        {
            if (_disableUpdate || vp == null)
                return;

            bool enabled = vp.IsLeftImageLoaded || vp.IsRightImageLoaded;

            LeftImageRadioButton.Enabled = vp.IsLeftImageLoaded;
            BothImagesRadioButton.Enabled = vp.IsLeftImageLoaded && vp.IsRightImageLoaded;
            RightImageRadioButton.Enabled = vp.IsRightImageLoaded;
            EpipolarCorrectionCheckBox.Enabled = vp.IsLeftImageLoaded && vp.IsRightImageLoaded;
            InvertedStereoCheckBox.Enabled = vp.IsLeftImageLoaded && vp.IsRightImageLoaded;

            BrightnessThumbwheel.ShowToolTip = enabled;
            ContrastThumbwheel.ShowToolTip = enabled;
            UpdateThumbWheelValues();

            // The concrete ViewPort is needed for the lock, stretch type and DRA queries below.
            ViewPort viewPort = (ViewPort)vp;

            this.noDRARadio.Enabled = enabled;
            this.globalDRARadio.Enabled = enabled;
            this.localDRARadio.Enabled = enabled;
            this.SetDRADefaultBtn.Enabled = enabled;
            this.comboBoxDraMethod.Enabled = enabled;
            // _disableUpdate keeps lockDRA_CheckedChanged from calling LockDRA on every selected
            // viewport when Checked changes here.
            _disableUpdate = true;
            lockDRA.Enabled = false;
            lockDRA.Checked = viewPort.IsLockDRA();

            // With _disableUpdate set, an index change here does not let the combo handler set
            // this stretch type on every selected viewport.
            SelectedStretchType = viewPort.RasterStretchType;
            _disableUpdate = false;

            // The remaining state is applied only when at least one image is loaded. Otherwise the
            // DRA controls stay disabled with whatever they last held.
            if (enabled)
            {
                _disableUpdate = true;
                EpipolarCorrectionCheckBox.Checked = vp.Epipolar;
                InvertedStereoCheckBox.Checked = vp.InvertStereo;
                // If the chosen side has no image, the panel switches to the side that does.
                // Example: side both with only the right image loaded selects Right and sets
                // m_ApplyToSide to right. The radio handler's refresh call returns at once because
                // the guard is set.
                if ((m_ApplyToSide == EnumSide.left || m_ApplyToSide == EnumSide.both) && !vp.IsLeftImageLoaded)
                {
                    RightImageRadioButton.Checked = true;
                    m_ApplyToSide = EnumSide.right;
                }
                else if ((m_ApplyToSide == EnumSide.right || m_ApplyToSide == EnumSide.both) && !vp.IsRightImageLoaded)
                {
                    LeftImageRadioButton.Checked = true;
                    m_ApplyToSide = EnumSide.left;
                }
                _disableUpdate = false;

                // Tooltips are refreshed with the guard cleared, after the side has been
                // corrected.
                UpdateToolTips(vp);

                _disableUpdate = true;
                // A viewport without a stretch shows None and disables the lock and method combo.
                // Otherwise the localized flag from GetDRAProperties picks Local, the only mode
                // where locking is enabled, or Global. The radio changes here reach
                // DRA_CheckChanged but return there because of the guard.
                if (!viewPort.hasStretch())
                {
                    this.noDRARadio.Checked = true;
                    this.lockDRA.Enabled = false;
                    this.lockDRA.Checked = false;
                    this.comboBoxDraMethod.Enabled = false;
                }
                else
                {
                    bool draProperty, backup;
                    viewPort.GetDRAProperties(out draProperty, out backup);
                    if (draProperty)
                    {
                        this.localDRARadio.Checked = true;
                        this.lockDRA.Enabled = true;
                    }
                    else
                    {
                        this.globalDRARadio.Checked = true;
                        this.lockDRA.Enabled = false;
                        this.lockDRA.Checked = false;
                    }
                }
                _disableUpdate = false;
            }
        }

        private void UpdateValuesFromCurrentViewPort()
        {
            UpdateValuesFromViewPort(m_parent.GetActiveViewPort());
        }

        /// <summary>
        /// Shows both sides as values scaled by 100, e.g. brightness 0.5 appears as 50, in the
        /// resource format strings.
        /// </summary>
        private void UpdateToolTips(IViewPort vp)
        {
            BrightnessThumbwheel.ToolTipText = string.Format(ViewPlexResources.ImageAdjustmentPanel_Brightness, vp.LeftBrightness * 100, vp.RightBrightness * 100);
            ContrastThumbwheel.ToolTipText = string.Format(ViewPlexResources.ImageAdjustmentPanel_Contrast, vp.LeftContrast * 100, vp.RightContrast * 100);
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well as the one being checked.
        /// Only the newly checked one updates the side and refreshes, so each click refreshes once.
        /// </summary>
        private void LeftRightBoth_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (!button.Checked)
                return;
            if (button == LeftImageRadioButton)
                m_ApplyToSide = EnumSide.left;
            else if (button == RightImageRadioButton)
                m_ApplyToSide = EnumSide.right;
            else
                m_ApplyToSide = EnumSide.both;
            UpdateValuesFromCurrentViewPort();
        }

        /// <summary>
        /// Applies only to the active viewport, not to all selected ones, and only when a full
        /// image pair is loaded.
        /// </summary>
        private void EpipolarCorrectionCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_disableUpdate)
            {
                IViewPort vp = m_parent.GetActiveViewPort();
                if (vp != null && vp.IsImagePairLoaded)
                {
                    vp.Epipolar = EpipolarCorrectionCheckBox.Checked;
                }
            }
        }

        /// <summary>
        /// Same rule as the epipolar box: active viewport only, pair loaded, and skipped while the
        /// guard is set.
        /// </summary>
        private void InvertedStereoCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!_disableUpdate)
            {
                IViewPort vp = m_parent.GetActiveViewPort();
                if (vp != null && vp.IsImagePairLoaded)
                {
                    vp.InvertStereo = InvertedStereoCheckBox.Checked;
                }
            }
        }

        /// <summary>
        /// Baselines come from the active viewport alone, yet ValueChanged applies them to every
        /// active viewport. All selected viewports therefore end up at the active one's starting
        /// value plus their own offset.
        /// </summary>
        private void BrightnessThumbwheel_TrackingStarted(object sender, System.EventArgs e)
        {
            IViewPort vp;
            bool haveVp = ((vp = m_parent.GetActiveViewPort()) != null);
            if (haveVp)
            {
                m_TrackingBrightness = true;
                if (vp.IsLeftImageLoaded)
                    m_StartingLeftBrightness = vp.LeftBrightness;
                if (vp.IsRightImageLoaded)
                    m_StartingRightBrightness = vp.RightBrightness;
            }
        }

        private void BrightnessThumbwheel_TrackingStopped(object sender, System.EventArgs e)
        {
            m_TrackingBrightness = false;
        }

        private void ContrastThumbwheel_TrackingStarted(object sender, System.EventArgs e)
        {
            IViewPort vp;
            bool haveVp = ((vp = m_parent.GetActiveViewPort()) != null);
            if (haveVp)
            {
                m_TrackingContrast = true;
                if (vp.IsLeftImageLoaded)
                    m_StartingLeftContrast = vp.LeftContrast;
                if (vp.IsRightImageLoaded)
                    m_StartingRightContrast = vp.RightContrast;
            }
        }

        private void ContrastThumbwheel_TrackingStopped(object sender, System.EventArgs e)
        {
            m_TrackingContrast = false;
        }

        /// <summary>
        /// The new value is always baseline plus offset, so val is taken as the movement since the
        /// drag began, and repeated events do not add up. Example: sensitivity 2, val 3 and
        /// increment 0.01 give 0.06, so a baseline of 0.5 becomes 0.56.
        /// </summary>
        private void BrightnessThumbwheel_ValueChanged(int val)
        {
            if (!m_TrackingBrightness) return;

            ArrayList vps = new ArrayList();
            ViewPortsActive(ref vps);

            double wheelSensitivity = m_parent.m_preferences.imgAdjWheelSensitivity;

            foreach (IViewPort vp in vps)
            {
                double adjustment = wheelSensitivity * val * vp.BrightnessContrastIncrement;

                switch (m_ApplyToSide)
                {
                    case EnumSide.left:
                        vp.LeftBrightness = m_StartingLeftBrightness + adjustment;
                        break;
                    case EnumSide.right:
                        vp.RightBrightness = m_StartingRightBrightness + adjustment;
                        break;
                    case EnumSide.both:
                        vp.LeftBrightness = m_StartingLeftBrightness + adjustment;
                        vp.RightBrightness = m_StartingRightBrightness + adjustment;
                        break;
                }
            }

            // Tooltips reflect the first active viewport only.
            if (vps.Count > 0)
                UpdateToolTips((IViewPort)vps[0]);
        }

        private void ContrastThumbwheel_ValueChanged(int val)
        {
            if (!m_TrackingContrast) return;

            ArrayList vps = new ArrayList();
            ViewPortsActive(ref vps);

            double wheelSensitivity = m_parent.m_preferences.imgAdjWheelSensitivity;

            foreach (IViewPort vp in vps)
            {
                double adjustment = wheelSensitivity * val * vp.BrightnessContrastIncrement;

                switch (m_ApplyToSide)
                {
                    case EnumSide.left:
                        vp.LeftContrast = m_StartingLeftContrast + adjustment;
                        break;
                    case EnumSide.right:
                        vp.RightContrast = m_StartingRightContrast + adjustment;
                        break;
                    case EnumSide.both:
                        vp.LeftContrast = m_StartingLeftContrast + adjustment;
                        vp.RightContrast = m_StartingRightContrast + adjustment;
                        break;
                }
            }

            if (vps.Count > 0)
                UpdateToolTips((IViewPort)vps[0]);
        }

        /// <summary>
        /// Direction is +1 for either Up button and -1 for anything else. The step is button
        /// sensitivity × direction × the viewport's increment, e.g. 5 × -1 × 0.01 = -0.05 for Down.
        /// Unlike the wheels, this is a relative adjustment of each viewport's current value.
        /// </summary>
        private void IncreaseDecreaseLabel_Click(object sender, EventArgs e)
        {
            int direction;
            if (sender == BrightnessUpLabel || sender == ContrastUpLabel)
                direction = 1;
            else
                direction = -1;
            ArrayList vps = new ArrayList();
            ViewPortsActive(ref vps);
            ViewPort.ImageSelection whichImages;
            if (m_ApplyToSide == EnumSide.left)
                whichImages = ViewPort.ImageSelection.Left;
            else if (EnumSide.right == m_ApplyToSide)
                whichImages = ViewPort.ImageSelection.Right;
            else
                whichImages = ViewPort.ImageSelection.Both;

            // Any sender that is not a brightness button is treated as contrast.
            bool isBrightness = (sender == BrightnessUpLabel || sender == BrightnessDownLabel);

            double increment = (double)m_parent.m_preferences.imgAdjButtonSensitivity * direction;

            if (isBrightness)
            {
                foreach (IViewPort vp in vps)
                    vp.AdjustBrightness(whichImages, increment * vp.BrightnessContrastIncrement);
            }
            else
            {
                foreach (IViewPort vp in vps)
                    vp.AdjustContrast(whichImages, increment * vp.BrightnessContrastIncrement);
            }
            // The wheels are resynchronized because the buttons change the values without going
            // through them.
            UpdateThumbWheelValues();
            if (vps.Count > 0)
                UpdateToolTips((IViewPort)vps[0]);
        }

        /// <summary>
        /// Resets the chosen side(s) of every active viewport to 0.5, the midpoint of the 0..1
        /// range the wheels use.
        /// </summary>
        private void ResetLabel_Click(object sender, EventArgs e)
        {
            ArrayList vps = new ArrayList();
            ViewPortsActive(ref vps);

            ViewPort.ImageSelection whichImages;
            if (m_ApplyToSide == EnumSide.left)
                whichImages = ViewPort.ImageSelection.Left;
            else if (EnumSide.right == m_ApplyToSide)
                whichImages = ViewPort.ImageSelection.Right;
            else
                whichImages = ViewPort.ImageSelection.Both;

            if (sender == BrightnessResetLabel)
            {
                foreach (IViewPort vp in vps)
                    vp.SetBrightness(whichImages, 0.5);
            }
            else
            {
                foreach (IViewPort vp in vps)
                    vp.SetContrast(whichImages, 0.5);

            }
            UpdateThumbWheelValues();
            if (vps.Count > 0)
                UpdateToolTips((IViewPort)vps[0]);
        }

        /// <summary>
        /// Clears the list and fills it with the selected viewports that are non-null and have at
        /// least one image loaded. An empty selection yields an empty list, and handlers then
        /// change nothing.
        /// </summary>
        private void ViewPortsActive(ref ArrayList vps)
        {
            vps.Clear();
            foreach (ViewPort vp in m_parent.m_SelectedViewPorts)
            {
                if (vp != null && (vp.IsLeftImageLoaded || vp.IsRightImageLoaded))
                    vps.Add(vp);
            }
        }

        /// <summary>
        /// The form is shown modeless with the shared preferences object. The handlers read the
        /// sensitivities from it on every event, so values held there take effect on the next wheel
        /// or button action.
        /// </summary>
        private void AdjSensitivities_Click(object sender, System.EventArgs e)
        {
            ImageAdjustSensitivityForm sensitivityForm = new ImageAdjustSensitivityForm(m_parent.m_preferences);
            sensitivityForm.Show();
        }

        private ContextMenu ImageAdjContextMenu;
        private MenuItem menuItem1;
        private GroupBox DRAGroupBox;
        private RadioButton noDRARadio;
        private RadioButton globalDRARadio;
        private RadioButton localDRARadio;
        private Button SetDRADefaultBtn;
        private Panel ImageSidePanel;
        private RadioButton RightImageRadioButton;
        private RadioButton BothImagesRadioButton;
        private RadioButton LeftImageRadioButton;
        private Label ApplyToLabel;
        private CheckBox lockDRA;
        private ComboBox comboBoxDraMethod;
        private Label label1;

        /// <summary>
        /// Ignores the button being unchecked and changes made while the guard is set. Each mode
        /// writes DRA properties and stretch flags to every active viewport and redraws it. None
        /// turns the second stretch flag off. Local sets the localized DRA property. Global clears
        /// it.
        /// </summary>
        private void DRA_CheckChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked == false || _disableUpdate)
                return;
            ArrayList vps = new ArrayList();
            ViewPortsActive(ref vps);

            this.comboBoxDraMethod.Enabled = !this.noDRARadio.Checked;
            // The lock is cleared on every mode change. Only the Local branch enables it again.
            this.lockDRA.Enabled = false;
            this.lockDRA.Checked = false;

            if (noDRARadio == rb)
            {
                foreach (ViewPort vp in vps)
                {
                    vp.SetDRAProperties(false, false);
                    vp.SetImageStretch(true, false);
                    vp.UpdateDisplay();
                }
            }
            else if (localDRARadio == rb)
            {
                foreach (ViewPort vp in vps)
                {
                    vp.SetDRAProperties(true, false);
                    vp.SetImageStretch(true, true);
                    vp.UpdateDisplay();
                    // Enabled inside the loop, so the lock stays disabled when no viewport is
                    // active.
                    lockDRA.Enabled = true;
                }

                // With no method selected, the preference default is chosen. That raises
                // SelectedIndexChanged, which applies the method to the active viewports because
                // the guard is clear.
                if (comboBoxDraMethod.SelectedIndex < 0)
                    SelectedStretchType = m_parent.m_preferences.draStretch;
            }
            else if (globalDRARadio == rb)
            {
                foreach (ViewPort vp in vps)
                {
                    vp.SetDRAProperties(false, false);
                    vp.SetImageStretch(true, true);
                    vp.UpdateDisplay();
                }
                if (comboBoxDraMethod.SelectedIndex < 0)
                    SelectedStretchType = m_parent.m_preferences.draStretch;
            }
        }

        /// <summary>
        /// Saves the current mode and method as preference defaults: stretching is on unless None
        /// is checked, and localized only when Local is checked.
        /// </summary>
        private void SetDRADefaultBtn_Click(object sender, EventArgs e)
        {
            m_parent.m_preferences.stretch8BitImages = !this.noDRARadio.Checked;
            m_parent.m_preferences.localizedDRA = this.localDRARadio.Checked;
            m_parent.m_preferences.draStretch = SelectedStretchType;
        }

        /// <summary>
        /// The colour and icon update before the guard check, so programmatic changes still show
        /// the right state. Image indices 6 and 5 are the Locked and Unlocked icons in imageList1.
        /// </summary>
        private void lockDRA_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            ArrayList vps = new ArrayList();
            ViewPortsActive(ref vps);

            lockDRA.BackColor = lockDRA.Checked ? Color.Azure : SystemColors.Control;
            lockDRA.ImageIndex = lockDRA.Checked ? 6 : 5;

            if (_disableUpdate)
                return;

            foreach (ViewPort vp in vps)
            {
                vp.LockDRA(cb.Checked);
                vp.Refresh();
            }
        }

        /// <summary>
        /// Maps combo indices 0..4 to stretch types, with no selection or any other index reading
        /// as dvo_stretch_other. The setter does the reverse, turning unlisted types into -1, which
        /// clears the selection. So dvo_stretch_other round-trips as other.
        /// </summary>
        private SelviZa.TALMETRA.Interop.dvoRasterStretchType SelectedStretchType
        {
            get
            {
                switch (comboBoxDraMethod.SelectedIndex)
                {
                    case 0:
                        return TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_min_max;
                    case 1:
                        return TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_linear;
                    case 2:
                        return TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_std_dev;
                    case 3:
                        return TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_hist_eq;
                    case 4:
                        return TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_percentage;
                    default:
                        return TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_other;
                }
            }
            set
            {
                SelviZa.TALMETRA.Interop.dvoRasterStretchType stretch = value;
                switch (stretch)
                {
                    case TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_min_max:
                        comboBoxDraMethod.SelectedIndex = 0;
                        break;
                    case TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_linear:
                        comboBoxDraMethod.SelectedIndex = 1;
                        break;
                    case TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_std_dev:
                        comboBoxDraMethod.SelectedIndex = 2;
                        break;
                    case TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_hist_eq:
                        comboBoxDraMethod.SelectedIndex = 3;
                        break;
                    case TALMETRA.Interop.dvoRasterStretchType.dvo_stretch_percentage:
                        comboBoxDraMethod.SelectedIndex = 4;
                        break;
                    default:
                        comboBoxDraMethod.SelectedIndex = -1;
                        break;

                }
            }
        }

        /// <summary>
        /// Applies the chosen method to every active viewport unless the index was set
        /// programmatically under the guard.
        /// </summary>
        private void comboBoxDraMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_disableUpdate == false)
            {
                ArrayList vps = new ArrayList();
                ViewPortsActive(ref vps);

                foreach (ViewPort vp in vps)
                {
                    vp.RasterStretchType = SelectedStretchType;
                    vp.Refresh();
                }
            }
        }
    }

}
