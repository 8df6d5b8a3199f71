using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IPersistFile = System.Runtime.InteropServices.ComTypes.IPersistFile;
using OBRALIA;
using System.IO;

using SelviZa.ViewPlexLib.SettingsDlg;
using SelviZa.TALMETRA.Interop;
using Crownwood.Magic.Docking;
using Magic2 = Crownwood.Magic.Docking;
using System.Xml;
using OBRALIA.Win32;
using DotNetWidgets;
using SelviZa.Utils;

namespace SelviZa.ViewPlexLib {



	/// <summary>
	/// Main ViewPlex window hosting the viewport managers.
	/// </summary>
  	[ComSourceInterfaces(typeof(IViewPlexEvents),
	typeof(IViewPlexEvents2),typeof(IViewPlexEvents3))]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SelviZa.ViewPlex")]
    [Guid("FA100C54-81C6-44ba-90C4-5960867A5DA5")]
	public partial class ViewPlex : Form, IViewPlex, IViewPlex2, IViewPlex3, IPersonality
	{
		/// <summary>
		/// Scoped helper for use in a using block. It releases the mouse trap on construction and
		/// restores the earlier trap state on Dispose.
		/// </summary>
		public class TempMouseUntrapper: IDisposable 
		{
			bool m_wasTrapped;
			ViewPlex m_vplex;

			/// <summary>
			/// Throws ArgumentException when the interface is not implemented by a ViewPlex,
			/// because the cast yields null.
			/// </summary>
			public TempMouseUntrapper(IViewPlex vplex): this(vplex as ViewPlex)
			{
			}
			public TempMouseUntrapper(ViewPlex vplex)
			{
				m_vplex = vplex;
				if (m_vplex == null)
				{
					throw new System.ArgumentException(ViewPlexResources.ViewPlex_TempMouseUntrapper);
				}
				// Records whether the mouse was trapped before this helper released it.
				m_wasTrapped = m_vplex.UntrapMouse();
			}
			#region IDisposable Members 
			public void Dispose() 
			{ 
				// Restores the recorded state. TrapMouse toggles only on a mismatch, so calling
				// Dispose twice is harmless.
				m_vplex.TrapMouse(m_wasTrapped);
			}
			#endregion
		}

		public enum GroundMoveMode : int
		{
			FixedImage = 0,
			RecenterCursor = 1,
			MovingImage = 2,
		}

		// Events
		public delegate void BlockfileChangedEventHandler(object sender, string filename);
        /// <summary>
        /// Each event keeps its handlers in a private delegate field. The On/Raise methods test
        /// that field for null before invoking it.
        /// </summary>
        private BlockfileChangedEventHandler m_blockfileChanged;

        public event BlockfileChangedEventHandler BlockfileChanged { add { m_blockfileChanged += value; } remove { m_blockfileChanged -= value; } }

		//Duplicate VPMgr Events for VB6 
        public delegate void ProjectLoadedEventHandler(object sender, IProject2 pj);
        private ProjectLoadedEventHandler m_projectLoaded;

        public event ProjectLoadedEventHandler ProjectLoaded { add { m_projectLoaded += value; } remove { m_projectLoaded -= value; } }

        public event ProjectLoadedEventHandler ProjectUnloaded { add { m_projectUnloaded += value; } remove { m_projectUnloaded -= value; } }

        /// <summary>
        /// bCancel is passed by reference, so every listener in the chain sees and can change the
        /// same flag.
        /// </summary>
        public delegate void ToolActionHandler(ILGGMTool sender, ref bool bCancel);
        private ToolActionHandler m_toolStarted;

        public event ToolActionHandler ToolStarted { add { m_toolStarted += value; } remove { m_toolStarted -= value; } }

        private ToolActionHandler m_toolFinished;

        public event ToolActionHandler ToolFinished { add { m_toolFinished += value; } remove { m_toolFinished -= value; } }

        private ProjectLoadedEventHandler m_projectUnloaded;
        private DotNetToolbar.ButtonDropDownEventHandler m_toolbarButtonDropDown; // Toolbar button dropdown click

        public event DotNetToolbar.ButtonDropDownEventHandler ToolbarButtonDropDown { add { m_toolbarButtonDropDown += value; } remove { m_toolbarButtonDropDown -= value; } }

        public delegate void CancelExpandedEventHandler(object sender, ref bool cancel);
        private CancelExpandedEventHandler m_closing;

        public event CancelExpandedEventHandler Closing { add { m_closing += value; } remove { m_closing -= value; } }

        private CancelExpandedEventHandler m_viewPortManagerClosing;

        public event CancelExpandedEventHandler ViewPortManagerClosing { add { m_viewPortManagerClosing += value; } remove { m_viewPortManagerClosing -= value; } }

        public delegate void ImageLoadedHandler(object sender);
        private ImageLoadedHandler m_imageLoaded;

        public event ImageLoadedHandler ImageLoaded { add { m_imageLoaded += value; } remove { m_imageLoaded -= value; } }

        public delegate void ImagePairLoadedHandler(object sender);
        private ImagePairLoadedHandler m_imagePairLoaded;

        public event ImagePairLoadedHandler ImagePairLoaded { add { m_imagePairLoaded += value; } remove { m_imagePairLoaded -= value; } }

        public delegate void ViewPortManagerActionHandler(object sender, IViewPortManager vpmgr);
        private ViewPortManagerActionHandler m_viewPortManagerCreated;

        public event ViewPortManagerActionHandler ViewPortManagerCreated { add { m_viewPortManagerCreated += value; } remove { m_viewPortManagerCreated -= value; } }

        private System.EventHandler m_viewPortManagerDestroyed;

        public event System.EventHandler ViewPortManagerDestroyed { add { m_viewPortManagerDestroyed += value; } remove { m_viewPortManagerDestroyed -= value; } }

        public delegate void ViewPortActionHandler(object sender, IViewPort vp);
        private ViewPortActionHandler m_viewPortCreated;

        public event ViewPortActionHandler ViewPortCreated { add { m_viewPortCreated += value; } remove { m_viewPortCreated -= value; } }

        private ViewPortActionHandler m_viewPortDestroyed;

        public event ViewPortActionHandler ViewPortDestroyed { add { m_viewPortDestroyed += value; } remove { m_viewPortDestroyed -= value; } }

        private ViewPortActionHandler m_activeViewPortChanged;

        public event ViewPortActionHandler ActiveViewPortChanged { add { m_activeViewPortChanged += value; } remove { m_activeViewPortChanged -= value; } }

        private ViewPortActionHandler m_viewPortLayoutChanged;

        public event ViewPortActionHandler ViewPortLayoutChanged { add { m_viewPortLayoutChanged += value; } remove { m_viewPortLayoutChanged -= value; } }

        private ViewPortActionHandler m_viewPortScaleChanged;

        public event ViewPortActionHandler ViewPortScaleChanged { add { m_viewPortScaleChanged += value; } remove { m_viewPortScaleChanged -= value; } }

        private ViewPortActionHandler m_viewPortSizeChanged;

        public event ViewPortActionHandler ViewPortSizeChanged { add { m_viewPortSizeChanged += value; } remove { m_viewPortSizeChanged -= value; } }

        private ViewPortActionHandler m_viewPortMeasureModeChanged;

        public event ViewPortActionHandler ViewPortMeasureModeChanged { add { m_viewPortMeasureModeChanged += value; } remove { m_viewPortMeasureModeChanged -= value; } }

        private ViewPortActionHandler m_viewPortSelected;

        public event ViewPortActionHandler ViewPortSelected { add { m_viewPortSelected += value; } remove { m_viewPortSelected -= value; } }

        public delegate void LayerActionHandler(object sender, IDvoLayer layer, IAssetInfo ai);
        private LayerActionHandler m_viewPortLayerAdded;

        public event LayerActionHandler ViewPortLayerAdded { add { m_viewPortLayerAdded += value; } remove { m_viewPortLayerAdded -= value; } }

        private LayerActionHandler m_viewPortLayerRemoved;

        public event LayerActionHandler ViewPortLayerRemoved { add { m_viewPortLayerRemoved += value; } remove { m_viewPortLayerRemoved -= value; } }

        private LayerActionHandler m_viewPortLayerShown;

        public event LayerActionHandler ViewPortLayerShown { add { m_viewPortLayerShown += value; } remove { m_viewPortLayerShown -= value; } }

        private LayerActionHandler m_viewPortLayerHidden;

        public event LayerActionHandler ViewPortLayerHidden { add { m_viewPortLayerHidden += value; } remove { m_viewPortLayerHidden -= value; } }

        public delegate void ViewPortSelectedInMgrHandler(IViewPort vp);
        private ViewPortSelectedInMgrHandler m_viewPortSelectedInMgr;

        public event ViewPortSelectedInMgrHandler ViewPortSelectedInMgr { add { m_viewPortSelectedInMgr += value; } remove { m_viewPortSelectedInMgr -= value; } }

        public delegate void CustomAssetLoadedHandler(IViewPort vp, object asset, IAssetInfo ai);
        private CustomAssetLoadedHandler m_customAssetLoaded;

        public event CustomAssetLoadedHandler CustomAssetLoaded { add { m_customAssetLoaded += value; } remove { m_customAssetLoaded -= value; } }

        public delegate void ShowLayerPropertyPageHandler(IViewPort vp, IAssetInfo asset, IDvoLayer layer);
        private ShowLayerPropertyPageHandler m_showLayerPropertyPage;

        public event ShowLayerPropertyPageHandler ShowLayerPropertyPage { add { m_showLayerPropertyPage += value; } remove { m_showLayerPropertyPage -= value; } }

        public delegate void OnViewplexKeyDownHandler(System.Windows.Forms.KeyEventArgs e);
        private OnViewplexKeyDownHandler m_viewplexKeyDown;

        public event OnViewplexKeyDownHandler OnViewplexKeyDown { add { m_viewplexKeyDown += value; } remove { m_viewplexKeyDown -= value; } }

        public delegate void ProjectCoordinateSystemChangedHandler(ICoordinateSystem cs);
        private ProjectCoordinateSystemChangedHandler m_projectCoordinateSystemChanged;

        public event ProjectCoordinateSystemChangedHandler ProjectCoordinateSystemChanged { add { m_projectCoordinateSystemChanged += value; } remove { m_projectCoordinateSystemChanged -= value; } }


      #region Fields

        /// <summary>
        /// Multiplier from metres to project ground units. It is 1.0 until SetupMeterToGround runs
        /// for a geospatial project.
        /// </summary>
        double m_MeterToGroundUnitConversion = 1.0; // value that gets set by the getter function below

        /// <summary>
        /// Default anchor latitude. Used only when the project's coordinate system has an angular
        /// unit.
        /// </summary>
        double m_ConversionAnchorLat = 45.0; // latitude in degrees

        /// <summary>
        /// Anchor longitude starts at 0 degrees.
        /// </summary>
        double m_ConversionAnchorLon; // longitude in degrees
        
        /// <summary>
        /// Watcher used to notify us when the current project file changes on disk.
        /// </summary>
        System.IO.FileSystemWatcher m_FileWatcher;

      /// <summary>
      /// Required designer variable.
      /// </summary>
        private System.ComponentModel.Container components = null;
        private MdiClient mdiArea;

      	//-----  Docking Containers -----
        WindowContent m_rightWindowContent = null;
        WindowContent m_leftWindowContent = null;
        WindowContent m_topWindowContent = null;
        WindowContent m_bottomWindowContent = null;
        WindowContent m_defaultWindowContent = null;

        ImageAdjustmentPanel m_ImageAdjustmentPanel;
        AssetListViewPanel m_AssetListViewPanel;
        ImageOverviewPanel m_OverviewPanel;
        public ViewPortListViewPanel m_ViewPortListViewPanel;
        MoveToPointPanel m_MoveToPointPanel;

        // Task specific personalities
        VPPersonality m_Personality;

        bool m_bShowPanelCloseButtons = true;
        bool m_useSingleGroundPoint = true;
        // Indicates the default drop target for drag and drop
        ViewPortManagerDropTargets m_CurrentDropTarget = ViewPortManagerDropTargets.Pair;

        // Primary containers to hold collections
    	internal System.Collections.ArrayList m_ViewPortManagers;
        
        // Managed Dialog etc
        IProject2 m_Project = null;

        // Docking Manager
    	public ViewPlexDockingManager m_DockingManager = null;

        // Pointing objects
    	IPointLink m_PointLink = null;
        PointMgr m_VPGround = null;
    	bool m_PointSet = false;

        // Image Pointing objects
    	IPointLink m_VPLeftPointLink = null;
    	IPointLink m_VPRightPointLink = null;
        PointMgr m_VPLeftImagePoint = null;
        PointMgr m_VPRightImagePoint = null;

        // PinMapper
        IProjectTools m_ProjectTools = null;

        // StatusBar
        VPStatusBar m_VPStatusBar;

        // Device Manager
        public DeviceManager _deviceManager;
        /// <summary>
        /// The one and only command manager - Holds all accesible COM commands to be used in the app, and commands used by motion device
        /// In order to have multiple independent viewlpex dialogs open at same time, each must have its own set of command objects
        /// </summary>
        public LGGMCommandManager _commandManager;
        private MenuCommandLink _cmdLink;

        // members related to mouse operations
        internal ViewPort.MouseModeType _basicCursorMode = ViewPort.MouseModeType.MouseCollection;

        // Preferences
        internal VPPreferences m_preferences = null;
        internal ViewPort.CollectionMode m_CollectionMode;

        // Zoom scale combo
        private ZoomControl _zoomControlComboBox = null;

	    // Windows Message Dispatcher
	    private static WindowsMessageDispatcher s_MessageDispatcher = null;


        CorrelationElevationSource m_corrElevSrc;
        IElevationSource m_snapToGroundSrc;
        public SysMouseTrapper _mouseTrapper;
    	bool m_usingSystemMouse = false;
        bool m_Initialized = false;
        bool m_AppInitialized = false;

        // App name
        string m_AppName;

        // App icon
        System.Drawing.Icon m_DocIcon;

        // Repeat captures
        internal AssetInfoCollection m_PervasiveAssetList = null;
        internal AssetInfoCollection m_StickyAssetList = null;
        internal AssetInfoCollection m_OneShotAssetList = null;

        bool m_ForceClose = false;
        bool m_AboutToClose = false;

        ViewPlexInitializer m_defaultInit;
        System.Drawing.Size m_MaxUserCreatableViewPorts;
        int m_NextViewPortManagerNumber;

        /// <summary>
        /// A command object used by the MouseTrappers to handle tool events outside of
        /// the context of a normal tool command (I.E., tooling up manually).
        /// </summary>
        ILGGMCommand _hiddenTool = null;

        // cursors used during drag and drop
        Cursor m_leftCursor;
        Cursor m_rightCursor;
        Cursor m_pairCursor;

        bool m_listenToKeyboard = false;

        // preferences manager
        GUIPreferenceMgr m_guiPrefs;
        string m_projectPreferenceFile;

        // Selection handling
        public System.Collections.ArrayList m_SelectedViewPorts;

        // default docking
        Magic2.State m_DefaultDockingSide = Magic2.State.DockLeft;

        // variables to store window state between 2D and 3D project loading
        bool m_needsLayout = false;

        // whether to focus the viewport when tabbing between
        // windows or keeping the point tool focused at all times
        bool m_AutoFocusActiveViewport = false;

        ViewPlexRasterCache m_rasterCache = null;

        System.Collections.ArrayList m_ExternalSettingsTabPages;

        private Panel panel1;
        private MenuItem specialMenuItemLayoutStereo;
        private MenuItem specialMenuItemLayoutSplit;
        private MenuItem specialMenuItemLayoutLeftOnly;
        private MenuItem specialMenuItemLayoutRightOnly;
        private MenuItem specialMenuItemLayoutTriView;
        private MenuItem menuItem4;
        private MenuItem menuItem8;
        private MenuItem menuItem23;
        private MenuItem menuItem27;
        private MenuItem menuItem30;
        private MenuItem DeviceManagerMenuItem;
        private MainMenu MainMenuBar;
        internal DotNetToolbar ToolBar;
        internal DotNetToolbarButtonItem ManualToggleButton;
        internal DotNetToolbarButtonItem AutoToggleButton;
        internal DotNetToolbarButtonItem MovingImageButton;
        internal DotNetToolbarButtonItem MovingCursorButton;
        internal DotNetToolbarButtonItem RecenterCursorButton;
        private DotNetToolbarButtonItem ZoomInByTwoButton;
        private DotNetToolbarButtonItem ZoomOutByTwoButton;
        private DotNetToolbarButtonItem ZoomResetButton;
        private DotNetToolbarButtonItem FitToWindowButton;
        internal DotNetToolbarButtonItem MouseZoomInModeButton;
        internal DotNetToolbarButtonItem MouseZoomOutModeButton;
        internal DotNetToolbarButtonItem MouseRoamModeButton;
        internal DotNetToolbarButtonItem VPNorthUpButton;
        internal MenuItem ManualToggleMenuItem;
        internal MenuItem AutoToggleMenuItem;
        internal MenuItem MouseZoomInModeMenuItem;
        internal MenuItem MouseZoomOutModeMenuItem;
        internal MenuItem MouseRoamModeMenuItem;
        internal MenuItem MovingImageMenuItem;
        internal MenuItem MovingCursorMenuItem;
        internal MenuItem RecenterCursorMenuItem;
        private DotNetToolbarLabelItem dotNetToolbarLabelItem1;
        private MenuItem MenuFile;
        private MenuItem MenuEdit;
        private MenuItem MenuView;
        private MenuItem MenuWindow;
        private MenuItem MenuHelp;
        private MenuItem MenuItemWindowWindows;
        private MenuItem MenuItemWindowsDummy;
        private MenuItem LayoutMenu;
        private MenuItem menuItemLayoutStereo;
        private MenuItem menuItemLayoutSplit;
        private MenuItem menuItemLayoutLeftOnly;
        private MenuItem menuItemLayoutRightOnly;
        private MenuItem menuItemLayoutTriView;
        private MenuItem menuItemSeparator1;
        private MenuItem menuItemSeparator2;
        private MenuItem menuItemViewPanels;
        private MenuItem menuItemHelpViewPlex;
        private MenuItem menuItemExit;
        private MenuItem NewWindowMenuItem;
        private MenuItem MenuItemTileHorizontally;
        private MenuItem MenuItemCascade;
        private MenuItem MenuItemTileVertically;
        private MenuItem MenuItemShowAllPanels;
        private MenuItem MenuItemHideAllPanels;
        private MenuItem menuItemGraphicsInfo;
        internal DotNetToolbarButtonItem SelectAllVPButton;
        internal DotNetToolbarButtonItem DeselectAllVPButton;
        private DotNetToolbarButtonItem RefreshButton;
        private MenuItem MenuItemCloseWindow;
        private MenuItem menuItemEditSettings;
        internal DotNetToolbarButtonItem VPLayoutButton;
        private MenuItem MenuItemCloseAllWindows;

        #endregion

