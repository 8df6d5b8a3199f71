/*
 * A Windows Forms user control that mirrors a ViewPlex's viewport managers, their viewports and
 * the viewports' layers as a three-level tree, and lets the user act on them through a toolbar and
 * several context menus. Only the constructor that takes a ViewPlex subscribes to its events; from
 * then on the creation handlers add tree nodes and register manager and viewport nodes in a
 * hashtable, and the destroy, layer and image handlers find nodes through that table or by walking
 * the tree. Selection flows in both directions: a tree click makes a viewport current or adds it
 * to the selection, and the parent's activation events recolour the nodes' icons, with a shared
 * suspend flag stopping the two paths from feeding each other. Toolbar clicks go through one
 * dispatcher to named commands on the parent's CommandManager or to direct calls. Most
 * context-menu handlers act on SelectedNode, so a right-button release selects the node under the
 * cursor before any menu opens.
 */
using System;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;
using SelviZa.Forms.Controls;

namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// With ClassInterfaceType.None, COM interop generates no class interface for this control, so
    /// COM clients reach it only through interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class ViewPortListViewPanel : System.Windows.Forms.UserControl
    {
        #region delegates

        /// <summary>
        /// Signature for ReportSelectedViewport subscribers; they receive the viewport of the
        /// viewport node that is selected when the left mouse button is released over the tree.
        /// </summary>
        public delegate void ReportSelectedViewportHandler(IViewPort vp);

        #endregion

        #region private member variables

        /// <summary>
        /// Backing delegate for the ReportSelectedViewport event; it is null while nobody is
        /// subscribed, which is why treeViewMouseDown checks it before invoking.
        /// </summary>
        private ViewPortListViewPanel.ReportSelectedViewportHandler m_DelegateReportSelectedViewport;
        /// <summary>
        /// Set while this control changes ManagerTreeView.SelectedNode itself, so
        /// ManagerTreeView_AfterSelect returns at once instead of pushing that programmatic
        /// selection back into a ViewPortManager and starting another round of activation events.
        /// </summary>
        private bool m_bSuspendAfterSelectEvent;
		
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Maps IViewPortManager and IViewPort objects to their tree nodes. It is created only by
        /// the ViewPlex constructor, and layer nodes are never stored in it; layers are found by
        /// scanning a viewport node's children.
        /// </summary>
        private System.Collections.Hashtable m_TagToNode;

        private System.Windows.Forms.ContextMenu ViewPortNodeContextMenu;
		private System.Windows.Forms.ToolTip ToolTipProvider;
		private System.Windows.Forms.MenuItem menuItemLayoutStereo;
		private System.Windows.Forms.MenuItem menuItemLayoutTriview;
		private System.Windows.Forms.MenuItem menuItemLayoutSplit;
		private System.Windows.Forms.MenuItem menuItemLayoutLeftMonoOnly;
		private System.Windows.Forms.MenuItem menuItemLayoutRightMonoOnly;
		private System.Windows.Forms.ImageList Icons;
		private System.Windows.Forms.GroupBox LayoutGroupBox;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox WindowsGroupBox;
		private System.Windows.Forms.TreeView ManagerTreeView;
        private HelpButton helpButton1;
        private ContextMenu LayerNodeContextMenu;
        private MenuItem menuItem3;
        private MenuItem ShowHideMenuItem;
        private MenuItem RemoveMenuItem;
        private ContextMenu ViewPortManagerContextMenu;
        private MenuItem DockingMenuItem;
        private ContextMenu ViewPortMeasureModeContextMenu;
        private MenuItem menuItem6;
        private MenuItem menuItem11;
        private MenuItem VPMMMenuItem;
        private MenuItem MM_Ground;
        private MenuItem MM_LeftGround;
        private MenuItem MM_RightGround;
        private MenuItem MM_LeftImage;
        private MenuItem MM_RightImage;
        private MenuItem MM_LeftSynch;
        private MenuItem MM_RightSynch;
        private MenuItem MM_None;
        private ToolBar WinMgmtToolBar;
        private ToolBarButton MDICascade;
        private ToolBarButton MDIVertical;
        private ToolBarButton MDIHorizontal;
        private ToolBarButton seperator;
        private ToolBarButton NewVMgr;
        private ToolBarButton DeleteMgr;
        private ContextMenu CreateNewWndContextMenu;
        private MenuItem CreateDockedMenuItem;
        private MenuItem CreateUndockedMenuItem;
        /// <summary>
        /// The ViewPlex whose events feed this tree and which receives the commands; the
        /// parameterless constructor leaves it null and wires no events.
        /// </summary>
        private ViewPlex m_parent;
        /// <summary>
        /// The grid-size drop-down opened by the last create click; each click replaces it with a
        /// new one, and TableSizeSelector_Closed clears it.
        /// </summary>
        private GalvaNex.Controls.TableSizeSelectorDropDown TableSel;
        private System.Windows.Forms.ToolBarButton seperator2;
        private System.Windows.Forms.ToolBarButton ToggleActiveBorderBtn;
        private System.Windows.Forms.ToolBarButton bringToFrontButton;
        private MenuItem menuItemBringVPMToFront;
        private MenuItem menuItemCloseVPM;

        /// <summary>
        /// Upper bound for the grid a user can pick in the size drop-down; it is used as both
        /// DisplaySize and MaxTableSize, so the drop-down shows exactly the largest allowed grid.
        /// </summary>
        private Size MaxTableSize;

        #endregion

        #region Constructor and Standard Overrides
        ///<summary>
        ///Standard constructor
        ///</summary>
		public ViewPortListViewPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// With no ViewPlex the instance is not subscribed to anything and m_TagToNode stays
			// unset, so the tree stays empty.
			m_parent=null;
		}

        /// <summary>
        /// This constructor is used to create a ViewPortListViewPanel that fits into the ViewPlex interface.  This allows
        /// us to create support for a list of ViewPorts that update as new ViewPortManagers and Viewports are added/removed
        /// in the ViewPlex interface.
        /// </summary>
        /// <param name="parent">The ViewPlex parent</param>
		public ViewPortListViewPanel(ViewPlex parent)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Keep a registry from Viewport to TreeNode
			m_TagToNode = new Hashtable();

            // Keep a pointer to out parent so that we can directly
            // access the correct ViewPlex interface for certain operations
            m_parent = parent;

            // Load the events from the parent ViewPlex interface to keep us up to
            // date when ViewPortManagers are added or removed.
            m_parent.ViewPortManagerCreated += new ViewPlex.ViewPortManagerActionHandler(ViewPortListViewPanel_ViewPortManagerCreated);
            // This event uses plain EventHandler, so the destroy handler relies on sender being
            // the manager object that serves as its hashtable key.
            m_parent.ViewPortManagerDestroyed += new EventHandler(ViewPortListViewPanel_ViewPortManagerDestroyed);
            // Both ActiveViewPortChanged and, below, ViewPortSelected go to the same handler, so
            // the icons are recomputed whether the active viewport changes or the selection set
            // grows.
            m_parent.ActiveViewPortChanged += new ViewPlex.ViewPortActionHandler(ViewPortListViewPanel_ViewPortActivated);
            m_parent.ViewPortCreated += new ViewPlex.ViewPortActionHandler(ViewPortListViewPanel_ViewPortCreated);
            m_parent.ViewPortLayerAdded += new ViewPlex.LayerActionHandler(ViewPortListViewPanel_ViewPortLayerAdded);
            m_parent.ViewPortLayerRemoved += new ViewPlex.LayerActionHandler(ViewPortListViewPanel_ViewPortLayerRemoved);
            m_parent.ViewPortLayerShown += new ViewPlex.LayerActionHandler(ViewPortListViewPanel_ViewPortLayerShown);
            m_parent.ViewPortLayerHidden += new ViewPlex.LayerActionHandler(ViewPortListViewPanel_ViewPortLayerHidden);
            m_parent.ImageLoaded += new ViewPlex.ImageLoadedHandler(ViewPortListViewPanel_ImageLoaded);
            // The layer menu's Popup is hooked here rather than in InitializeComponent; it
            // rewrites the Show/Hide caption just before the menu opens.
            LayerNodeContextMenu.Popup += new EventHandler(LayerNodeContextMenu_Popup);
            m_parent.ViewPortSelected += new ViewPlex.ViewPortActionHandler(ViewPortListViewPanel_ViewPortActivated);
            // Default 3 x 3 limit for the size drop-down; MaxNewViewPortsTableSize can change it,
            // and the change applies the next time a drop-down opens.
            MaxTableSize = new Size(3, 3);

		}
        #endregion

        #region Standard Windows Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only when called through Dispose() are managed parts released; components holds the
			// ImageList and ToolTip created against it, while child controls are disposed by the
			// base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPortListViewPanel));
			this.Icons = new System.Windows.Forms.ImageList(this.components);
			this.ViewPortNodeContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemLayoutStereo = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutTriview = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutSplit = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutLeftMonoOnly = new System.Windows.Forms.MenuItem();
			this.menuItemLayoutRightMonoOnly = new System.Windows.Forms.MenuItem();
			this.ToolTipProvider = new System.Windows.Forms.ToolTip(this.components);
			this.LayoutGroupBox = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.WinMgmtToolBar = new System.Windows.Forms.ToolBar();
			this.MDICascade = new System.Windows.Forms.ToolBarButton();
			this.MDIVertical = new System.Windows.Forms.ToolBarButton();
			this.MDIHorizontal = new System.Windows.Forms.ToolBarButton();
			this.seperator = new System.Windows.Forms.ToolBarButton();
			this.bringToFrontButton = new System.Windows.Forms.ToolBarButton();
			this.NewVMgr = new System.Windows.Forms.ToolBarButton();
			this.CreateNewWndContextMenu = new System.Windows.Forms.ContextMenu();
			this.CreateDockedMenuItem = new System.Windows.Forms.MenuItem();
			this.CreateUndockedMenuItem = new System.Windows.Forms.MenuItem();
			this.DeleteMgr = new System.Windows.Forms.ToolBarButton();
			this.seperator2 = new System.Windows.Forms.ToolBarButton();
			this.ToggleActiveBorderBtn = new System.Windows.Forms.ToolBarButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.helpButton1 = new SelviZa.Forms.Controls.HelpButton();
			this.WindowsGroupBox = new System.Windows.Forms.GroupBox();
			this.ManagerTreeView = new System.Windows.Forms.TreeView();
			this.LayerNodeContextMenu = new System.Windows.Forms.ContextMenu();
			this.ShowHideMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.RemoveMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewPortManagerContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemBringVPMToFront = new System.Windows.Forms.MenuItem();
			this.menuItemCloseVPM = new System.Windows.Forms.MenuItem();
			this.DockingMenuItem = new System.Windows.Forms.MenuItem();
			this.ViewPortMeasureModeContextMenu = new System.Windows.Forms.ContextMenu();
			this.VPMMMenuItem = new System.Windows.Forms.MenuItem();
			this.MM_Ground = new System.Windows.Forms.MenuItem();
			this.MM_LeftGround = new System.Windows.Forms.MenuItem();
			this.MM_RightGround = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.MM_LeftImage = new System.Windows.Forms.MenuItem();
			this.MM_RightImage = new System.Windows.Forms.MenuItem();
			this.MM_LeftSynch = new System.Windows.Forms.MenuItem();
			this.MM_RightSynch = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.MM_None = new System.Windows.Forms.MenuItem();
			this.LayoutGroupBox.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.WindowsGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// Icons
			// 
			this.Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Icons.ImageStream")));
			this.Icons.TransparentColor = System.Drawing.Color.Fuchsia;
			this.Icons.Images.SetKeyName(0, "cascade1.bmp");
			this.Icons.Images.SetKeyName(1, "tile_ver1.bmp");
			this.Icons.Images.SetKeyName(2, "tile_hor.bmp");
			this.Icons.Images.SetKeyName(3, "TRASH.BMP");
			this.Icons.Images.SetKeyName(4, "window.bmp");
			this.Icons.Images.SetKeyName(5, "");
			this.Icons.Images.SetKeyName(6, "");
			this.Icons.Images.SetKeyName(7, "new_view.bmp");
			this.Icons.Images.SetKeyName(8, "");
			this.Icons.Images.SetKeyName(9, "");
			this.Icons.Images.SetKeyName(10, "");
			this.Icons.Images.SetKeyName(11, "");
			this.Icons.Images.SetKeyName(12, "IndicateActiveView.bmp");
			this.Icons.Images.SetKeyName(13, "");
			this.Icons.Images.SetKeyName(14, "IndicateActiveView.bmp");
			this.Icons.Images.SetKeyName(15, "");
			this.Icons.Images.SetKeyName(16, "");
			this.Icons.Images.SetKeyName(17, "");
			this.Icons.Images.SetKeyName(18, "");
			this.Icons.Images.SetKeyName(19, "");
			this.Icons.Images.SetKeyName(20, "");
			this.Icons.Images.SetKeyName(21, "");
			this.Icons.Images.SetKeyName(22, "");
			this.Icons.Images.SetKeyName(23, "bring_to_front.bmp");
			this.Icons.Images.SetKeyName(24, "layer2.bmp");
			this.Icons.Images.SetKeyName(25, "layerHidden.bmp");
			this.Icons.Images.SetKeyName(26, "UnselectViewports.bmp");
			// 
			// ViewPortNodeContextMenu
			// 
			this.ViewPortNodeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemLayoutStereo,
            this.menuItemLayoutTriview,
            this.menuItemLayoutSplit,
            this.menuItemLayoutLeftMonoOnly,
            this.menuItemLayoutRightMonoOnly});
			this.ViewPortNodeContextMenu.Popup += new System.EventHandler(this.MenuItemLayout_Popup);
			// 
			// menuItemLayoutStereo
			// 
			this.menuItemLayoutStereo.Index = 0;
			resources.ApplyResources(this.menuItemLayoutStereo, "menuItemLayoutStereo");
			this.menuItemLayoutStereo.Click += new System.EventHandler(this.LayoutMenuItem_Click);
			// 
			// menuItemLayoutTriview
			// 
			this.menuItemLayoutTriview.Index = 1;
			resources.ApplyResources(this.menuItemLayoutTriview, "menuItemLayoutTriview");
			this.menuItemLayoutTriview.Click += new System.EventHandler(this.LayoutMenuItem_Click);
			// 
			// menuItemLayoutSplit
			// 
			this.menuItemLayoutSplit.Index = 2;
			resources.ApplyResources(this.menuItemLayoutSplit, "menuItemLayoutSplit");
			this.menuItemLayoutSplit.Click += new System.EventHandler(this.LayoutMenuItem_Click);
			// 
			// menuItemLayoutLeftMonoOnly
			// 
			this.menuItemLayoutLeftMonoOnly.Index = 3;
			resources.ApplyResources(this.menuItemLayoutLeftMonoOnly, "menuItemLayoutLeftMonoOnly");
			this.menuItemLayoutLeftMonoOnly.Click += new System.EventHandler(this.LayoutMenuItem_Click);
			// 
			// menuItemLayoutRightMonoOnly
			// 
			this.menuItemLayoutRightMonoOnly.Index = 4;
			resources.ApplyResources(this.menuItemLayoutRightMonoOnly, "menuItemLayoutRightMonoOnly");
			this.menuItemLayoutRightMonoOnly.Click += new System.EventHandler(this.LayoutMenuItem_Click);
			// 
			// LayoutGroupBox
			// 
			this.LayoutGroupBox.Controls.Add(this.panel2);
			resources.ApplyResources(this.LayoutGroupBox, "LayoutGroupBox");
			this.LayoutGroupBox.Name = "LayoutGroupBox";
			this.LayoutGroupBox.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.WinMgmtToolBar);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// WinMgmtToolBar
			// 
			resources.ApplyResources(this.WinMgmtToolBar, "WinMgmtToolBar");
			this.WinMgmtToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.MDICascade,
            this.MDIVertical,
            this.MDIHorizontal,
            this.seperator,
            this.bringToFrontButton,
            this.NewVMgr,
            this.DeleteMgr,
            this.seperator2,
            this.ToggleActiveBorderBtn});
			this.WinMgmtToolBar.Divider = false;
			this.WinMgmtToolBar.ImageList = this.Icons;
			this.WinMgmtToolBar.Name = "WinMgmtToolBar";
			this.WinMgmtToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.WinMgmtToolBar_ButtonClick);
			// 
			// MDICascade
			// 
			resources.ApplyResources(this.MDICascade, "MDICascade");
			this.MDICascade.Name = "MDICascade";
			// 
			// MDIVertical
			// 
			resources.ApplyResources(this.MDIVertical, "MDIVertical");
			this.MDIVertical.Name = "MDIVertical";
			// 
			// MDIHorizontal
			// 
			resources.ApplyResources(this.MDIHorizontal, "MDIHorizontal");
			this.MDIHorizontal.Name = "MDIHorizontal";
			// 
			// seperator
			// 
			this.seperator.Name = "seperator";
			this.seperator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// bringToFrontButton
			// 
			resources.ApplyResources(this.bringToFrontButton, "bringToFrontButton");
			this.bringToFrontButton.Name = "bringToFrontButton";
			// 
			// NewVMgr
			// 
			this.NewVMgr.DropDownMenu = this.CreateNewWndContextMenu;
			resources.ApplyResources(this.NewVMgr, "NewVMgr");
			this.NewVMgr.Name = "NewVMgr";
			this.NewVMgr.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			// 
			// CreateNewWndContextMenu
			// 
			this.CreateNewWndContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.CreateDockedMenuItem,
            this.CreateUndockedMenuItem});
			// 
			// CreateDockedMenuItem
			// 
			this.CreateDockedMenuItem.Index = 0;
			resources.ApplyResources(this.CreateDockedMenuItem, "CreateDockedMenuItem");
			this.CreateDockedMenuItem.Click += new System.EventHandler(this.CreateDockedMenuItem_Click);
			// 
			// CreateUndockedMenuItem
			// 
			this.CreateUndockedMenuItem.Index = 1;
			resources.ApplyResources(this.CreateUndockedMenuItem, "CreateUndockedMenuItem");
			this.CreateUndockedMenuItem.Click += new System.EventHandler(this.CreateUndockedMenuItem_Click);
			// 
			// DeleteMgr
			// 
			resources.ApplyResources(this.DeleteMgr, "DeleteMgr");
			this.DeleteMgr.Name = "DeleteMgr";
			// 
			// seperator2
			// 
			this.seperator2.Name = "seperator2";
			this.seperator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// ToggleActiveBorderBtn
			// 
			resources.ApplyResources(this.ToggleActiveBorderBtn, "ToggleActiveBorderBtn");
			this.ToggleActiveBorderBtn.Name = "ToggleActiveBorderBtn";
			this.ToggleActiveBorderBtn.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.helpButton1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// helpButton1
			// 
			resources.ApplyResources(this.helpButton1, "helpButton1");
			this.helpButton1.HelpFile = "viewmanager.htm";
			this.helpButton1.HelpFolder = "viewplex";
			this.helpButton1.Name = "helpButton1";
			// 
			// WindowsGroupBox
			// 
			this.WindowsGroupBox.Controls.Add(this.ManagerTreeView);
			resources.ApplyResources(this.WindowsGroupBox, "WindowsGroupBox");
			this.WindowsGroupBox.Name = "WindowsGroupBox";
			this.WindowsGroupBox.TabStop = false;
			// 
			// ManagerTreeView
			// 
			this.ManagerTreeView.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.ManagerTreeView, "ManagerTreeView");
			this.ManagerTreeView.FullRowSelect = true;
			this.ManagerTreeView.HideSelection = false;
			this.ManagerTreeView.ImageList = this.Icons;
			this.ManagerTreeView.Name = "ManagerTreeView";
			this.ManagerTreeView.DoubleClick += new System.EventHandler(this.ManagerTreeView_DoubleClick);
			this.ManagerTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ManagerTreeView_AfterSelect);
			this.ManagerTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewMouseDown);
			this.ManagerTreeView.Click += new System.EventHandler(this.MenuItemLayout_Popup);
			// 
			// LayerNodeContextMenu
			// 
			this.LayerNodeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ShowHideMenuItem,
            this.menuItem3,
            this.RemoveMenuItem});
			// 
			// ShowHideMenuItem
			// 
			this.ShowHideMenuItem.Index = 0;
			resources.ApplyResources(this.ShowHideMenuItem, "ShowHideMenuItem");
			this.ShowHideMenuItem.Click += new System.EventHandler(this.ShowHideMenuItem_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// RemoveMenuItem
			// 
			this.RemoveMenuItem.Index = 2;
			resources.ApplyResources(this.RemoveMenuItem, "RemoveMenuItem");
			this.RemoveMenuItem.Click += new System.EventHandler(this.RemoveMenuItem_Click);
			// 
			// ViewPortManagerContextMenu
			// 
			this.ViewPortManagerContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemBringVPMToFront,
            this.menuItemCloseVPM});
			this.ViewPortManagerContextMenu.Popup += new System.EventHandler(this.ViewPortManagerContextMenu_Popup);
			// 
			// menuItemBringVPMToFront
			// 
			this.menuItemBringVPMToFront.Index = 0;
			resources.ApplyResources(this.menuItemBringVPMToFront, "menuItemBringVPMToFront");
			this.menuItemBringVPMToFront.Click += new System.EventHandler(this.menuItemBringVPMToFront_Click);
			// 
			// menuItemCloseVPM
			// 
			this.menuItemCloseVPM.Index = 1;
			resources.ApplyResources(this.menuItemCloseVPM, "menuItemCloseVPM");
			this.menuItemCloseVPM.Click += new System.EventHandler(this.menuItemCloseVPM_Click);
			// 
			// DockingMenuItem
			// 
			this.DockingMenuItem.Index = -1;
			resources.ApplyResources(this.DockingMenuItem, "DockingMenuItem");
			this.DockingMenuItem.Click += new System.EventHandler(this.DockingMenuItem_Click);
			// 
			// ViewPortMeasureModeContextMenu
			// 
			this.ViewPortMeasureModeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.VPMMMenuItem});
			// 
			// VPMMMenuItem
			// 
			this.VPMMMenuItem.Index = 0;
			this.VPMMMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MM_Ground,
            this.MM_LeftGround,
            this.MM_RightGround,
            this.menuItem6,
            this.MM_LeftImage,
            this.MM_RightImage,
            this.MM_LeftSynch,
            this.MM_RightSynch,
            this.menuItem11,
            this.MM_None});
			resources.ApplyResources(this.VPMMMenuItem, "VPMMMenuItem");
			this.VPMMMenuItem.Select += new System.EventHandler(this.VPMMMenuItem_Popup);
			// 
			// MM_Ground
			// 
			this.MM_Ground.Index = 0;
			resources.ApplyResources(this.MM_Ground, "MM_Ground");
			this.MM_Ground.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// MM_LeftGround
			// 
			this.MM_LeftGround.Index = 1;
			resources.ApplyResources(this.MM_LeftGround, "MM_LeftGround");
			this.MM_LeftGround.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// MM_RightGround
			// 
			this.MM_RightGround.Index = 2;
			resources.ApplyResources(this.MM_RightGround, "MM_RightGround");
			this.MM_RightGround.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 3;
			resources.ApplyResources(this.menuItem6, "menuItem6");
			// 
			// MM_LeftImage
			// 
			this.MM_LeftImage.Index = 4;
			resources.ApplyResources(this.MM_LeftImage, "MM_LeftImage");
			this.MM_LeftImage.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// MM_RightImage
			// 
			this.MM_RightImage.Index = 5;
			resources.ApplyResources(this.MM_RightImage, "MM_RightImage");
			this.MM_RightImage.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// MM_LeftSynch
			// 
			this.MM_LeftSynch.Index = 6;
			resources.ApplyResources(this.MM_LeftSynch, "MM_LeftSynch");
			this.MM_LeftSynch.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// MM_RightSynch
			// 
			this.MM_RightSynch.Index = 7;
			resources.ApplyResources(this.MM_RightSynch, "MM_RightSynch");
			this.MM_RightSynch.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 8;
			resources.ApplyResources(this.menuItem11, "menuItem11");
			// 
			// MM_None
			// 
			this.MM_None.Index = 9;
			resources.ApplyResources(this.MM_None, "MM_None");
			this.MM_None.Click += new System.EventHandler(this.MMMenuItem_Click);
			// 
			// ViewPortListViewPanel
			// 
			this.Controls.Add(this.WindowsGroupBox);
			this.Controls.Add(this.LayoutGroupBox);
			this.Controls.Add(this.panel1);
			this.Name = "ViewPortListViewPanel";
			resources.ApplyResources(this, "$this");
			this.LayoutGroupBox.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.WindowsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #region internal events

        ///<summary>
        ///The ReportSelectedViewport event handler is provides the means to tell a parent form about the currently selected window
        ///</summary>
        public event ReportSelectedViewportHandler ReportSelectedViewport
        {
            // Synchronized locks on this instance while adding or removing, so concurrent
            // subscribe and unsubscribe calls cannot lose each other's delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_DelegateReportSelectedViewport += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_DelegateReportSelectedViewport -= value;
            }
        }

        #endregion

        #region ViewPlex Event Handling

        ///<summary>
        ///This event handler is called anytime a new ViewPortManager is created in the attached ViewPlex interface. It may not be
        ///up and visible at this point - this is that notification event.
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="vpmgr">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortManagerCreated(object sender, IViewPortManager vpmgr)
        {
            // This is the only place manager keys enter m_TagToNode; Hashtable.Add throws
            // ArgumentException if the same manager is reported twice.
            ViewPortManagerTreeNode node = new ViewPortManagerTreeNode(ManagerTreeView, vpmgr);
            m_TagToNode.Add(vpmgr, node);
        }

        ///<summary>
        ///This event handler is called anytime an existing ViewPortManager is destroyed in the attached ViewPlex interface.
        ///It may not be gone at this point - this is the notification that you need to clean up internal references to it.
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortManagerDestroyed(object sender, EventArgs e)
        {
            // The indexer returns null for a sender that was never registered, so an unknown
            // sender removes nothing. TreeNode.Remove takes the manager's viewport and layer nodes
            // with it, but only the manager's own key leaves the table here.
            TreeNode node = m_TagToNode[sender] as TreeNode;
            if (node != null)
            {
                node.Remove();
                m_TagToNode.Remove(sender);
            }

            // The active-border toggle only makes sense with at least two viewports: a count of 2
            // or more enables it, 1 or 0 disables it. The count is taken after the removal above.
            if (GetViewPortCount() > 1)
            {
                ActiveBorderBtn.Enabled = true;
            }
            else
            {
                ActiveBorderBtn.Enabled = false;
            }
        }

        ///<summary>
        ///Helper method to find out how many viewports there are
        ///</summary>
        private int GetViewPortCount()
        {
            // Walks every manager the parent enumerates and every viewport each one enumerates,
            // counting only items that really are IViewPort; other items are skipped. The whole
            // walk repeats on each viewport creation and manager destruction.
            int iVPCount = 0;
            IEnumerator iter = m_parent.GetViewPortManagersEnum();
            while (iter.MoveNext())
            {
                IViewPortManager vpm = iter.Current as IViewPortManager;
                if (vpm != null)
                {
                    IEnumerator iter2 = vpm.GetViewPortEnum();
                    while (iter2.MoveNext())
                    {
                        IViewPort vp = iter2.Current as IViewPort;
                        if (vp != null)
                        {
                            iVPCount++;
                        }
                    }
                }
            }
            return iVPCount;
        }

        ///<summary>
        ///This handler is called when a new Viewport is created and attaches the Viewport to its ViewPortManager Node
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="vp">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortCreated(object sender, IViewPort vp)
        {
            // The new viewport is hung under its manager's node. If the manager was never
            // registered, the lookup yields null, the viewport gets no node, and only the
            // border-button update below runs.
            object node = m_TagToNode[vp.ViewPortManager];
            if (node is TreeNode)
            {
                // The cast holds because the only values stored under manager keys are
                // ViewPortManagerTreeNode objects; adding the same viewport twice throws
                // ArgumentException.
                ViewPortTreeNode child = new ViewPortTreeNode((ViewPortManagerTreeNode)node, vp);
                m_TagToNode.Add(vp, child);
            }

            if (GetViewPortCount() > 1)
            {
                ActiveBorderBtn.Enabled = true;
            }
            else
            {
                ActiveBorderBtn.Enabled = false;
            }
        }

        ///<summary>
        ///The event callback for when a viewport goes active
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="vp">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortActivated(object sender, IViewPort vp)
        {
            // Setting SelectedNode below raises AfterSelect; without this flag that handler would
            // call SetCurrentViewport again and feed a new activation back into this method.
            m_bSuspendAfterSelectEvent = true;

            // The parent's selection list is ordered, and its first entry is treated as the active
            // viewport. For a list [B, A], B's node gets image 10 and becomes the tree selection,
            // A's gets 11, and every other viewport node gets 5.
            ArrayList selectedVPs = m_parent.m_SelectedViewPorts;
            foreach (TreeNode parent in ManagerTreeView.Nodes)
            {
                if (parent is ViewPortManagerTreeNode)
                {
                    // The foreach casts each child of a manager node to ViewPortTreeNode, so a
                    // manager node may hold only viewport nodes; any other node type there throws
                    // InvalidCastException.
                    foreach (ViewPortTreeNode node in parent.Nodes)
                    {
                        if (selectedVPs.Contains(node.ViewPort))
                        {
                            if (selectedVPs.IndexOf(node.ViewPort) == 0)
                            {
                                node.ImageIndex = 10;
                                node.SelectedImageIndex = 10;
                                ManagerTreeView.SelectedNode = node;
                            }
                            else
                            {
                                node.ImageIndex = 11;
                                node.SelectedImageIndex = 11;
                            }
                        }
                        else
                        {
                            node.ImageIndex = 5;
                            node.SelectedImageIndex = 5;
                        }
                    }
                }
            }

            // Cleared only after every icon is set, so user clicks again reach the managers
            // through AfterSelect.
            m_bSuspendAfterSelectEvent = false;
        }

        ///<summary>
        ///Called when a new layer is added to the ViewPort
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="layer">Legacy parameter for event delegate</param>
        ///<param name="ai">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortLayerAdded(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            // Here sender is the viewport whose node is looked up. A layer node is added only when
            // asset info is supplied and the asset either does not expose IAssetDisplayProperties
            // or reports VisibleInProject; an asset with VisibleInProject false stays in the
            // viewport but is not listed.
            TreeNode treeNode = m_TagToNode[sender] as TreeNode;
            if (treeNode != null)
            {
                if (ai != null)
                {
                    IAssetDisplayProperties adiaisp = ai as IAssetDisplayProperties;
                    if (adiaisp == null || (adiaisp != null && adiaisp.VisibleInProject))
                    {
                        // The new node is given its viewport node and is not recorded in
                        // m_TagToNode; removal and visibility changes find it again by scanning.
                        new LayerTreeNode(((ViewPortTreeNode)treeNode), layer, ai);
                    }
                }
            }
        }

        ///<summary>
        ///Called when a layer is removed from the ViewPort
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="layer">Legacy parameter for event delegate</param>
        ///<param name="ai">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortLayerRemoved(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            // A layer node matches when its Tag is the same object reference as ai; the layer
            // argument itself is not used for this lookup.
            ViewPortTreeNode node = m_TagToNode[sender] as ViewPortTreeNode;
            if (node != null)
            {
                foreach (TreeNode layerNode in node.Nodes)
                {
                    if (layerNode.Tag == ai)
                    {
                        layerNode.Remove();
                    }
                }
            }
        }

        ///<summary>
        ///Show the Layer in the 3Ddisplay
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="layer">Legacy parameter for event delegate</param>
        ///<param name="ai">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortLayerShown(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            // Sender is ignored and the whole tree is searched, so every node that holds this same
            // layer object is updated, whichever viewport it belongs to.
            AdjustLayerVisibility(ManagerTreeView, layer, true);
        }
        
        ///<summary>
        ///Hide the Layer in the 3Ddisplay
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="layer">Legacy parameter for event delegate</param>
        ///<param name="ai">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ViewPortLayerHidden(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            AdjustLayerVisibility(ManagerTreeView, layer, false);
        }
        
        ///<summary>
        ///Report that the image is loaded, we need to change the name to include the image name
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        private void ViewPortListViewPanel_ImageLoaded(object sender)
        {
            // Only viewport nodes are renamed; a sender registered as a manager or not registered
            // at all leaves the tree unchanged.
            TreeNode node = m_TagToNode[sender] as TreeNode;
            if (node is ViewPortTreeNode)
            {
                IViewPort vp = ((ViewPortTreeNode)node).ViewPort;
                // The instance number is shown one-based: a viewport with InstanceNumber 0 is
                // listed as 1, followed by its display name in the resource format.
                node.Text = string.Format(ViewPlexResources.ViewPortListViewPanel_ImageLoaded, vp.InstanceNumber + 1, vp.DisplayName);
            }
        }

        #endregion

        #region Toolbar Buttons

        /// <summary>
        /// Both dimensions must be positive before a docked manager is created; Height is passed
        /// first and Width second, so a grid picked 3 wide and 2 high calls
        /// CreateViewPortManager(2, 3).
        /// </summary>
        private void tableSizeSelector_TableSizeSelectedOK(object sender, GalvaNex.Controls.TableSizeEventArgs e)
        {
            if(e.NewTableSize.Width>0)
                if(e.NewTableSize.Height>0)
                    m_parent.CreateViewPortManager(e.NewTableSize.Height, e.NewTableSize.Width);
        }

        /// <summary>
        /// The undocked variant also passes the cell count as the third argument: a 3-wide, 2-high
        /// pick gives CreateViewPortManagerEx(2, 3, 6, null).
        /// </summary>
        private void tableSizeSelector_TableSizeSelectedOKUndocked(object sender, GalvaNex.Controls.TableSizeEventArgs e)
        {
            if(e.NewTableSize.Width>0)
                if(e.NewTableSize.Height>0)
                    m_parent.CreateViewPortManagerEx(e.NewTableSize.Height, e.NewTableSize.Width, e.NewTableSize.Height*e.NewTableSize.Width, null);
        }

        ///<summary>
        ///Called when the mouse clicks on the list
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void treeViewMouseDown(object sender, MouseEventArgs e)
        {
            // It runs when the button is released: a menu shown on the press would take the
            // release, which Mono's tree then never sees, and the tree would go on tracking the
            // clicked node after the menu's command removed it.
            // Right-click first selects the node under the cursor, because every context-menu
            // handler works on SelectedNode. The layout menu appears only when the preferences
            // allow user layout.
            if (e.Button == MouseButtons.Right)
            {
                // MouseEventArgs coordinates are relative to the tree's client area, which is what
                // GetNodeAt expects; releasing over empty space selects nothing and opens no menu.
                TreeNode node = ManagerTreeView.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    ManagerTreeView.SelectedNode = node;
                    // A viewport node opens the layout menu only when user layout is allowed;
                    // otherwise no menu opens for it, because the later branches test other node
                    // types.
                    if (node is ViewPortTreeNode && m_parent.m_preferences.InternalPrefs.AllowUserLayout)
                    {
                        // The menu is placed at the cursor, relative to the tree.
                        ViewPortNodeContextMenu.Show(ManagerTreeView, new Point(e.X, e.Y));
                    }
                    else if (node is LayerTreeNode)
                    {
                        LayerNodeContextMenu.Show(ManagerTreeView, new Point(e.X, e.Y));
                    }
                    else if (node is ViewPortManagerTreeNode)
                    {
                        ViewPortManagerContextMenu.Show(ManagerTreeView, new Point(e.X, e.Y));
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // On a left release the selection has already been updated by the click, so the
                // selected viewport is reported to subscribers; a release over empty space reports
                // the node that is still selected.
                TreeNode node = this.ManagerTreeView.SelectedNode;
                if (node is ViewPortTreeNode)
                {
                    ViewPortTreeNode myNode = node as ViewPortTreeNode;
                    if (m_DelegateReportSelectedViewport != null)
                        m_DelegateReportSelectedViewport(myNode.ViewPort);
                }
            }
        }

        #region Context Menus
        ///<summary>
        ///Checks the layout menu item that matches the layout of the selected viewport.
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void MenuItemLayout_Popup(object sender, EventArgs e)
        {
            // Also hooked to the tree's Click event, so the check marks follow every click. Each
            // item is checked only when the viewport's ViewMode equals its layout, so at most one
            // of the five is checked and none if the mode is another value.
            ViewPortTreeNode node = ManagerTreeView.SelectedNode as ViewPortTreeNode;
            if (node != null)
            {
                menuItemLayoutStereo.Checked = node.ViewPort.ViewMode == ViewPort.PortLayout.Stereo;
                menuItemLayoutTriview.Checked = node.ViewPort.ViewMode == ViewPort.PortLayout.TriView;
                menuItemLayoutSplit.Checked = node.ViewPort.ViewMode == ViewPort.PortLayout.Split;
                menuItemLayoutLeftMonoOnly.Checked = node.ViewPort.ViewMode == ViewPort.PortLayout.MonoLeft;
                menuItemLayoutRightMonoOnly.Checked = node.ViewPort.ViewMode == ViewPort.PortLayout.MonoRight;
            }
        }

        private void LayoutMenuItem_Click(object sender, EventArgs e)
        {
            // The cast expects a viewport node; treeViewMouseDown opens this menu only after
            // selecting one.
            IViewPort node = ((ViewPortTreeNode)ManagerTreeView.SelectedNode).ViewPort;
            if (node == null)
                return;

            // The clicked item is identified by reference, and each of the five items sets its
            // matching ViewMode.
            if (sender == menuItemLayoutStereo)
            {
                node.ViewMode = ViewPort.PortLayout.Stereo;
            }
            else if (sender == menuItemLayoutTriview)
            {
                node.ViewMode = ViewPort.PortLayout.TriView;
            }
            else if (sender == menuItemLayoutSplit)
            {
                node.ViewMode = ViewPort.PortLayout.Split;
            }
            else if (sender == menuItemLayoutLeftMonoOnly)
            {
                node.ViewMode = ViewPort.PortLayout.MonoLeft;
            }
            else if (sender == menuItemLayoutRightMonoOnly)
            {
                node.ViewMode = ViewPort.PortLayout.MonoRight;
            }
        }

        #endregion
    
        ///<summary>
        ///When a user presses this button we try to destroy the active viewport manager, but since that will destroy
        ///our highlighted viewport we close the viewport manager - this gives the appearance that the vp manager was destroyed.
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void DestroyVPManagerButton_Click(object sender, EventArgs e)
        {
            // A manager that holds the active viewport is closed through the
            // CloseActiveViewPortManager command. Any other manager is closed directly and the
            // parent's selection is rebuilt around the viewport that is still active.
            if (ManagerTreeView.SelectedNode is ViewPortManagerTreeNode)
            {
                ViewPortManagerTreeNode node = (ViewPortManagerTreeNode)ManagerTreeView.SelectedNode;
                ViewPortManager vpm = (ViewPortManager)node.Tag;

                // Set when any of the manager's viewports is first in the selection list; the
                // !allclosed test skips the lookup once a match is found, although the loop keeps
                // going.
                bool allclosed = false;

                foreach (ViewPort vp in vpm.m_ViewPorts)
                {
                    if (!allclosed && m_parent.m_SelectedViewPorts.IndexOf(vp) == 0)
                    {
                        allclosed = true;
                    }
                }

                if (allclosed)
                {
                    m_parent.CommandManager.DoCommand("Viewplex", "CloseActiveViewPortManager");
                    return;
                }
                else
                {
                    // For managers [M1, M2] where M2 is selected but not active: M2 closes, the
                    // selection list is cleared, and M1.SelectViewPort puts the active viewport
                    // back as the only selected one. m_ViewPortManagers must have an entry at
                    // index 0 here, or the indexer throws.
                    vpm.Close();
                    ViewPort vp = (ViewPort)m_parent.GetActiveViewPort();

                    m_parent.m_SelectedViewPorts.Clear();
                    var arrayList = m_parent.m_ViewPortManagers;
                    var vpMgr = ((ViewPortManager)arrayList[0]);
                    vpMgr.SelectViewPort(vp);
                }
            }
            else
            {
                // With no manager node selected, the button acts on the active manager instead.
                m_parent.CommandManager.DoCommand("Viewplex", "CloseActiveViewPortManager");
            }
        }

        ///<summary>
        ///Cascade all viewport windows
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void CascadeMDIButton_Click(object sender, EventArgs e)
        {
            // Window arrangement runs through the parent's command manager by group and command
            // name rather than by a direct call.
            m_parent.CommandManager.DoCommand("Viewplex", "CascadeWindows");
        }
        
        ///<summary>
        ///Tile all viewport windows vertically
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void TileMDIVerticallyButton_Click(object sender, EventArgs e)
        {
            m_parent.CommandManager.DoCommand("Viewplex", "TileWindowsVertically");
        }

        ///<summary>
        ///Bring selected vpm to front (in three state behaviour or in tree select state)
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void BringToFrontButton_Click(object sender, EventArgs e)
        {
            // Accepts either a manager node or a viewport node, using the viewport's parent in the
            // second case; a layer node or an empty selection does nothing.
            ViewPortManagerTreeNode node = this.ManagerTreeView.SelectedNode as ViewPortManagerTreeNode;
            if (node == null)
            {
                ViewPortTreeNode vpnode = this.ManagerTreeView.SelectedNode as ViewPortTreeNode;
                if (vpnode == null)
                    return;
                node = vpnode.Parent as ViewPortManagerTreeNode;
            }
            if (node != null)
            {
                ViewPortManager vpmgr = node.Tag as ViewPortManager;
                if (vpmgr != null)
                {
                    // Activate brings the manager's form to the front and gives it focus.
                    vpmgr.Activate();
                }
            }
        }

        
        ///<summary>
        ///Tile all viewport windows horizontally
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void TileMDIHorizontallyButton_Click(object sender, EventArgs e)
        {
            m_parent.CommandManager.DoCommand("Viewplex", "TileWindowsHorizontally");
        }
        
        ///<summary>
        ///Toggle the MDI CHild windows back and forth
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void ToggleMDIButton_Click(object sender, EventArgs e)
        {
            m_parent.ToggleMDIChild();
        }

        #region Accessors

        /// <summary>
        /// Determines the maximum size selection the size selector can make
        /// </summary>
        public Size MaxNewViewPortsTableSize
        {
            // Read by both size drop-downs when they open; a change does not affect a drop-down
            // that is already showing.
            get { return MaxTableSize; }
            set { MaxTableSize = value; }
        }

        /// <summary>
        /// Determines whether the user can cause viewport managers to be created and destroyed
        /// </summary>
        public bool UserCanCreateViewPorts
        {
            // Reads the New button's state. The setter also updates Delete, which stays enabled
            // only while a manager node is selected; ManagerTreeView_AfterSelect keeps it in step
            // afterwards.
            get { return NewVMgr.Enabled; }
            set
            {
                NewVMgr.Enabled = value;
                DeleteMgr.Enabled = value && (ManagerTreeView.SelectedNode is ViewPortManagerTreeNode);
            }
        }

        /// <summary>
        /// Determines wether the user can perform cascade, horizontal and vertical arrangements of Viewport managers inside
        /// the viewplex view manager.
        /// </summary>
        public bool UserCanLayoutViewportMgrs
        {
            // Write-only switch for the cascade and tile buttons; bring-to-front, new, delete and
            // the border toggle are not affected.
            set
            {
                this.MDICascade.Enabled = value;
                this.MDIHorizontal.Enabled = value;
                this.MDIVertical.Enabled = value;
            }
        }

        /// <summary>
        /// Exposed so the viewport-count handlers and outside code can enable or disable the border
        /// toggle; the toolbar dispatcher also matches clicks against it.
        /// </summary>
        public ToolBarButton ActiveBorderBtn { get { return this.ToggleActiveBorderBtn; } }


        #endregion

        #endregion

        #region Layer Manipulation
        
        /// <summary>
        /// Populate the Layer Node Context Menus
        /// </summary>
        /// <param name="sender">Legacy parameter for event delegate</param>
        /// <param name="e">Legacy parameter for event delegate</param>
        private void LayerNodeContextMenu_Popup(object sender, EventArgs e)
        {
            // The caption follows the layer's Enabled flag: Hide for an enabled layer, Show
            // otherwise. GetType() == typeof requires the exact type, so a subclass of
            // LayerTreeNode would keep the previous caption.
            TreeNode node = this.ManagerTreeView.SelectedNode;
            if (node != null)
            {
                if (node.GetType() == typeof(LayerTreeNode))
                {
                    IDvoLayer idv = ((LayerTreeNode)node).Layer;
                    if (idv.Enabled == true)
                    {
                        ShowHideMenuItem.Text = ViewPlexResources.ViewPortListViewPanel_MenuHide;
                    }
                    else
                    {
                        ShowHideMenuItem.Text = ViewPlexResources.ViewPortListViewPanel_MenuShow;
                    }
                }
            }
        }

        ///<summary>
        ///Hides/Shows the currently selected layer, which changes the menu for the next time it is popped up
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void ShowHideMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles through the node's LayerVisible property; the menu opens only for layer
            // nodes, so the cast result is expected to be non-null.
            LayerTreeNode node = ManagerTreeView.SelectedNode as LayerTreeNode;
            node.LayerVisible = !node.LayerVisible;
        }

        ///<summary>
        ///Remove the currently selected layer
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void RemoveMenuItem_Click(object sender, EventArgs e)
        {
            // A layer node's parent is its viewport node, so the asset is removed from that
            // viewport; a node without asset info removes nothing.
            IViewPort node = ((ViewPortTreeNode)ManagerTreeView.SelectedNode.Parent).ViewPort;
            IAssetInfo ai = ((LayerTreeNode)ManagerTreeView.SelectedNode).Asset;
            if (ai != null)
            {
                node.RemoveAsset(ai);
            }
        }

        ///<summary>
        ///Helper method to hide/show a layer (need to adjust all viewports)
        ///</summary>
        ///<param name="node"></param>
        ///<param name="layer"></param>
        ///<param name="visible"></param>
        /// <remarks>only used in treeview branch</remarks>
        private void AdjustLayerVisibility(TreeNode node, IDvoLayer layer, bool visible)
        {
            // Recursion ends at layer nodes, so their children are never visited; every other node
            // passes the search on to its children.
            if (node is LayerTreeNode)
            {
                // On a match the node's visibility is set and the viewport that owns it is
                // redrawn, once for each matching node.
                if (((LayerTreeNode)node).Layer == layer)
                {
                    ((LayerTreeNode)node).LayerVisible = visible;

                    ((ViewPortTreeNode)node.Parent).ViewPort.UpdateDisplay();
                }
            }
            else
            {
                foreach (TreeNode child in node.Nodes)
                {
                    AdjustLayerVisibility(child, layer, visible);
                }
            }
        }

        #endregion

        #region Tree View Events

        ///<summary>
        ///Callback for when the tree view changes the currently selected node.
        ///</summary>
        ///<param name="sender">Legacy parameter for event delegate</param>
        ///<param name="e">Legacy parameter for event delegate</param>
        private void ManagerTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selections made by this control with the flag set do not reach the managers.
            if (m_bSuspendAfterSelectEvent)
                return;

            // Delete is enabled only when the user may create managers and the newly selected node
            // is a manager node.
            DeleteMgr.Enabled = UserCanCreateViewPorts && (e.Node is ViewPortManagerTreeNode);

            if (e.Node is ViewPortTreeNode)
            {
                // The casts assume a viewport node sits directly under a manager node, that the
                // manager node's Tag is a ViewPortManager, and that the viewport is the concrete
                // ViewPort class.
                ViewPortManagerTreeNode parent = (ViewPortManagerTreeNode)e.Node.Parent;
                ViewPortTreeNode child = (ViewPortTreeNode)e.Node;
                ViewPort vp = (ViewPort)child.ViewPort;
                ViewPortManager vpmgr = (ViewPortManager)parent.Tag;

                // ModifierKeys must match exactly: no modifier makes this viewport the single
                // current one, Control alone adds it to the selection, and any other combination
                // changes neither but still redraws.
                if (ModifierKeys == Keys.None)
                {
                    vpmgr.SetCurrentViewport(vp);
                }
                else if (ModifierKeys == Keys.Control)
                {
                    // Re-selecting the clicked node with the flag set keeps it highlighted even if
                    // an activation event has moved the tree selection to the first selected
                    // viewport.
                    vpmgr.SelectViewPort(vp);
                    this.m_bSuspendAfterSelectEvent = true;
                    this.ManagerTreeView.SelectedNode = e.Node;
                    this.m_bSuspendAfterSelectEvent = false;
                }
                // Both the manager and the parent are redrawn so the new current or selected
                // viewport shows at once.
                vpmgr.Invalidate();
                m_parent.UpdateDisplay();
            }
        }
        #endregion

        #region Double Click
        
        private void ManagerTreeView_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking a manager or viewport node has the same effect as the bring-to-front
            // button.
            BringToFrontButton_Click(sender, e);
		}

		#endregion

		
		/// <summary>
        /// This is needed in order to force the ViewPortManager to be ABOVE the parent form in z order.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TableSizeSelector_Closed(object sender, System.EventArgs e)
		{
			// Drops the reference to the closed drop-down, then raises the parent in the z-order.
			TableSel = null;
			m_parent.BringToFront();
		}

		private void CreateDockedMenuItem_Click(object sender, EventArgs e)
		{			
			// Positions the drop-down under the New button: the toolbar's client rectangle in
			// screen coordinates, shifted by the button's X and narrowed to its width. With the
			// toolbar at screen X 400 and the button at X 48, width 40, the rectangle starts at
			// 448 and is 40 wide, keeping the toolbar's Y and height.
			Rectangle r=WinMgmtToolBar.RectangleToScreen(WinMgmtToolBar.ClientRectangle);
			Rectangle b=NewVMgr.Rectangle;
			r.X+=b.X;
			r.Width=b.Width;

			TableSel=new GalvaNex.Controls.TableSizeSelectorDropDown(r);
			TableSel.Closed+=new EventHandler(TableSizeSelector_Closed);
			// The only difference from the undocked variant is this handler, which creates a
			// docked manager when a size is confirmed.
			TableSel.TableSizeSelectedOK+=new GalvaNex.Controls.TableSizeSelectedOKEventHandler(tableSizeSelector_TableSizeSelectedOK);
			TableSel.CellSpacing = 0;
			TableSel.Margin = 4;
			TableSel.DisplayCellSize = 25;
			TableSel.DisplaySize = this.MaxTableSize;
			TableSel.MaxTableSize = this.MaxTableSize;
			// set some basic colors
			TableSel.SelectedRectColor = SystemColors.Highlight;
			TableSel.OutlineRectColor = SystemColors.WindowText;
			TableSel.TextColor = SystemColors.WindowText;
			TableSel.BackColor = SystemColors.Control;
			// A drop-down that is still open is not closed first; the field simply points to the
			// new one.
			TableSel.Show();
		}

		private void CreateUndockedMenuItem_Click(object sender, EventArgs e)
		{			
			Rectangle r=WinMgmtToolBar.RectangleToScreen(WinMgmtToolBar.ClientRectangle);
			Rectangle b=NewVMgr.Rectangle;
			r.X+=b.X;
			r.Width=b.Width;

			TableSel=new GalvaNex.Controls.TableSizeSelectorDropDown(r);
			TableSel.Closed+=new EventHandler(TableSizeSelector_Closed);
			// Confirming a size here creates an undocked manager through the parent's extended
			// create call.
			TableSel.TableSizeSelectedOK+=new GalvaNex.Controls.TableSizeSelectedOKEventHandler(tableSizeSelector_TableSizeSelectedOKUndocked);
			TableSel.CellSpacing = 0;
			TableSel.Margin = 4;
			TableSel.DisplayCellSize = 25;
			TableSel.DisplaySize = this.MaxTableSize;
			TableSel.MaxTableSize = this.MaxTableSize;
			// set some basic colors
			TableSel.SelectedRectColor = SystemColors.Highlight;
			TableSel.OutlineRectColor = SystemColors.WindowText;
			TableSel.TextColor = SystemColors.WindowText;
			TableSel.BackColor = SystemColors.Control;
			TableSel.Show();
		}

		private void WinMgmtToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// ToolBarButton does not override Equals, so buttons are matched by reference; the
			// separators match no branch and do nothing. A click on the body of the New button
			// opens the docked size selector, while its arrow shows the docked/undocked menu.
			if( e.Button.Equals(MDICascade) ) 
			{
				CascadeMDIButton_Click(sender, e);
			}
			else if( e.Button.Equals(MDIHorizontal) ) 
			{
				TileMDIHorizontallyButton_Click(sender, e);
			}
			else if( e.Button.Equals(MDIVertical) ) 
			{
				TileMDIVerticallyButton_Click(sender, e);
			}
			else if( e.Button.Equals(bringToFrontButton) ) 
			{
				BringToFrontButton_Click(sender, e);
			}
			else if( e.Button.Equals(DeleteMgr) ) 
			{
				DestroyVPManagerButton_Click(sender, e);
			}
			else if( e.Button.Equals(NewVMgr) ) 
			{
				CreateDockedMenuItem_Click(sender, e);
			}
			else if( e.Button.Equals(ActiveBorderBtn) )
			{
				// The border toggle is only forwarded as a named command; the button's pressed
				// state is kept by the toolbar itself.
				m_parent.CommandManager.DoCommand("Viewplex", "ToggleDrawActiveViewPortBorder");
			}
		}

		private void MenuItemLayout_Click(object sender, EventArgs e)
		{

		}

		private void MMMenuItem_Click(object sender, EventArgs e)
		{
            // The cast expects a viewport node to be selected; a viewport that is not the concrete
            // ViewPort class returns without change.
            IViewPort ivp = ((ViewPortTreeNode)ManagerTreeView.SelectedNode).ViewPort;
            ViewPort vp = ivp as ViewPort;
            if (vp == null)
                return;

            // Each menu item maps to one measure mode, which the parent applies to the concrete
            // viewport; the Synch items map to the LeftSynchGround and RightSynchGround modes.
            if (sender == MM_Ground)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_Ground);
            }
            else if (sender == MM_LeftGround)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_LeftGround);
            }
            else if (sender == MM_LeftImage)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_LeftImage);
            }
            else if (sender == MM_LeftSynch)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_LeftSynchGround);
            }
            else if (sender == MM_None)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_None);
            }
            else if (sender == MM_RightGround)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_RightGround);
            }
            else if (sender == MM_RightImage)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_RightImage);
            }
            else if (sender == MM_RightSynch)
            {
                m_parent.SetViewportMeasureMode(vp, PentaviewMeasureMode.PV_DISPLAY_RightSynchGround);
            }
		}

		/// <summary>
		/// Hooked to the submenu item's Select event, so the check marks are refreshed when the
		/// item is highlighted, before its submenu opens.
		/// </summary>
		private void VPMMMenuItem_Popup(object sender, EventArgs e)
		{
            TreeNode node = this.ManagerTreeView.SelectedNode;
            if (node != null)
            {
                if (node.GetType() == typeof(ViewPortTreeNode))
                {
                    // The viewport is taken from the node's Tag rather than its ViewPort property;
                    // a Tag that is not a ViewPort leaves the marks as they were.
                    ViewPort vp = ((ViewPortTreeNode)node).Tag as ViewPort;
                    if (vp != null)
                    {
                        // Every item is unchecked first, separators included, so a mode with no
                        // matching case leaves the whole submenu unchecked.
                        foreach (MenuItem m in VPMMMenuItem.MenuItems)
                        {
                            m.Checked = false;
                        }

                        PentaviewMeasureMode mode = vp.GetMeasureMode();
                        switch (mode)
                        {
                            case PentaviewMeasureMode.PV_DISPLAY_Ground:
                                MM_Ground.Checked = true;
                                break;
                            // Both SynchGround and LeftSynchGround check the left synch item,
                            // since no separate item exists for SynchGround.
                            case PentaviewMeasureMode.PV_DISPLAY_SynchGround:
                                MM_LeftSynch.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_LeftGround:
                                MM_LeftGround.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_LeftImage:
                                MM_LeftImage.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_LeftSynchGround:
                                MM_LeftSynch.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_None:
                                MM_None.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_RightGround:
                                MM_RightGround.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_RightImage:
                                MM_RightImage.Checked = true;
                                break;
                            case PentaviewMeasureMode.PV_DISPLAY_RightSynchGround:
                                MM_RightSynch.Checked = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
		}

		private void DockingMenuItem_Click(object sender, EventArgs e)
		{		
			ViewPortManagerTreeNode node=this.ManagerTreeView.SelectedNode as ViewPortManagerTreeNode;		
			if(node!=null)
			{
				ViewPortManager vpmgr=node.Tag as ViewPortManager;
				if(vpmgr!=null)
				{
					// A manager inside the MDI parent is detached into its own top-level window,
					// shown in the taskbar and set to Normal state, since a maximised child state
					// would otherwise carry over.
					if(vpmgr.MdiParent!=null)
					{
						vpmgr.MdiParent=null;
						vpmgr.ShowInTaskbar=true;
						vpmgr.WindowState=FormWindowState.Normal;
					}
					else
					{
						// A free-standing manager goes back into its own recorded parent and
						// leaves the taskbar.
						vpmgr.MdiParent=vpmgr.m_parent;
						vpmgr.ShowInTaskbar=false;
					}
				}
			}
		}

		private void ViewPortManagerContextMenu_Popup(object sender, EventArgs e)
		{
			ViewPortManagerTreeNode node=ManagerTreeView.SelectedNode as ViewPortManagerTreeNode;
			if(node!=null)
			{
                ViewPortManager vpmgr = node.Tag as ViewPortManager;
                if (vpmgr != null)
                {
                    if (this.m_parent != null)
                    {
                        // Close is offered only when the parent allows top-level exit; the check
                        // is skipped when there is no parent.
                        this.menuItemCloseVPM.Enabled = this.m_parent.IsAllowTopLevelExit();
                    }
                    ContextMenu cm = sender as ContextMenu;
                    if (cm != null)
                    {
                        foreach (MenuItem menuItem in cm.MenuItems)
                        {
                            // Each item gets the node captured at popup time, so the click
                            // handlers act on that manager even if the tree selection changes
                            // before the click.
                            menuItem.Tag = node;
                        }
                    }                    
                }
			}
		}

        ///<summary>
        ///Helper method to hide/show a layer (need to adjust all viewports)
        ///</summary>
        ///<param name="tree"></param>
        ///<param name="layer"></param>
        ///<param name="visible"></param>
        private void AdjustLayerVisibility(TreeView tree, IDvoLayer layer, bool visible)
        {
            // Entry point for layer visibility: every root manager node is searched with the
            // recursive overload.
            System.Windows.Forms.TreeNodeCollection nodes = tree.Nodes;
            foreach (System.Windows.Forms.TreeNode vpMgrNode in nodes)
            {
                AdjustLayerVisibility(vpMgrNode, layer, visible);
            }
        }

        

        private void menuItemBringVPMToFront_Click(object sender, EventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem != null)
            {
                // The node comes from the Tag set in ViewPortManagerContextMenu_Popup, not from
                // the current tree selection.
                ViewPortManagerTreeNode node = menuItem.Tag as ViewPortManagerTreeNode;
                if (node != null)
                {
                    ViewPortManager vpmgr = node.Tag as ViewPortManager;
                    if (vpmgr != null)
                    {
                        vpmgr.Activate();
                    }
                }
            }
        }

        private void menuItemCloseVPM_Click(object sender, EventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            if (menuItem != null)
            {
                ViewPortManagerTreeNode node = menuItem.Tag as ViewPortManagerTreeNode;
                if (node != null)
                {
                    ViewPortManager viewPortManager = node.Tag as ViewPortManager;
                    if (viewPortManager != null)
                    {
                        // Only the form is closed here; the tree node leaves the tree when
                        // ViewPortListViewPanel_ViewPortManagerDestroyed runs for this manager.
                        viewPortManager.Close();
                    }
                }
            }
        }
    }
}
