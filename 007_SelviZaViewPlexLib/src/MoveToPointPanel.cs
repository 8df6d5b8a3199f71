/*
 * A user control for moving to a point. Typed X/Y/Z ground coordinates are parsed through a
 * CoordinateFormatter and sent to ViewPlex.MoveToPoint, and they can be copied to or pasted from
 * the clipboard. Ground and left/right image readouts are rewritten by a one-shot timer, which
 * UpdateGPDisplay and UpdateIPDisplay start only when the matching live-update box is checked. The
 * roam group box drives an AutoPanImageSpace along a pan line built by ImageSpacePanLineGenerator.
 * Whenever the image selection or pattern changes, or the viewport is resized or rescaled, the
 * autopanner is stopped, disabled, reconfigured and rebuilt through ActivateWithCurrentState.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.LansaVel;
using DotNetWidgets;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexLib
{
	public partial class MoveToPointPanel : System.Windows.Forms.UserControl
	{
		#region Events and Delegates

		/// <summary>
		/// Raised by OnUnitTypeChanged on every UnitType assignment, even when the value is
		/// unchanged. The panel subscribes to it itself so the axis labels follow the unit type.
		/// </summary>
		public event EventHandler UnitTypeChanged = null;

		#endregion

		public enum EnumUnitType {Linear, Angular};

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// One-shot timer whose Elapsed handler is RefreshDisplay. Its SynchronizingObject is this
		/// control, so the handler runs on the UI thread and may write to the text boxes.
		/// </summary>
		private System.Timers.Timer updateDelayTimer;
        private PointMgr m_PointMgr;
        /// <summary>
        /// Start is only called while this is true, and RefreshDisplay sets it back to true when it
        /// finishes.
        /// </summary>
        private bool m_timerElapsed;
		private EnumUnitType m_UnitType;
		private IUnit m_HorizontalUnit;
		private IUnit m_VerticalUnit;
        private Panel panel4;
		private SelviZa.Forms.Controls.HelpButton HelpButton;
		/// <summary>
		/// Parses and formats the ground coordinates. Its horizontal unit and angle format are set
		/// in SetCoordinateSystem.
		/// </summary>
		private CoordinateFormatter m_formatter;
		ViewPlex m_parent;
		private PointMgr m_iLPointMgr;
		private System.Windows.Forms.Button MoveToDefButton;
		private System.Windows.Forms.Panel RoamPanel;
		private System.Windows.Forms.GroupBox RoamGroupBox;
		private System.Windows.Forms.Panel GroundPtPanel;
		private System.Windows.Forms.GroupBox moveToPointGroupBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox ZValue;
        private System.Windows.Forms.Label UnitLabelZ;
        private System.Windows.Forms.Label ZLabel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox YValue;
        private System.Windows.Forms.Label UnitLabelY;
        private System.Windows.Forms.Label YLabel;
        private System.Windows.Forms.CheckBox LiveUpdateCheckbox;
		private System.Windows.Forms.Button MoveToButton;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox XValue;
        private System.Windows.Forms.Label UnitLabelX;
        private System.Windows.Forms.Label Xlabel;
		private System.Windows.Forms.Panel ImagePtPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TextBox RImg_Y;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.TextBox RImg_X;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TextBox LImg_Y;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.TextBox LImg_X;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox LiveUpdateImage;
		private DotNetMenuProvider dotNetMenuProvider1;
		private System.Windows.Forms.Panel RoamToolBarPanel;
		private System.Windows.Forms.Panel RoamSpeedPanel;
        private Button SpeedResetButton;
        private Button SpeedUpButton;
		private ThumbwheelControl RoamSpeedThumbwheel;
        private Button SpeedDownButton;
        private ImageList roamToolbarIcons;
		private DotNetToolbarButtonItem HorizontalPathBtn;
		private DotNetToolbarButtonItem StartOfPathBtn;
		private DotNetToolbarButtonItem StartPauseBtn;
		private DotNetToolbarButtonItem StopRoamBtn;
		private DotNetToolbarButtonItem EndOfPathBtn;
		private DotNetToolbarButtonItem BackwardsDirectionBtn;
		private DotNetToolbarButtonItem ForwardMotionBtn;
		private DotNetToolbarButtonItem VerticalPathBtn;
		private DotNetToolbar RoamToolBar;
		private PointMgr m_iRPointMgr;
        /// <summary>
        /// Shared by every roam handler. Its viewport, imageSelection, Pattern and increment
        /// together determine the current pan path and speed.
        /// </summary>
        private AutoPanImageSpace m_autoPanner;
        private Panel ActivateRoamPanel;
		private CheckBox ActivateRoamButton;
        private DotNetToolbarButtonItem PanLeftBtn;
        private DotNetToolbarButtonItem PanRightBtn;
        private ToolTip roamToolTip;
        /// <summary>
        /// Increment captured when a thumbwheel drag begins; ValueChanged offsets from this base
        /// instead of from the current increment.
        /// </summary>
        private double starting_increment_value;
        /// <summary>
        /// Whether the active viewport has a left image; RefreshDisplay shows left image
        /// coordinates only when this is true. m_rightLoaded plays the same role for the right
        /// image.
        /// </summary>
        private bool m_leftLoaded;
		private System.Windows.Forms.Button buttonPaste;
		private System.Windows.Forms.Button buttonCopy;
		private bool m_rightLoaded;

		#region Public Properties

		/// <summary>
		/// Follow receives the backing field by reference together with UpdateGPDisplay, whose (x,
		/// y, z, adjusted) signature matches the display-update callbacks.
		/// </summary>
		public PointMgr PointManager
		{
			get 
			{
				return m_PointMgr;
			}
			set
			{
				Follow(ref m_PointMgr, value, UpdateGPDisplay);
			}
		}

		/// <summary>
		/// Both image point managers are given UpdateIPDisplay, so a change to either one schedules
		/// the same combined image readout refresh.
		/// </summary>
		public PointMgr LeftImagePointManager
		{
			get
			{
				return m_iLPointMgr;
			}
			set
			{
				Follow(ref m_iLPointMgr, value, UpdateIPDisplay);
			}
		}

		public PointMgr RightImagePointManager
		{
			get
			{
				return m_iRPointMgr;
			}
			set
			{
				Follow(ref m_iRPointMgr, value, UpdateIPDisplay);
			}
		}

		/// <summary>
		/// The constructor stores its parent straight into m_parent. The four viewport and image
		/// events are therefore hooked up only when this property is assigned.
		/// </summary>
		public ViewPlex ViewPlex
		{
			get
			{
				return m_parent;
			}
			set
			{
				m_parent = value;
				m_parent.ActiveViewPortChanged += 
					new ViewPlex.ViewPortActionHandler(this.MoveToPointPanel_ViewPortChanged);
				m_parent.ViewPortMeasureModeChanged +=
					new ViewPlex.ViewPortActionHandler(this.MoveToPointPanel_ViewPortChanged);
				m_parent.ImageLoaded +=
					new ViewPlex.ImageLoadedHandler(MoveToPointPanel_ImageLoaded);
				m_parent.ViewPortCreated += 
					new ViewPlex.ViewPortActionHandler(this.MoveToPointPanel_ViewPortCreated);
			}
		}

		/// <summary>
		/// The setter always raises UnitTypeChanged, which makes MoveToPointPanel_UnitTypeChanged
		/// swap the X/Y/Z labels.
		/// </summary>
		public EnumUnitType UnitType
		{
			get
			{
				return m_UnitType;
			}
			set
			{
				m_UnitType = value;
				this.OnUnitTypeChanged();
			}
		}

		/// <summary>
		/// A null unit leaves the labels and UnitType as they were. The label text comes from
		/// m_formatter, so the formatter's unit must already be set, which is why
		/// SetCoordinateSystem assigns it first. Only ILinearUnit instances count as Linear; any
		/// other unit is treated as Angular.
		/// </summary>
		public IUnit HorizontalUnit
		{
			get
			{
				return m_HorizontalUnit;
			}
			set
			{
				m_HorizontalUnit = value;
				if(m_HorizontalUnit != null)
				{
					if(m_HorizontalUnit is ILinearUnit)
					{
						this.UnitLabelX.Text = this.UnitLabelY.Text = this.m_formatter.GetPreferredHorizontalUnitName();
						this.UnitType = EnumUnitType.Linear;
					}
					else
					{
						this.UnitLabelX.Text = this.UnitLabelY.Text = this.m_formatter.GetPreferredHorizontalUnitName();
						this.UnitType = EnumUnitType.Angular;
					}
				}
			}
		}
 
		/// <summary>
		/// Shows the vertical unit's name on the Z label, or "none" when there is no vertical unit
		/// (for example, a two-dimensional coordinate system).
		/// </summary>
		public IUnit VerticalUnit
		{
			get
			{
				return m_VerticalUnit;
			}
			set
			{
				m_VerticalUnit = value;
				if(m_VerticalUnit != null)
				{
					UnitLabelZ.Text = m_VerticalUnit.Name;
				}
				else
				{
					UnitLabelZ.Text = "none";
				}
			}
		}

		/// <summary>
		/// Reports and sets whether the roam check box can be used.
		/// </summary>
		public bool AutoPanEnabled
		{
			get
			{
				return ActivateRoamButton.Enabled;
			}
			set
			{
				// Unchecking happens while the box is still enabled, so its CheckedChanged handler
				// stops the autopanner and unhooks the viewport before the box is disabled.
				if(!value && ActivateRoamButton.Enabled && ActivateRoamButton.Checked)
				{
					//need to turn auto pan off
					ActivateRoamButton.Checked = false;  
				}
				ActivateRoamButton.Enabled = value;
			}
		}

		#endregion

        /// <summary>
        /// The order matters. InitializeComponent creates the controls and the timer before they
        /// are configured, and InitializeStringResources then gives the toolbar buttons their tool
        /// tips.
        /// </summary>
        public MoveToPointPanel(ViewPlex parent)
        {
			InitializeComponent();
			InitializeStringResources();

			this.m_parent = parent;

			this.m_timerElapsed = true;
            m_HorizontalUnit = null;
			m_VerticalUnit = null;
            m_formatter = new CoordinateFormatter();

            // AutoReset is false, so each Start gives exactly one RefreshDisplay call about 200 ms
            // later.
            this.updateDelayTimer.Elapsed += new System.Timers.ElapsedEventHandler(RefreshDisplay);
            updateDelayTimer.AutoReset = false;

            this.updateDelayTimer.Interval = 200;

            // The handler is attached before UnitType is assigned, so the initial Linear
            // assignment already sets the linear axis labels.
            this.UnitTypeChanged += new System.EventHandler(this.MoveToPointPanel_UnitTypeChanged);
			this.UnitType = EnumUnitType.Linear;

            // The autopanner works on the parent ViewPlex. If it raises AutoPanForceDisabled,
            // AutoPanOff unchecks the roam box, which runs the normal deactivation path.
            m_autoPanner = new AutoPanImageSpace(m_parent);
            m_autoPanner.AutoPanForceDisabled += new AutoPanImageSpace.AutoPanForceDisabledHandler(AutoPanOff);
            // The thumbwheel is registered with AddMessageReceiver only when not in design mode.
            if(!DesignMode)
            {
                ViewPlex.AddMessageReceiver(RoamSpeedThumbwheel);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the image list and tool tip created with it in InitializeComponent.
			if( disposing )
			{
				if(components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveToPointPanel));
            this.updateDelayTimer = new System.Timers.Timer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.MoveToDefButton = new System.Windows.Forms.Button();
            this.HelpButton = new SelviZa.Forms.Controls.HelpButton();
            this.RoamPanel = new System.Windows.Forms.Panel();
            this.RoamGroupBox = new System.Windows.Forms.GroupBox();
            this.ActivateRoamPanel = new System.Windows.Forms.Panel();
            this.ActivateRoamButton = new System.Windows.Forms.CheckBox();
            this.RoamSpeedPanel = new System.Windows.Forms.Panel();
            this.SpeedResetButton = new System.Windows.Forms.Button();
            this.roamToolbarIcons = new System.Windows.Forms.ImageList(this.components);
            this.SpeedUpButton = new System.Windows.Forms.Button();
            this.RoamSpeedThumbwheel = new SelviZa.ViewPlexLib.ThumbwheelControl();
            this.SpeedDownButton = new System.Windows.Forms.Button();
            this.RoamToolBarPanel = new System.Windows.Forms.Panel();
            this.RoamToolBar = new DotNetWidgets.DotNetToolbar();
            this.PanLeftBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.PanRightBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.HorizontalPathBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.VerticalPathBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.StartOfPathBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.StartPauseBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.StopRoamBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.EndOfPathBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.BackwardsDirectionBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ForwardMotionBtn = new DotNetWidgets.DotNetToolbarButtonItem();
            this.GroundPtPanel = new System.Windows.Forms.Panel();
            this.moveToPointGroupBox = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ZValue = new System.Windows.Forms.TextBox();
            this.UnitLabelZ = new System.Windows.Forms.Label();
            this.ZLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.YValue = new System.Windows.Forms.TextBox();
            this.UnitLabelY = new System.Windows.Forms.Label();
            this.YLabel = new System.Windows.Forms.Label();
            this.LiveUpdateCheckbox = new System.Windows.Forms.CheckBox();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.MoveToButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.XValue = new System.Windows.Forms.TextBox();
            this.UnitLabelX = new System.Windows.Forms.Label();
            this.Xlabel = new System.Windows.Forms.Label();
            this.ImagePtPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.RImg_Y = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.RImg_X = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.LImg_Y = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.LImg_X = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LiveUpdateImage = new System.Windows.Forms.CheckBox();
            this.dotNetMenuProvider1 = new DotNetWidgets.DotNetMenuProvider();
            this.roamToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.updateDelayTimer)).BeginInit();
            this.panel4.SuspendLayout();
            this.RoamPanel.SuspendLayout();
            this.RoamGroupBox.SuspendLayout();
            this.ActivateRoamPanel.SuspendLayout();
            this.RoamSpeedPanel.SuspendLayout();
            this.RoamToolBarPanel.SuspendLayout();
            this.GroundPtPanel.SuspendLayout();
            this.moveToPointGroupBox.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ImagePtPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateDelayTimer
            // 
            this.updateDelayTimer.AutoReset = false;
            this.updateDelayTimer.Enabled = true;
            this.updateDelayTimer.SynchronizingObject = this;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.MoveToDefButton);
            this.panel4.Controls.Add(this.HelpButton);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // MoveToDefButton
            // 
            resources.ApplyResources(this.MoveToDefButton, "MoveToDefButton");
            this.MoveToDefButton.Name = "MoveToDefButton";
            this.MoveToDefButton.Click += new System.EventHandler(this.MoveToDefButton_Click);
            // 
            // HelpButton
            // 
            resources.ApplyResources(this.HelpButton, "HelpButton");
            this.HelpButton.HelpFile = "movecursor.htm";
            this.HelpButton.HelpFolder = "viewplex";
            this.HelpButton.Name = "HelpButton";
            // 
            // RoamPanel
            // 
            this.RoamPanel.Controls.Add(this.RoamGroupBox);
            resources.ApplyResources(this.RoamPanel, "RoamPanel");
            this.RoamPanel.Name = "RoamPanel";
            // 
            // RoamGroupBox
            // 
            this.RoamGroupBox.Controls.Add(this.ActivateRoamPanel);
            this.RoamGroupBox.Controls.Add(this.RoamSpeedPanel);
            this.RoamGroupBox.Controls.Add(this.RoamToolBarPanel);
            resources.ApplyResources(this.RoamGroupBox, "RoamGroupBox");
            this.RoamGroupBox.Name = "RoamGroupBox";
            this.RoamGroupBox.TabStop = false;
            // 
            // ActivateRoamPanel
            // 
            this.ActivateRoamPanel.Controls.Add(this.ActivateRoamButton);
            resources.ApplyResources(this.ActivateRoamPanel, "ActivateRoamPanel");
            this.ActivateRoamPanel.Name = "ActivateRoamPanel";
            // 
            // ActivateRoamButton
            // 
            resources.ApplyResources(this.ActivateRoamButton, "ActivateRoamButton");
            this.ActivateRoamButton.Name = "ActivateRoamButton";
            this.roamToolTip.SetToolTip(this.ActivateRoamButton, resources.GetString("ActivateRoamButton.ToolTip"));
            this.ActivateRoamButton.CheckedChanged += new System.EventHandler(this.ActivateRoamButton_CheckedChanged);
            // 
            // RoamSpeedPanel
            // 
            this.RoamSpeedPanel.Controls.Add(this.SpeedResetButton);
            this.RoamSpeedPanel.Controls.Add(this.SpeedUpButton);
            this.RoamSpeedPanel.Controls.Add(this.RoamSpeedThumbwheel);
            this.RoamSpeedPanel.Controls.Add(this.SpeedDownButton);
            resources.ApplyResources(this.RoamSpeedPanel, "RoamSpeedPanel");
            this.RoamSpeedPanel.Name = "RoamSpeedPanel";
            // 
            // SpeedResetButton
            // 
            resources.ApplyResources(this.SpeedResetButton, "SpeedResetButton");
            this.SpeedResetButton.ImageList = this.roamToolbarIcons;
            this.SpeedResetButton.Name = "SpeedResetButton";
            this.roamToolTip.SetToolTip(this.SpeedResetButton, resources.GetString("SpeedResetButton.ToolTip"));
            this.SpeedResetButton.Click += new System.EventHandler(this.SpeedResetButton_Click);
            // 
            // roamToolbarIcons
            // 
            this.roamToolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("roamToolbarIcons.ImageStream")));
            this.roamToolbarIcons.TransparentColor = System.Drawing.Color.Magenta;
            this.roamToolbarIcons.Images.SetKeyName(0, "");
            this.roamToolbarIcons.Images.SetKeyName(1, "");
            this.roamToolbarIcons.Images.SetKeyName(2, "");
            this.roamToolbarIcons.Images.SetKeyName(3, "");
            this.roamToolbarIcons.Images.SetKeyName(4, "");
            this.roamToolbarIcons.Images.SetKeyName(5, "");
            this.roamToolbarIcons.Images.SetKeyName(6, "");
            this.roamToolbarIcons.Images.SetKeyName(7, "");
            this.roamToolbarIcons.Images.SetKeyName(8, "");
            this.roamToolbarIcons.Images.SetKeyName(9, "Roam_HorizontalPath.bmp");
            this.roamToolbarIcons.Images.SetKeyName(10, "Roam_VerticalPath.bmp");
            this.roamToolbarIcons.Images.SetKeyName(11, "");
            this.roamToolbarIcons.Images.SetKeyName(12, "");
            // 
            // SpeedUpButton
            // 
            resources.ApplyResources(this.SpeedUpButton, "SpeedUpButton");
            this.SpeedUpButton.ImageList = this.roamToolbarIcons;
            this.SpeedUpButton.Name = "SpeedUpButton";
            this.roamToolTip.SetToolTip(this.SpeedUpButton, resources.GetString("SpeedUpButton.ToolTip"));
            this.SpeedUpButton.Click += new System.EventHandler(this.SpeedUpButton_Click);
            // 
            // RoamSpeedThumbwheel
            // 
            resources.ApplyResources(this.RoamSpeedThumbwheel, "RoamSpeedThumbwheel");
            this.RoamSpeedThumbwheel.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.RoamSpeedThumbwheel.HightlightColor = System.Drawing.SystemColors.ControlDark;
            this.RoamSpeedThumbwheel.Name = "RoamSpeedThumbwheel";
            this.RoamSpeedThumbwheel.Orientation = SelviZa.ViewPlexLib.ThumbwheelControl.EnumOrientation.Horizontal;
            this.RoamSpeedThumbwheel.ProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            this.RoamSpeedThumbwheel.ProgressColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(200)))));
            this.RoamSpeedThumbwheel.ShowProgress = true;
            this.RoamSpeedThumbwheel.ShowToolTip = true;
            this.roamToolTip.SetToolTip(this.RoamSpeedThumbwheel, resources.GetString("RoamSpeedThumbwheel.ToolTip"));
            this.RoamSpeedThumbwheel.WheelColor = System.Drawing.SystemColors.ControlLightLight;
            this.RoamSpeedThumbwheel.TrackingStarted += new System.EventHandler(this.RoamSpeedThumbwheel_TrackingStarted);
            this.RoamSpeedThumbwheel.TrackingStopped += new System.EventHandler(this.RoamSpeedThumbwheel_TrackingStopped);
            this.RoamSpeedThumbwheel.ValueChanged += new SelviZa.ViewPlexLib.ThumbwheelControl.ValueChangedEventHandler(this.RoamSpeedThumbwheel_ValueChanged);
            // 
            // SpeedDownButton
            // 
            resources.ApplyResources(this.SpeedDownButton, "SpeedDownButton");
            this.SpeedDownButton.ImageList = this.roamToolbarIcons;
            this.SpeedDownButton.Name = "SpeedDownButton";
            this.roamToolTip.SetToolTip(this.SpeedDownButton, resources.GetString("SpeedDownButton.ToolTip"));
            this.SpeedDownButton.Click += new System.EventHandler(this.SpeedDownButton_Click);
            // 
            // RoamToolBarPanel
            // 
            this.RoamToolBarPanel.Controls.Add(this.RoamToolBar);
            resources.ApplyResources(this.RoamToolBarPanel, "RoamToolBarPanel");
            this.RoamToolBarPanel.Name = "RoamToolBarPanel";
            // 
            // RoamToolBar
            // 
            this.RoamToolBar.Buttons.Add(this.PanLeftBtn);
            this.RoamToolBar.Buttons.Add(this.PanRightBtn);
            this.RoamToolBar.Buttons.Add(this.HorizontalPathBtn);
            this.RoamToolBar.Buttons.Add(this.VerticalPathBtn);
            this.RoamToolBar.Buttons.Add(this.StartOfPathBtn);
            this.RoamToolBar.Buttons.Add(this.StartPauseBtn);
            this.RoamToolBar.Buttons.Add(this.StopRoamBtn);
            this.RoamToolBar.Buttons.Add(this.EndOfPathBtn);
            this.RoamToolBar.Buttons.Add(this.BackwardsDirectionBtn);
            this.RoamToolBar.Buttons.Add(this.ForwardMotionBtn);
            this.RoamToolBar.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.RoamToolBar, "RoamToolBar");
            this.RoamToolBar.ImageList = this.roamToolbarIcons;
            this.RoamToolBar.Name = "RoamToolBar";
            this.RoamToolBar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.RoamToolBar_ButtonClick);
            // 
            // PanLeftBtn
            // 
            this.PanLeftBtn.Enabled = false;
            this.PanLeftBtn.ImageIndex = 11;
            // 
            // PanRightBtn
            // 
            this.PanRightBtn.Enabled = false;
            this.PanRightBtn.ImageIndex = 12;
            // 
            // HorizontalPathBtn
            // 
            this.HorizontalPathBtn.BeginGroup = true;
            this.HorizontalPathBtn.Enabled = false;
            this.HorizontalPathBtn.ImageIndex = 9;
            // 
            // VerticalPathBtn
            // 
            this.VerticalPathBtn.Enabled = false;
            this.VerticalPathBtn.ImageIndex = 10;
            // 
            // StartOfPathBtn
            // 
            this.StartOfPathBtn.BeginGroup = true;
            this.StartOfPathBtn.Enabled = false;
            this.StartOfPathBtn.ImageIndex = 2;
            // 
            // StartPauseBtn
            // 
            this.StartPauseBtn.Enabled = false;
            this.StartPauseBtn.ImageIndex = 1;
            // 
            // StopRoamBtn
            // 
            this.StopRoamBtn.Enabled = false;
            this.StopRoamBtn.ImageIndex = 0;
            // 
            // EndOfPathBtn
            // 
            this.EndOfPathBtn.Enabled = false;
            this.EndOfPathBtn.ImageIndex = 3;
            // 
            // BackwardsDirectionBtn
            // 
            this.BackwardsDirectionBtn.BeginGroup = true;
            this.BackwardsDirectionBtn.Enabled = false;
            this.BackwardsDirectionBtn.ImageIndex = 4;
            // 
            // ForwardMotionBtn
            // 
            this.ForwardMotionBtn.Enabled = false;
            this.ForwardMotionBtn.ImageIndex = 5;
            // 
            // GroundPtPanel
            // 
            this.GroundPtPanel.Controls.Add(this.moveToPointGroupBox);
            resources.ApplyResources(this.GroundPtPanel, "GroundPtPanel");
            this.GroundPtPanel.Name = "GroundPtPanel";
            // 
            // moveToPointGroupBox
            // 
            this.moveToPointGroupBox.Controls.Add(this.panel3);
            this.moveToPointGroupBox.Controls.Add(this.panel2);
            this.moveToPointGroupBox.Controls.Add(this.LiveUpdateCheckbox);
            this.moveToPointGroupBox.Controls.Add(this.buttonPaste);
            this.moveToPointGroupBox.Controls.Add(this.buttonCopy);
            this.moveToPointGroupBox.Controls.Add(this.MoveToButton);
            this.moveToPointGroupBox.Controls.Add(this.panel1);
            resources.ApplyResources(this.moveToPointGroupBox, "moveToPointGroupBox");
            this.moveToPointGroupBox.Name = "moveToPointGroupBox";
            this.moveToPointGroupBox.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ZValue);
            this.panel3.Controls.Add(this.UnitLabelZ);
            this.panel3.Controls.Add(this.ZLabel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // ZValue
            // 
            resources.ApplyResources(this.ZValue, "ZValue");
            this.ZValue.Name = "ZValue";
            this.ZValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // UnitLabelZ
            // 
            resources.ApplyResources(this.UnitLabelZ, "UnitLabelZ");
            this.UnitLabelZ.Name = "UnitLabelZ";
            // 
            // ZLabel
            // 
            resources.ApplyResources(this.ZLabel, "ZLabel");
            this.ZLabel.Name = "ZLabel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.YValue);
            this.panel2.Controls.Add(this.UnitLabelY);
            this.panel2.Controls.Add(this.YLabel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // YValue
            // 
            resources.ApplyResources(this.YValue, "YValue");
            this.YValue.Name = "YValue";
            this.YValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // UnitLabelY
            // 
            resources.ApplyResources(this.UnitLabelY, "UnitLabelY");
            this.UnitLabelY.Name = "UnitLabelY";
            // 
            // YLabel
            // 
            resources.ApplyResources(this.YLabel, "YLabel");
            this.YLabel.Name = "YLabel";
            // 
            // LiveUpdateCheckbox
            // 
            resources.ApplyResources(this.LiveUpdateCheckbox, "LiveUpdateCheckbox");
            this.LiveUpdateCheckbox.Name = "LiveUpdateCheckbox";
            this.LiveUpdateCheckbox.CheckedChanged += new System.EventHandler(this.LiveUpdateCheckbox_CheckedChanged);
            // 
            // buttonPaste
            // 
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.Name = "buttonPaste";
            this.roamToolTip.SetToolTip(this.buttonPaste, resources.GetString("buttonPaste.ToolTip"));
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.roamToolTip.SetToolTip(this.buttonCopy, resources.GetString("buttonCopy.ToolTip"));
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // MoveToButton
            // 
            resources.ApplyResources(this.MoveToButton, "MoveToButton");
            this.MoveToButton.Name = "MoveToButton";
            this.MoveToButton.Click += new System.EventHandler(this.MoveToButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.XValue);
            this.panel1.Controls.Add(this.UnitLabelX);
            this.panel1.Controls.Add(this.Xlabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // XValue
            // 
            resources.ApplyResources(this.XValue, "XValue");
            this.XValue.Name = "XValue";
            this.XValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            // 
            // UnitLabelX
            // 
            resources.ApplyResources(this.UnitLabelX, "UnitLabelX");
            this.UnitLabelX.Name = "UnitLabelX";
            // 
            // Xlabel
            // 
            resources.ApplyResources(this.Xlabel, "Xlabel");
            this.Xlabel.Name = "Xlabel";
            // 
            // ImagePtPanel
            // 
            this.ImagePtPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ImagePtPanel, "ImagePtPanel");
            this.ImagePtPanel.Name = "ImagePtPanel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.LiveUpdateImage);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.groupBox3.Controls.Add(this.panel8);
            this.groupBox3.Controls.Add(this.panel6);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.RImg_Y);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.label8);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // RImg_Y
            // 
            resources.ApplyResources(this.RImg_Y, "RImg_Y");
            this.RImg_Y.Name = "RImg_Y";
            this.RImg_Y.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.RImg_X);
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.label6);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // RImg_X
            // 
            resources.ApplyResources(this.RImg_X, "RImg_X");
            this.RImg_X.Name = "RImg_X";
            this.RImg_X.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.panel5);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.LImg_Y);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.label5);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // LImg_Y
            // 
            resources.ApplyResources(this.LImg_Y, "LImg_Y");
            this.LImg_Y.Name = "LImg_Y";
            this.LImg_Y.ReadOnly = true;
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
            // panel5
            // 
            this.panel5.Controls.Add(this.LImg_X);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label2);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // LImg_X
            // 
            resources.ApplyResources(this.LImg_X, "LImg_X");
            this.LImg_X.Name = "LImg_X";
            this.LImg_X.ReadOnly = true;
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
            // LiveUpdateImage
            // 
            resources.ApplyResources(this.LiveUpdateImage, "LiveUpdateImage");
            this.LiveUpdateImage.Name = "LiveUpdateImage";
            this.LiveUpdateImage.CheckedChanged += new System.EventHandler(this.LiveUpdateImage_CheckedChanged);
            // 
            // dotNetMenuProvider1
            // 
            this.dotNetMenuProvider1.OwnerForm = null;
            // 
            // MoveToPointPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ImagePtPanel);
            this.Controls.Add(this.GroundPtPanel);
            this.Controls.Add(this.RoamPanel);
            this.Controls.Add(this.panel4);
            this.Name = "MoveToPointPanel";
            ((System.ComponentModel.ISupportInitialize)(this.updateDelayTimer)).EndInit();
            this.panel4.ResumeLayout(false);
            this.RoamPanel.ResumeLayout(false);
            this.RoamGroupBox.ResumeLayout(false);
            this.ActivateRoamPanel.ResumeLayout(false);
            this.RoamSpeedPanel.ResumeLayout(false);
            this.RoamToolBarPanel.ResumeLayout(false);
            this.GroundPtPanel.ResumeLayout(false);
            this.moveToPointGroupBox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ImagePtPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Standard raise pattern: the null check skips raising when nothing is subscribed.
		/// </summary>
		protected virtual void OnUnitTypeChanged()
		{
			if (this.UnitTypeChanged != null)
				this.UnitTypeChanged(this, new EventArgs());
		}

		/// <summary>
		/// Picks the angular or linear resource strings for the three axis labels, based on the
		/// stored unit type.
		/// </summary>
		protected void MoveToPointPanel_UnitTypeChanged(object sender, System.EventArgs e)
		{
			if(m_UnitType == EnumUnitType.Angular)
			{
				Xlabel.Text = ViewPlexResources.MoveToPointPanel_Ang_X;
				YLabel.Text = ViewPlexResources.MoveToPointPanel_Ang_Y;
				ZLabel.Text = ViewPlexResources.MoveToPointPanel_Ang_Z;
			}
			else
			{
				Xlabel.Text = ViewPlexResources.MoveToPointPanel_Lin_X;
				YLabel.Text = ViewPlexResources.MoveToPointPanel_Lin_Y;
				ZLabel.Text = ViewPlexResources.MoveToPointPanel_Lin_Z;
			}
		}

        /// <summary>
        /// Records which images the viewport has loaded, then asks for an image readout refresh so
        /// the left and right boxes show either coordinates or the no-image text.
        /// </summary>
        protected void MoveToPointPanel_ViewPortChanged(object sender, IViewPort vp)
        {
			//its ok to check if its loaded, because all viewports call the ActiveViewportChanged events!

			m_leftLoaded = vp.IsLeftImageLoaded;
			m_rightLoaded = vp.IsRightImageLoaded;
			// The zero coordinates are ignored. UpdateIPDisplay only starts the timer, and
			// RefreshDisplay reads the point managers itself.
			UpdateIPDisplay(0,0,0,false);
		}

        /// <summary>
        /// Treats the sender as the viewport and reuses the viewport-changed logic to refresh the
        /// loaded flags.
        /// </summary>
        protected void MoveToPointPanel_ImageLoaded(object sender)
        {
			MoveToPointPanel_ViewPortChanged(sender, sender as IViewPort);
        }

        /// <summary>
        /// A newly created viewport clears both loaded flags until a viewport or image event
        /// reports otherwise.
        /// </summary>
        protected void MoveToPointPanel_ViewPortCreated(object sender, IViewPort vp)
        {
			m_leftLoaded = false;
			m_rightLoaded = false;
        }

        /// <summary>
        /// Does nothing for a null box. For a box that already has focus, it also leaves the
        /// current selection as it is.
        /// </summary>
        private void SetTextBoxFocus(TextBox tb, bool selectAll)
        {
            if(tb != null)
            {
                if(!tb.Focused)
                {
                    tb.Focus();
                    if(selectAll)
                        tb.SelectAll();
                }
            }
        }

		/// <summary>
		/// Both the formatter and the unit properties read the horizontal unit from the coordinate
		/// system. A Dimensionality of 3 supplies a vertical unit; any other value clears it.
		/// </summary>
		public void SetCoordinateSystem(ICoordinateSystem cs, SettingsDlg.AngularUnitPref angPref)
		{
			// This must come before the HorizontalUnit assignment below, because that setter takes
			// its label text from the formatter.
			m_formatter.HorizontalUnit = cs.get_Unit((short)CoordinateSpecifier.CoordinateSpecifierHorizontal);
			m_formatter.AngleFormat = angPref;
			HorizontalUnit = cs.get_Unit((short)CoordinateSpecifier.CoordinateSpecifierHorizontal);
			if(cs.Dimensionality == 3)
			{
				VerticalUnit = cs.get_Unit((short)CoordinateSpecifier.CoordinateSpecifierVertical);
			}
			else
			{
				VerticalUnit = null;
			}
		}

		/// <summary>
		/// Keeps Tab inside the three ground fields. Tab cycles X→Y→Z→X, and Shift+Tab cycles
		/// X→Z→Y→X, each time selecting the target's text.
		/// </summary>
		private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Tab)
			{
				if(!e.Shift)
				{
					if(sender == XValue)
					{
						SetTextBoxFocus(YValue, true);
					}
					else if(sender == YValue)
					{
						SetTextBoxFocus(ZValue, true);
					}
					else if(sender == ZValue)
					{
						SetTextBoxFocus(XValue, true);
					}
				}
				else
				{
					if(sender == XValue)
					{
						SetTextBoxFocus(ZValue, true);
					}
					else if(sender == YValue)
					{
						SetTextBoxFocus(XValue, true);
					}
					else if(sender == ZValue)
					{
						SetTextBoxFocus(YValue, true);
					}
				}
			}
            else if(e.KeyCode == Keys.Return)
            {
                // Enter in any ground field acts like pressing the Move To button.
                if((sender == XValue) || (sender == YValue) || (sender == ZValue))
                {
                    this.MoveToButton_Click(sender, EventArgs.Empty);
                }
            }
		}
 
		/// <summary>
		/// Needs a point manager. Each field that fails to parse keeps the manager's current
		/// coordinate; for example, X "abc" with Y "12" moves to (currentX, 12, z). The values are
		/// then reformatted into the boxes, the image readout is scheduled, and the parent moves.
		/// </summary>
		private void MoveToButton_Click(object sender, System.EventArgs e)
		{
			if(m_PointMgr != null)
			{
				double xtemp, ytemp, ztemp;
				m_PointMgr.GetPoint(out xtemp, out ytemp, out ztemp);

				double x,y,z,dummy;
				// Each axis is parsed on its own by padding the other two with "0.0", so a bad
				// entry in one box does not discard valid entries in the others.
				if(!m_formatter.parseXYZ(XValue.Text, "0.0", "0.0", out x, out dummy, out dummy))
				{
					x = xtemp;
				}
				if(!m_formatter.parseXYZ("0.0", YValue.Text, "0.0", out dummy, out y, out dummy))
				{
					y = ytemp;
				}
				if(!m_formatter.parseXYZ("0.0", "0.0", ZValue.Text, out dummy, out dummy, out z))
				{
					z = ztemp;
				}

				string xstr, ystr, zstr;
				m_formatter.formatXYZ(x, y, z, out xstr, out ystr, out zstr);

				//make the text pretty
				XValue.Text = xstr.Trim();
				YValue.Text = ystr.Trim();
				ZValue.Text = zstr.Trim();
				// Only schedules an image readout refresh, and only if LiveUpdateImage is checked.
				// The coordinates passed here are not used for the refresh.
				UpdateIPDisplay(x,y,z,true);
				this.ViewPlex.MoveToPoint(x, y, z, true, false, true);
			}
		}

		/// <summary>
		/// Change callback for the ground point. It schedules a timer refresh when live ground
		/// updates are on, and leaves the actual text writing to RefreshDisplay.
		/// </summary>
		public void UpdateGPDisplay(double x, double y, double z, bool adjusted)
		{
			if (LiveUpdateCheckbox.Checked && this.m_timerElapsed) 
            {
                updateDelayTimer.Start();
			}

		}

		/// <summary>
		/// Same scheduling as UpdateGPDisplay, but gated on the image live-update box.
		/// </summary>
		public void UpdateIPDisplay(double x, double y, double z, bool adjusted)
		{
			if (LiveUpdateImage.Checked && this.m_timerElapsed) 
            {
				updateDelayTimer.Start();
			}

		}

        /// <summary>
        /// Timer handler that does the actual text writing. Without a ground point manager, neither
        /// the ground nor the image readouts are touched. Each readout is rewritten only while its
        /// live-update box is checked.
        /// </summary>
        private void RefreshDisplay(object sender, System.Timers.ElapsedEventArgs e)
        {
			if (m_PointMgr != null)
			{
				double x,y,z;
				m_PointMgr.GetPoint(out x,out y,out z);
				if(LiveUpdateCheckbox.Checked)
				{
					string xstr, ystr, zstr;
		
					m_formatter.formatXYZ(x, y, z, out xstr, out ystr, out zstr);
        
					XValue.Text = xstr;
					YValue.Text = ystr;
					ZValue.Text = zstr;
				}
            
				if(LiveUpdateImage.Checked)
				{

					if(m_iLPointMgr != null && m_leftLoaded)
					{
						m_iLPointMgr.GetPoint(out x, out y, out z);
						
						// The value is right-aligned in 12 characters with four decimals; for
						// example, 123.4 becomes "    123.4000".
						LImg_X.Text = String.Format("{0,12:F4}", x);
						LImg_Y.Text = String.Format("{0,12:F4}", y);
					}
					else
					{
						// Shown whenever that side has no manager or no loaded image, so stale
						// coordinates are not left in the box.
						LImg_X.Text = ViewPlexResources.MoveToPointPanel_ImageLoaded;
						LImg_Y.Text = ViewPlexResources.MoveToPointPanel_ImageLoaded;
					}
					if(m_iRPointMgr != null && m_rightLoaded)
					{
						m_iRPointMgr.GetPoint(out x, out y, out z);
						RImg_X.Text = String.Format("{0,12:F4}", x);
						RImg_Y.Text = String.Format("{0,12:F4}", y);
					}
					else
					{
						RImg_X.Text = ViewPlexResources.MoveToPointPanel_ImageLoaded;
						RImg_Y.Text = ViewPlexResources.MoveToPointPanel_ImageLoaded;
					}
				}
			}
            // Runs even without a point manager, so later UpdateGPDisplay and UpdateIPDisplay
            // calls can start the timer again.
            m_timerElapsed = true;
        }

		/// <summary>
		/// Hands the move to the parent's command manager instead of computing a point here.
		/// </summary>
		private void MoveToDefButton_Click(object sender, System.EventArgs e)
		{
			m_parent.CommandManager.DoCommand("Viewplex", "MoveToDefaultLoadPt");
		}

        /// <summary>
        /// Rebuilds the pan line from the autopanner's current viewport, image selection and
        /// pattern, loads it into the autopanner and enables it. Callers set viewport,
        /// imageSelection or Pattern before calling this.
        /// </summary>
        private void ActivateWithCurrentState()
        {
            ViewPort viewport = this.m_autoPanner.viewport as ViewPort;
            ImageSpacePanLineGenerator gen = new ImageSpacePanLineGenerator(viewport, this.m_autoPanner.imageSelection);
            IPolyline2D panLine;
            gen.generatePanLine(this.m_autoPanner.Pattern, out panLine);
            IPoint2DCollection col = panLine;

            this.m_autoPanner.setPointCollection(ref col);
            this.m_autoPanner.increment = this.m_autoPanner.increment;//do this for arrow filter
            this.m_autoPanner.enabled = true;
        }

        /// <summary>
        /// Resize and rescale both call ActivateWithCurrentState so the pan line is regenerated for
        /// the viewport's new geometry.
        /// </summary>
        private void AutoPanResizeHandler(object o, System.EventArgs a)
        {
            ActivateWithCurrentState();
        }

        private void AutoPanRescaleHandler(object o, double z)
        {
            ActivateWithCurrentState();
        }

		/// <summary>
		/// Turns roaming on or off and syncs the toolbar with it. The wait cursor is always
		/// restored in finally, and any exception is reported in a message box rather than
		/// propagated.
		/// </summary>
		private void ActivateRoamButton_CheckedChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor old = Cursors.Default;
            try
            {   
                old = this.m_parent.Cursor;
                this.m_parent.Cursor = Cursors.WaitCursor;
                if(ActivateRoamButton.Checked)
                {
                    // Prefers the left image. The right image is used only when no left image is
                    // loaded, and with no image at all the activation is refused.
                    IViewPort vp = (IViewPort)m_parent.GetActiveViewPort();
                    if(vp != null)
                    {
                        if(vp.IsLeftImageLoaded == true)
                        {
                            m_autoPanner.imageSelection = ViewPort.ImageSelection.Left;
                        }
                        else if(vp.IsRightImageLoaded == true)
                        {
                            m_autoPanner.imageSelection = ViewPort.ImageSelection.Right;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(ViewPlexResources.MoveToPointPanel_NoImage);
                            // Unchecking re-enters this handler through CheckedChanged, and that
                            // nested call disables the toolbar. The outer call can therefore
                            // return straight away; its finally restores the original cursor.
                            ActivateRoamButton.Checked = false;
                            return;
                        }
                    }
                    else
                    {   
                        System.Windows.Forms.MessageBox.Show(ViewPlexResources.MoveToPointPanel_NoActiveVP);
                        ActivateRoamButton.Checked = false;
                        return;
                    }
                    m_autoPanner.viewport = vp;
                    ViewPort viewport = vp as ViewPort;
                    // These subscriptions keep the pan line in step with viewport size and scale.
                    // The else branch removes them again.
                    viewport.Resize += new System.EventHandler(this.AutoPanResizeHandler);
                    viewport.ViewScaleChanged += new ViewPort.ViewScaleChangedHandler(this.AutoPanRescaleHandler);

                    ActivateWithCurrentState();//this sets up all the parts of auto pan that are needed.

                    if(!m_autoPanner.enabled)//In case the initial enable didn't work...sat when the viewport is new and there are no points
                        ActivateRoamButton.Checked = false;
                }
                else
                {
                    // pause_resume acts as a toggle, so it is called only when roaming is running,
                    // to pause it before disabling.
                    if(m_autoPanner.started)
                        m_autoPanner.pause_resume();
                    m_autoPanner.enabled = false;
                    if(m_autoPanner.viewport != null)
                    {
                        ViewPort viewport = m_autoPanner.viewport as ViewPort;
                        // New delegates over the same target and method compare equal, so these
                        // lines remove the handlers added during activation.
                        viewport.Resize -= new System.EventHandler(this.AutoPanResizeHandler);
                        viewport.ViewScaleChanged -= new ViewPort.ViewScaleChangedHandler(this.AutoPanRescaleHandler);
                    }
                }


                // Every roam control follows the check box. While roaming is off, nothing on the
                // toolbar or speed panel can be used.
                HorizontalPathBtn.Enabled = ActivateRoamButton.Checked;
                StartOfPathBtn.Enabled = ActivateRoamButton.Checked;
                StartPauseBtn.Enabled = ActivateRoamButton.Checked;
                StopRoamBtn.Enabled = ActivateRoamButton.Checked;
                EndOfPathBtn.Enabled = ActivateRoamButton.Checked;
                BackwardsDirectionBtn.Enabled = ActivateRoamButton.Checked;
                ForwardMotionBtn.Enabled = ActivateRoamButton.Checked;
                VerticalPathBtn.Enabled = ActivateRoamButton.Checked;
                RoamToolBar.Enabled = ActivateRoamButton.Checked;
                RoamSpeedPanel.Enabled = ActivateRoamButton.Checked;
                
                this.PanLeftBtn.Enabled = ActivateRoamButton.Checked;
                this.PanRightBtn.Enabled = ActivateRoamButton.Checked;
                // All pushed states are cleared first, then set again below from the autopanner's
                // actual direction, image selection and pattern.
                HorizontalPathBtn.Pushed = false;
                StartOfPathBtn.Pushed = false;
                StartPauseBtn.Pushed = false;
                StopRoamBtn.Pushed = false;
                EndOfPathBtn.Pushed = false;
                BackwardsDirectionBtn.Pushed = false;
                ForwardMotionBtn.Pushed = false;
                VerticalPathBtn.Pushed = false;
                PanLeftBtn.Pushed = false;
                PanRightBtn.Pushed = false;
                if(ActivateRoamButton.Checked)
                {
                    if(m_autoPanner.directionIsForward)
                        ForwardMotionBtn.Pushed = true;
                    else
                        BackwardsDirectionBtn.Pushed = true;
                    // Each image button can be used only if its image is loaded. This overrides
                    // the blanket enable above.
                    if(m_parent.GetActiveViewPort() != null)
                    {
                        this.PanLeftBtn.Enabled = m_parent.GetActiveViewPort().IsLeftImageLoaded;
                        this.PanRightBtn.Enabled = m_parent.GetActiveViewPort().IsRightImageLoaded;
                    }
                    if(this.m_autoPanner.imageSelection == ViewPort.ImageSelection.Left)
                        PanLeftBtn.Pushed = true;
                    else
                        PanRightBtn.Pushed = true;
                    if(this.m_autoPanner.Pattern == ImageSpacePanLineGenerator.Pattern.LeftRightZigZag)
                        HorizontalPathBtn.Pushed = true;
                    else if(this.m_autoPanner.Pattern == ImageSpacePanLineGenerator.Pattern.TopBottomZigZag)
                        VerticalPathBtn.Pushed = true;
                }
            }
            catch(Exception except)
            {
                // The message box shows the stack trace.
                System.Windows.Forms.MessageBox.Show(except.StackTrace, ViewPlexResources.ViewPlex_Error, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                this.m_parent.Cursor = old;
            }

		}

        /// <summary>
        /// Routes each toolbar click to its action by comparing the clicked item with each button
        /// field; the first match handles the click.
        /// </summary>
        private void RoamToolBar_ButtonClick(object sender, DotNetToolbarItemClickEventArgs e)
        {
            if(e.Button.Equals(HorizontalPathBtn))
            {
                this.ActivateHorizontalPath();
                return;
            }
            if(e.Button.Equals(VerticalPathBtn))
            {
                this.ActivateVerticalPath();
                return;
            }
            if(e.Button.Equals(StartOfPathBtn))
            {
                this.GoToStartOfPath();
                return;
            }
            if(e.Button.Equals(EndOfPathBtn))
            {
                this.GoToEndOfPath();
                return;
            }
            if(e.Button.Equals(StartPauseBtn))
            {
                this.StartPauseRoam();
                return;
            }
            if(e.Button.Equals(StopRoamBtn))
            {
                this.StopRoam();
                return;
            }
            if(e.Button.Equals(BackwardsDirectionBtn))
            {
                this.GoBackwards();
                return;
            }
            if(e.Button.Equals(ForwardMotionBtn))
            {
                this.GoForward();
                return;
            }
            if(e.Button.Equals(PanLeftBtn))
            {
                SwitchImageSelection(ViewPort.ImageSelection.Left);
                return;
            }
            if(e.Button.Equals(PanRightBtn))
            {
                SwitchImageSelection(ViewPort.ImageSelection.Right);
                return;
            }
        }

        /// <summary>
        /// Selecting the image that is already active only updates the buttons. A real switch stops
        /// the roam, disables the autopanner, stores the new side and rebuilds the path for that
        /// image.
        /// </summary>
        private void SwitchImageSelection(ViewPort.ImageSelection sel)
        {
            switch(sel)
            {
                case ViewPort.ImageSelection.Left:
                    PanLeftBtn.Pushed = true;
                    PanRightBtn.Pushed = false;
                    if(this.m_autoPanner.imageSelection != ViewPort.ImageSelection.Left)
                    {
                        this.StopRoamBtn.Pushed = true;
                        this.StopRoam();
                        this.m_autoPanner.enabled = false;
                        this.m_autoPanner.imageSelection = sel;
                    //now get the new points
                        ActivateWithCurrentState();
                    }
                    break;
                case ViewPort.ImageSelection.Right:
                    PanLeftBtn.Pushed = false;
                    PanRightBtn.Pushed = true;
                    if(this.m_autoPanner.imageSelection != ViewPort.ImageSelection.Right)
                    {
                        this.StopRoamBtn.Pushed = true;
                        this.StopRoam();
                        this.m_autoPanner.enabled = false;
                        this.m_autoPanner.imageSelection = sel;
                    //now get the new points
                        ActivateWithCurrentState();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Switches to the left-right zigzag pattern, stopping and disabling the autopanner first
        /// so the rebuilt path starts from a stopped state. ActivateVerticalPath does the same with
        /// the top-bottom zigzag.
        /// </summary>
        private void ActivateHorizontalPath()
        {
            VerticalPathBtn.Pushed = false;
            HorizontalPathBtn.Pushed = true;
            StopRoamBtn.Pushed = true;
            StopRoam();
            m_autoPanner.enabled = false;
            m_autoPanner.Pattern = ImageSpacePanLineGenerator.Pattern.LeftRightZigZag;
        //now get the new points
            ActivateWithCurrentState();
        }

        private void ActivateVerticalPath()
        {
            HorizontalPathBtn.Pushed = false;
            VerticalPathBtn.Pushed = true;
            StopRoamBtn.Pushed = true;
            StopRoam();
            m_autoPanner.enabled = false;
            m_autoPanner.Pattern = ImageSpacePanLineGenerator.Pattern.TopBottomZigZag;
        //now get the new points
            ActivateWithCurrentState();
        }

        /// <summary>
        /// Moves the autopanner to the first point of the path and shows it as stopped.
        /// GoToEndOfPath does the same for the last point.
        /// </summary>
        private void GoToStartOfPath()
        {
            m_autoPanner.moveToStart();
            StartPauseBtn.Pushed = false;
            StopRoamBtn.Pushed = true;
        }

        private void GoToEndOfPath()
        {
            this.m_autoPanner.moveToEnd();
            StartPauseBtn.Pushed = false;
            StopRoamBtn.Pushed = true;
        }

        /// <summary>
        /// Starts roaming only when it is not already running; clicking again while running only
        /// keeps the button pushed. Both image buttons are disabled while running so the image
        /// cannot be switched mid-path.
        /// </summary>
        private void StartPauseRoam()
        {
            StopRoamBtn.Pushed = false;
            StartPauseBtn.Pushed = true;
            if(!m_autoPanner.started)
            {
                this.PanLeftBtn.Enabled = false;
                this.PanRightBtn.Enabled = false;
                this.m_autoPanner.pause_resume();
            }
        }

        /// <summary>
        /// Pauses only a running roam, and then re-enables each image button that has a loaded
        /// image. The button states are forced to stopped in every case.
        /// </summary>
        private void StopRoam()
        {
            StartPauseBtn.Pushed = false;
            StopRoamBtn.Pushed = true;
            if(m_autoPanner.started)
            {

                if(m_parent.GetActiveViewPort() != null)
                {
                    this.PanLeftBtn.Enabled = m_parent.GetActiveViewPort().IsLeftImageLoaded;
                    this.PanRightBtn.Enabled = m_parent.GetActiveViewPort().IsRightImageLoaded;
                }
                this.m_autoPanner.pause_resume();
            }
        }

        /// <summary>
        /// Reverses the roam direction and keeps exactly one of the two direction buttons pushed.
        /// </summary>
        private void GoBackwards()
        {
            ForwardMotionBtn.Pushed = false;
            BackwardsDirectionBtn.Pushed = true;
            m_autoPanner.backward();
        }

        private void GoForward()
        {
            BackwardsDirectionBtn.Pushed = false;
            ForwardMotionBtn.Pushed = true;
            m_autoPanner.forward();
        }

        /// <summary>
        /// Halves the step size, so an increment of 4 becomes 2. SpeedUpButton_Click doubles it, so
        /// 4 becomes 8.
        /// </summary>
        private void SpeedDownButton_Click(object sender, System.EventArgs e)
        {
            m_autoPanner.increment *= 0.5;
        }

        private void SpeedUpButton_Click(object sender, System.EventArgs e)
        {
            m_autoPanner.increment *= 2.0;
        }

		/// <summary>
		/// The default increment is left to the autopanner's resetIncrement.
		/// </summary>
		private void SpeedResetButton_Click(object sender, System.EventArgs e)
		{
			m_autoPanner.resetIncrement();
		}

        private void RoamSpeedThumbwheel_TrackingStarted(object sender, System.EventArgs e)
        {
            starting_increment_value = m_autoPanner.increment;
        }

        private void RoamSpeedThumbwheel_TrackingStopped(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The new increment is the base captured at TrackingStarted plus half the wheel value; for
        /// example, a base of 3 and a value of 4 give 5. Repeated events during one drag therefore
        /// do not accumulate.
        /// </summary>
        private void RoamSpeedThumbwheel_ValueChanged(int val)
        {
            double newval = val * 0.5;//this 0.5 might be too sensitive...we could use a doubling effect, but that just seems odd
            m_autoPanner.increment = newval + starting_increment_value;
        }

        /// <summary>
        /// Routes a forced stop through the check box, so the CheckedChanged deactivation and
        /// button reset run.
        /// </summary>
        private void AutoPanOff(object sender)
        {
            this.ActivateRoamButton.Checked = false;
        }

		/// <summary>
		/// Puts the three trimmed ground fields on the clipboard separated by spaces, for example
		/// "1.5 2.5 3.5". The paste handler splits on spaces, so this text can be pasted back.
		/// </summary>
		private void buttonCopy_Click(object sender, System.EventArgs e)
		{
			string result = string.Format("{0} {1} {2}", XValue.Text.Trim(), YValue.Text.Trim(), ZValue.Text.Trim());
			Clipboard.SetDataObject(result);
		}

		/// <summary>
		/// Pastes up to three numbers into X, Y and Z. Clipboard text without a text format is
		/// ignored. If any of the first three fields fails double.Parse, the exception is swallowed
		/// and the boxes are left unchanged.
		/// </summary>
		private void buttonPaste_Click(object sender, System.EventArgs e)
		{
			IDataObject data = Clipboard.GetDataObject();
			if(data != null && data.GetDataPresent(DataFormats.Text))
			{
				char[] delims = new char[] {',', ';', '/', '\\', ' ', '\t', '\n', '\r'};
				string result = (string)data.GetData(DataFormats.Text);
				// Splitting on any delimiter and dropping empty entries turns "10, 20;30" into
				// "10", "20" and "30".
				string[] fields = result.Split(delims, StringSplitOptions.RemoveEmptyEntries);
				try
				{
					// we want a perfect match, so all 3 must convert
					if (fields.Length >= 3) { double.Parse(fields[2]); }
					if (fields.Length >= 2) { double.Parse(fields[1]); }
					if (fields.Length >= 1) { double.Parse(fields[0]); }
					// clear current fields
					if (fields.Length > 0) { XValue.Text = ""; YValue.Text = ""; ZValue.Text = ""; }
					// Fields beyond the third are ignored. With fewer than three fields, the
					// missing boxes stay cleared; for example, "5 6" leaves Z empty.
					for(int i = 0; i < fields.Length; i++)
					{
						result = fields[i];
						if (i == 0)
						{
							XValue.Text = result;
						}
						else if (i == 1)
						{
							YValue.Text = result;
						}
						else if (i == 2)
						{
							ZValue.Text = result;
						}
						else
						{
							break;
						}
					}
				}
				catch
				{
				}
			}
		}

        /// <summary>
        /// Applies the localized tool tips to the toolbar buttons. PanLeftBtn and PanRightBtn get
        /// their text here.
        /// </summary>
        private void InitializeStringResources()
        {
            this.PanLeftBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_AutoPanLeft;
            this.PanRightBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_AutoPanRight;
            this.HorizontalPathBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_Horizontal;
            this.VerticalPathBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_Vertical;
            this.StartOfPathBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_StartOfPath;
            this.StartPauseBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_StartAutoPan;
            this.StopRoamBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_EndAutoPan;
			this.EndOfPathBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_EndOfPath;
			this.BackwardsDirectionBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_BackwardDirection;
			this.ForwardMotionBtn.ToolTipText = ViewPlexResources.MoveToPointPanel_ForwardDirection;
        }

    }
}