		/// <summary>
		/// Everything created here must exist before AppInitialize runs. The controls themselves
		/// are built later, in Initialize.
		/// </summary>
		public ViewPlex()
		{
			m_rasterCache = new ViewPlexRasterCache();
		    // 64 is only the initial capacity. The list grows past it if more managers are
		    // created.
		    m_ViewPortManagers = new System.Collections.ArrayList(64);
			m_SelectedViewPorts = new System.Collections.ArrayList();
			m_Project = null;
			m_usingSystemMouse = false;

            // Hooked in the constructor so that closing is handled even for a form that was never
            // initialized.
            base.Closing += new System.ComponentModel.CancelEventHandler(this.ViewPlex_Closing); // Used by docking management
              
			m_defaultInit = new ViewPlexInitializer();

            // Create and Initialize our corr elev src
            using(new TALMETRAContextActivator())
            {
                m_corrElevSrc = new CorrelationElevationSourceClass();
            }
            m_corrElevSrc.ImagePair = null;
            // The snap-to-ground source is the same correlator object, viewed through its
            // elevation interface.
            m_snapToGroundSrc = m_corrElevSrc as IElevationSource;

            // The default initializer is applied first, so the fields hold valid values even if
            // AppInitialize is later called with null.
            SetInitialValues(m_defaultInit);

            m_AppInitialized = false;
            m_Initialized = false;

            // The drag-and-drop cursors are loaded once here and handed out by CurrentDropCursor.
            m_leftCursor = LGGMCursorUtils.LoadCursor("left.cur");
            m_rightCursor = LGGMCursorUtils.LoadCursor("right.cur");
            m_pairCursor = LGGMCursorUtils.LoadCursor("pair.cur");

			m_guiPrefs = new GUIPreferenceMgr();
		}
        /// <summary>
        /// Patches up initializer variables into internal data
        /// </summary>
        /// <param name="init"></param>
        private void SetInitialValues(IViewPlexInitializer init)
        {
            // A null initializer leaves every field unchanged.
            if (init == null)
            {
                return;
            }
            m_AppName = init.AppName;
            _basicCursorMode = init.SystemCursorMode;
            m_CollectionMode = init.CollectionMode;

            // take care of icons -- set the form icon, and the doc icon
            System.Drawing.Icon tmpIcon;
            // A zero handle keeps the form's current icon.
            if (init.AppIcon != IntPtr.Zero)
            {
                tmpIcon = System.Drawing.Icon.FromHandle(init.AppIcon);
                if (tmpIcon != null)
                {
                    Icon = tmpIcon;
                }
            }
            if (init.DocIcon != IntPtr.Zero)
            {
                tmpIcon = System.Drawing.Icon.FromHandle(init.DocIcon);
                if (tmpIcon != null)
                {
                    m_DocIcon = tmpIcon;
                }
                else
                {
                    // Documents fall back to the application icon when no separate document icon
                    // can be made.
                    m_DocIcon = Icon; // default to application
                }
            }
            else
            {
                m_DocIcon = Icon;   // default to application
            }
            m_MaxUserCreatableViewPorts = init.MaxUserCreatableViewPorts;
            m_UseDefaultProjectDB = init.UseDefaultProjectDB;

            m_AllowWarmStart = init.UseViewPlexRestartMethod;
            
            IViewPlexInitializer2 init2 = init as IViewPlexInitializer2;
            // An initializer that does not implement IViewPlexInitializer2 leaves auto focus off.
            if (init2 != null)
                m_AutoFocusActiveViewport = init2.AllowAutoFocusActiveViewport;
        }
        public void AppInitialize(IViewPlexInitializer initializer)
        {
            // Runs once. Later calls are ignored, even with a different initializer.
            if (m_AppInitialized)
            {
                return;
            }
            if (initializer != null)
            {
                SetInitialValues(initializer);
            }
            // The flag is set before Initialize runs, so a re-entrant call during initialization
            // returns at once.
            m_AppInitialized = true;
            using (new TALMETRAContextActivator())
            {
                if (initializer == null)
                {
                    Initialize(m_defaultInit);
                }
                else
                {
                    Initialize(initializer);
                }
            }
        }
        /// <summary>
        /// Maps the initializer's modes to the command names that the MouseMode getter and
        /// UpdateToolBarStatus read back. These strings must match the names the commands are
        /// registered under.
        /// </summary>
        private void InitializeDefaultCursorMode()
        {
            if (m_preferences == null)
            {
                return;
            }
            switch (_basicCursorMode)
            {
                case ViewPort.MouseModeType.MouseAutoToggle:
                    m_preferences.sysMouseMode.LastCmdString = "MouseAutomaticToggleMode";
                    break;
                case ViewPort.MouseModeType.MouseCollection:
                    m_preferences.sysMouseMode.LastCmdString = "MouseManualToggleMode";
                    break;
                case ViewPort.MouseModeType.MouseRoam:
                    m_preferences.sysMouseMode.LastCmdString = "CursorRoamMode";
                    break;
                case ViewPort.MouseModeType.MouseZoomIn:
                    m_preferences.sysMouseMode.LastCmdString = "CursorZoomInMode";
                    break;
                case ViewPort.MouseModeType.MouseZoomOut:
                    m_preferences.sysMouseMode.LastCmdString = "CursorZoomOutMode";
                    break;
            }

            switch (m_CollectionMode)
            {
                // The names are crossed on purpose. A fixed cursor means the image moves, and a
                // fixed image means the cursor moves.
                case ViewPort.CollectionMode.FixedCursor:
                    m_preferences.cursorMode.LastCmdString = "SetMovingImageMode";
                    break;
                case ViewPort.CollectionMode.FixedImage:
                    m_preferences.cursorMode.LastCmdString = "SetMovingCursorMode";
                    break;
                case ViewPort.CollectionMode.RoamingImage:
                    m_preferences.cursorMode.LastCmdString = "SetRecenterCursorMode";
                    break;
            }
        }
        /// <summary>
        /// The order matters. The controls must exist before strings, toolbars and the status bar
        /// are set up. The device manager from InitializeMotionDevice is attached in
        /// InitializeCommandSystem. The preferences need _commandManager, and the docking panels
        /// read preference values.
        /// </summary>
        private void Initialize(IViewPlexInitializer init)
        {
            if (m_Initialized)
            {
                return;
            }
            InitializeComponent();
            InitializeStringResources();
            InitializeToolBarDropDownButtons();
            InitializeStatusBar();
			InitializeScreen();
			InitializeGroundPoint();
			InitializeImagePoint();
			InitializeMotionDevice();
            InitializeCommandSystem(init);
			
			// Preferences are created only after the command manager exists, because VPPreferences
			// receives it.
			m_preferences = new VPPreferences(this.m_AppName, _commandManager);
			// The command strings are seeded from the initializer before ReadPrefs is called.
			InitializeDefaultCursorMode();
			m_preferences.ReadPrefs();
			
			InitializeMessagePump();
			InitializeDockingPanels(init);
            InitializeWindowEvents();
            InitializeProjectTools();
            InitializeAssetLists();
            InitializeAutoFocus();
            // A temporary correlator page pushes the stored correlator parameters into the
            // elevation source and yields the initial slope value. It is disposed immediately.
            TerrainCorrelatorPropTabPage corr = new TerrainCorrelatorPropTabPage(m_preferences, m_corrElevSrc);
            corr.MetersPerUnit = 1.0;
            corr.SetElevSrcFromParams();
            m_corrSlopeHack = corr.SlopePercentageHack;
            corr.Dispose();

			m_guiPrefs.Initialize(this);

            // Set last, so a failure part-way leaves the form uninitialized, and the next
            // Initialize call runs the whole sequence again.
            m_Initialized = true;

        }
        /// <summary>
        /// Hides Form.Show. It runs Initialize with the default initializer, which does nothing if
        /// AppInitialize has already run.
        /// </summary>
        protected void Show()
        {
            Initialize(m_defaultInit);
            base.Show();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

    	protected override void WndProc(ref Message m)
    	{
    		// While this particular message is being handled, m_AboutToClose is true.
    		// ViewPlex_ViewPortManagerClosing checks the flag and skips its bookkeeping for
    		// managers closed as part of it.
    		if (m.Msg == 0x10)
    		{
    			m_AboutToClose = true;
    		}
    		base.WndProc(ref m);
    		// The flag is cleared after every message, so it is true only for the duration of
    		// base.WndProc on that one message.
    		m_AboutToClose = false;
    	}


        #region Windows Form Designer generated code
		/// <summary>
		/// ImageIndex values index IconContainer.ViewPlexToolbarButtonIcons. Indices 15 to 19 are
		/// the layout images that UpdateVPLayoutDropDownButtonStatus and ToolBar_ButtonDropDown
		/// also use.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPlex));
		    this.mdiArea = new System.Windows.Forms.MdiClient();
		    this.m_VPStatusBar = new SelviZa.ViewPlexLib.VPStatusBar();
		    this.panel1 = new System.Windows.Forms.Panel();
		    this.ToolBar = new DotNetWidgets.DotNetToolbar();
		    this.ManualToggleButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.AutoToggleButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.MouseZoomInModeButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.MouseZoomOutModeButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.MouseRoamModeButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.MovingImageButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.MovingCursorButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.RecenterCursorButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.FitToWindowButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.ZoomInByTwoButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.ZoomOutByTwoButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.ZoomResetButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.dotNetToolbarLabelItem1 = new DotNetWidgets.DotNetToolbarLabelItem();
		    this.VPLayoutButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.VPNorthUpButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.RefreshButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.SelectAllVPButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.DeselectAllVPButton = new DotNetWidgets.DotNetToolbarButtonItem();
		    this.MainMenuBar = new System.Windows.Forms.MainMenu(this.components);
		    this.MenuFile = new System.Windows.Forms.MenuItem();
		    this.menuItemExit = new System.Windows.Forms.MenuItem();
		    this.MenuEdit = new System.Windows.Forms.MenuItem();
		    this.DeviceManagerMenuItem = new System.Windows.Forms.MenuItem();
		    this.menuItemEditSettings = new System.Windows.Forms.MenuItem();
		    this.MenuView = new System.Windows.Forms.MenuItem();
		    this.menuItem4 = new System.Windows.Forms.MenuItem();
		    this.ManualToggleMenuItem = new System.Windows.Forms.MenuItem();
		    this.AutoToggleMenuItem = new System.Windows.Forms.MenuItem();
		    this.MouseZoomInModeMenuItem = new System.Windows.Forms.MenuItem();
		    this.MouseZoomOutModeMenuItem = new System.Windows.Forms.MenuItem();
		    this.MouseRoamModeMenuItem = new System.Windows.Forms.MenuItem();
		    this.menuItem8 = new System.Windows.Forms.MenuItem();
		    this.MovingImageMenuItem = new System.Windows.Forms.MenuItem();
		    this.MovingCursorMenuItem = new System.Windows.Forms.MenuItem();
		    this.RecenterCursorMenuItem = new System.Windows.Forms.MenuItem();
		    this.menuItem23 = new System.Windows.Forms.MenuItem();
		    this.LayoutMenu = new System.Windows.Forms.MenuItem();
		    this.menuItemLayoutStereo = new System.Windows.Forms.MenuItem();
		    this.menuItemLayoutTriView = new System.Windows.Forms.MenuItem();
		    this.menuItemLayoutSplit = new System.Windows.Forms.MenuItem();
		    this.menuItemLayoutLeftOnly = new System.Windows.Forms.MenuItem();
		    this.menuItemLayoutRightOnly = new System.Windows.Forms.MenuItem();
		    this.menuItemSeparator1 = new System.Windows.Forms.MenuItem();
		    this.menuItemViewPanels = new System.Windows.Forms.MenuItem();
		    this.MenuItemShowAllPanels = new System.Windows.Forms.MenuItem();
		    this.MenuItemHideAllPanels = new System.Windows.Forms.MenuItem();
		    this.menuItemSeparator2 = new System.Windows.Forms.MenuItem();
		    this.MenuWindow = new System.Windows.Forms.MenuItem();
		    this.NewWindowMenuItem = new System.Windows.Forms.MenuItem();
		    this.MenuItemCloseWindow = new System.Windows.Forms.MenuItem();
		    this.MenuItemCloseAllWindows = new System.Windows.Forms.MenuItem();
		    this.menuItem27 = new System.Windows.Forms.MenuItem();
		    this.MenuItemTileHorizontally = new System.Windows.Forms.MenuItem();
		    this.MenuItemTileVertically = new System.Windows.Forms.MenuItem();
		    this.MenuItemCascade = new System.Windows.Forms.MenuItem();
		    this.menuItem30 = new System.Windows.Forms.MenuItem();
		    this.MenuItemWindowWindows = new System.Windows.Forms.MenuItem();
		    this.MenuItemWindowsDummy = new System.Windows.Forms.MenuItem();
		    this.MenuHelp = new System.Windows.Forms.MenuItem();
		    this.menuItemHelpViewPlex = new System.Windows.Forms.MenuItem();
		    this.menuItemGraphicsInfo = new System.Windows.Forms.MenuItem();
		    
		    this.SuspendLayout();

		    resources.ApplyResources(this.mdiArea, "mdiArea");
		    this.mdiArea.Name = "mdiArea";
		    
		    resources.ApplyResources(this.m_VPStatusBar, "m_VPStatusBar");
		    this.m_VPStatusBar.Name = "m_VPStatusBar";
		    this.m_VPStatusBar.PointManager = null;
		    this.m_VPStatusBar.ShowPanels = true;
		    
		    resources.ApplyResources(this.panel1, "panel1");
		    this.panel1.Name = "panel1";
		    
		    
		    this.ToolBar.Buttons.Add(this.ManualToggleButton);
		    this.ToolBar.Buttons.Add(this.AutoToggleButton);
		    this.ToolBar.Buttons.Add(this.MouseZoomInModeButton);
		    this.ToolBar.Buttons.Add(this.MouseZoomOutModeButton);
		    this.ToolBar.Buttons.Add(this.MouseRoamModeButton);
		    this.ToolBar.Buttons.Add(this.MovingImageButton);
		    this.ToolBar.Buttons.Add(this.MovingCursorButton);
		    this.ToolBar.Buttons.Add(this.RecenterCursorButton);
		    this.ToolBar.Buttons.Add(this.FitToWindowButton);
		    this.ToolBar.Buttons.Add(this.ZoomInByTwoButton);
		    this.ToolBar.Buttons.Add(this.ZoomOutByTwoButton);
		    this.ToolBar.Buttons.Add(this.ZoomResetButton);
		    this.ToolBar.Buttons.Add(this.dotNetToolbarLabelItem1);
		    this.ToolBar.Buttons.Add(this.VPLayoutButton);
		    this.ToolBar.Buttons.Add(this.VPNorthUpButton);
		    this.ToolBar.Buttons.Add(this.RefreshButton);
		    this.ToolBar.Buttons.Add(this.SelectAllVPButton);
		    this.ToolBar.Buttons.Add(this.DeselectAllVPButton);
		    this.ToolBar.Cursor = System.Windows.Forms.Cursors.Default;
		    resources.ApplyResources(this.ToolBar, "ToolBar");
		    this.ToolBar.ImageList = IconContainer.ViewPlexToolbarButtonIcons;
		    this.ToolBar.Name = "ToolBar";
		    this.ToolBar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.ToolBar_ButtonClick);
		    this.ToolBar.ButtonDropDown += new DotNetWidgets.DotNetToolbar.ButtonDropDownEventHandler(this.ToolBar_ButtonDropDown);
		    
		    this.ManualToggleButton.ImageIndex = 10;
		    this.AutoToggleButton.ImageIndex = 11;
		    this.MouseZoomInModeButton.ImageIndex = 0;
		    this.MouseZoomOutModeButton.ImageIndex = 1;
		    this.MouseRoamModeButton.ImageIndex = 2;
		    this.MovingImageButton.BeginGroup = true;
		    this.MovingImageButton.ImageIndex = 3;
		    this.MovingCursorButton.ImageIndex = 4;
		    this.RecenterCursorButton.ImageIndex = 5;
		    this.FitToWindowButton.BeginGroup = true;
		    this.FitToWindowButton.ImageIndex = 8;
		    this.ZoomInByTwoButton.ImageIndex = 6;
		    this.ZoomOutByTwoButton.ImageIndex = 7;
		    this.ZoomResetButton.ImageIndex = 9;
		    this.VPLayoutButton.BeginGroup = true;
		    this.VPLayoutButton.DropDown = true;
		    this.VPLayoutButton.ImageIndex = 15;
		    this.VPNorthUpButton.ImageIndex = 20;
		    this.RefreshButton.ImageIndex = 14;
		    this.SelectAllVPButton.ImageIndex = 12;
		    this.DeselectAllVPButton.ImageIndex = 13;
		    
		    this.MainMenuBar.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.MenuFile,
		            this.MenuEdit,
		            this.MenuView,
		            this.MenuWindow,
		            this.MenuHelp});
		    
		    this.MenuFile.Index = 0;
		    this.MenuFile.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.menuItemExit});
		    resources.ApplyResources(this.MenuFile, "MenuFile");
		    
		    this.menuItemExit.Index = 0;
		    resources.ApplyResources(this.menuItemExit, "menuItemExit");
		    this.menuItemExit.Click += new System.EventHandler(menuItemExit_Click);
		    
		    this.MenuEdit.Index = 1;
		    this.MenuEdit.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.DeviceManagerMenuItem,
		            this.menuItemEditSettings});
		    resources.ApplyResources(this.MenuEdit, "MenuEdit");
		    
		    this.DeviceManagerMenuItem.Index = 0;
		    resources.ApplyResources(this.DeviceManagerMenuItem, "DeviceManagerMenuItem");
		    this.DeviceManagerMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.menuItemEditSettings.Index = 1;
		    resources.ApplyResources(this.menuItemEditSettings, "menuItemEditSettings");
		    this.menuItemEditSettings.Click += new System.EventHandler(menuItemEditSettings_Click);
		    
		    this.MenuView.Index = 2;
		    this.MenuView.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.menuItem4,
		            this.menuItem8,
		            this.menuItem23,
		            this.LayoutMenu,
		            this.menuItemSeparator1,
		            this.menuItemViewPanels});
		    resources.ApplyResources(this.MenuView, "MenuView");
		    
		    this.menuItem4.Index = 0;
		    this.menuItem4.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.ManualToggleMenuItem,
		            this.AutoToggleMenuItem,
		            this.MouseZoomInModeMenuItem,
		            this.MouseZoomOutModeMenuItem,
		            this.MouseRoamModeMenuItem});
		    resources.ApplyResources(this.menuItem4, "menuItem4");
		    
		    this.ManualToggleMenuItem.Index = 0;
		    resources.ApplyResources(this.ManualToggleMenuItem, "ManualToggleMenuItem");
		    this.ManualToggleMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.AutoToggleMenuItem.Index = 1;
		    resources.ApplyResources(this.AutoToggleMenuItem, "AutoToggleMenuItem");
		    this.AutoToggleMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MouseZoomInModeMenuItem.Index = 2;
		    resources.ApplyResources(this.MouseZoomInModeMenuItem, "MouseZoomInModeMenuItem");
		    this.MouseZoomInModeMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MouseZoomOutModeMenuItem.Index = 3;
		    resources.ApplyResources(this.MouseZoomOutModeMenuItem, "MouseZoomOutModeMenuItem");
		    this.MouseZoomOutModeMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MouseRoamModeMenuItem.Index = 4;
		    resources.ApplyResources(this.MouseRoamModeMenuItem, "MouseRoamModeMenuItem");
		    this.MouseRoamModeMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.menuItem8.Index = 1;
		    this.menuItem8.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.MovingImageMenuItem,
		            this.MovingCursorMenuItem,
		            this.RecenterCursorMenuItem});
		    resources.ApplyResources(this.menuItem8, "menuItem8");
		    
		    this.MovingImageMenuItem.Index = 0;
		    resources.ApplyResources(this.MovingImageMenuItem, "MovingImageMenuItem");
		    this.MovingImageMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MovingCursorMenuItem.Index = 1;
		    resources.ApplyResources(this.MovingCursorMenuItem, "MovingCursorMenuItem");
		    this.MovingCursorMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.RecenterCursorMenuItem.Index = 2;
		    resources.ApplyResources(this.RecenterCursorMenuItem, "RecenterCursorMenuItem");
		    this.RecenterCursorMenuItem.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.menuItem23.Index = 2;
		    resources.ApplyResources(this.menuItem23, "menuItem23");
		    
		    this.LayoutMenu.Index = 3;
		    this.LayoutMenu.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.menuItemLayoutStereo,
		            this.menuItemLayoutTriView,
		            this.menuItemLayoutSplit,
		            this.menuItemLayoutLeftOnly,
		            this.menuItemLayoutRightOnly});
		    resources.ApplyResources(this.LayoutMenu, "LayoutMenu");
		    this.LayoutMenu.Popup += new System.EventHandler(this.LayoutMenu_Popup);
		    
		    this.menuItemLayoutStereo.Index = 0;
		    resources.ApplyResources(this.menuItemLayoutStereo, "menuItemLayoutStereo");
		    this.menuItemLayoutStereo.Click += new System.EventHandler(this.LayoutMenuItem_Click);
		    
		    this.menuItemLayoutTriView.Index = 1;
		    resources.ApplyResources(this.menuItemLayoutTriView, "menuItemLayoutTriView");
		    this.menuItemLayoutTriView.Click += new System.EventHandler(this.LayoutMenuItem_Click);
		    
		    this.menuItemLayoutSplit.Index = 2;
		    resources.ApplyResources(this.menuItemLayoutSplit, "menuItemLayoutSplit");
		    this.menuItemLayoutSplit.Click += new System.EventHandler(this.LayoutMenuItem_Click);
		    
		    this.menuItemLayoutLeftOnly.Index = 3;
		    resources.ApplyResources(this.menuItemLayoutLeftOnly, "menuItemLayoutLeftOnly");
		    this.menuItemLayoutLeftOnly.Click += new System.EventHandler(this.LayoutMenuItem_Click);
		    
		    this.menuItemLayoutRightOnly.Index = 4;
		    resources.ApplyResources(this.menuItemLayoutRightOnly, "menuItemLayoutRightOnly");
		    this.menuItemLayoutRightOnly.Click += new System.EventHandler(this.LayoutMenuItem_Click);
		    
		    this.menuItemSeparator1.Index = 4;
		    resources.ApplyResources(this.menuItemSeparator1, "menuItemSeparator1");
		    
		    this.menuItemViewPanels.Index = 5;
		    this.menuItemViewPanels.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.MenuItemShowAllPanels,
		            this.MenuItemHideAllPanels,
		            this.menuItemSeparator2});
		    resources.ApplyResources(this.menuItemViewPanels, "menuItemViewPanels");
		    
		    this.MenuItemShowAllPanels.Index = 0;
		    resources.ApplyResources(this.MenuItemShowAllPanels, "MenuItemShowAllPanels");
		    this.MenuItemShowAllPanels.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MenuItemHideAllPanels.Index = 1;
		    resources.ApplyResources(this.MenuItemHideAllPanels, "MenuItemHideAllPanels");
		    this.MenuItemHideAllPanels.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.menuItemSeparator2.Index = 2;
		    resources.ApplyResources(this.menuItemSeparator2, "menuItemSeparator2");
		    
		    this.MenuWindow.Index = 3;
		    this.MenuWindow.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.NewWindowMenuItem,
		            this.MenuItemCloseWindow,
		            this.MenuItemCloseAllWindows,
		            this.menuItem27,
		            this.MenuItemTileHorizontally,
		            this.MenuItemTileVertically,
		            this.MenuItemCascade,
		            this.menuItem30,
		            this.MenuItemWindowWindows});
		    resources.ApplyResources(this.MenuWindow, "MenuWindow");
		    
		    this.NewWindowMenuItem.Index = 0;
		    resources.ApplyResources(this.NewWindowMenuItem, "NewWindowMenuItem");
		    this.NewWindowMenuItem.Click += new System.EventHandler(this.NewWindowMenuItem_Click);
		    
		    this.MenuItemCloseWindow.Index = 1;
		    resources.ApplyResources(this.MenuItemCloseWindow, "MenuItemCloseWindow");
		    this.MenuItemCloseWindow.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MenuItemCloseAllWindows.Index = 2;
		    resources.ApplyResources(this.MenuItemCloseAllWindows, "MenuItemCloseAllWindows");
		    this.MenuItemCloseAllWindows.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.menuItem27.Index = 3;
		    resources.ApplyResources(this.menuItem27, "menuItem27");
		    
		    this.MenuItemTileHorizontally.Index = 4;
		    resources.ApplyResources(this.MenuItemTileHorizontally, "MenuItemTileHorizontally");
		    this.MenuItemTileHorizontally.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MenuItemTileVertically.Index = 5;
		    resources.ApplyResources(this.MenuItemTileVertically, "MenuItemTileVertically");
		    this.MenuItemTileVertically.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.MenuItemCascade.Index = 6;
		    resources.ApplyResources(this.MenuItemCascade, "MenuItemCascade");
		    this.MenuItemCascade.Click += new System.EventHandler(InternalCommandMenuItem_Click);
		    
		    this.menuItem30.Index = 7;
		    resources.ApplyResources(this.menuItem30, "menuItem30");
		    
		    this.MenuItemWindowWindows.Index = 8;
		    this.MenuItemWindowWindows.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.MenuItemWindowsDummy});
		    resources.ApplyResources(this.MenuItemWindowWindows, "MenuItemWindowWindows");
		    this.MenuItemWindowWindows.Popup += new System.EventHandler(this.MenuItemWindowWindows_Popup);
		    
		    this.MenuItemWindowsDummy.Index = 0;
		    resources.ApplyResources(this.MenuItemWindowsDummy, "MenuItemWindowsDummy");
		    
		    this.MenuHelp.Index = 4;
		    this.MenuHelp.MenuItems.AddRange(
		        new System.Windows.Forms.MenuItem[] {
		            this.menuItemHelpViewPlex,
		            this.menuItemGraphicsInfo});
		    resources.ApplyResources(this.MenuHelp, "MenuHelp");
		    
		    this.menuItemHelpViewPlex.Index = 0;
		    resources.ApplyResources(this.menuItemHelpViewPlex, "menuItemHelpViewPlex");
		    this.menuItemHelpViewPlex.Click += new System.EventHandler(this.menuItemHelpViewPlex_Click);
		    
		    this.menuItemGraphicsInfo.Index = 1;
		    resources.ApplyResources(this.menuItemGraphicsInfo, "menuItemGraphicsInfo");
		    this.menuItemGraphicsInfo.Click += new System.EventHandler(this.menuItemGraphicsInfo_Click);
		    
		    
		    resources.ApplyResources(this, "$this");
		    this.Controls.Add(this.panel1);
		    this.Controls.Add(this.ToolBar);
		    this.Controls.Add(this.m_VPStatusBar);
		    this.Controls.Add(this.mdiArea);
		    this.IsMdiContainer = true;
		    this.Menu = this.MainMenuBar;
		    this.Name = "ViewPlex";
		    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		    this.Activated += new System.EventHandler(this.ViewPlex_Activated);
		    this.MdiChildActivate += new System.EventHandler(this.ViewPlex_MdiChildActivate);
		    this.Resize += new System.EventHandler(this.ViewPlex_Resize);
		    this.ResumeLayout(false);
		}
        #endregion

        #region Window menu handling
        /// <summary>
        /// The Windows submenu is rebuilt each time it opens. It lists the MDI children and checks
        /// the active one.
        /// </summary>
        private void MenuItemWindowWindows_Popup(object sender, System.EventArgs e)
        {
            MenuItem menu = sender as MenuItem;
            // The designer's dummy child exists only so that the item shows as a submenu and
            // raises Popup. It is replaced here.
            menu.MenuItems.Clear();
            if (this.MdiChildren.Length > 0)
            {
                Form selectedMdiWindow = this.ActiveMdiChild;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    MenuItem mi = new MenuItem(this.MdiChildren[i].Text, this.MenuItemWindowMDIChild_Click);
                    mi.Tag = this.MdiChildren[i];
                    if (object.ReferenceEquals(selectedMdiWindow, this.MdiChildren[i]))
                    {
                        mi.RadioCheck = true;
                        mi.Checked = true;
                    }
                    menu.MenuItems.Add(mi);
                }
            }
            else
            {
                // With no MDI children, the submenu shows a single disabled placeholder item.
                menu.MenuItems.Add(ViewPlexResources.ViewPlex_MenuItemWindowWindows_Empty).Enabled = false;
            }
        }
        private void MenuItemWindowMDIChild_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                Form f = mi.Tag as Form;
                if (f != null)
                {
                    f.Activate();
                }
            }
        }
        #endregion

        #region Preferences Handling
        bool m_UseDefaultProjectDB = true;
        bool m_AllowWarmStart = true;
        /// <summary>
        /// Device settings are written first. A failure writing the preferences is ignored, so the
        /// GUI layout is still saved.
        /// </summary>
        private void SaveUserSettings()
        {
            SaveMotionDeviceSettings();
            try
            {
                m_preferences.WritePrefs();
            }
            catch (Exception)
            {
            }

            // The GUI layout goes to the default per-project path, or to ProjectPreferenceFile
            // when that mode is used. An empty or null file name saves nothing.
            if (m_UseDefaultProjectDB)
            {
                m_guiPrefs.Save(m_guiPrefs.FindDefaultPathForProject(this), this);
            }
            else
            {
                if (m_projectPreferenceFile != null && m_projectPreferenceFile != "")
                {
                    m_guiPrefs.Save(m_projectPreferenceFile, this);
                }
            }
        }
        #endregion

        #region Panel-Manipulation

        private void Exit()
        {
        }

        #endregion


		#region IDLE

		public ViewPort.MouseModeType MouseMode
		{
			get
			{
			    // Throws before Initialize has created the preferences.
			    if (m_preferences == null)
			    {
			        throw new Exception(ViewPlexResources.ViewPlex_Preferences_Exception);
			    }

				if (m_preferences.sysMouseMode.LastCmdString == "MouseManualToggleMode")
				{
					return ViewPort.MouseModeType.MouseCollection;
				}
				else if (m_preferences.sysMouseMode.LastCmdString == "MouseAutomaticToggleMode")
				{
					return ViewPort.MouseModeType.MouseAutoToggle;
				}
				else if (m_preferences.sysMouseMode.LastCmdString == "CursorZoomInMode")
				{
					return ViewPort.MouseModeType.MouseZoomIn;
				}
				else if (m_preferences.sysMouseMode.LastCmdString == "CursorZoomOutMode")
				{
					return ViewPort.MouseModeType.MouseZoomOut;
				}
				else if (m_preferences.sysMouseMode.LastCmdString == "CursorRoamMode")
				{
					return ViewPort.MouseModeType.MouseRoam;
				}
			    // An unknown or empty command string reads back as MouseCollection.
			    return ViewPort.MouseModeType.MouseCollection;
			}
			set
			{
			    // The mode is changed by running the matching command, so the command's side
			    // effects (toolbar state, stored LastCmdString) apply. Values not listed are
			    // ignored.
			    if (_commandManager == null)
			    {
			        throw new Exception(ViewPlexResources.ViewPlex_CommandManager_Exception);
			    }
				switch (value)
				{
					case ViewPort.MouseModeType.MouseCollection:
						_commandManager.DoCommand("Viewplex","MouseManualToggleMode");
						break;
					case ViewPort.MouseModeType.MouseAutoToggle:
						_commandManager.DoCommand("Viewplex","MouseAutomaticToggleMode");
						break;
					case ViewPort.MouseModeType.MouseZoomIn:
						_commandManager.DoCommand("Viewplex","CursorZoomInMode");
						break;
					case ViewPort.MouseModeType.MouseZoomOut:
						_commandManager.DoCommand("Viewplex","CursorZoomOutMode");
						break;
					case ViewPort.MouseModeType.MouseRoam:
						_commandManager.DoCommand("Viewplex","CursorRoamMode");
						break;
					default:
						break;
				}
			}
		}

		public string AppName
		{
			get
			{
				return m_AppName;
			}
		}
		public ILGGMCommandManager CommandManager
		{
			get
			{
				return _commandManager;
			}
		}

		public IPointLink PointLink
		{
			get
			{
				return m_PointLink;
			}
		}	
		public IPointLink ActiveLeftPointLink
		{
			get
			{
				return m_VPLeftPointLink;
			}
		}	
		public IPointLink ActiveRightPointLink
		{
			get
			{
				return m_VPRightPointLink;
			}
		}	
		public ISysMouseTrapper MouseTrapper
		{
			get
			{
				return _mouseTrapper;
			}
		}
		public IProjectTools ProjectTools
		{
			get
			{
				return m_ProjectTools;
			}
		}

		// Device trapping accessors

		public bool IsTrappingMouse
		{
			get
			{
				// Reports true only when a system mouse device is attached and the trapper is
				// active.
				if ((m_usingSystemMouse)&&(_mouseTrapper.isActivated))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				// Setting this does nothing without an active viewport or a system mouse device.
				if (this.GetActiveViewPort() != null)
				{
		              
					if (m_usingSystemMouse)
					{
						using (new TALMETRAContextActivator())
						{
							bool aBool;
							if (value == true)
							{
								// The trapper is bound to the active viewport's window handle
								// before it is activated.
								_mouseTrapper.Initialize( ((IntPtr)GetActiveViewPort().Hwnd).ToInt32() );
								_mouseTrapper.Activate(out aBool);
							}
							else
							{
								_mouseTrapper.Deactivate(out aBool);
							}
						}
					}
				}
			}
		}

		#endregion

		#region SET/GET Interface begins here

		public VPFormWindowState VPWindowState
		{
		    get
		    {
		        VPFormWindowState retVal;
		        switch (WindowState)
		        {
		            case FormWindowState.Maximized:
		                retVal = VPFormWindowState.Maximized;
		                break;
		            case FormWindowState.Minimized:
		                retVal = VPFormWindowState.Minimized;
		                break;
		            case FormWindowState.Normal:
		            // Any other form state reads back as Normal.
		            default:
		                retVal = VPFormWindowState.Normal;
		                break;
		        }
		        return retVal;
		    }
			set
			{
				switch (value)
				{
                    case VPFormWindowState.Maximized:
                        WindowState = FormWindowState.Maximized;
						break;
                    case VPFormWindowState.Minimized:
                        WindowState = FormWindowState.Minimized;
                        break;
                    case VPFormWindowState.Normal:
					default:
                        WindowState = FormWindowState.Normal;
						break;
				}
			}
		}
		public IProject2 CurrentProject
		{
			get
			{
				return m_Project;
			}
			// Assigning the same project is a no-op. A different value unloads the old one (with
			// listeners notified) before the new one is stored.
			set
			{
				if (m_Project != value)
				{
					using (new TALMETRAContextActivator())
					{
						// The watcher for the old project file is stopped before
						// OnProjectUnloaded, so no change notification for the old file arrives
						// during unloading.
						StopWatching();
						if (m_Project != null)
						{
							OnProjectUnloaded(m_Project);
						}
						m_Project = value;
						// With a null project nothing is watched, no layout is restored and no
						// viewport manager is created.
						if (m_Project == null) // if we just closed the project, leave
						{
							return;
						}

						// The project's DisplayString is used as the file path to watch.
						StartWatching(((IAssetInfo)m_Project).DisplayString);
						OnProjectLoaded(m_Project);

						// When the per-project preference file cannot be found or read, the
						// exception is ignored and the current window layout stays as it is.
						if (m_UseDefaultProjectDB)
						{
							try
							{
								string pathName = m_guiPrefs.FindDefaultPathForProject(this);
								m_guiPrefs.Load(pathName);
								// The layout is applied now and again on the next activation
								// through m_needsLayout, because ViewPlex_Activated repeats
								// LayoutFromPrefs once.
								m_needsLayout = true;
								LayoutFromPrefs();
							}
							catch (Exception)
							{

							}
						}
                        // Without warm start, no viewport manager is created here at all, not even
                        // the default one. The caller must create managers.
                        if (!m_AllowWarmStart)
                        {
                            return;
                        }

                        if (m_preferences.doWarmRestart == true)
                        {
                            XmlNodeList l = m_guiPrefs.FindAll("/Project/ViewPlex/RestoreList/VPMgr");
                            // A warm restart with no saved managers falls back to one maximized
                            // 1x1 manager, the same as a cold start.
                            if (l.Count == 0)
                            {
                                ViewPortManager mgr;

                                mgr = (ViewPortManager)this.CreateViewPortManagerEx(1, 1, 1);
                                mgr.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                            }
                            else
                            {
                                // Ok...now we have to restore the view for real.
                                XmlNode xmlGround = m_guiPrefs.FindFirst("/Project/ViewPlex/Ground");
                                // The ground point is set before any manager exists and again
                                // after all are restored at the end. The second setting applies
                                // once the viewports hold their images.
                                if (xmlGround != null)
                                {
                                    double gRestoreX = 0, gRestoreY = 0, gRestoreZ = 0;
                                    gRestoreX = System.Convert.ToDouble(xmlGround.Attributes.GetNamedItem("X").Value);
                                    gRestoreY = System.Convert.ToDouble(xmlGround.Attributes.GetNamedItem("Y").Value);
                                    gRestoreZ = System.Convert.ToDouble(xmlGround.Attributes.GetNamedItem("Z").Value);
                                    this.m_VPGround.SetPoint(gRestoreX, gRestoreY, gRestoreZ);
                                    this.UpdateDisplay();
                                }

                                foreach (XmlNode xmlMgr in l)
                                {
                                    int id = System.Convert.ToInt32(xmlMgr.Attributes.GetNamedItem("Id").Value);
                                    // The saved Id is written into NextViewPortManagerNumber just
                                    // before the manager is created.
                                    NextViewPortManagerNumber = id;
                                    XmlNode refMgr = m_guiPrefs.Find("/Project/ViewPlex/ViewPortManager", id);
                                    if (refMgr != null)
                                    {
                                        ViewPortManagerReloadPrefs ps = new ViewPortManagerReloadPrefs(refMgr);


                                        // Rows times columns gives the viewport count, for example
                                        // 2 x 3 = 6 viewports. The saved Docked flag decides
                                        // between MDI child and floating window.
                                        ViewPortManager mgr = (ViewPortManager)this.CreateViewPortManagerEx(ps.Rows, ps.Cols, ps.Rows * ps.Cols, ps.Docked);
                                        UpdateDisplay();

										for(int i=0;i<ps.Rows*ps.Cols;i++)
										{
											XmlNode xmlVP = m_guiPrefs.FindFrom(refMgr, "descendant::ViewPort", i);
											if(xmlVP!=null)
											{
												// Reads the viewport from the head of
												// m_SelectedViewPorts. This expects
												// SetCurrentViewPort(i) to make viewport i the first
												// selected one.
												mgr.SetCurrentViewPort(i);
												ViewPort vp=(ViewPort)m_SelectedViewPorts[0];
												if(vp!=null)
												{
													
													ViewPortReloadPrefs ps0=new ViewPortReloadPrefs(xmlVP);
													if(ps0!=null)
													{
														vp.Epipolar=ps0.EpiPolarAdj;
														vp.InvertStereo=ps0.InvertStreo;
														vp.ViewMode=ps0.Layout;
														vp.Zoom=ps0.ZoomFactor;

														if(ps0.LeftFileName!="")
														{
															if (System.IO.File.Exists(ps0.LeftFileName) == false)
															{
																// A saved image file that no longer exists ends the
																// loop for this manager. Its remaining viewports
																// keep their defaults, and RecenterImage and the
																// cursor-mode command are skipped for this one.
																break;
															}
															IAssetInfo ai = m_AssetListViewPanel.FindAsset(ps0.LeftFileName);
															vp.RenderAssetEx(ai, ViewPortManagerDropTargets.Left);
															vp.LeftBrightness = ps0.LeftBrightness;
															vp.LeftContrast = ps0.LeftContrast;
														}
														if(ps0.RightFileName!="")
														{
															if (System.IO.File.Exists(ps0.RightFileName) == false)
															{
																break;
															}
															IAssetInfo ai = m_AssetListViewPanel.FindAsset(ps0.RightFileName);
															vp.RenderAssetEx(ai, ViewPortManagerDropTargets.Right);
															vp.RightBrightness = ps0.RightBrightness;
															vp.RightContrast = ps0.RightContrast;
														}
														vp.RecenterImage();
														vp.UpdateDisplay();
														// Each restored viewport replays its saved
														// cursor-mode command through the "Viewplex" token,
														// so the toolbar ends in the mode of the last
														// viewport restored.
														this.CommandManager.DoCommand("Viewplex",ps0.CursorMode);
													}
												}
											}
										}

                                    }
                                }
                                // With everything all set up...set the ground point
                                xmlGround = m_guiPrefs.FindFirst("/Project/ViewPlex/Ground");
                                if (xmlGround != null)
                                {
                                    double gRestoreX = 0, gRestoreY = 0, gRestoreZ = 0;
                                    gRestoreX = System.Convert.ToDouble(xmlGround.Attributes.GetNamedItem("X").Value);
                                    gRestoreY = System.Convert.ToDouble(xmlGround.Attributes.GetNamedItem("Y").Value);
                                    gRestoreZ = System.Convert.ToDouble(xmlGround.Attributes.GetNamedItem("Z").Value);
                                    this.m_VPGround.SetPoint(gRestoreX, gRestoreY, gRestoreZ);
                                    this.UpdateDisplay();
                                }

                                //bring back up the original active views
                                if (m_ViewPortManagers.Count > 0)
                                {
                                    ((ViewPortManager)this.m_ViewPortManagers[0]).SetCurrentViewPort(0);
                                }
                            }
                        }
                        else
                        {
                            ViewPortManager mgr;
                            // Launch the default ViewPortManager
                            mgr = (ViewPortManager)CreateViewPortManagerEx(1, 1, 1);
                            mgr.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                        }
					}
				}
			}
		}
		public VPPersonality Personality
		{
			get
			{
				return m_Personality;
			}
			set
			{
				m_Personality = value;
				// Requires the docking manager. Debug shows every panel, the other named
				// personalities show three panels, and any other value leaves the panels as they
				// are.
				switch (value)
				{
					case VPPersonality.Debug:
						m_DockingManager.ShowAllContents();
						break;
					case VPPersonality.TerrainEditor:
						m_DockingManager.ShowContent((Content)m_AssetListViewPanel.Tag);
						m_DockingManager.ShowContent((Content)m_ViewPortListViewPanel.Tag);
                        m_DockingManager.ShowContent((Content)m_ImageAdjustmentPanel.Tag);
						break;
					case VPPersonality.Pro600:
                    case VPPersonality.Orima:
						m_DockingManager.ShowContent((Content)m_AssetListViewPanel.Tag);
						m_DockingManager.ShowContent((Content)m_ViewPortListViewPanel.Tag);
                        m_DockingManager.ShowContent((Content)m_ImageAdjustmentPanel.Tag);
						break;
                    default:
                        break;
				}


			}
		}
		public AssetListViewPanel AssetListViewPanel
		{
			get
			{
				return m_AssetListViewPanel;
			}
		}
		public bool RestrictGroundMoveModes
		{
		    get
		    {
		        // The getter reads only the moving-image button. Moving-cursor mode stays
		        // available either way.
		        return !MovingImageButton.Enabled;
		    }
			set
			{
				MovingImageButton.Enabled = !value;
				this.MovingImageMenuItem.Enabled = !value;
				RecenterCursorButton.Enabled = !value;
				RecenterCursorMenuItem.Enabled = !value;
			}
		}
        public int NextViewPortManagerNumber
        {
            get
            {
                return m_NextViewPortManagerNumber;
            }
            set
            {
                m_NextViewPortManagerNumber = value;
            }
        }
        public bool IsPointSet
        {
            get { return m_PointSet; }

        }
        public ViewPortManagerDropTargets CurrentDragAndDropTarget
        {
            get
            {
                return m_CurrentDropTarget;
            }
            set
            {
                m_CurrentDropTarget = value;
            }
        }
        public Cursor CurrentDropCursor
        {
            get
            {
                switch(m_CurrentDropTarget)
                {
                    case ViewPortManagerDropTargets.Left:
                        return m_leftCursor;
                    case ViewPortManagerDropTargets.Right:
                        return m_rightCursor;
                    case ViewPortManagerDropTargets.Pair:
                        return m_pairCursor;
                    default:
                        return System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Replaced from the terrain correlator page during Initialize and after settings OK or
        /// Apply.
        /// </summary>
        double m_corrSlopeHack = 0.5;

        public int CorrelationThreshold
        {
            get
            {
                // The preference value is cast to int, which drops any fractional part.
                return (int)m_preferences.CorrelationQualityThreshold;
            }
        }
        public int CorrelationWindowSize
        {
            get
            {
                return m_corrElevSrc.CorrelationWindowSize;
            }
        }
        public double CorrelationSearchRangeHack
        {
            get
            {
                return m_corrSlopeHack;
            }
        }
        public bool ShowPanelCloseButtons
        {
            get
            {
                return m_bShowPanelCloseButtons;
            }
            set
            {
                // Applies to panels that already exist. Panels added later read the field when
                // they are created.
                m_bShowPanelCloseButtons = value;
                if (m_DockingManager != null)
                {
                    foreach (Content ct in m_DockingManager.Contents)
                    {
                        ct.CloseButton = value;
                    }
                }
            }
        }
		#endregion

		# region initilization
        /// <summary>
        /// These items are not placed in any menu here. ToolBar_ButtonDropDown adds them to a fresh
        /// context menu each time the layout button drops down.
        /// </summary>
        private void InitializeToolBarDropDownButtons()
        {
            this.specialMenuItemLayoutStereo = new MenuItem();
            this.specialMenuItemLayoutTriView = new MenuItem();
            this.specialMenuItemLayoutSplit = new MenuItem();
            this.specialMenuItemLayoutLeftOnly = new MenuItem();
            this.specialMenuItemLayoutRightOnly = new MenuItem();

            this.specialMenuItemLayoutStereo.Index = 0;
            this.specialMenuItemLayoutStereo.Text = ViewPlexResources.ViewPlexLayoutMenu_Stereo;
            this.specialMenuItemLayoutStereo.Click += new EventHandler(this.OnVPLayoutChange);

            this.specialMenuItemLayoutTriView.Index = 0;
            this.specialMenuItemLayoutTriView.Text = ViewPlexResources.ViewPlexLayoutMenu_TriView;
            this.specialMenuItemLayoutTriView.Click += new EventHandler(this.OnVPLayoutChange);

            this.specialMenuItemLayoutSplit.Index = 0;
            this.specialMenuItemLayoutSplit.Text = ViewPlexResources.ViewPlexLayoutMenu_Split;
            this.specialMenuItemLayoutSplit.Click += new EventHandler(this.OnVPLayoutChange);

            this.specialMenuItemLayoutLeftOnly.Index = 0;
            this.specialMenuItemLayoutLeftOnly.Text = ViewPlexResources.ViewPlexLayoutMenu_MonoLeft;
            this.specialMenuItemLayoutLeftOnly.Click += new EventHandler(this.OnVPLayoutChange);

            this.specialMenuItemLayoutRightOnly.Index = 0;
            this.specialMenuItemLayoutRightOnly.Text = ViewPlexResources.ViewPlexLayoutMenu_MonoRight;
            this.specialMenuItemLayoutRightOnly.Click += new EventHandler(this.OnVPLayoutChange);
        }
        private void InitializeStatusBar() 
        {
            m_VPStatusBar.Initialize();
        }
        private void InitializeScreen()
        {
            // Where the form makes an MDI client of its own (Mono does) the designer's one would
            // only cover it and the windows in it.
            foreach (Control c in Controls)
            {
                if (c is MdiClient && c != mdiArea)
                {
                    Controls.Remove(mdiArea);
                    break;
                }
            }
            Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // The window is 68% of the primary screen width and 75% of its height. For example,
            // 1920x1080 gives 1305x810.
            Size = new Size((int)(r.Width *0.68), (int)(r.Height * .75));
        }
        private void InitializeStringResources()
        {
			this.dotNetToolbarLabelItem1.Text = ViewPlexResources.DotNetWidget_ZoomLevel;
           	ManualToggleButton.ToolTipText = ViewPlexResources.DotNetWidget_ManualToggleCursor;
            AutoToggleButton.ToolTipText = ViewPlexResources.DotNetWidget_AutomaticToggleCursor;
            MouseZoomInModeButton.ToolTipText = ViewPlexResources.DotNetWidget_ZoomIn;
            MouseZoomOutModeButton.ToolTipText = ViewPlexResources.DotNetWidget_ZoomOut;
            MouseRoamModeButton.ToolTipText = ViewPlexResources.DotNetWidget_Roam;
            MovingImageButton.ToolTipText = ViewPlexResources.DotNetWidget_MovingImage_FixedCursor;
            MovingCursorButton.ToolTipText = ViewPlexResources.DotNetWidget_Roam_MovingCursor_FixedImage;
            RecenterCursorButton.ToolTipText=ViewPlexResources.DotNetWidget_AutoRecenterCursor;
			FitToWindowButton.ToolTipText=ViewPlexResources.DotNetWidget_FitToWindow;
            ZoomInByTwoButton.ToolTipText = ViewPlexResources.DotNetWidget_ZoomIn2X;
            ZoomOutByTwoButton.ToolTipText = ViewPlexResources.DotNetWidget_ZoomOut2X;
            ZoomResetButton.ToolTipText = ViewPlexResources.DotNetWidget_ResetZoom;
            VPLayoutButton.ToolTipText = ViewPlexResources.DotNetWidget_ViewPortLayout;
            VPNorthUpButton.ToolTipText = ViewPlexResources.DotNetWidget_RotateImage;
            RefreshButton.ToolTipText = ViewPlexResources.DotNetWidget_RefreshViewPort;
            SelectAllVPButton.ToolTipText = ViewPlexResources.DotNetWidget_SelectAllViewPort;
            DeselectAllVPButton.ToolTipText = ViewPlexResources.DotNetWidget_UnselectViewPort;

            menuItem4.Text = ViewPlexResources.MenuView_CursorMode;
			menuItem8.Text = ViewPlexResources.MenuView_CursorBehaviour; 
            // A menu item whose text is "-" is drawn as a separator.
            menuItem23.Text = "-";
            menuItem27.Text = "-";
            menuItem30.Text = "-";
			
            DeviceManagerMenuItem.Text = ViewPlexResources.MenuEdit_Devices;
            ManualToggleMenuItem.Text = ViewPlexResources.MenuView_CursorMode_ManualToggle; 
            AutoToggleMenuItem.Text = ViewPlexResources.MenuView_CursorMode_AutomaticToggle; 
            MouseZoomInModeMenuItem.Text = ViewPlexResources.MenuView_CursorMode_ZoomIn; 
            MouseZoomOutModeMenuItem.Text = ViewPlexResources.MenuView_CursorMode_ZoomOut; 
            MouseRoamModeMenuItem.Text = ViewPlexResources.MenuView_CursorMode_Roam; 
			MovingImageMenuItem.Text = ViewPlexResources.MenuView_CursorBehaviour_FixedCursor; 
			MovingCursorMenuItem.Text = ViewPlexResources.MenuView_CursorBehaviour_MovingCursor; 
			RecenterCursorMenuItem.Text = ViewPlexResources.MenuView_CursorBehaviour_AutoRecenterCursor; 
			
            MenuFile.Text = ViewPlexResources.Menu_File;
            MenuEdit.Text = ViewPlexResources.Menu_Edit;
            MenuView.Text = ViewPlexResources.Menu_View;
            MenuWindow.Text = ViewPlexResources.Menu_Window;
            MenuHelp.Text = ViewPlexResources.Menu_Help;
            
            MenuItemWindowWindows.Text = ViewPlexResources.MenuWindow_Windows; 
            MenuItemWindowsDummy.Text = ViewPlexResources.MenuWindows_Dummy; 
            
            LayoutMenu.Text=ViewPlexResources.MenuView_Layout;
            menuItemLayoutStereo.Text = ViewPlexResources.MenuView_Layout_Stereo; 
            menuItemLayoutSplit.Text = ViewPlexResources.MenuView_Layout_Split; 
            menuItemLayoutLeftOnly.Text = ViewPlexResources.MenuView_Layout_LeftImage; 
            menuItemLayoutRightOnly.Text = ViewPlexResources.MenuView_Layout_RightImage; 
			menuItemLayoutTriView.Text=ViewPlexResources.MenuView_Layout_TriView;
            menuItemSeparator1.Text = "-";
            menuItemSeparator2.Text = "-";

            menuItemViewPanels.Text= ViewPlexResources.MenuView_Panels; 
            menuItemHelpViewPlex.Text= ViewPlexResources.MenuHelp_ViewPlex; 
            menuItemExit.Text = ViewPlexResources.MenuFile_Exit; 
            NewWindowMenuItem.Text= ViewPlexResources.MenuWindow_NewWindow; 
            MenuItemTileHorizontally.Text= ViewPlexResources.MenuWindow_TileHorizontally; 
            MenuItemCascade.Text= ViewPlexResources.MenuWindow_Cascade; 
            MenuItemTileVertically.Text= ViewPlexResources.MenuWindow_TileVertically; 
            MenuItemShowAllPanels.Text= ViewPlexResources.MenuView_ShowAll; 
            MenuItemHideAllPanels.Text= ViewPlexResources.MenuView_HideAll; 
            menuItemGraphicsInfo.Text = ViewPlexResources.MenuHelp_GraphicsCard;
            MenuItemCloseWindow.Text = ViewPlexResources.MenuWindow_Close;
            this.menuItemEditSettings.Text = ViewPlexResources.MenuEdit_Settings;
            MenuItemCloseAllWindows.Text = ViewPlexResources.MenuWindow_CloseAll;
        }
		private void InitializeImagePoint()
		{
			// Each image side has its own point and link. OnActiveViewPortChanged later relinks
			// each one to the active viewport's point manager for that side.
			m_VPLeftImagePoint = new PointMgrClass();
			m_VPLeftPointLink = new PointLinkClass();
			m_VPLeftPointLink.AddPoint(m_VPLeftImagePoint);
			
			m_VPRightImagePoint = new PointMgrClass();
			m_VPRightPointLink = new PointLinkClass();
			m_VPRightPointLink.AddPoint(m_VPRightImagePoint);
		}
        /// <summary>
        /// index is used as given. It must be within the status bar's panel range.
        /// </summary>
        public void InsertCustomStatusBarPanel(int index, StatusBarPanel panel)
        {
            m_VPStatusBar.Panels.Insert(index, panel);
        }
        private string GetUserAppPrefPath()
        {
            // The path always ends with a backslash, so callers append a file name directly.
            string userDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\OBRALIA\\" + m_AppName + "\\";
            if (!System.IO.Directory.Exists(userDir))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(userDir);
                }
                catch
                {
                    // if they didnt have permission, then store the settings in the local directory.
                    userDir = ".\\";
                }
            }
            return userDir;
        }
        private bool LoadMotionDeviceSettings()
        {

            string filename = GetUserAppPrefPath() + "devices.dat";
            bool fileExisted = false;
            // Returns true only when the file exists and loads without an exception. Any failure
            // is swallowed and the defaults remain.
            if (System.IO.File.Exists(filename) == true)
            {
                try
                {
                    // STGM_TRANSACTED | STGM_READ | STGM_SHARE_DENY_NONE
                    int grfMode = 0x00010000 | 0x00000000 | 0x00000040;
                    Win32Class.UCOMIStorage aStorage;
                    Win32Class.StgOpenStorage(filename, IntPtr.Zero, grfMode,
                        IntPtr.Zero, 0, out aStorage);
                    _deviceManager.LoadUserSettingsFromStorage((IStorage)(object)aStorage);
                    fileExisted = true;
                }
                catch
                {
                }
            }
            return fileExisted;
        }
        private void SaveMotionDeviceSettings()
        {
            try
            {
                string filename = GetUserAppPrefPath() + "devices.dat";
                // STGM_TRANSACTED | STGM_CREATE | STGM_READWRITE | STGM_SHARE_EXCLUSIVE
                int grfMode = 0x00010000 | 0x00001000 | 0x00000002 | 0x00000010;
                Win32Class.UCOMIStorage aStorage;
                // STGM_CREATE replaces any existing file. Because the storage is transacted,
                // nothing is kept unless Commit runs.
                Win32Class.StgCreateDocfile(filename, grfMode, 0, out aStorage);
                _deviceManager.SaveUserSettingsToStorage((IStorage)(object)aStorage);
                // Commits the transaction. Without this call the settings written above are
                // discarded.
                aStorage.Commit(0);
            }
            catch
            {
            }
        }
        private void LoadGenericEvent(string cmd)
        {
            IDeviceEvent e = new LGGMDeviceEventClass();
            // The event name equals its command string, and the tag links it to the command
            // manager's tool events.
            e.Category = "Generic";
            e.CommandString = cmd;
            e.EventMode = tagdvcEventMode.dvcEventOnTime;
            e.Frequency = -1;
            e.Name = cmd;
            e.Tag = _commandManager.ToolEventTag;
            _deviceManager.AddOneDeviceEvent(e);
        }
        private void LoadVPCommand(ViewplexInternalCommand cmd)
        {
            // The command gets its ViewPlex before registration. Everything is registered under
            // the "Viewplex" token that DoCommand calls use.
            cmd.SetVP(this);
           _commandManager.LoadCommandInstance("Viewplex", cmd );
        }
        private void LoadVPCommand(MenuItem item, ViewplexInternalCommand cmd)
        {
            LoadVPCommand(cmd);
            // The menu link lets InternalCommandMenuItem_Click find the command for this item.
            _cmdLink.AddMenuCommand(item, cmd);
        }
        private void LoadVPCommand(DotNetToolbarButtonItem item, ViewplexInternalCommand cmd)
        {
            LoadVPCommand(cmd);
            _cmdLink.AddToolBarButtonCommand(item, cmd);
        }
        private void LoadVPCommand(DotNetToolbarButtonItem but, MenuItem item, ViewplexInternalCommand cmd)
        {
            LoadVPCommand(cmd);
            _cmdLink.AddToolBarButtonCommand(but, cmd);
            _cmdLink.AddMenuCommand(item, cmd);
        }
        private void InitializeCommandSystem(IViewPlexInitializer init)
        {
            _commandManager = new LGGMCommandManagerClass();
            // Needs _deviceManager, which InitializeMotionDevice creates earlier in Initialize.
            _commandManager.AttachDeviceManager(_deviceManager);
            // set up the menucommand link
            this._cmdLink = new MenuCommandLink(this.MainMenuBar, _commandManager);
            /// Load LGGMCommandManager commands
            LoadVPCommand(new RecenterCmd());
            LoadVPCommand(new MakePointVisibleCmd());
            LoadVPCommand(new CursorHomeCmd());
            LoadVPCommand(new ToggleSysMouseCmd());
            LoadVPCommand(new MoveToDefaultLoadPointCmd());
            LoadVPCommand(new IncreaseBrightnessCmd());
            LoadVPCommand(new DecreaseBrightnessCmd());
            LoadVPCommand(new IncreaseContrastCmd());
            LoadVPCommand(new DecreaseContrastCmd());
            LoadVPCommand(new ZoomInContinuousCmd());
            LoadVPCommand(new ZoomOutContinuousCmd());
            LoadVPCommand(new ToggleZoomCmd());
            LoadVPCommand(new SnapToGroundCmd());
            LoadVPCommand(new ToggleFullScreenCmd());

            LoadVPCommand(this.DeviceManagerMenuItem, new ShowDeviceManagerDialogCmd());
            LoadVPCommand(this.ZoomInByTwoButton, new ZoomIn2XCmd());
            LoadVPCommand(this.ZoomOutByTwoButton, new ZoomOut2XCmd());
            LoadVPCommand(this.FitToWindowButton, new FitToWindowCmd());
            LoadVPCommand(this.ZoomResetButton, new ResetZoomCmd());
            LoadVPCommand(this.MouseZoomInModeButton, this.MouseZoomInModeMenuItem, new SetMouseZoomInModeCmd());
            LoadVPCommand(this.MouseZoomOutModeButton, this.MouseZoomOutModeMenuItem, new SetMouseZoomOutModeCmd());
            LoadVPCommand(this.MouseRoamModeButton, this.MouseRoamModeMenuItem, new SetMouseRoamModeCmd());
            LoadVPCommand(this.RefreshButton, new RefreshCmd());
            LoadVPCommand(this.VPNorthUpButton, new ToggleNorthUpCmd());
            LoadVPCommand(this.ManualToggleButton, this.ManualToggleMenuItem, new SetMouseManualToggleModeCmd());
            LoadVPCommand(this.AutoToggleButton, this.AutoToggleMenuItem, new SetMouseAutomaticToggleModeCmd());
            LoadVPCommand(this.MovingCursorButton, this.MovingCursorMenuItem, new SetMovingCursorModeCmd());
            LoadVPCommand(this.MovingImageButton, this.MovingImageMenuItem, new SetMovingImageModeCmd());
            LoadVPCommand(this.RecenterCursorButton, this.RecenterCursorMenuItem, new SetRecenterCursorModeCmd());

            LoadVPCommand(this.MenuItemCascade, new MDICascadeCmd());
            LoadVPCommand(this.MenuItemTileHorizontally, new MDITileHorizontallyCmd());
            LoadVPCommand(this.MenuItemTileVertically, new MDITileVerticallyCmd());
            LoadVPCommand(this.MenuItemShowAllPanels, new ShowAllPanelsCmd());
            LoadVPCommand(this.MenuItemHideAllPanels, new HideAllPanelsCmd());
            LoadVPCommand(this.MenuItemCloseWindow, new CloseActiveViewPortManagerCmd());
            LoadVPCommand(this.MenuItemCloseAllWindows, new CloseAllViewPortManagersCmd());

            LoadVPCommand(new SwitchToggleModeCmd());
            LoadVPCommand(new ToggleDrawActiveViewPortBorderCmd());

            this._zoomControlComboBox = new ZoomControl();
            this._zoomControlComboBox.ZoomFactorChanged += new ZoomControl.ZoomFactorChangedEventHandler(ViewPlex_AdjustViewScale);
            ZoomLevelComboBox zoom = new ZoomLevelComboBox(this._zoomControlComboBox);
            this._zoomControlComboBox.FitToWindowClicked += new EventHandler(ViewPlex_FitToWindowClicked);
            // The zoom combo is placed directly after the zoom label. Its position comes from the
            // label's index, so it follows the label if earlier buttons change.
            this.ToolBar.Buttons.Insert(ToolBar.Buttons.IndexOf(this.dotNetToolbarLabelItem1) + 1, zoom);

            LoadVPCommand(SelectAllVPButton, new SelectAllViewportsCmd());
            LoadVPCommand(DeselectAllVPButton, new DeselectAllViewportsCmd());

            // New windows need both limits above zero. A limit of 0 x 4 disables the menu item.
            this.NewWindowMenuItem.Enabled = (m_MaxUserCreatableViewPorts.Width > 0 && m_MaxUserCreatableViewPorts.Height > 0);

            // Load the hidden tool used by the mouse trappers
            _hiddenTool = new HiddenTool();
            // The hidden tool is registered under the separate "Hidden" token, not "Viewplex".
            _commandManager.LoadCommandInstance("Hidden", _hiddenTool);
        }
        private void InitializeWindowEvents()
        {
            this.ActiveViewPortChanged += new ViewPortActionHandler(this.HandleViewportActivation);
        }
        private void InitializeDockingPanels(IViewPlexInitializer initializer)
        {
			m_DockingManager = new ViewPlexDockingManager(this, Crownwood.Magic.Common.VisualStyle.IDE, this.menuItemViewPanels);
  		 	m_DockingManager.ActiveColor = System.Drawing.SystemColors.ActiveCaption;
            m_DockingManager.InnerControl = this.panel1;
            m_DockingManager.OuterControl = this.ToolBar;
			// The custom docking config handlers are hooked, but their bodies are empty.
			m_DockingManager.LoadCustomConfig +=  new DockingManager.LoadCustomConfigHandler(LoadCustomDockingConfig);
			m_DockingManager.SaveCustomConfig +=  new DockingManager.SaveCustomConfigHandler(SaveCustomDockingConfig);

			// --------- Asset Viewing Panel ---------
            m_AssetListViewPanel = new AssetListViewPanel(this);
            // Reads m_preferences, so the docking panels must be built after the preferences
            // exist.
            m_AssetListViewPanel.ShowAdvancedIcons = m_preferences.showAdvancedExplorerIcons;
            Content c = m_DockingManager.Contents.Add(m_AssetListViewPanel, ViewPlexResources.VPPanel_ProjectExplorer);

            c.DisplaySize = new Size(350, 150);
            c.CloseButton = m_bShowPanelCloseButtons;
            m_AssetListViewPanel.Tag = c;
			// The first panel creates the docking zone. Later panels join that zone at position 1,
			// each ahead of the ones added before it.
			WindowContent wc = m_DockingManager.AddContentWithState(c, m_DefaultDockingSide);
            ((Content)m_AssetListViewPanel.Tag).Maximize();

			// --------- View Port Panel ---------
            m_ViewPortListViewPanel = new ViewPortListViewPanel(this);
            // The panel receives the limit as a size. Creation is allowed only when both the row
            // and column limits are nonzero.
            m_ViewPortListViewPanel.MaxNewViewPortsTableSize = initializer.MaxUserCreatableViewPorts;
            m_ViewPortListViewPanel.UserCanCreateViewPorts = (initializer.MaxUserCreatableViewPortRows != 0 && initializer.MaxUserCreatableViewPortColumns != 0);
            m_ViewPortListViewPanel.ReportSelectedViewport += new ViewPortListViewPanel.ReportSelectedViewportHandler(ReportSelectedViewPort);

            c = m_DockingManager.Contents.Add(m_ViewPortListViewPanel, ViewPlexResources.VPPanel_ViewManager);
            c.CloseButton = m_bShowPanelCloseButtons;
            m_ViewPortListViewPanel.Tag = c;
            m_DockingManager.AddContentToZone(c, wc.ParentZone, 1);
            m_ViewPortListViewPanel.ActiveBorderBtn.Pushed = this.m_preferences.drawActiveViewportBorder;

            // --------- MoveTo Panel ---------
			m_MoveToPointPanel = new MoveToPointPanel(this);

			c = m_DockingManager.Contents.Add(m_MoveToPointPanel, ViewPlexResources.VPPanel_MoveCursor);
			c.CloseButton = m_bShowPanelCloseButtons;
            c.FloatingSize = new Size(280,380);
			m_MoveToPointPanel.Tag = c;
            m_MoveToPointPanel.PointManager = this.GetActivePoint();
            m_MoveToPointPanel.ViewPlex = this;
            m_MoveToPointPanel.LeftImagePointManager = this.GetActiveLeftImagePoint();
            m_MoveToPointPanel.RightImagePointManager = this.GetActiveRightImagePoint();
            m_DockingManager.AddContentToZone(c, wc.ParentZone,1);

            // --------- Image adjust panel ---------
            m_ImageAdjustmentPanel = new ImageAdjustmentPanel(this);

            c = m_DockingManager.Contents.Add(m_ImageAdjustmentPanel, ViewPlexResources.VPPanel_ImageAdjustment);
            c.CloseButton = m_bShowPanelCloseButtons;
            m_ImageAdjustmentPanel.Tag = c;
            m_DockingManager.AddContentToZone(c, wc.ParentZone,1);

            // --------- Image overview panel ---------
            // Built after the project explorer, whose tree selection it follows.
            m_OverviewPanel = new ImageOverviewPanel(this);

            c = m_DockingManager.Contents.Add(m_OverviewPanel, "Image Overview");
            c.CloseButton = m_bShowPanelCloseButtons;
            m_OverviewPanel.Tag = c;
            m_DockingManager.AddContentToZone(c, wc.ParentZone,1);

            // All panels start visible. The personality can be changed afterward.
            this.Personality = VPPersonality.Debug;
            // The zone is recorded as the default and as the slot for its side, so
            // AddDynamicPanelEx adds panels to it instead of creating a new zone.
            m_defaultWindowContent = wc;
			switch(m_DefaultDockingSide)
			{
				case Magic2.State.DockRight:
		            m_rightWindowContent = wc;
					break;
				case Magic2.State.DockBottom:
		            m_bottomWindowContent= wc;
					break;
				case Magic2.State.DockTop:
		            m_topWindowContent= wc;
					break;
				default:
		            m_leftWindowContent= wc;
					break;
			}
        }
        private void InitializeProjectTools()
        {
            m_ProjectTools = new ProjectToolsEx();
        }
        private void InitializeMessagePump()
        {
            // The dispatcher is static. Every ViewPlex that initializes replaces it, so all
            // instances and AddMessageReceiver use the one created most recently.
            s_MessageDispatcher = new WindowsMessageDispatcher();
        }
        private void InitializeAssetLists()
        {
            // Pervasive assets render in every viewport. Sticky assets follow the active viewport.
            // One-shot assets render once in the active viewport.
            m_PervasiveAssetList = new AssetInfoCollection();
            m_StickyAssetList = new AssetInfoCollection();
            m_OneShotAssetList = new AssetInfoCollection();
            m_PervasiveAssetList.Inserted += new Crownwood.Magic.Collections.CollectionChange(this.PervasiveAssetAdded);
            m_StickyAssetList.Inserted += new Crownwood.Magic.Collections.CollectionChange(this.StickyAssetAdded);
            m_OneShotAssetList.Inserted += new Crownwood.Magic.Collections.CollectionChange(this.OneShotAssetAdded);
        }
        # endregion

		#region EventHandling Methods
        private void ViewPlex_CustomAssetLoaded(IViewPort vp, object asset, IAssetInfo ai)
        {
            if (m_customAssetLoaded != null)
            {
                m_customAssetLoaded(vp, asset, ai);
            }
        }
		private void ViewPlex_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Close() sets m_ForceClose, so programmatic closes bypass the Closing listeners.
            // Other closes, such as the Exit menu, let listeners cancel through the ref flag.
            if (m_closing != null && m_ForceClose == false)
            {
                bool cancel = e.Cancel;
                m_closing(this, ref cancel);
                e.Cancel = cancel;
            }
            if (!e.Cancel)
            {

                m_VPStatusBar.EndFormatter();

                // Settings are saved before RemoveAllDevices, because SaveUserSettings writes the
                // device manager's user settings first.
                SaveUserSettings();
                if (_deviceManager != null)
                {
                    _deviceManager.RemoveAllDevices();
                }

                // Floating managers (no MDI parent) are collected into a separate list first.
                // Closing one can raise its Closing handler, which removes it from
                // m_ViewPortManagers, and changing the list during its own foreach would throw.
                System.Collections.ArrayList closelist = new System.Collections.ArrayList();
                try
                {
                    foreach (ViewPortManager v in m_ViewPortManagers)
                    {
                        if (v.MdiParent == null)
                            closelist.Add(v);
                    }
                    foreach (ViewPortManager v in closelist)
                    {
                        v.Close();
                    }
                }
                catch
                {
                }
            }
		}

        private void ViewPlex_ViewPortManagerClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Managers closed while the main window handles its close message skip the listeners,
            // the saved manager node and the removal from m_ViewPortManagers.
            if (!m_AboutToClose)
            {
                if (m_viewPortManagerClosing != null)
                {
                    bool cancel = e.Cancel;
                    m_viewPortManagerClosing(sender, ref cancel);
                    e.Cancel = cancel;
                }
                if (!e.Cancel)
                {
                    // The manager's node is written before it is removed from the list, so its
                    // placement is available when a manager with the same instance number is
                    // created later.
                    m_guiPrefs.SetViewPortManagerNode(sender as ViewPortManager);

                    m_ViewPortManagers.Remove(sender);
                    // The next number is one past the highest remaining instance number. Remaining
                    // 0 and 2 give 3; no managers left gives 0.
                    int maxNum = -1;
                    foreach (IViewPortManager vpm in m_ViewPortManagers)
                    {
                        if (vpm.InstanceNumber > maxNum)
                        {
                            maxNum = vpm.InstanceNumber;
                        }
                    }
                    m_NextViewPortManagerNumber = maxNum + 1;
                    OnViewPortManagerDestroyed(sender);
                }
            }
        }
        /// <summary>
        /// call to let us know that we need to track any changes in the coordinate system
        /// </summary>
        void ViewPlex_CoordinateSystemChanged()
        {
            // Runs before the project check. SetupMeterToGround also returns early for
            // non-geospatial projects.
            SetupMeterToGround();
            IGeospatialProject proj = m_Project as IGeospatialProject;
            if (proj == null)
            {
                return;
            }
            // Failures while applying the coordinate system are swallowed. The listeners below are
            // still notified.
            try
            {
                // m_PointLink may not always exist...in mono-mode the pointlink object isnt used.
                m_PointLink.CoordinateSystem = proj.CoordSys;
                m_VPGround.CoordinateSystem = proj.CoordSys;
                m_VPStatusBar.SetCoordinateSystem(proj.CoordSys, m_preferences.angularDisplayUnits);
                m_MoveToPointPanel.SetCoordinateSystem(proj.CoordSys, m_preferences.angularDisplayUnits);
            }
            catch (Exception)
            {
            }
            if (m_projectCoordinateSystemChanged != null)
            {
                m_projectCoordinateSystemChanged(proj.CoordSys);
            }
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // base.OnKeyDown is not called, so the form's own KeyDown subscribers are not raised.
            // Only OnViewplexKeyDown listeners see the key.
            if (m_viewplexKeyDown != null)
            {
                m_viewplexKeyDown(e);
            }
        }
		
		private void ViewPlex_Activated(object sender, System.EventArgs e)
		{
			// Deferred layout. Runs once on the first activation after a project or preference
			// file has been loaded.
			if (m_needsLayout)
			{
				LayoutFromPrefs();
				m_needsLayout = false;
			}
		}

        private void ViewPlex_MdiChildActivate(object sender, System.EventArgs e)
		{
		}
		
	
		private void ViewPlex_ExternalWindowActivated(object sender, System.EventArgs e)
		{
		}
		private void ActivateVPMgr( ViewPortManager mgr )
		{
		}

        protected void ViewPlex_ImageLoaded(object sender, System.EventArgs e)
        {
            SetDevicePoint();
			UpdateCorrelationElevationSource();
            OnImageLoaded(sender);
        }
		protected void ViewPlex_ImagePairLoaded(object sender, System.EventArgs e)
        {
			SetDevicePoint();
			UpdateCorrelationElevationSource();
            OnImageLoaded(sender);
            OnImagePairLoaded(sender);
        }
        protected void ViewPlex_ViewPortActivated(object sender, System.EventArgs e)
		{
		    // Expects an active viewport, and expects the sender to be a ViewPortManager.
		    IViewPort vp = GetActiveViewPort();
            
			OnActiveViewPortChanged(vp);
            m_VPStatusBar.SetMeasureMode(vp.GetMeasureMode());
            
			ViewPortManager mgr = sender as ViewPortManager;
			mgr.Activate();
		}
        protected void ViewPlex_ViewPortSelected(object sender, IViewPort vp)
        {
            IViewPort tmp = GetActiveViewPort();
            if (tmp != null)
            {
                ViewPort tmpv = tmp as ViewPort;
                // The North Up button mirrors the active viewport, which may differ from the
                // viewport that was just selected.
                VPNorthUpButton.Pushed = tmpv.NorthUp;
            }
            if (m_viewPortSelected != null)
            {
                // Listeners receive null as the sender.
                m_viewPortSelected(null, vp);
            }
        }
        protected void ViewPlex_ViewPortCreated(object sender, IViewPort vp)
        {
            OnViewPortCreated(vp);
        }
        protected void ViewPlex_ViewPortLayoutChanged(object sender, IViewPort vp)
        {
            UpdateVPLayoutDropDownButtonStatus();
            if (m_viewPortLayoutChanged != null)
            {
                m_viewPortLayoutChanged(sender, vp);
            }
        }
        protected void ViewPlex_ViewPortMeasureModeChanged(object sender, IViewPort vp)
        {
            // Listeners are notified before the status bar is updated. vp must be a ViewPort.
            if (m_viewPortMeasureModeChanged != null)
            {
                m_viewPortMeasureModeChanged(sender, vp);
            }
            ViewPort vpvp = (ViewPort)vp;
            m_VPStatusBar.SetMeasureMode(vpvp.GetMeasureMode());
        }
        protected void ViewPlex_ViewPortLayerAdded(object sender, IDvoLayer layer, IAssetInfo ai)
		{
            if (m_viewPortLayerAdded != null)
            {
                m_viewPortLayerAdded(sender, layer, ai);
            }
		}
        protected void ViewPlex_ViewPortLayerRemoved(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (m_viewPortLayerRemoved != null)
            {
                m_viewPortLayerRemoved(sender, layer, ai);
            }
        }
        protected void ViewPlex_ViewPortLayerShown(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (m_viewPortLayerShown != null)
            {
                m_viewPortLayerShown(sender, layer, ai);
            }
        }
        protected void ViewPlex_ViewPortLayerHidden(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (m_viewPortLayerHidden != null)
            {
                m_viewPortLayerHidden(sender, layer, ai);
            }
        }
        protected void HandleDeviceAdded(IMotionDevice3D piDev)
        {
            ISystemMouseDevice dev = piDev as ISystemMouseDevice;
            if (dev != null)
            {
                // Only a system mouse device enables mouse trapping, and it receives the shared
                // trapper.
                m_usingSystemMouse = true;
                dev.setSysMouseTrapper(_mouseTrapper);
            }

        }
        protected void HandleDeviceRemoved(IMotionDevice3D piDev)
        {
            ISystemMouseDevice dev = piDev as ISystemMouseDevice;
            if (dev != null)
            {
                m_usingSystemMouse = false;
            }
        }
        protected void HandleViewportActivation(object sender, IViewPort vp)
        {
            // On every activation: the device point is rebound, the toolbar is synced, the image
            // pair is moved to the correlator, and the sticky assets move to the new active
            // viewport.
            SetDevicePoint();
            UpdateToolBarStatus();
            UpdateVPLayoutDropDownButtonStatus();
			UpdateCorrelationElevationSource();
            MoveStickyAssets();
        }
        void MoveStickyAssets()
        {
            // The active viewport gains each sticky asset it lacks, and every other viewport drops
            // it. The work grows with managers x viewports x sticky assets.
            foreach ( IViewPortManager mgr in m_ViewPortManagers )
            {
                System.Collections.IEnumerator e = mgr.GetViewPortEnum();
                while( e.MoveNext() )
                {
                    IViewPort ivp = (IViewPort)e.Current;
                    foreach( IAssetInfo ai in this.m_StickyAssetList )
                    {
                        if (ivp == GetActiveViewPort())
                        {
                            if( !ivp.IsRenderingAsset( ai ) )
                            {
                                ivp.RenderAsset( ai );
                            }
                        }
                        else
                        {
                            ivp.RemoveAsset( ai );
                        }
                    }
                }
            }
        }
		void UpdateCorrelationElevationSource()
		{
			IViewPort vp = GetActiveViewPort();
			if (vp != null)
			{
				// The correlator takes the active viewport's pair only when it is the concrete
				// ImagePair class. Otherwise the pair becomes null.
				m_corrElevSrc.ImagePair = vp.ImagePair as ImagePair;

                // A temporary page reapplies the correlator parameters from the preferences to the
                // newly paired source.
                TerrainCorrelatorPropTabPage temp = new TerrainCorrelatorPropTabPage(m_preferences, m_corrElevSrc);
				temp.SetElevSrcFromParams();
				temp.Dispose();
			}
			else
			{
				m_corrElevSrc.ImagePair = null;
			}
		}

        double GetModelMetersPerUnit(IImagePair ip)
        {
            // Missing pair, spatial reference or Z unit each fall back to 1 metre per unit.
            double retVal = 1.0;

            if (ip != null)
            {
                ISpatialReference sr = ip.SpatialReference;
                if (sr != null)
                {
                    ILinearUnit lu = sr.ZCoordinateUnit;
                    if (lu != null)
                    {
                        retVal = lu.MetersPerUnit;
                    }
                }
            }
            return retVal;
        }
        protected void ViewPlex_AdjustViewScale(object sender, double new_scale)
        {
            // A ViewPort sender means a viewport changed its own zoom. Any other sender is the
            // zoom combo, whose value goes to every selected viewport.
            ViewPort vp=sender as ViewPort;
            if (vp != null)
            {
                if (m_viewPortScaleChanged != null)
                {
                    m_viewPortScaleChanged(sender, sender as IViewPort);
                }
                
                SetZoomValue(vp);
                
                // The zoom buttons are updated only for viewports with limits. At Zoom == MaxZoom
                // the zoom-in button and menu items are disabled.
                if (vp.UseZoomLimits)
                {
                    bool bZoomIn = vp.Zoom < vp.MaxZoom;
                    bool bZoomOut = vp.Zoom > vp.MinZoom;
                    
                    MouseZoomInModeButton.Enabled = bZoomIn;
                    MouseZoomOutModeButton.Enabled = bZoomOut;
                    ZoomInByTwoButton.Enabled = bZoomIn;
                    ZoomOutByTwoButton.Enabled = bZoomOut;
                    MouseZoomInModeMenuItem.Enabled = bZoomIn;
                    MouseZoomOutModeMenuItem.Enabled = bZoomOut;
                }
            }
			else
			{
				foreach (ViewPort vp1 in m_SelectedViewPorts)
				{
					vp1.Zoom = this._zoomControlComboBox.Value;
				}
			}
        }

        protected void ViewPlex_ViewPortSizeChanged(object sender, IViewPort vp)
        {
            if (m_viewPortSizeChanged != null)
            {
                m_viewPortSizeChanged(sender, vp);
            }
        }

		private void ViewPlex_ResetFocusOnPointMove(double x, double y, double z, bool adjusted)
		{
			FocusActiveViewport();
		}
		
		private void FocusActiveViewport()
		{
			// Expects an active viewport manager.
			ViewPortManager vpmgr = (ViewPortManager)GetActiveViewPortManager();
            
			if (!vpmgr.Focused && vpmgr.CanFocus)
			{
				vpmgr.Focus();
				vpmgr.Update();
			}
			// The main form takes focus only when the manager is one of its MDI children.
			if (!this.Focused && vpmgr.MdiParent == this && this.CanFocus)
			{
				this.Focus();
				this.Update();
			}
		}
        #endregion

		#region Public Interface Methods

        /// <summary>
        /// (geospatial only -- converts the a height in meters to the native ground units)
        /// </summary>
        /// <param name="meters"></param>
        /// <returns></returns>
        public double MetersToGroundUnits(double meters)
        {
            // m_MeterToGroundUnitConversion stays 1.0 until a geospatial project sets it, so for
            // other projects metres and ground units are treated as equal.
            return meters * m_MeterToGroundUnitConversion;
        }
        /// <summary>
        /// (geospatial only -- converts height in the native ground units to meters)
        /// </summary>
        /// <param name="gu"></param>
        /// <returns></returns>
        public double GroundUnitsToMeters(double gu)
        {
            // Inverse of MetersToGroundUnits. It relies on the factor never being 0, which holds
            // for every value SetupMeterToGround assigns from a nonzero MetersPerUnit.
            return gu / m_MeterToGroundUnitConversion;
        }
        public void GetConversionAnchorPoint(out double lat, out double lon)
        {
            lat = m_ConversionAnchorLat;
            lon = m_ConversionAnchorLon;
        }
        /// <summary>
        /// Takes longitude first, which is the reverse of the out-parameter order of
        /// GetConversionAnchorPoint. The factor is recomputed immediately for the new anchor.
        /// </summary>
        public void SetConversionAnchorPoint(double lon, double lat)
        {
            m_ConversionAnchorLat = lat;
            m_ConversionAnchorLon = lon;
            SetupMeterToGround();
        }
        /// <summary>
        /// This function handles figuing out the conversion factor between the meters and the map/ground units
        /// by sampling the globe and finding out where three points end up. From the triangle formed by those 3
        /// points, it can estimate the size in "ground units" of 1 meter of the earth.
        /// 
        /// Since the earths curvature, units, etc, are all fairly well fixed, this should be OK as long as the 
        /// anchor lat/long point is fairly accurate. If that isnt accurate, we cant rescale the globe only move
        /// it.
        /// </summary>
        void SetupMeterToGround()
        {
            IGeospatialProject proj = m_Project as IGeospatialProject;
            if (proj == null)
            {
                return;
            }
            // Reset to 1 first, so a coordinate system whose unit is neither linear nor angular,
            // or a geographic one without a spheroid, leaves an identity conversion.
            m_MeterToGroundUnitConversion = 1;
            ILinearUnit u = proj.CoordSys.get_unit(0) as ILinearUnit;
            if (u != null)
            {
                // A linear unit converts directly. For US survey feet (MetersPerUnit ≈ 0.3048006),
                // the factor is about 3.2808, so 10 m becomes about 32.81 ground units.
                m_MeterToGroundUnitConversion = (1/u.MetersPerUnit);
            }
            else
            {
                IAngularUnit au = proj.CoordSys.get_unit(0) as IAngularUnit;
                if (au != null)
                {
                    IGeographicCoordinateSystem ecs = proj.CoordSys as IGeographicCoordinateSystem;
                    if (ecs != null && ecs.Datum != null && ecs.Datum.Spheroid != null)
                    {
                        // We can now figure out the conversion factor from meters to the ground units
                        // from the spheroid of the geographic coordinate system.
                        ISpheroid sp = ecs.Datum.Spheroid;
                        double flat = sp.Flattening;
                        // First eccentricity squared, e2 = 2f - f^2. For f = 1/298.257 this gives
                        // about 0.00669. GeographicToGeocentric expects this value, not the
                        // flattening.
                        double e2 = 2.0 * flat - flat * flat;  // start the 2nd expansion of it
                        double ae = sp.SemiMajorAxis;
                        // Pi times the sum of the semi-axes is half the circumference of an
                        // ellipse with those axes. The result is used only to get an angular step
                        // that covers about one metre of surface.
                        double circ = System.Math.PI * ( sp.SemiMajorAxis + sp.SemiMinorAxis );  // an ellipse approximately a "distance" to halfway around the earth
                        // radsPerUnit = 2 * pi / circ = 2 / (a + b). With the WGS84-sized axes
                        // above this is about 1.5705e-7 rad. At an Earth radius of about 6.37e6 m,
                        // that step is roughly 1 m along the surface.
                        double radsPerUnit = ((System.Math.PI * 2.0) / circ);

                        // convert from geodetic to geocentric, needed for computing euclidean 3D distance

                            double latRads = (System.Math.PI * m_ConversionAnchorLat / 180.0);
                            double lonRads = (System.Math.PI * m_ConversionAnchorLon / 180.0);

                            // Three points on the ellipsoid at height 0 form a small right-angled
                            // triangle: the anchor, one step east and one step north. Each step is
                            // radsPerUnit radians.
                            double x0, y0, z0;
                            double x1, y1, z1;
                            double x2, y2, z2;
                            double dx, dy, dbase, dsurf;
                            GeographicToGeocentric(lonRads, latRads, 0.0, e2, ae, out x0, out y0, out z0);
                            GeographicToGeocentric(lonRads + radsPerUnit, latRads, 0.0, e2, ae, out x1, out y1, out z1);
                            GeographicToGeocentric(lonRads, latRads + radsPerUnit, 0.0, e2, ae, out x2, out y2, out z2);

                            // dx and dy are straight-line (chord) distances between geocentric
                            // points. At a one-metre scale they equal the surface arc to well
                            // below measurement precision.
                            dx = System.Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0) + (z1 - z0) * (z1 - z0));
                            dy = System.Math.Sqrt((x2 - x0) * (x2 - x0) + (y2 - y0) * (y2 - y0) + (z2 - z0) * (z2 - z0));
                            // The east and north steps differ a little away from the equator,
                            // because the meridian and prime-vertical radii differ. The mean of
                            // the two is used as one scale for both axes.
                            dsurf = (dx + dy) / 2.0;  // "average" across the 2 axes
                            dbase = 1.0 / dsurf;
                            
                            // radsPerUnit radians span dsurf metres, so one metre is radsPerUnit *
                            // dbase radians, divided by the radians per ground unit. At latitude 48
                            // dsurf is about 0.84 m and 1000 m are about 0.01075 degrees.
                            m_MeterToGroundUnitConversion = (radsPerUnit * dbase) / au.ConversionFactor;

                    }
                }
            }
        }
        /// <summary>
        /// Standard geodetic-to-geocentric conversion. n is the prime-vertical radius of curvature.
        /// lon and lat are in radians, and h is in the same length unit as a. Example: lat = lon =
        /// h = 0 gives x = a, y = 0, z = 0.
        /// </summary>
        void GeographicToGeocentric(double lon, double lat, double h, double e2, double a, out double x, out double y, out double z)
        {
            double slat = Math.Sin(lat);
            double tmp1, n;
            // n grows toward the poles because e2 * sin^2(lat) increases. At the equator n equals
            // a.
            n = (a / Math.Sqrt(1.0 - e2 * slat * slat));
            tmp1 = (n + h) * Math.Cos(lat);
            // z uses n * (1 - e2), not n. This is what places points on the flattened ellipsoid
            // rather than on a sphere of radius n.
            z = (n * (1.0 - e2) + h) * slat;
            x = tmp1*Math.Cos(lon);
            y = tmp1*Math.Sin(lon);
        }
        #region Image/Raster Cashe
        /// <summary>
        /// Acquires a cached image. Note that the object returned here is LGDDKERaster, which is actually a 
        /// very different object than Surveyor is used to.
        ///
        /// LGDDKERaster -- Abstraction of single file open for in-memory operations. 
        /// Called LGDDKERasters because they are an abstraction of exactly one file 
        /// and all the layers contained within this file. Any number of DDKEREcognitionObject 
        /// derived objects can refer to a raster - raster is the lowest data access object
        /// that is provided.
        /// </summary>
        /// <param name="fileName">filename to cache. May be an image (TIF, JPG, BMP, etc) or a block file.</param>
        /// <returns>Raster object that can be bound to a Layer for rendering.</returns>
		public Raster AcquireRasterForImage(string fileName)
		{
			// Each acquire must be paired with ReleaseRasterForImage for the same file name.
			return m_rasterCache.Acquire(fileName);
		}

        /// <summary>
        /// Releases a cached image, to ensure it is disposed if no other items hold open handles to the image.
        /// 
        /// You need to call this when you are done with the image, to allow the garbage
        /// cleanup to happen.
        /// </summary>
        /// <param name="fileName">filename to release from cache</param>
		public void ReleaseRasterForImage(string fileName)
		{
			m_rasterCache.Release(fileName);
		}
        #endregion

        private void CloseView()
        {
            if (this.GetActiveViewPortManager() != null)
            {
                this.GetActiveViewPortManager().Close();
            }
        }

        public IntPtr getHwnd()
        {
            return this.Handle;
        }
        public void setExternalHwnd(IntPtr hwnd)
        {
        }
        public void UpdateDisplay()
        {
            // call dotnet's update
            if (skip == false)
            {
                Update();
            }
            if (trycatch == true)
            {
                try
                {
                    Update();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(this,
                        string.Format(ViewPlexResources.ViewPlex_Exception, e.Message, e.StackTrace), ViewPlexResources.ViewPlex_LPS, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Every viewport of every manager is also redrawn.
            foreach (IViewPortManager vpm in m_ViewPortManagers)
            {
                System.Collections.IEnumerator en = vpm.GetViewPortEnum();
                while (en.MoveNext())
                {
                    if (en.Current is IViewPort)
                    {
                        ((IViewPort)en.Current).UpdateDisplay();
                    }
                }
            }
        }

        private void Tile()
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }
        private void Cascade()
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }
 
        public IViewPortManager CreateViewPortManager(int numRows, int numCols)
        {
            // Creates a manager docked as an MDI child of this form.
            return CreateViewPortManagerEx(numRows, numCols, numRows * numCols, (object)this);
        }

		public IViewPortManager CreateViewPortManagerEx(int numRows, int numCols, int numViewports, bool isDocked)
		{
			// Docked managers become MDI children. Undocked ones get a null parent and become
			// separate top-level windows.
			object mdiParent = this;
			if (!isDocked)
			{
				mdiParent = null;
			}
			return CreateViewPortManagerEx(numRows, numCols, numViewports, mdiParent);
		}

		public IViewPortManager CreateViewPortManagerEx(int numRows, int numCols, int numViewports, object mdiParent)
        {
            try
            {
                Cursor old = this.Cursor;
                // Shows a wait cursor while the manager is built. The previous cursor is restored
                // on success.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                ViewPortManager VPM = new ViewPortManager(this, numRows, numCols, _deviceManager, _mouseTrapper, numViewports, mdiParent);
                m_ViewPortManagers.Add(VPM);
                // Listeners hear about the new manager before ViewPlex's own handlers are hooked
                // to it.
                OnViewPortManagerCreated(VPM);
                
                // Hook it up
                VPM.Activated += new System.EventHandler(this.ViewPlex_ExternalWindowActivated);
                VPM.ViewPortImageLoaded += new System.EventHandler(this.ViewPlex_ImageLoaded);
                VPM.ViewPortImagePairLoaded += new System.EventHandler(this.ViewPlex_ImagePairLoaded);
                VPM.Closing += new System.ComponentModel.CancelEventHandler(this.ViewPlex_ViewPortManagerClosing);
                VPM.ViewPortActivated += new System.EventHandler(this.ViewPlex_ViewPortActivated);
                VPM.ViewPortViewScaleChanged += new ViewPortManager.ViewPortViewScaleChangedHandler(this.ViewPlex_AdjustViewScale);
                VPM.ViewPortCreated += new ViewPlex.ViewPortActionHandler(this.ViewPlex_ViewPortCreated);
                VPM.ViewPortLayerAdded += new ViewPlex.LayerActionHandler(this.ViewPlex_ViewPortLayerAdded);
                VPM.ViewPortLayerRemoved += new ViewPlex.LayerActionHandler(this.ViewPlex_ViewPortLayerRemoved);
                VPM.ViewPortLayerShown += new ViewPlex.LayerActionHandler(this.ViewPlex_ViewPortLayerShown);
                VPM.ViewPortLayerHidden += new ViewPlex.LayerActionHandler(this.ViewPlex_ViewPortLayerHidden);
                VPM.ViewPortPropertiesChanged += new ViewPortManager.ViewPortPropertiesChangedHandler(this.ViewPlex_UpdateViewportProperties);
				VPM.ViewPortLayoutChanged += new ViewPlex.ViewPortActionHandler(ViewPlex_ViewPortLayoutChanged);
				VPM.ViewPortSizeChanged += new ViewPlex.ViewPortActionHandler(ViewPlex_ViewPortSizeChanged);
				VPM.ViewPortMeasureModeChanged += new ViewPlex.ViewPortActionHandler(ViewPlex_ViewPortMeasureModeChanged);
				VPM.ViewPortSelectionChanged += new ViewPlex.ViewPortActionHandler(ViewPlex_ViewPortSelected);
                VPM.CustomAssetLoaded += new ViewPlex.CustomAssetLoadedHandler(ViewPlex_CustomAssetLoaded);

				if(mdiParent==null)
				{
					// Floating managers get their own taskbar button.
					VPM.ShowInTaskbar=true;
				}

                if (m_DocIcon != null)
                {
                    VPM.Icon = m_DocIcon;
                }

                VPM.Show();
                // Applied after Show, so the new manager also receives the current AllowUserClose
                // setting.
                AllowNewViewports(m_preferences.InternalPrefs.AllowNewViewports);
                if (m_guiPrefs != null)
                {
                    XmlNode mgrPref = m_guiPrefs.Find("/Project/ViewPlex/ViewPortManager", VPM.InstanceNumber);
                    if (mgrPref != null)
                    {
                        ViewPortManagerReloadPrefs ps = new ViewPortManagerReloadPrefs(mgrPref);

                        bool mdiAvail = true;
                        if (mdiParent == null)
                        {
                            mdiAvail = false;
                        }

                        // A saved placement is used only when its docked state matches how this
                        // manager was created.
                        if (ps.Docked == mdiAvail)
                        {

                            Rectangle defaultRect = VPM.Bounds;
                            Rectangle savedRect = m_guiPrefs.GetPositionFromNode(mgrPref);

                            {
                                VPM.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                                VPM.WindowState = m_guiPrefs.GetWindowStateFromNode(mgrPref);
                                if (VPM.WindowState == System.Windows.Forms.FormWindowState.Normal)
                                {
                                    VPM.Bounds = savedRect;
                                }
                                else if (VPM.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                                {
                                    // For a minimized window, the current bounds are kept as its
                                    // restore size and Minimized is applied again.
                                    VPM.Bounds = defaultRect;
                                    VPM.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                                }
                            }
                        }
                    }
                }
                this.Cursor = old;
                return VPM;
            }
            catch (ComponentNotLicensedException e)
            {
                // On a licensing failure the cursor is reset to the default arrow rather than the
                // previous one, and no manager is returned.
                this.Cursor = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(
					this, 
					e.Message, 
					ViewPlexResources.ViewPlex_LPSLicenseError, 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
                return null;
            }
   		}
        #region **IDLE**
        public IViewPortManager CreateViewPortManagerEx(int numRows, int numCols, int numViewports)
        {
            return CreateViewPortManagerEx(numRows, numCols, numViewports, (object)this);
        }
        #endregion

        public int GetViewPortManagerCount()
        {
            return m_ViewPortManagers.Count;
        }
        public System.Collections.IEnumerator GetViewPortManagersEnum()
        {
            return m_ViewPortManagers.GetEnumerator();
        }
        public System.Collections.IEnumerator GetViewPortEnum()
        {
            return new ViewPortEnumerator(this);

        }
        public IViewPort GetActiveViewPort()
        {
            // By convention, the first selected viewport is the active one.
            if (m_SelectedViewPorts.Count > 0)
                return (m_SelectedViewPorts[0] as IViewPort);
            return null;
        }
        public IViewPortManager GetActiveViewPortManager()
        {
            if (this.m_SelectedViewPorts.Count > 0)
                return ((ViewPort)m_SelectedViewPorts[0]).ViewPortManager;
            return null;
        }
        public void SelectAllViewports()
        {
            foreach (ViewPortManager vpmanager in m_ViewPortManagers)
            {
                System.Collections.IEnumerator enumerator = vpmanager.GetViewPortEnum();
                while (enumerator.MoveNext())
                {
                    ViewPort vport = (ViewPort)enumerator.Current;
                    if (!m_SelectedViewPorts.Contains(vport))
                    {
                        vpmanager.SelectViewPort(vport);
                        vpmanager.Invalidate();
                    }
                }
            }
        }
        public void DeselectAllViewports()
        {
            // Requires at least one selected viewport. Everything except the active one is
            // deselected.
            ViewPort currentActive = (ViewPort)m_SelectedViewPorts[0];
            m_SelectedViewPorts.Clear();
            m_SelectedViewPorts.Add(currentActive);
            foreach (ViewPortManager vpmanager in m_ViewPortManagers)
            {
                vpmanager.Invalidate();
            }
            if (m_viewPortSelected != null)
            {
                m_viewPortSelected(null, currentActive);
            }
        }

        public PointMgr GetActivePoint()
        {
            return m_VPGround;
        }
        public PointMgr GetActiveLeftImagePoint()
        {
            return m_VPLeftImagePoint;
        }
        public PointMgr GetActiveRightImagePoint()
        {
            return m_VPRightImagePoint;
        }

        public DeviceManager GetDeviceManager()
        {
            return _deviceManager;
        }

        protected void SetDevicePoint()
        {
            IViewPort activeVPort = GetActiveViewPort();
            if (activeVPort != null)
            {
                // The device manager is bound once the active viewport has an image. m_PointSet
                // then stays true, so later activations rebind even without images.
                if ((m_PointSet) || (activeVPort.IsLeftImageLoaded) || (activeVPort.IsRightImageLoaded))
                {
                    _deviceManager.SetPointManager(activeVPort.GetActivePoint());
                    m_PointSet = true;
                }
            }
        }
        /// <summary>
        /// Called by VPMgr when a new active viewport is chosen, to update the GUI.
        /// </summary>
        protected void UpdateVPLayoutDropDownButtonStatus()
        {
            IViewPort activeViewPort = this.GetActiveViewPort();
            if (activeViewPort == null)
            {
                return;
            }
            // The image indices 15 to 19 must match the order of the layout images in
            // ToolBar_ButtonDropDown.
            switch (activeViewPort.ViewMode)
            {
                case ViewPort.PortLayout.Stereo:
                    this.VPLayoutButton.ImageIndex = 15;
                    this.VPLayoutButton.ToolTipText = ViewPlexResources.VPLayoutDropDownButton_Stereo;
                    break;
                case ViewPort.PortLayout.TriView:
                    this.VPLayoutButton.ImageIndex = 16;
                    this.VPLayoutButton.ToolTipText = ViewPlexResources.VPLayoutDropDownButton_TriView;
					break;
                case ViewPort.PortLayout.Split:
                    this.VPLayoutButton.ImageIndex = 17;
                    this.VPLayoutButton.ToolTipText = ViewPlexResources.VPLayoutDropDownButton_Split;
                    break;
                case ViewPort.PortLayout.MonoLeft:
                    this.VPLayoutButton.ImageIndex = 18;
                    this.VPLayoutButton.ToolTipText = ViewPlexResources.VPLayoutDropDownButton_MonoLeft;
                    break;
                case ViewPort.PortLayout.MonoRight:
                    this.VPLayoutButton.ImageIndex = 19;
                    this.VPLayoutButton.ToolTipText = ViewPlexResources.VPLayoutDropDownButton_MonoRight;
                    break;
            }
        }

        protected void UpdateToolBarStatus()
        {
            IViewPort activeViewPort = this.GetActiveViewPort();
            if (activeViewPort != null)
            {
                // Replays the last mouse mode and the viewport's cursor-mode command, so the
                // toolbar reflects the active viewport.
                _commandManager.DoCommand("Viewplex", m_preferences.sysMouseMode.LastCmdString);
                _commandManager.DoCommand("Viewplex", activeViewPort.CusorModeString);
                SetZoomValue(activeViewPort);
            }
        }
        public bool UntrapMouse()
        {
            // Returns whether the mouse was trapped, so the caller can restore that state with
            // TrapMouse.
            bool wasTrapped = this._mouseTrapper.isActivated;
            if (wasTrapped)
            {
                ToggleMouseTrapper();
            }
            return wasTrapped;
        }
        public void TrapMouse(bool trap)
        {
            // Toggles only on a mismatch. ToggleMouseTrapper may still refuse, so the requested
            // state is not guaranteed.
            if (this._mouseTrapper.isActivated != trap)
            {
                ToggleMouseTrapper();
            }
        }
        public void ToggleMouseTrapper()
        {
            // Trapping needs an active viewport, a system mouse device, and manual collection as
            // the basic cursor mode.
            if (GetActiveViewPort() == null)
            {
                return;
            }
            if (!m_usingSystemMouse)
            {
                return;
            }
            if (this._basicCursorMode != ViewPort.MouseModeType.MouseCollection)
            {
                return;
            }
            using (new TALMETRAContextActivator())
            {
                bool aBool;
                if (_mouseTrapper.isActivated)
                {
                    _mouseTrapper.Deactivate(out aBool);
                }
                else
                {
                    _mouseTrapper.Initialize(((IntPtr)GetActiveViewPort().Hwnd).ToInt32());
                    _mouseTrapper.Activate(out aBool);
                }
            }
        }
        public void ToggleMDIChild()
        {

        }
        private void AdjustViewMenu(object sender, System.EventArgs e)
        {
        }

        public void AddDynamicPanelEx(IDynamicPanel iPnl, DockingSide dockTo, int index, bool initiallyVisible)
        {
            // Panels that are not UserControls are ignored. A negative index becomes 0.
            UserControl uc = iPnl as UserControl;
            if (uc == null) return;

            Content c = m_DockingManager.Contents.Add(uc, iPnl.Title);
            
            c.CloseButton = m_bShowPanelCloseButtons;
            if (index < 0) index = 0;
            uc.Tag = c;
            switch (dockTo)
            {
                case DockingSide.DockTop:
                    {
                        // The first panel on a side creates that side's zone. Later panels join it
                        // at the given index.
                        if (this.m_topWindowContent != null)
                        {
                            m_DockingManager.AddContentToZone(c, m_topWindowContent.ParentZone, index);
                        }
                        else
                        {
                            m_topWindowContent = m_DockingManager.AddContentWithState(c, Magic2.State.DockTop);
                        }
                        break;
                    }
                case DockingSide.DockBottom:
                    {
                        if (this.m_bottomWindowContent != null)
                        {
                            m_DockingManager.AddContentToZone(c, m_bottomWindowContent.ParentZone, index);
                        }
                        else
                        {
                            m_bottomWindowContent = m_DockingManager.AddContentWithState(c, Magic2.State.DockBottom);
                        }
                        break;
                    }
                case DockingSide.DockLeft:
                    {
                        if (this.m_leftWindowContent != null)
                        {
                            m_DockingManager.AddContentToZone(c, m_leftWindowContent.ParentZone, index);
                        }
                        else
                        {
                            m_leftWindowContent = m_DockingManager.AddContentWithState(c, Magic2.State.DockLeft);
                        }
                        break;
                    }
                case DockingSide.DockRight:
                    {
                        if (this.m_rightWindowContent != null)
                        {
                            m_DockingManager.AddContentToZone(c, m_rightWindowContent.ParentZone, index);
                        }
                        else
                        {
                            m_rightWindowContent = m_DockingManager.AddContentWithState(c, Magic2.State.DockRight);
                        }
                        break;
                    }
                case DockingSide.DockDefault:
                    {
                        if (this.m_defaultWindowContent != null)
                        {
                            m_DockingManager.AddContentToZone(c, m_defaultWindowContent.ParentZone, index);
                        }
                        else
                        {
                            m_rightWindowContent = m_DockingManager.AddContentWithState(c, m_DefaultDockingSide);
                        }
                        break;
                    }
            }
            // Visibility is applied after docking, so a hidden panel still has its place in the
            // zone.
            if (initiallyVisible)
            {
                m_DockingManager.ShowContent((Content)uc.Tag);
            }
            else
            {
                m_DockingManager.HideContent((Content)uc.Tag);
            }
        }
        public void AddDynamicPanel(IDynamicPanel iPnl, DockingSide dockTo,int index)
        {
            AddDynamicPanelEx(iPnl, dockTo, index, true);
        }
    
        public bool ProcessWindowsMessages(int msg, int lParam, int wParam)
        {
            // Registered receivers see the message first. When any of them reports it handled,
            // neither the built-in keys nor the active manager get it.
            if (s_MessageDispatcher.ProcessWindowsMessages(msg, lParam, wParam))
            {
                return true;
            }
            switch (msg)
            {
                case 0x0100: // WM_KEYDOWN
                    switch (wParam)
                    {
                        case (int)Keys.Home:
                            if (this.GetActiveViewPort() != null)
                            {
                                this.GetActiveViewPort().CursorHome();
                                // Home returns false after moving the cursor home, so the caller
                                // treats the key as not consumed.
                                return false;
                            }
                            break;
                        // A plain A with Control held selects every viewport. Without Control the
                        // key falls through to the active manager.
                        case (int)Keys.A: // ctrl-a
                            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                SelectAllViewports();
                                return true;
                            }
                            break;
                        case (int)Keys.F2:
                            if (this.GetActiveViewPort() != null)
                            {
                                this.GetActiveViewPort().RecenterImage();
                                return true;
                            }
                            break;
                        case (int)Keys.F3:
                            // F3 is always reported handled, even when ToggleMouseTrapper returns
                            // early because of its guards.
                            this.ToggleMouseTrapper();
                            return true;
                        case (int)Keys.F5:
                            _cmdLink.ExecuteToolBarButtonCommand(this.RefreshButton);
                            return true;
                        case (int)Keys.F9:
                            this.CommandManager.DoCommand("Viewplex", "ToggleDrawActiveViewPortBorder");
                            return true;
                        case (int)Keys.F11:
                            if (this.GetActiveViewPortManager() != null)
                            {
                                this.GetActiveViewPortManager().ToggleFullScreen();
                                return true;
                            }
                            break;
                        case (int)Keys.F12:
                            if (this.GetActiveViewPortManager() != null)
                            {
                                this.GetActiveViewPortManager().ToggleFullDesktop();
                                return true;
                            }
                            break;
                        default:
                            break;
                    } // switch(wParam)
                    break;
            } // switch( msg
            // Anything not consumed above, including non-keyboard messages, goes to the active
            // manager. With no active viewport the result is false.
            if (this.GetActiveViewPortManager() != null)
            {
                ViewPortManager vpmgr = (ViewPortManager)this.GetActiveViewPortManager();
                return vpmgr.ProcessWindowsMessages(msg, lParam, wParam);
            }
            return false;
        }

        /// <summary>
        /// This adds a message receiver to the message dispatcher.
        /// this will return the element if already registered. 
        /// It can be a static function since registered entity needs to be static
        /// </summary>
        /// <param name="recv"></param>
        /// <returns></returns>
        public static IWindowsMessageReceiver AddMessageReceiver(IWindowsMessageReceiver recv)
        {
            // Requires that some ViewPlex has already run Initialize. Before that,
            // s_MessageDispatcher is still null.
            return s_MessageDispatcher.Add(recv);
        }

        private bool skip = true;
        private bool trycatch = true;
        /// <summary>
        /// Snaps the active point in the active viewport to the terrain.
        /// </summary>
        /// <returns>True if it worked</returns>
        public bool SnapToGround()
        {
            if (m_snapToGroundSrc != null)
            {
                double x, y, z;
                GetActivePoint().GetPoint(out x, out y, out z);
                int q;
                bool inImage;
                m_snapToGroundSrc.GetZ(x, y, out z, out q, out inImage);
                // Snapping requires the point to lie inside the image and the match quality to
                // reach the threshold. With a threshold of 70, a quality of 65 beeps and leaves
                // the point unchanged.
                if (inImage)
                {
                    if ((int)q >= m_preferences.CorrelationQualityThreshold)
                    {
                        GetActivePoint().SetPoint(x, y, z);
                        return true;
                    }
                }
            }
            Win32Class.MessageBeep(-1);
            return false;
        }
		public void CenterActivePointInAllImages()
		{
			double x, y, z;
			this.GetActivePoint().GetPoint(out x, out y, out z);
			foreach (IViewPortManager vpm in m_ViewPortManagers)
			{
				System.Collections.IEnumerator en = vpm.GetViewPortEnum();
				while (en.MoveNext())
				{
					if (en.Current is IViewPort)
					{
						IViewPort vp = en.Current as IViewPort;
						ViewPort vphandle = vp as ViewPort;
						
						// Only viewports with an image are moved. A failure in one viewport is
						// ignored and the rest are still moved.
						if (vphandle.IsLeftImageLoaded || vphandle.IsRightImageLoaded)
						{
                            try
                            {
                                vphandle.CenterPoint(x, y, z);
                            }
							catch
							{
							}
						}
					}
				}
			}
		}
		public void MakeActivePointVisibleInAllImages()
		{
			double x, y, z;
			this.GetActivePoint().GetPoint(out x, out y, out z);
			foreach (IViewPortManager vpm in m_ViewPortManagers)
			{
				System.Collections.IEnumerator en = vpm.GetViewPortEnum();
				while (en.MoveNext())
				{
					if (en.Current is IViewPort)
					{
						IViewPort vp = (IViewPort)(en.Current);
						if (vp.IsLeftImageLoaded || vp.IsRightImageLoaded)
						{
							try
							{
								vp.MakePointVisible(x, y, z);
							}
							catch
							{
							}

						}
					}
				}
			}
		}
		public void MoveToPoint(double x, double y, double z, bool makeVisible, bool recenter, bool suspendConstraints)
		{
			double petX, petY, petZ;
			this.GetActivePoint().GetPoint(out petX, out petY, out petZ);

			// The coordinates are compared for exact equality. Moving to the current point returns
			// early, so no recentering or make-visible happens either.
			if ((x == petX) && (y == petY) && (z == petZ))
			{
				return;
			}

			// Constraints are suspended only around SetPoint and the recenter or visibility step,
			// and are re-enabled afterward.
			if (suspendConstraints)
			{
				this.GetActivePoint().suspendAllConstraints(true);
			}

			this.GetActivePoint().SetPoint(x, y, z);
			
			// recenter takes precedence. makeVisible is used only when recenter is false.
			if (recenter)
			{
				this.CenterActivePointInAllImages();
			}
			else if (makeVisible)
			{
				this.MakeActivePointVisibleInAllImages();
			}
			
			if (suspendConstraints)
			{
				this.GetActivePoint().suspendAllConstraints(false);
			}
		}
        /// <summary>
        /// Closes without consulting Closing listeners. m_ForceClose is restored afterward, so
        /// later user closes can be cancelled again.
        /// </summary>
        public void Close()
        {
            m_ForceClose = true;
            base.Close();
            m_ForceClose = false;
            // Forces a collection after closing, presumably so released COM wrappers and images
            // are finalized promptly.
            System.GC.Collect();
        }

        public void GetViewPortList(ref ArrayList l)
        {
            // Appends to the caller's list without clearing it first.
            foreach (IViewPortManager vpm in m_ViewPortManagers)
            {
                System.Collections.IEnumerator en = vpm.GetViewPortEnum();
                while (en.MoveNext())
                {
                    if (en.Current is IViewPort)
                    {
                        l.Add(en.Current);
                    }
                }
            }
        }
		private void SetZoomValue(IViewPort vp)
		{
			IViewPort2 vp2 = vp as IViewPort2;
			// In Scale mode the combo shows the map scale, available only through IViewPort2.
			// Otherwise it shows the zoom. Both stored values are kept current either way.
			if (this._zoomControlComboBox.DisplayMode == ZoomControl.EnumDisplayMode.Scale)
			{
				if (vp2 != null)
				{
					this._zoomControlComboBox.Value=vp2.MapScale;
				}
			}
			else
			{
				this._zoomControlComboBox.Value=vp.Zoom;
			}
			this._zoomControlComboBox.ZoomScaleValue=vp.Zoom;
			if (vp2 != null)
			{
				this._zoomControlComboBox.MapScaleValue=vp2.MapScale;
			}
			
		}
        /// <summary>
        /// Sent by ViewPlex MDI windows when a tool is starting. This is used to notify outside listeners
        /// that a tool is about to start, and they can cancel it if they choose.
        /// </summary>
        /// <param name="bCancel"></param>
        public void RaiseToolStarted(ILGGMTool sender, ref bool bCancel)
        {
            if (m_toolStarted != null)
            {
                m_toolStarted(sender, ref bCancel);
            }
        }
        /// <summary>
        /// Sent by ViewPlex MDI windows when a tool is completed. This is used to notify outside listeners
        /// that a tool has finished.
        /// </summary>
        /// <param name="bCancel"></param>
        public void RaiseToolFinished(ILGGMTool sender, ref bool bCancel)
        {
            if (m_toolFinished != null)
            {
                m_toolFinished(sender, ref bCancel);
            }
        }


		protected void OnProjectLoaded(IProject2 pj)
        {
            if (m_projectLoaded != null)
            {
                m_projectLoaded(this, pj);
            }
        }

		protected void OnImageLoaded(object sender)
        {
			ViewPort vp = sender as ViewPort;
			
			if (vp != null)
			{
				if (vp.UseZoomLimits)
				{
				    _zoomControlComboBox.SetMinMaxValue(vp.MinZoom, vp.MaxZoom); 
				}
			}            
			if (m_imageLoaded != null)
            {
                m_imageLoaded(sender);
            }
        }
        protected void OnImagePairLoaded(object sender)
        {
            if (m_imagePairLoaded != null)
            {
                m_imagePairLoaded(sender);
            }
        }
      
        protected void OnViewPortManagerCreated(IViewPortManager vpmgr)
        {
            // Every manager, including the one just added, recomputes its layout before listeners
            // are told.
            foreach (ViewPortManager vp in m_ViewPortManagers)
            {
                vp.RecomputeLayout();
            }
            if (m_viewPortManagerCreated != null)
            {
                m_viewPortManagerCreated(this, vpmgr);
            }
        }
        protected void OnViewPortManagerDestroyed(object sender)
        {
            foreach (ViewPortManager vp in m_ViewPortManagers)
            {
                vp.RecomputeLayout();
            }
            if (m_viewPortManagerDestroyed != null)
            {
                m_viewPortManagerDestroyed(sender, new System.EventArgs());
            }
        }
        protected void OnViewPortCreated(IViewPort vp)
        {
            // A new viewport gets every pervasive asset before its creation is announced.
            foreach (IAssetInfo ai in m_PervasiveAssetList)
            {
                vp.RenderAsset(ai);
            }
            if (m_viewPortCreated != null)
            {
                m_viewPortCreated(this, vp);
            }
        }
        protected void OnViewPortDestroyed(ViewPort vp)
        {
            if (m_viewPortDestroyed != null)
            {
                m_viewPortDestroyed(this, vp);
            }
        }
		
        protected void OnActiveViewPortChanged(IViewPort vp)
        {
            // Each image link is cleared and rebuilt, so it holds only the new active viewport's
            // manager for that side and the shared image point, which joins last and so takes that
            // manager's point. vp must be a ViewPort.
            m_VPLeftPointLink.Clear();
            m_VPLeftPointLink.AddPoint(vp.GetLeftPointMgr());
            m_VPLeftPointLink.AddPoint(m_VPLeftImagePoint);
            // ViewPortRight Links
            m_VPRightPointLink.Clear();
            m_VPRightPointLink.AddPoint(vp.GetRightPointMgr());
            m_VPRightPointLink.AddPoint(m_VPRightImagePoint);
            if (((ViewPort)vp).UseZoomLimits)
            {
                _zoomControlComboBox.SetMinMaxValue(((ViewPort)vp).MinZoom, ((ViewPort)vp).MaxZoom);
            }
            if (m_activeViewPortChanged != null)
            {
                m_activeViewPortChanged(this, vp);
            }
        }
        public void SetMouseModeGUIItems(bool ManualToggle, bool autotoggle, bool zoomIn, bool zoomOut, bool roam)
        {
            ManualToggleButton.Pushed = ManualToggle;
            AutoToggleButton.Pushed = autotoggle;
            MouseZoomInModeButton.Pushed = zoomIn;
            MouseZoomOutModeButton.Pushed = zoomOut;
            MouseRoamModeButton.Pushed = roam;
            
            ManualToggleMenuItem.Checked = ManualToggle;
            AutoToggleMenuItem.Checked = autotoggle;
            MouseZoomInModeMenuItem.Checked = zoomIn;
            MouseZoomOutModeMenuItem.Checked = zoomOut;
            MouseRoamModeMenuItem.Checked = roam;
        }

        public void EnableMouseModeGUIItems(bool ManualToggle, bool autotoggle, bool zoomIn, bool zoomOut, bool roam)
        {
            ManualToggleButton.Enabled = ManualToggle;
            AutoToggleButton.Enabled = autotoggle;
            MouseZoomInModeButton.Enabled = zoomIn;
            MouseZoomOutModeButton.Enabled = zoomOut;
            MouseRoamModeButton.Enabled = roam;
            
            ManualToggleMenuItem.Enabled = ManualToggle;
            AutoToggleMenuItem.Enabled = autotoggle;
            MouseZoomInModeMenuItem.Enabled = zoomIn;
            MouseZoomOutModeMenuItem.Enabled = zoomOut;
            MouseRoamModeMenuItem.Enabled = roam;
        }
        public void SetCursorModeGUIItems(bool MovingImage, bool MovingCursor, bool RecenterCursor)
        {
            MovingImageButton.Pushed = MovingImage;
            MovingCursorButton.Pushed = MovingCursor;
            RecenterCursorButton.Pushed = RecenterCursor;
            
            MovingImageMenuItem.Checked = MovingImage;
            MovingCursorMenuItem.Checked = MovingCursor;
            RecenterCursorMenuItem.Checked = RecenterCursor;
        }

        public void EnableCursorModeGUIItems(bool MovingImage, bool MovingCursor, bool RecenterCursor)
        {
            MovingImageButton.Enabled = MovingImage;
            MovingCursorButton.Enabled = MovingCursor;
            RecenterCursorButton.Enabled = RecenterCursor;
            
            MovingImageMenuItem.Enabled = MovingImage;
            MovingCursorMenuItem.Enabled = MovingCursor;
            RecenterCursorMenuItem.Enabled = RecenterCursor;
        }
        private void ViewPlex_UpdateViewportProperties(IViewPort vp)
        {
            // Update All mode buttons based on this viewport
            IViewPort temp = GetActiveViewPort();

            if (temp != null)
            {
                // This is the only test required as a viewport shouldnt be able to become active without the point
                // established
                if (temp.Equals(vp))
                {
                    // Only the active viewport updates the GUI. An unknown cursor-mode string
                    // leaves the cursor buttons unchanged.
                    if (vp.CusorModeString == "SetMovingCursorMode")
                    {
                        SetCursorModeGUIItems(false, true, false);
                    }
                    else if (vp.CusorModeString == "SetMovingImageMode")
                    {
                        SetCursorModeGUIItems(true, false, false);
                    }
                    else if (vp.CusorModeString == "SetRecenterCursorMode")
                    {
                        SetCursorModeGUIItems(false, false, true);
                    }
                    if (m_preferences.sysMouseMode.LastCmdString == "MouseManualToggleMode")
                    {
                        SetMouseModeGUIItems(true, false, false, false, false);
                        // The cursor-behaviour items are enabled here only for manual toggle mode.
                        EnableCursorModeGUIItems(true, true, true);
                    }
                    else if (m_preferences.sysMouseMode.LastCmdString == "MouseAutomaticToggleMode")
                    {
                        SetMouseModeGUIItems(false, true, false, false, false);
                    }
                    else if (m_preferences.sysMouseMode.LastCmdString == "CursorZoomInMode")
                    {
                        SetMouseModeGUIItems(false, false, true, false, false);
                    }
                    else if (m_preferences.sysMouseMode.LastCmdString == "CursorZoomOutMode")
                    {
                        SetMouseModeGUIItems(false, false, false, true, false);
                    }
                    else if (m_preferences.sysMouseMode.LastCmdString == "CursorRoamMode")
                    {
                        SetMouseModeGUIItems(false, false, false, false, true);
                    }
                    SetZoomValue(vp);

                    // Uncheck all layout menu items
                    foreach (MenuItem v in LayoutMenu.MenuItems)
                    {
                        v.Checked = false;
                    }
                    switch (vp.ViewMode)
                    {
                        case ViewPort.PortLayout.Stereo:
                            menuItemLayoutStereo.Checked = true;
                            break;
						case ViewPort.PortLayout.TriView:
							menuItemLayoutTriView.Checked = true;
							break;
						case ViewPort.PortLayout.Split:
                            menuItemLayoutSplit.Checked = true;
                            break;
                        case ViewPort.PortLayout.MonoLeft:
                            menuItemLayoutLeftOnly.Checked = true;
                            break;
                        case ViewPort.PortLayout.MonoRight:
                            menuItemLayoutRightOnly.Checked = true;
                            break;
                    }
                    this.m_ImageAdjustmentPanel.UpdateValuesFromViewPort(vp);
                }
            }
        }
        private void ViewPlex_FitToWindowClicked(object sender, EventArgs e)
        {
            this.CommandManager.DoCommand("Viewplex", "FitToWindow");
        }
        private void LayoutMenuItem_Click(object sender, System.EventArgs e)
        {
            // The layout change applies to every selected viewport, not only the active one.
            foreach (ViewPort vp in m_SelectedViewPorts)
            {
                if (sender == this.menuItemLayoutStereo)
                {
                    vp.ViewMode = ViewPort.PortLayout.Stereo;
                }
				else if (sender == this.menuItemLayoutTriView)
				{
					vp.ViewMode = ViewPort.PortLayout.TriView;
                }
                else if (sender == this.menuItemLayoutSplit)
                {
                    vp.ViewMode = ViewPort.PortLayout.Split;
                }
                else if (sender == this.menuItemLayoutLeftOnly)
                {
                    vp.ViewMode = ViewPort.PortLayout.MonoLeft;
                }
                else if (sender == this.menuItemLayoutRightOnly)
                {
                    vp.ViewMode = ViewPort.PortLayout.MonoRight;
                }
            }
        }

        public void ToggleNorthUp()
        {
            // The new state is the inverse of the active viewport's. With no active viewport,
            // every selected viewport is set to false.
            bool setToNorthUp = true;
            ViewPort vp = this.GetActiveViewPort() as ViewPort;
            if (vp != null)
            {
                setToNorthUp = vp.NorthUp;
            }
            setToNorthUp = !setToNorthUp;
            foreach (ViewPort v in m_SelectedViewPorts)
            {
                v.NorthUp = setToNorthUp;
            }
            VPNorthUpButton.Pushed = setToNorthUp;
        }
		private void menuItemHelpViewPlex_Click(object sender, System.EventArgs e)
		{
			IHelpBrowser browser = new HelpBrowserClass();
			browser.Browse("viewplex", "viewplex.htm");
		}

		private void LayoutMenu_Popup(object sender, System.EventArgs e)
		{
			IViewPort selVP = this.GetActiveViewPort();
			if (selVP == null)
			{
				return;
			}
            foreach (MenuItem mi in this.LayoutMenu.MenuItems)
            {
                mi.Checked = false;
            }
            switch (selVP.ViewMode)
            {
                case ViewPort.PortLayout.TriView:
                    menuItemLayoutTriView.Checked = true;
                    break;
                case ViewPort.PortLayout.Stereo:
                    menuItemLayoutStereo.Checked = true;
                    break;
                case ViewPort.PortLayout.Split:
                    menuItemLayoutSplit.Checked = true;
                    break;
                case ViewPort.PortLayout.MonoLeft:
                    menuItemLayoutLeftOnly.Checked = true;
                    break;
                case ViewPort.PortLayout.MonoRight:
                    menuItemLayoutRightOnly.Checked = true;
                    break;
            }
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
            // Goes through base.Close with m_ForceClose false, so Closing listeners may cancel the
            // exit.
            base.Close();
		}

		private void NewWindowMenuItem_Click(object sender, System.EventArgs e)
		{
			CreateNewWindowDlg dlg=new CreateNewWindowDlg();
			dlg.MaxCols=m_MaxUserCreatableViewPorts.Width;
			dlg.MaxRows=m_MaxUserCreatableViewPorts.Height;
			DialogResult dr=dlg.ShowDialog();
			if(dr==DialogResult.OK)
			{
				Cursor c = Cursor.Current;
				Cursor.Current=Cursors.WaitCursor;
				object mdi=this;
				// Undocked windows get a null MDI parent and open as separate top-level windows.
				if(dlg.Undocked==true)
				{
					mdi=null;
				}
				this.CreateViewPortManagerEx(dlg.Rows,dlg.Columns,dlg.Rows*dlg.Columns,mdi);
				Cursor.Current = c;
			}
			dlg.Dispose();
		}

        public MenuItem QueryMenuItem(MenuItem parent, int index)
        {
            // A null parent means the top-level menu bar. An out-of-range index returns null.
            if (parent == null)
            {
                if (index >= 0 && index < this.MainMenuBar.MenuItems.Count)
                {
                    return this.MainMenuBar.MenuItems[index];
                }
            }
            else
            {
                if (index >= 0 && index < parent.MenuItems.Count)
                {
                    return parent.MenuItems[index];
                }
            }
            return null;
        }
        public MenuItem QueryMenuItem(MenuItem parent, string text)
        {
            if (parent == null)
            {
                foreach (MenuItem mi in this.MainMenuBar.MenuItems)
                {
                    // Returns the first item whose text matches exactly, so a separator's "-" text
                    // matches the first separator.
                    if (mi.Text == text)
                    {
                        return mi;
                    }
                }
            }
            else
            {
                foreach (MenuItem mi in parent.MenuItems)
                {
                    if (mi.Text == text)
                    {
                        return mi;
                    }
                }
            }
            return null;
        }
        public DotNetToolbarItem QueryToolBarItem(int index)
        {
            if (index >= 0 && index < this.ToolBar.Buttons.Count)
            {
                return this.ToolBar.Buttons[index];
            }
            return null;
        }

        public MenuItem AddMainMenuItem(string token, int index)
        {
            // First make sure this token isnt already set
            foreach (MenuItem item in this.MainMenuBar.MenuItems)
            {
                // An existing top-level item with the same text is returned instead of adding a
                // duplicate.
                if (item.Text == token)
                {
                    return item;
                }
            }
            MenuItem retV = new MenuItem(token);
            // An out-of-range index appends at the end.
            if (index >= 0 && index < this.MainMenuBar.MenuItems.Count)
            {
                this.MainMenuBar.MenuItems.Add(index, retV);
            }
            else
            {
                this.MainMenuBar.MenuItems.Add(retV);
            }
            return retV;
        }
        public IExternalMenuItem AddExternalMenuItem(MenuItem target, ILGGMCommand command, string token, int index)
        {
            if (target == null)
            {
                return null;
            }
            ExternalCommandMenuItem retV = new ExternalCommandMenuItem(command, token);
            if (index >= 0 && index < target.MenuItems.Count)
            {
                target.MenuItems.Add(index, retV);
            }
            else
            {
                target.MenuItems.Add(retV);
            }
            // Without a command, the item has no click handler. With one, the command is
            // registered under the token, and a click runs DoCommand(token, command name).
            if (command != null)
            {
                using (new TALMETRAContextActivator())
                {
                    this.CommandManager.LoadCommandInstance(token, command);
                }

                retV.Click += new EventHandler(this.ExternalCommandMenuItem_Click);
            }
            return retV;
        }
        public IExternalMenuItem AddExternalMenuItem(MenuItem target, ILGGMCommand command, int index)
        {
            // Uses the command's caption as the token, so the command must not be null.
            return this.AddExternalMenuItem(target, command, command.Caption, index);
        }
        public IExternalMenuItem AddExternalMenuItem(MenuItem target, ILGGMCommand command)
        {
            return this.AddExternalMenuItem(target, command, command.Caption, -1);
        }
        public void AddMenuSeparator(MenuItem target, int index)
        {
            if (target != null)
            {
                MenuItem sep = new MenuItem("-");
                if (index < 0 || index >= target.MenuItems.Count)
                {
                    target.MenuItems.Add(sep);
                }
                else
                {
                    target.MenuItems.Add(index, sep);
                }
            }
        }
        public void AddMenuSeparator(MenuItem target)
        {
            this.AddMenuSeparator(target, -1);
        }
        public DotNetToolbarItem AddToolBarButton(ExternalCommandMenuItem menuInvoke, Image image, int index)
        {
            DotNetToolbarButtonItem retV = new DotNetToolbarButtonItem();
            // The image is appended to the shared toolbar image list and never removed, even when
            // the button is.
            this.ToolBar.ImageList.Images.Add(image);
            retV.ImageIndex = this.ToolBar.ImageList.Images.Count - 1;
            retV.MenuInvoke = menuInvoke;
            retV.ToolTipText = menuInvoke.Text;
            if (index >= 0 && index < this.ToolBar.Buttons.Count)
            {
                this.ToolBar.Buttons.Insert(index, retV);
            }
            else
            {
                this.ToolBar.Buttons.Add(retV);
            }
            return retV;
        }
        public MenuItem RemoveMenuItem(MenuItem parent, int index)
        {
            MenuItem retV = null;
            if (parent == null)
            {
                if (index >= 0 && index < this.MainMenuBar.MenuItems.Count)
                {
                    retV = this.MainMenuBar.MenuItems[index];
                    this.MainMenuBar.MenuItems.RemoveAt(index);
                    return retV;
                }
            }
            else
            {
                if (index >= 0 && index < parent.MenuItems.Count)
                {
                    retV = parent.MenuItems[index];
                    parent.MenuItems.RemoveAt(index);
                    return retV;
                }
            }
            return null;
        }
        public DotNetToolbarItem RemoveToolBarItem(int index)
        {
            DotNetToolbarItem retV = null;
            if (index >= 0 && index < this.ToolBar.Buttons.Count)
            {
                retV = this.ToolBar.Buttons[index];
                this.ToolBar.Buttons.RemoveAt(index);
                return retV;
            }
            return null;
        }

        public Color ToolBarTransparentColor
        {
            get
            {
                return this.ToolBar.ImageList.TransparentColor;
            }
            set
            {
                this.ToolBar.ImageList.TransparentColor = value;
            }
        }
		public void AddMenuSeparator(MainMenuItem menu, int index)
		{
            MenuItem target = null;
            switch (menu)
            {
                case MainMenuItem.File:
                    target = MenuFile;
                    break;
                case MainMenuItem.Edit:
                    target = MenuEdit;
                    break;
                case MainMenuItem.View:
                    target = MenuView;
                    break;
                case MainMenuItem.Window:
                    target = MenuWindow;
                    break;
                case MainMenuItem.Help:
                    target = MenuHelp;
                    break;
            }
            if (target != null)
            {
                MenuItem sep = new MenuItem("-");
                if (index < 0 || index >= target.MenuItems.Count)
                {
                    target.MenuItems.Add(sep);
                }
                else
                {
                    target.MenuItems.Add(index, sep);
                }
            }
		}

		public IExternalMenuItem AddExternalMenuItem(MainMenuItem menu, ILGGMCommand command, string token, int index)
		{
            MenuItem target = null;
            switch (menu)
            {
                case MainMenuItem.File:
                    target = MenuFile;
                    break;
                case MainMenuItem.Edit:
                    target = MenuEdit;
                    break;
                case MainMenuItem.View:
                    target = MenuView;
                    break;
                case MainMenuItem.Window:
                    target = MenuWindow;
                    break;
                case MainMenuItem.Help:
                    target = MenuHelp;
                    break;
            }
            if (target != null)
            {
                return this.AddExternalMenuItem(target, command, token, index);
            }
            return null;
		}
        #endregion

        #region Private interface methods
        private void PervasiveAssetAdded(int index, object value)
        {
            {
                foreach (IViewPortManager vpm in m_ViewPortManagers)
                {
                    System.Collections.IEnumerator en = vpm.GetViewPortEnum();
                    while (en.MoveNext())
                    {
                        if ((en.Current is IViewPort) && (value is IAssetInfo))
                        {
                            IViewPort vp = (IViewPort)en.Current;
                            IAssetInfo ai = (IAssetInfo)value;
                            if (!vp.IsRenderingAsset(ai))
                            {
                                vp.RenderAsset(ai);
                            }
                        }
                    }
                }
            }
        }
        private void StickyAssetAdded(int index, object value)
        {
            if (value is IAssetInfo)
            {
                IViewPort vp = this.GetActiveViewPort();
                if (vp != null)
                {
                    IAssetInfo ai = (IAssetInfo)value;
                    if (!vp.IsRenderingAsset(ai))
                    {
                        vp.RenderAsset(ai);
                    }
                }
            }
        }
        private void OneShotAssetAdded(int index, object value)
        {
            if (value is IAssetInfo)
            {
                IViewPort vp = this.GetActiveViewPort();
                if (vp != null)
                {
                    IAssetInfo ai = (IAssetInfo)value;
                    if (!vp.IsRenderingAsset(ai))
                    {
                        vp.RenderAsset(ai);
                    }
                }
            }
            // The one-shot list is emptied right after each insert, so it never holds an asset
            // beyond this handler.
            this.m_OneShotAssetList.Clear();
        }

        private void InternalCommandMenuItem_Click(object sender, System.EventArgs e)
        {
            this._cmdLink.ExecuteMenuCommand((MenuItem)sender);
        }
        private void ExternalCommandMenuItem_Click(object sender, System.EventArgs e)
        {
            ExternalCommandMenuItem extCmd = sender as ExternalCommandMenuItem;
            if (extCmd != null)
            {
                this._commandManager.DoCommand(extCmd.Token, extCmd.Command.Name);
            }
        }
        private void ToolBar_ButtonClick(object sender, DotNetWidgets.DotNetToolbarItemClickEventArgs e)
        {
            if (e.Button == this.VPLayoutButton)
            {
                // A click on the layout button opens its drop-down instead of running a command.
                this.ToolBar_ButtonDropDown(sender, new DotNetWidgets.DotNetToolbarItemDropDownEventArgs(e.Button,0,0));
                return;
            }
            this._cmdLink.ExecuteToolBarButtonCommand(e.Button);
        }
        private void ViewPlex_Resize(object sender, System.EventArgs e)
        {
            if (this.m_VPStatusBar != null)
            {
                if (this.WindowState == FormWindowState.Maximized)
                {
                    this.m_VPStatusBar.SizingGrip = false;
                }
                else
                {
                    this.m_VPStatusBar.SizingGrip = true;
                }
            }
			// The system menu's Close item is resynced on every resize.
			SetupSystemMenu();
        }

        public void ShowProgress(int minValue, int maxValue)
        {
            m_VPStatusBar.ShowProgress(minValue, maxValue);
        }
        public void IncrementProgress(int incrementBy)
        {
            m_VPStatusBar.IncrementProgress(incrementBy);
        }
        public void SetProgressValue(int val)
        {
            m_VPStatusBar.SetProgressValue(val);
        }
        public void HideProgress()
        {
            m_VPStatusBar.HideProgress();
        }
        private void LoadCustomDockingConfig(System.Xml.XmlTextReader xmlIn)
        {
        }
        private void SaveCustomDockingConfig(System.Xml.XmlTextWriter xmlOut)
        {
        }
        void LayoutFromPrefs()
        {
            Rectangle defaultPos = this.Bounds;
            Rectangle savedPos = m_guiPrefs.GetPosition("ViewPlex");
            // The window is placed from the "ViewPlex" entry. A maximized window keeps its current
            // bounds as the restore size.
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            DesktopLocation = new Point(savedPos.X, savedPos.Y);
            WindowState = m_guiPrefs.GetWindowState("ViewPlex");
            if (WindowState == FormWindowState.Normal)
            {
                this.Bounds = savedPos;
            }
            else if (WindowState == FormWindowState.Maximized)
            {
                this.Bounds = defaultPos;
            }
            else if (WindowState == FormWindowState.Minimized)
            {
                this.Bounds = defaultPos;
                this.WindowState = FormWindowState.Minimized;
            }
        }
        void RedockPanelsFromPrefs(string preferenceFile)
        {

            m_DockingManager.LoadConfigFromFile(preferenceFile);
        }
        #region File Watching 
        #region Event Defs
        private delegate void NotifyBlockfileChangedHandler(string filename);

		#endregion

		// Interface Implementation

		/// <summary>
		/// Stops sending us notifications if changes to the project file occur.
		/// Typically called from CloseProject, just as we shut down the application.
		/// Also called if a project is already open, a user loads a different project,
		/// and we plan on loading a new watching object for that new project.
		/// </summary>
		public void StopWatching()
		{
            if (m_FileWatcher != null)
            {
                // Events are turned off before disposal, so no further notification arrives for
                // the old file.
                m_FileWatcher.EnableRaisingEvents = false;
                m_FileWatcher.Dispose();
                m_FileWatcher = null;
            }
		}
        /// <summary>
        /// Asks us to watch if the specified .vpj changes on disk.
        /// Any prior watcher is stopped first.
        /// </summary>
        /// <param name="filename">Filename to watch for possible changes made</param>
        public void StartWatching(string filename)
        {
            this.StopWatching();
            if (m_FileWatcher == null)
            {
                m_FileWatcher = new System.IO.FileSystemWatcher();
                {
                    // A relative name is resolved against the current working directory before it
                    // is split into folder and filter.
                    filename = Path.GetFullPath(filename);
                    m_FileWatcher.Path = Path.GetDirectoryName(filename);
                    m_FileWatcher.Filter = Path.GetFileName(filename);
                    m_FileWatcher.IncludeSubdirectories = false;
                    // Only write-time changes to this one file are reported. A single save may
                    // raise several notifications.
                    m_FileWatcher.NotifyFilter = NotifyFilters.LastWrite;
                    m_FileWatcher.Changed += new FileSystemEventHandler(this.FileWatcher_Changed);
                    // Events are marshalled onto this form's UI thread.
                    m_FileWatcher.SynchronizingObject = this;
                    // start watching
                    m_FileWatcher.EnableRaisingEvents = true;
                }
            }
        }

        private void FileWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            if (e.ChangeType == System.IO.WatcherChangeTypes.Changed)
            {
                // Fire off some delegates / events
                Delegate tempDelegate = new NotifyBlockfileChangedHandler(this.NotifyBlockfileChanged);
                string[] args = new string[1];
                args[0] = e.FullPath;
                // The string array is cast to object[], so its element becomes the single handler
                // argument.
                this.Invoke(tempDelegate, (object[])args);
            }
        }

        private void NotifyBlockfileChanged(string filename)
        {
			if (m_blockfileChanged != null)
			{
				m_blockfileChanged(this, filename);
			}
        }
        #endregion

        #endregion

        #region Event and dispatch methods for Settings
        // Events
        public delegate void SettingsDialogShowingHandler(IViewPlex sender, ISettingsContainerDlg dlg);
        private SettingsDialogShowingHandler m_settingsDialogShowing;

        public event SettingsDialogShowingHandler SettingsDialogShowing
        {
            add
            {
                m_settingsDialogShowing += value;
            }
            remove
            {
                m_settingsDialogShowing -= value;
            }
        }

        public delegate void SettingsDialogAppliedHandler(object sender);
        private SettingsDialogAppliedHandler m_settingsChanged;

        public event SettingsDialogAppliedHandler ViewPlexSettingsChanged
        {
            add
            {
                m_settingsChanged += value;
            }
            remove
            {
                m_settingsChanged -= value;
            }
        }

        #region public interface
        public void ShowSettingsDialog()
        {
            this.ShowSettingsDialog(null);
        }
        /// <summary>
        /// This function shows the settings dialog, allowing theuser to modify available
        /// preferences in the ViewPlex object.
        /// </summary>
        public void ShowSettingsDialog(Type type)
        {
            SettingsContainerDlg dlg = new SettingsContainerDlg();

            dlg.ApplyButtonClicked += new SettingsContainerDlg.ApplyButtonClickedHandler(OnSettingsDlgApplyClicked);

            // set up default settings tab pages
            if (this.m_Project != null)
            {
                Guid mkid = new System.Guid("CAE63C46-9C6C-4e81-B39C-F2063F5226F4");
                IEnumMoniker moniker = m_Project.get_MembersByCategory(mkid); // get the datasets
                IMoniker member;
                uint count;
                // Only the first member returned by the enumerator is used for the project tab.
                moniker.RemoteNext(1, out member, out count);
                dlg.AddTabPage(new ImagePairCriteriaTabPage("Project", (IPersistFile)member));
            }

            dlg.AddTabPage(new CursorStyleTabPage( this));
            dlg.AddTabPage(new UnitDisplayTabPage( m_preferences));
            
            ImageLoadTabPage tab1 = new ImageLoadTabPage(m_preferences );
            tab1.AllowWarmStart = this.m_AllowWarmStart;
            dlg.AddTabPage(tab1);

            dlg.AddTabPage(new RenderingSettingsTabPage());
            TerrainCorrelatorPropTabPage tab2 = new TerrainCorrelatorPropTabPage(
                m_preferences,
                m_corrElevSrc);
            double uconv = 1.0;
            IViewPort vp = this.GetActiveViewPort();
            if (vp != null && vp.ImagePair != null)
            {
                uconv = this.GetModelMetersPerUnit(vp.ImagePair);
            }
            tab2.MetersPerUnit = uconv;
            dlg.AddTabPage(tab2);

            // add external tabpages
            if (m_ExternalSettingsTabPages != null)
            {
                foreach (IViewPlexSettingsTabPage tp in m_ExternalSettingsTabPages)
                {
                    UserControl ucTP = tp as UserControl;
                    // Disposed external pages are skipped, because disposed controls cannot be
                    // shown again.
                    if (ucTP != null && !ucTP.IsDisposed)
                    {
                        dlg.AddTabPage(tp);
                    }
                }
            }
            // give all listeners a chnce to add tab pages.
            if (m_settingsDialogShowing != null)
            {
                // Listeners can add their own pages before the dialog is shown.
                m_settingsDialogShowing(this, dlg);
            }

            if (type != null)
            {
                dlg.SelectTabPage(type);

            }

            DialogResult dr = dlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                m_corrSlopeHack = tab2.SlopePercentageHack;
                if (this.m_Project != null)
                {
                    // Note: Needed to force update of status bar coordinate system, because
                    // it is not really designed to handle the change.
                    this.m_VPStatusBar.SetCoordinateSystem(this.m_VPGround.CoordinateSystem, m_preferences.angularDisplayUnits);
                    this.m_MoveToPointPanel.SetCoordinateSystem(this.m_VPGround.CoordinateSystem, m_preferences.angularDisplayUnits);
                    double x, y, z;
                    this.GetActivePoint().GetPoint(out x, out y, out z);
                    this.GetActivePoint().SetPoint(x, y, z);
                }
                FireSettingsChangedEvent();
            }
            dlg.Dispose();

        }
        private void OnSettingsDlgApplyClicked(object sender, IViewPlexSettingsTabPage currentTab)
        {
            SettingsContainerDlg dlg = sender as SettingsContainerDlg;
            if (dlg == null)
            {
                return;
            }

            // The loop stops at the terrain correlator page. ShowSettingsDialog adds the unit
            // display page before it, so that page is still reached, but pages after the
            // correlator page are not examined.
            int numPages = dlg.NumTabPages;
            for (int i = 0; i < numPages; i++)
            {
                IViewPlexSettingsTabPage ip = dlg.GetTabPage(i);

                if (ip is TerrainCorrelatorPropTabPage)
                {
                    m_corrSlopeHack = (ip as TerrainCorrelatorPropTabPage).SlopePercentageHack;
                    break;
                }
                else if (ip is UnitDisplayTabPage)
                {
                    // Note: Needed to force update of status bar coordinate system, because
                    // it is not really designed to handle the change.
                    if (m_Project != null)
                    {
                        m_VPStatusBar.SetCoordinateSystem(m_VPGround.CoordinateSystem, m_preferences.angularDisplayUnits);
                        m_MoveToPointPanel.SetCoordinateSystem(m_VPGround.CoordinateSystem, m_preferences.angularDisplayUnits);
                        double x, y, z;
                        this.GetActivePoint().GetPoint(out x, out y, out z);
                        this.GetActivePoint().SetPoint(x, y, z);
                    }
                }
            }
            // The settings-changed event fires on every Apply, not only when the dialog closes
            // with OK.
            FireSettingsChangedEvent();
        }
        public bool AddSettingsTabPage(IViewPlexSettingsTabPage tabPage)
        {
            if (tabPage == null)
            {
                return false;
            }
            // Null and duplicate pages are rejected with false.
            if (m_ExternalSettingsTabPages == null)
            {
                m_ExternalSettingsTabPages = new ArrayList();
            }
            if (m_ExternalSettingsTabPages.Contains(tabPage))
            {
                return false;
            }
            m_ExternalSettingsTabPages.Add(tabPage);
            return true;
        }
        public bool RemoveSettingsTabPage(IViewPlexSettingsTabPage tabPage)
        {
            if (m_ExternalSettingsTabPages == null)
            {
                return false;
            }
            if (!m_ExternalSettingsTabPages.Contains(tabPage))
            {
                return false;
            }
            m_ExternalSettingsTabPages.Remove(tabPage);
            return true;
        }
        public void ClearSettingsTabPages()
        {
            if (m_ExternalSettingsTabPages != null)
            {
                m_ExternalSettingsTabPages.Clear();
            }
        }
        #endregion
        private void FireSettingsChangedEvent()
        {
            if (m_settingsChanged != null)
            {
                m_settingsChanged(this);
            }
        }
        #endregion
        #region public Getters / Setters that change preferences/operation modes
        public void AllowNewViewports(bool allow)
        {
            m_preferences.InternalPrefs.AllowNewViewports = allow;

            // Besides the preference, this updates the panel, the New and Close menu items, and
            // every existing manager's close permission.
            m_ViewPortListViewPanel.UserCanCreateViewPorts = allow;
            NewWindowMenuItem.Enabled = allow;
            MenuItemCloseWindow.Enabled = allow;
            // now update all existing viewports:
            foreach (ViewPortManager mgr in this.m_ViewPortManagers)
            {
                mgr.AllowUserClose = allow;
            }
        }
		protected void SetupSystemMenu()
		{
			// Does nothing before the preferences exist. This is needed because Resize can fire
			// during InitializeComponent. The system menu is Windows' own: elsewhere there is none.
			if (m_preferences == null || Environment.OSVersion.Platform != PlatformID.Win32NT)
			{
				return;
			}
			const UInt32 SC_CLOSE = 0xF060;
			const UInt32 MF_ENABLED = 0x0;
			const UInt32 MF_GRAYED = 0x1;
			IntPtr sysMen = GetSystemMenu(this.Handle, false);
			// Greys out or enables the Close item of the window's system menu to match
			// AllowTopLevelExit.
			if (m_preferences.InternalPrefs.AllowTopLevelExit)
			{
				EnableMenuItem(sysMen, SC_CLOSE, MF_ENABLED);
			}
			else
			{
				EnableMenuItem(sysMen, SC_CLOSE, MF_GRAYED);
			}
		}
		[DllImport("user32.dll")]
		private static extern  IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);

		[DllImport(@"user32.dll")]
		private static extern  int EnableMenuItem(IntPtr hMenu, UInt32 sc, UInt32 mf);

		public void AllowTopLevelExit(
			bool allow)
		{
			m_preferences.InternalPrefs.AllowTopLevelExit = allow;
			menuItemExit.Enabled = allow;
			SetupSystemMenu();		
		}
		public bool IsAllowTopLevelExit()
		{
			return m_preferences.InternalPrefs.AllowTopLevelExit;
		}
        public void AllowUserLayout(bool allow)
        {
            m_preferences.InternalPrefs.AllowUserLayout = allow;
            LayoutMenu.Enabled = allow;
            this.VPLayoutButton.Enabled = allow;
        }
        public void AllowDragAndDrop(bool allow)
        {
            m_preferences.InternalPrefs.AllowDragAndDrop = allow;
        }
        public void AllowMDILayout(bool allow)
        {
            m_preferences.InternalPrefs.AllowMDILayout = allow;
            m_ViewPortListViewPanel.UserCanLayoutViewportMgrs = allow;
            MenuItemTileHorizontally.Enabled = allow;
            MenuItemTileVertically.Enabled = allow;
            MenuItemCascade.Enabled = allow;
        }
        public void AllowEpipolarAdjust(bool allow)
        {
            m_preferences.InternalPrefs.AllowEpipolarAdjust = allow;
            m_ImageAdjustmentPanel.AllowEpipolarAdjustment = allow;
        }

        public void AllowAutoPan(bool allow)
        {
            m_MoveToPointPanel.AutoPanEnabled = allow;
        }

        public void MDILayoutVertical()
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }
        public void MDILayoutHorizontal()
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }
        public void MDILayoutCascade()
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }
        public void ShowInProjectExplorer(ProjectExplorerCategories flags)
        {
            // The ignore list is reset first, so only the flags passed now decide which categories
            // are hidden. A clear flag hides that category.
            m_AssetListViewPanel.ResetIgnoreList();

            if ((flags & ProjectExplorerCategories.IMAGE_PAIRS) == 0)
            {
                m_AssetListViewPanel.IgnoreCat(new Guid("{65190c93-02F8-41F6-BC7C-2D29E996576D}"));
            }
            if ((flags & ProjectExplorerCategories.ORIENTED_IMAGES) == 0)
            {
                m_AssetListViewPanel.IgnoreCat(new Guid("{F94F7400-2B9B-4f52-B136-6510993860F5}"));
            }
            if ((flags & ProjectExplorerCategories.TERRAIN_MODELS) == 0)
            {
                m_AssetListViewPanel.IgnoreCat(new Guid("{C40FBEEF-0F82-4335-9DDA-BE312BC24A4D}"));
            }
            if ((flags & ProjectExplorerCategories.ORTHO_IMAGES) == 0)
            {
                m_AssetListViewPanel.IgnoreCat(new Guid("{718D6823-6F2E-4c75-8CA5-E2A69174C0EC}"));
            }

            m_AssetListViewPanel.UpdateTree();
        }
		public void SetViewportMeasureMode(IViewPort vp, PentaviewMeasureMode mm)
		{
			vp.SetMeasureMode(mm);
			this.SetDevicePoint();
		}
		#endregion
		#region Tracking and setting the keyboard. This is kind of a pain to manage

        public bool ListenToKeyboard
        {
            get
            {
                return m_listenToKeyboard;
            }
            set
            {
                m_listenToKeyboard = value;
            }
        }
		
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys val)
		{
			// Dialog keys reach the shared dispatcher as a key-down with lParam 0 and the Keys
			// value as wParam.
			if (s_MessageDispatcher.ProcessWindowsMessages(0x0100 /* WM_KEYDOWN */, 0, (int)val))
			{
				return true;
			}
			// The function-key shortcuts apply only while ListenToKeyboard is true. val includes
			// modifier bits, so Shift+F3 does not match Keys.F3.
			if (m_listenToKeyboard)
			{
				if (val == System.Windows.Forms.Keys.F3)
				{
					ToggleMouseTrapper();
					return true;
				}
				else if (val == System.Windows.Forms.Keys.F5)
				{
					_cmdLink.ExecuteToolBarButtonCommand(this.RefreshButton);
					return true;
				}
				else if (val == System.Windows.Forms.Keys.F11)
				{
					if (this.GetActiveViewPortManager() != null)
					{
						this.GetActiveViewPortManager().ToggleFullScreen();
						return true;
					}
				}
				else if (val == System.Windows.Forms.Keys.F12)
				{
					if (this.GetActiveViewPortManager() != null)
					{
						this.GetActiveViewPortManager().ToggleFullDesktop();
						return true;
					}
				}
			}
			return base.ProcessDialogKey(val);
		}
        public void ReportSelectedViewPort(IViewPort vp)
        {
            if (m_viewPortSelectedInMgr != null)
            {
                m_viewPortSelectedInMgr(vp);
            }
        }
        public void SetLoadImageMode(ImageLoadPref val)
        {
            m_preferences.imageLoad = val;
        }
        public ImageLoadPref GetLoadImageMode()
        {
           return m_preferences.imageLoad;
        }

		public void EnableMenuItem(VPMenuItems val, bool state)
		{
		}
		#endregion
		#region Preference File Managing By Project
        
        public string ProjectPreferenceFile
        {
            get
            {
                return m_projectPreferenceFile;
            }
            set
            {
                
                m_projectPreferenceFile = value;
                // An empty string is stored, but nothing is loaded. A load failure is ignored and
                // the current layout stays.
                if (value != "")
                {
                    try
                    {
                        m_guiPrefs.Load(value);
                        m_needsLayout = true;
                        this.LayoutFromPrefs();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
		#endregion

		#region IViewPlex OLE Type Library Interface Methods

		/// <summary>
		/// Unlike the protected Show, the COM Show methods call base.Show without running
		/// Initialize, so AppInitialize must come first.
		/// </summary>
		void IViewPlex.Show()
		{
			base.Show();
		}

		void IViewPlex.Hide()
		{
			this.Hide();
		}

		void IViewPlex.Activate()
		{
			this.Activate();
		}

        void IViewPlex2.Show()
        {
            base.Show();
        }

        void IViewPlex2.Hide()
        {
            this.Hide();
        }

        void IViewPlex2.Activate()
        {
            this.Activate();
        }
        void IViewPlex3.Show()
        {
            base.Show();
        }

        void IViewPlex3.Hide()
        {
            this.Hide();
        }

        void IViewPlex3.Activate()
        {
            this.Activate();
        }
		#endregion

		#region Bring non mdi viewport managers to front
        public void BringNonMDIVPMgrsToFront()
        {
            foreach (ViewPortManager v in m_ViewPortManagers)
            {
                if (v.MdiParent == null && v.TopMost == false)
                {
                    v.TopMost = true;
                    v.WasBroughtToFront = true;
                }
            }
        }
        public void RestoreNonMDIVPMgrsZOrder()
        {
            foreach (ViewPortManager v in m_ViewPortManagers)
            {
                if (v.MdiParent == null && v.WasBroughtToFront == true)
                {
                    v.TopMost = false;
                    v.WasBroughtToFront = false;
                }
            }
        }
		#endregion
        public void OnShowLayerPropertyPage(IViewPort vport, IAssetInfo ai, IDvoLayer layer)
        {
            if (m_showLayerPropertyPage != null)
            {
                m_showLayerPropertyPage(vport, ai, layer);
            }
        }

        private void menuItemGraphicsInfo_Click(object sender, System.EventArgs e)
        {
            // get the active viewport:
            ViewPort vp = (ViewPort)this.GetActiveViewPort();
            if (vp == null)
            {
                System.Windows.Forms.MessageBox.Show(
                this,
                ViewPlexResources.ViewPlex_GraphicsInfoError,
                AppName,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            string graphicsInfo = vp.GraphicsInfo();
            GraphicsInfoDlg dlg = new GraphicsInfoDlg();
            dlg.SetGraphicsText(graphicsInfo);
            dlg.ShowDialog(this);

        }

		private void ToolBar_ButtonDropDown(object sender, DotNetWidgets.DotNetToolbarItemDropDownEventArgs e)
		{
		    // Items that are not button items are ignored.
		    DotNetToolbarButtonItem b = e.Button as DotNetToolbarButtonItem;
		    if (b == null)
		    {
		        return;
		    }
		    if (object.ReferenceEquals(b, VPLayoutButton))
		    {
		        // need to make a context menu
		        DotNetMenuProvider provider = new DotNetMenuProvider();
		        ContextMenu spec = new ContextMenu();
		        AddSpecialDrawMenuItem(spec, provider, specialMenuItemLayoutStereo, IconContainer.ViewPlexToolbarButtonIcons.Images[15]);
		        AddSpecialDrawMenuItem(spec, provider, specialMenuItemLayoutTriView, IconContainer.ViewPlexToolbarButtonIcons.Images[16]);
		        AddSpecialDrawMenuItem(spec, provider, specialMenuItemLayoutSplit, IconContainer.ViewPlexToolbarButtonIcons.Images[17]);
		        AddSpecialDrawMenuItem(spec, provider, specialMenuItemLayoutLeftOnly, IconContainer.ViewPlexToolbarButtonIcons.Images[18]);
		        AddSpecialDrawMenuItem(spec, provider, specialMenuItemLayoutRightOnly, IconContainer.ViewPlexToolbarButtonIcons.Images[19]);
                spec.Show(this, new Point(b.ButtonBounds.Left, b.ButtonBounds.Bottom));
		        return;
		    }
		    // Drop-downs from other buttons are passed on to ToolbarButtonDropDown listeners.
		    if (m_toolbarButtonDropDown != null)
		    {
		        m_toolbarButtonDropDown(sender, e);
		    }
		}
		private void OnVPLayoutChange(object sender, EventArgs e)
		{
			foreach (ViewPort vp in m_SelectedViewPorts)
			{
				if (sender == specialMenuItemLayoutStereo)
				{
					vp.ViewMode = ViewPort.PortLayout.Stereo;
				}
				else if (sender == specialMenuItemLayoutTriView)
				{
					vp.ViewMode = ViewPort.PortLayout.TriView;
				}
				else if (sender == specialMenuItemLayoutSplit)
				{
					vp.ViewMode = ViewPort.PortLayout.Split;
				}
				else if (sender == specialMenuItemLayoutLeftOnly)
				{
					vp.ViewMode = ViewPort.PortLayout.MonoLeft;
				}
				else if (sender == specialMenuItemLayoutRightOnly)
				{
					vp.ViewMode = ViewPort.PortLayout.MonoRight;
				}
			}
		}

        private void AddSpecialDrawMenuItem(Menu menu, DotNetMenuProvider provider, string text, System.EventHandler handler, Image img)
        {
            this.AddSpecialDrawMenuItem(menu, provider, new MenuItem(text, handler), img);
        }
        private void AddSpecialDrawMenuItem(Menu menu, DotNetMenuProvider provider, MenuItem item, Image img)
        {
            // Each image is appended to the provider's list, and the item uses the last index.
            provider.SetDrawSpecial(item, true);
            if (img != null)
            {
                provider.ImageList.Images.Add(img);
                provider.SetImageIndex(item, provider.ImageList.Images.Count - 1);
            }
            menu.MenuItems.Add(item);
        }

		private void menuItemEditSettings_Click(object sender, System.EventArgs e)
		{
			ShowSettingsDialog();
		}
	}

 	
 	#region Viewport Iterator Class
    // An older copy of the class in ViewPortEnumerator.cs, which is the one built.
#if false
    //This is the class that enumerate the viewports in the UI
    public class ViewPortEnumerator : IEnumerator
    {
        ViewPlex m_ViewPlex;
        int m_CurrentVPMgr;
        int m_NumVPMgr;
        int m_CurrentViewPort;
        int m_NumViewports;
        ViewPortManager m_VPMgr;

        /// <summary>
        /// Requires at least one viewport manager: element 0 is read here and in Reset, so an empty
        /// manager list throws.
        /// </summary>
        public ViewPortEnumerator(ViewPlex vplex)
        {
            m_ViewPlex = vplex;
            m_CurrentViewPort = -1;
            m_CurrentVPMgr = 0;
            // The manager count is captured once. Managers added or removed after construction are
            // not reflected in this enumerator.
            m_NumVPMgr = m_ViewPlex.m_ViewPortManagers.Count;
            m_VPMgr = (ViewPortManager)m_ViewPlex.m_ViewPortManagers[m_CurrentVPMgr];
            m_NumViewports = m_VPMgr._VPArray.Length;
        }
        public void Reset()
        {
            m_CurrentVPMgr = 0;
            m_CurrentViewPort = -1;
            m_VPMgr = (ViewPortManager)m_ViewPlex.m_ViewPortManagers[m_CurrentVPMgr];
            m_NumViewports = m_VPMgr._VPArray.Length;
        }
        /// <summary>
        /// Walks each manager's viewports in array order, then moves on to the next manager in list
        /// order. The index starts at -1, so the first MoveNext yields viewport 0 of manager 0.
        /// </summary>
        public bool MoveNext()
        {
            if (m_CurrentViewPort >= m_NumViewports - 1)
            {
                if (m_CurrentVPMgr >= m_NumVPMgr - 1)
                {
                    return false;
                }
                else
                {
                    // Entering the next manager yields its viewport 0 right away, so that manager
                    // is expected to hold at least one viewport.
                    m_CurrentVPMgr++;
                    m_VPMgr = (ViewPortManager)m_ViewPlex.m_ViewPortManagers[m_CurrentVPMgr];
                    m_NumViewports = m_VPMgr._VPArray.Length;
                    m_CurrentViewPort = 0;
                    return true;
                }
            }
            else
            {
                m_CurrentViewPort++;
                return true;
            }
        }
        /// <summary>
        /// Re-reads the manager from the list at each access rather than using the cached m_VPMgr.
        /// </summary>
        public object Current
        {
            get
            {
                ViewPortManager vpm = (ViewPortManager)m_ViewPlex.m_ViewPortManagers[m_CurrentVPMgr];
                return (ViewPort)vpm._VPArray.GetValue(m_CurrentViewPort);
            }
        }
    }
#endif
    #endregion
}
