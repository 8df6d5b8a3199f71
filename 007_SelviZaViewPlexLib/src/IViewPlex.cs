/*
 * Declares the COM-visible contracts through which a host application drives the ViewPlex viewer:
 * three versions of the main window interface, three dual event interfaces, two initializer
 * interfaces, the viewport manager and viewport interfaces, and the enums they exchange. No later
 * version inherits from an earlier one. Each repeats the earlier members in the same order and
 * appends new ones at the end, so the shared members sit in the same slots under every GUID. The
 * main interface hands out IViewPortManager objects, which enumerate IViewPort objects, while
 * event sinks receive notifications matched by DispId. Two internal enums hold Win32 menu flag and
 * system command values.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using System.Diagnostics;
using System.IO;


using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib.SettingsDlg;


namespace SelviZa.ViewPlexLib
{
	#region Interface Declarations

	#region IViewPlex
	/// <summary>
	/// The main interface for a ViewPlex instance. 
	/// </summary>
    [GuidAttribute("3111DBA1-844B-4d1f-B8F9-503AFDB5F078")]
	public interface IViewPlex
	{
		/// <summary>
		/// Every IViewPlex version types this parameter as the first initializer interface, so
		/// AllowAutoFocusActiveViewport from IViewPlexInitializer2 is not reachable through it
		/// without a cast.
		/// </summary>
		void AppInitialize(IViewPlexInitializer init);
		string AppName{get;}
		/// <summary>
		/// Returns the new grid as an IViewPortManager. CreateViewPortManagerEx further down also
		/// takes a viewport count and a docking flag.
		/// </summary>
		IViewPortManager CreateViewPortManager(int numRows, int numCols);
		void Show();
		void Hide();
		void Close();
		
		/// <summary>
		/// The non-generic IEnumerator returns its items typed as object, so each item must be cast
		/// before IViewPortManager members can be used.
		/// </summary>
		System.Collections.IEnumerator GetViewPortManagersEnum();
        IViewPort GetActiveViewPort();
        PointMgr GetActivePoint();
		DeviceManager GetDeviceManager();


		/// <summary>
		/// Mouse trapping can be flipped here or set directly through the IsTrappingMouse setter,
		/// and MouseTrapper exposes the trapper object itself.
		/// </summary>
		void ToggleMouseTrapper();
		bool IsTrappingMouse { get; set; }

		string Text { get; set; }
		ILGGMCommandManager CommandManager { get; }
		ISysMouseTrapper MouseTrapper { get; }
        IProject2 CurrentProject { get; set; }
		VPFormWindowState VPWindowState { get; set; }
		/// <summary>
		/// The parameters come in the order msg, lParam, wParam, so a caller forwarding a window
		/// procedure's arguments must swap the last two to match.
		/// </summary>
		bool ProcessWindowsMessages(int msg, int lParam, int wParam);

		/// <summary>
		/// Window handles cross the interface as IntPtr, so they keep pointer width in both 32-bit
		/// and 64-bit processes.
		/// </summary>
		IntPtr getHwnd();
		void setExternalHwnd(IntPtr hwnd);

		void UpdateDisplay();
        bool SnapToGround();
		void AddDynamicPanel(IDynamicPanel pnl, DockingSide dockTo, int index);
		IExternalMenuItem AddExternalMenuItem(MainMenuItem menu, ILGGMCommand command, string token, int index);
		void AddMenuSeparator(MainMenuItem menu, int index);
        IProjectTools ProjectTools { get; }
        void MakeActivePointVisibleInAllImages();
		
		void Activate();
		
		/// <summary>
		/// Each Allow method takes a single bool, so enabling and disabling a feature go through
		/// the same call.
		/// </summary>
		void AllowNewViewports(bool allow);
		void AllowUserLayout(bool allow);
		void AllowDragAndDrop(bool allow);
		void AllowMDILayout(bool allow);
		void AllowEpipolarAdjust(bool allow);
        void AllowAutoPan(bool allow);
		void MDILayoutVertical();
		void MDILayoutHorizontal();
		void MDILayoutCascade();

		IViewPortManager CreateViewPortManagerEx(int numRows, int numCols, int numViewports, bool isDocked);

        /// <summary>
        /// The flags argument is a ProjectExplorerCategories value, whose members are distinct
        /// bits. For example, IMAGE_PAIRS combined with TERRAIN_MODELS gives 0x0001 | 0x0004 =
        /// 0x0005.
        /// </summary>
        void ShowInProjectExplorer(ProjectExplorerCategories flags);
		/// <summary>
		/// Uses the same ViewPort.MouseModeType as SystemCursorMode on the initializer interfaces.
		/// </summary>
		ViewPort.MouseModeType MouseMode { get; set; }

        /// <summary>
        /// The viewport is passed explicitly here. IViewPort also has SetMeasureMode and
        /// GetMeasureMode on the same PentaviewMeasureMode type.
        /// </summary>
        void SetViewportMeasureMode(IViewPort vp, PentaviewMeasureMode mm);

        void AllowTopLevelExit(bool allow);
        /// <summary>
        /// Only IViewPlex3 adds the matching GetLoadImageMode, so through IViewPlex and IViewPlex2
        /// this mode can be written but not read back.
        /// </summary>
        void SetLoadImageMode(SettingsDlg.ImageLoadPref val);
        /// <summary>
        /// VPMenuItems has one named member, IMAGE_LOAD_PREF, so that is the only named item this
        /// call can target.
        /// </summary>
        void EnableMenuItem(VPMenuItems val, bool state);
        string ProjectPreferenceFile { get; set; }
        int CorrelationThreshold { get; }
        int CorrelationWindowSize { get; }
        double CorrelationSearchRangeHack { get; }
    }
    #endregion

    #region IViewPlex2
	/// <summary>
	/// Version 2.0 of the IViewPlex interface, adding point link access and custom status bar panels.
	/// </summary>
    [GuidAttribute("E6B644AF-4FA4-4d02-AF17-90BEF9722D4D")]
    public interface IViewPlex2
    {
        /// <summary>
        /// Every member through CorrelationSearchRangeHack repeats IViewPlex in the same order.
        /// Because IViewPlex2 does not inherit IViewPlex, an implementation must list each version
        /// separately for clients to query it.
        /// </summary>
        void AppInitialize(IViewPlexInitializer init);
        string AppName { get; }
        IViewPortManager CreateViewPortManager(int numRows, int numCols);
        void Show();
        void Hide();
        void Close();

        System.Collections.IEnumerator GetViewPortManagersEnum();
        IViewPort GetActiveViewPort();
        PointMgr GetActivePoint();
        DeviceManager GetDeviceManager();


        void ToggleMouseTrapper();
        bool IsTrappingMouse { get; set; }

        string Text { get; set; }
        ILGGMCommandManager CommandManager { get; }
        ISysMouseTrapper MouseTrapper { get; }
        IProject2 CurrentProject { get; set; }
        VPFormWindowState VPWindowState { get; set; }
        bool ProcessWindowsMessages(int msg, int lParam, int wParam);

        IntPtr getHwnd();
        void setExternalHwnd(IntPtr hwnd);

        void UpdateDisplay();
        bool SnapToGround();
        void AddDynamicPanel(IDynamicPanel pnl, DockingSide dockTo, int index);
        IExternalMenuItem AddExternalMenuItem(MainMenuItem menu, ILGGMCommand command, string token, int index);
        void AddMenuSeparator(MainMenuItem menu, int index);
        IProjectTools ProjectTools { get; }
        void MakeActivePointVisibleInAllImages();

        void Activate();

        void AllowNewViewports(bool allow);
        void AllowUserLayout(bool allow);
        void AllowDragAndDrop(bool allow);
        void AllowMDILayout(bool allow);
        void AllowEpipolarAdjust(bool allow);
        void AllowAutoPan(bool allow);
        void MDILayoutVertical();
        void MDILayoutHorizontal();
        void MDILayoutCascade();

        IViewPortManager CreateViewPortManagerEx(int numRows, int numCols, int numViewports, bool isDocked);

        void ShowInProjectExplorer(ProjectExplorerCategories flags);
        ViewPort.MouseModeType MouseMode { get; set; }
        
        void SetViewportMeasureMode(IViewPort vp, PentaviewMeasureMode mm);

        void AllowTopLevelExit(bool allow);
        void SetLoadImageMode(SettingsDlg.ImageLoadPref val);
        void EnableMenuItem(VPMenuItems val, bool state);
        string ProjectPreferenceFile { get; set; }
        int CorrelationThreshold { get; }
        int CorrelationWindowSize { get; }
        double CorrelationSearchRangeHack { get; }

        /// <summary>
        /// First of the two members that IViewPlex2 adds after the copied IViewPlex block.
        /// </summary>
        IPointLink PointLink { get; }

        /// <summary>
        /// Takes a Windows Forms StatusBarPanel object directly, so only in-process .NET callers
        /// can build the argument naturally.
        /// </summary>
        void InsertCustomStatusBarPanel(int index, StatusBarPanel sbp);

    }
    #endregion

    #region IViewPlex3

    /// <summary>
    /// Version 3.0 of the IViewPlex interface, adding panel visibility options and settings tab pages.
    /// </summary>
    [GuidAttribute("ADEC802A-F85C-438f-82F7-06289BC26DB6")]
    public interface IViewPlex3
    {
        /// <summary>
        /// Repeats IViewPlex2 member for member in the same order, with the new members appended
        /// after InsertCustomStatusBarPanel.
        /// </summary>
        void AppInitialize(IViewPlexInitializer init);
        string AppName { get; }
        IViewPortManager CreateViewPortManager(int numRows, int numCols);
        void Show();
        void Hide();
        void Close();

        System.Collections.IEnumerator GetViewPortManagersEnum();
        IViewPort GetActiveViewPort();
        PointMgr GetActivePoint();
        DeviceManager GetDeviceManager();


        void ToggleMouseTrapper();
        bool IsTrappingMouse { get; set; }

        string Text { get; set; }
        ILGGMCommandManager CommandManager { get; }
        ISysMouseTrapper MouseTrapper { get; }
        IProject2 CurrentProject { get; set; }
        VPFormWindowState VPWindowState { get; set; }
        bool ProcessWindowsMessages(int msg, int lParam, int wParam);

        IntPtr getHwnd();
        void setExternalHwnd(IntPtr hwnd);

        void UpdateDisplay();
        bool SnapToGround();
        void AddDynamicPanel(IDynamicPanel pnl, DockingSide dockTo, int index);
        IExternalMenuItem AddExternalMenuItem(MainMenuItem menu, ILGGMCommand command, string token, int index);
        void AddMenuSeparator(MainMenuItem menu, int index);
        IProjectTools ProjectTools { get; }
        void MakeActivePointVisibleInAllImages();

        void Activate();

        void AllowNewViewports(bool allow);
        void AllowUserLayout(bool allow);
        void AllowDragAndDrop(bool allow);
        void AllowMDILayout(bool allow);
        void AllowEpipolarAdjust(bool allow);
        void AllowAutoPan(bool allow);
        void MDILayoutVertical();
        void MDILayoutHorizontal();
        void MDILayoutCascade();

        IViewPortManager CreateViewPortManagerEx(int numRows, int numCols, int numViewports, bool isDocked);

        void ShowInProjectExplorer(ProjectExplorerCategories flags);
        ViewPort.MouseModeType MouseMode { get; set; }

        void SetViewportMeasureMode(IViewPort vp, PentaviewMeasureMode mm);

        void AllowTopLevelExit(bool allow);
        void SetLoadImageMode(SettingsDlg.ImageLoadPref val);
        void EnableMenuItem(VPMenuItems val, bool state);
        string ProjectPreferenceFile { get; set; }
        int CorrelationThreshold { get; }
        int CorrelationWindowSize { get; }
        double CorrelationSearchRangeHack { get; }

        IPointLink PointLink { get; }

        void InsertCustomStatusBarPanel(int index, StatusBarPanel sbp);
        /// <summary>
        /// Same as AddDynamicPanel plus initiallyVisible, letting a panel be docked without
        /// appearing at once.
        /// </summary>
        void AddDynamicPanelEx(IDynamicPanel pnl, DockingSide dockTo, int index, bool initiallyVisible);
        bool ShowPanelCloseButtons { get; set; }
        /// <summary>
        /// Reads back the ImageLoadPref written by SetLoadImageMode. The value is one of the five
        /// members of that enum, numbered 0 to 4.
        /// </summary>
        ImageLoadPref GetLoadImageMode();
        /// <summary>
        /// Add and Remove both return a bool result, and both take the same
        /// IViewPlexSettingsTabPage object, so removal needs the instance that was added.
        /// </summary>
        bool AddSettingsTabPage(IViewPlexSettingsTabPage tabPage);
        bool RemoveSettingsTabPage(IViewPlexSettingsTabPage tabPage);
        void ClearSettingsTabPages();

    }
    #endregion


	#region IViewPlexEvents
	/// <summary>
	/// Events generated by the ViewPlex.
	/// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), GuidAttribute("4CB4A24C-8F57-4867-B9DB-6D166BCC5761")]
	public interface IViewPlexEvents
	{
		/// <summary>
		/// DispIds 1 through 6 are identical in all three event interfaces, and later versions only
		/// add 7, 8 and 9. Late-bound sinks dispatch by these numbers, so renumbering would
		/// misroute existing handlers.
		/// </summary>
		[DispId(1)]
		void Closing(object sender, ref bool cancel);
		/// <summary>
		/// As with Closing, cancel is passed by reference, so a handler's assignment is visible to
		/// the raiser after the call returns.
		/// </summary>
		[DispId(2)]
		void ViewPortManagerClosing(object sender, ref bool cancel);
		[DispId(3)]
		void ViewPortCreated(object sender, IViewPort vp);
		[DispId(4)]
		void ImageLoaded(object sender);
		/// <summary>
		/// This even is fired whenever the active viewport changes. the active viewport is the viewport that was last clicked in.
		/// </summary>
		/// <param name="sender">reference to viewplex object</param>
		/// <param name="vp">reference to the active viewport</param>
		[DispId(5)]
		void ActiveViewPortChanged(object sender, IViewPort vp);
		/// <summary>
		/// This event is fired when the layout of the viewports changes. ie. single, left/right, pair.
		/// </summary>
		/// <param name="sender">reference to the viewplex object</param>
		/// <param name="vp">reference to the viewport</param>
		[DispId(6)]
		void ViewPortLayoutChanged(object sender, IViewPort vp);
	}

    /// <summary>
    /// A separate interface with its own GUID that copies IViewPlexEvents and then adds DispIds 7
    /// and 8.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), GuidAttribute("51348D1E-50D4-46ae-92D2-43A9E0185391")]
    public interface IViewPlexEvents2
    {
        [DispId(1)]
        void Closing(object sender, ref bool cancel);
        [DispId(2)]
        void ViewPortManagerClosing(object sender, ref bool cancel);
        [DispId(3)]
        void ViewPortCreated(object sender, IViewPort vp);
        [DispId(4)]
        void ImageLoaded(object sender);
        /// <summary>
        /// This even is fired whenever the active viewport changes. the active viewport is the viewport that was last clicked in.
        /// </summary>
        /// <param name="sender">reference to viewplex object</param>
        /// <param name="vp">reference to the active viewport</param>
        [DispId(5)]
        void ActiveViewPortChanged(object sender, IViewPort vp);
        /// <summary>
        /// This event is fired when the layout of the viewports changes. ie. single, left/right, pair.
        /// </summary>
        /// <param name="sender">reference to the viewplex object</param>
        /// <param name="vp">reference to the viewport</param>
        [DispId(6)]
        void ViewPortLayoutChanged(object sender, IViewPort vp);
        /// <summary>
        /// Both new events carry the affected viewport, like ActiveViewPortChanged and
        /// ViewPortLayoutChanged.
        /// </summary>
        [DispId(7)]
        void ViewPortScaleChanged(object sender, IViewPort vp);
        [DispId(8)]
        void ViewPortSizeChanged(object sender, IViewPort vp);
    }

    /// <summary>
    /// Copies IViewPlexEvents2 and adds DispId 9.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual), GuidAttribute("0BEEA13B-9464-4d7a-B244-BC7F868D2631")]
    public interface IViewPlexEvents3
    {
        [DispId(1)]
        void Closing(object sender, ref bool cancel);
        [DispId(2)]
        void ViewPortManagerClosing(object sender, ref bool cancel);
        [DispId(3)]
        void ViewPortCreated(object sender, IViewPort vp);
        [DispId(4)]
        void ImageLoaded(object sender);
        /// <summary>
        /// This even is fired whenever the active viewport changes. the active viewport is the viewport that was last clicked in.
        /// </summary>
        /// <param name="sender">reference to viewplex object</param>
        /// <param name="vp">reference to the active viewport</param>
        [DispId(5)]
        void ActiveViewPortChanged(object sender, IViewPort vp);
        /// <summary>
        /// This event is fired when the layout of the viewports changes. ie. single, left/right, pair.
        /// </summary>
        /// <param name="sender">reference to the viewplex object</param>
        /// <param name="vp">reference to the viewport</param>
        [DispId(6)]
        void ViewPortLayoutChanged(object sender, IViewPort vp);
        [DispId(7)]
        void ViewPortScaleChanged(object sender, IViewPort vp);
        [DispId(8)]
        void ViewPortSizeChanged(object sender, IViewPort vp);
        /// <summary>
        /// Unlike the viewport events, this passes only the sender, so a handler must query any
        /// changed settings itself.
        /// </summary>
        [DispId(9)]
        void ViewPlexSettingsChanged(object sender);
    }

    #endregion

	#region IViewPlexInitializer
	/// <summary>
	/// Used when initializing the ViewPlex.
	/// </summary>
    [GuidAttribute("9876A367-87C8-4bf6-8CAD-F72ACED08A3A")]
    public interface IViewPlexInitializer
    {
        /// <summary>
        /// Settable here, whereas IViewPlex exposes AppName as read-only.
        /// </summary>
        string AppName { get; set; }
	    /// <summary>
	    /// Sets or gets the mouse cursor mode.
	    /// </summary>
        ViewPort.MouseModeType SystemCursorMode { get; set; }
        /// <summary>
        /// Same ViewPort.CollectionMode type as IViewPort.CursorMode.
        /// </summary>
        ViewPort.CollectionMode CollectionMode { get; set; }
        //windows api handles to the icons for the viewplex application
        IntPtr AppIcon { get; set; }
        IntPtr DocIcon { get; set; }
        /// <summary>
        /// Rows and columns are settable, while MaxUserCreatableViewPorts below is a read-only Size
        /// and cannot be assigned through this interface.
        /// </summary>
        int MaxUserCreatableViewPortRows { get; set; }
        int MaxUserCreatableViewPortColumns { get; set; }
        Size MaxUserCreatableViewPorts { get; }
        bool UseDefaultProjectDB { get; set; }
        bool UseViewPlexRestartMethod { get; set; }
    }

    /// <summary>
    /// Copies IViewPlexInitializer in the same order and appends one property. It does not inherit
    /// the first version.
    /// </summary>
    [GuidAttribute("5088905A-FE46-44f5-A9C7-144A1690D802")]
    public interface IViewPlexInitializer2
    {
        string AppName { get; set; }
        /// <summary>
        /// Sets or gets the mouse cursor mode.
        /// </summary>
        ViewPort.MouseModeType SystemCursorMode { get; set; }
        ViewPort.CollectionMode CollectionMode { get; set; }
        //windows api handles to the icons for the viewplex application
        IntPtr AppIcon { get; set; }
        IntPtr DocIcon { get; set; }
        int MaxUserCreatableViewPortRows { get; set; }
        int MaxUserCreatableViewPortColumns { get; set; }
        Size MaxUserCreatableViewPorts { get; }
        bool UseDefaultProjectDB { get; set; }
        bool UseViewPlexRestartMethod { get; set; }
        /// <summary>
        /// The only member this version adds.
        /// </summary>
        bool AllowAutoFocusActiveViewport { get; set; }
    }
	#endregion

	#region IViewPortManager
	/// <summary>
	/// Represents a managed collection of viewports.
	/// </summary>
    [GuidAttribute("2C65700A-69FE-463a-88B9-A65B775466BE")]
	public interface IViewPortManager
	{
		/// <summary>
		/// Returns the current viewport as an object, while GetCurrentViewPortIndex returns its
		/// position as an int. SetCurrentViewPort selects by that int.
		/// </summary>
		IViewPort GetCurrentViewPort();

		System.Collections.IEnumerator GetViewPortEnum(); //returns all viewports managed by this object
		System.Collections.IEnumerator GetSelectedViewPortsEnum(); //returns only selected viewports

		/// <summary>
		/// Sizes here are plain ints with no unit stated in the interface.
		/// </summary>
		int MinimumViewPortSize					{ get;set; }
		int NumRows								{ get;set; }
		int NumCols								{ get;set; }
		int DividerLineWidth					{ get;set; }
		
		/// <summary>
		/// The three border and divider colors and CurrentDropTargetColor are System.Drawing.Color
		/// values, settable independently.
		/// </summary>
		Color DividerLineColor					{ get;set; }
		Color ActiveBorderColorFocus			{ get;set; }
		Color SelectedBorderColorFocus			{ get;set; }

		string Caption							{ get;set; }

		Color CurrentDropTargetColor 			{ get;set; }
		
		VPFormWindowState VPWindowState 		{ get;set; }

		void Close();
		void SetCurrentViewPort(int index);
		int GetCurrentViewPortIndex();
		/// <summary>
		/// Viewports expose an InstanceNumber of their own as well, so the two numbers are separate
		/// properties.
		/// </summary>
		int InstanceNumber { get; }

		/// <summary>
		/// Both are parameterless toggles, so a caller that needs a known state must track it.
		/// </summary>
		void ToggleFullScreen();
		void ToggleFullDesktop();
	}
	#endregion

	#region IWindowsMessageReceiver
	/// <summary>
	/// Interface used for external processing of windows messages.
	/// </summary>
	public interface IWindowsMessageReceiver
	{
		/// <summary>
		/// Same signature and parameter order (msg, lParam, wParam) as
		/// IViewPlex.ProcessWindowsMessages, though IViewPlex does not declare this interface.
		/// </summary>
		bool ProcessWindowsMessages(int msg, int lParam, int wParam);
	}
	#endregion

    
	#region IViewPort

    /// <summary>
    /// Values are single bits, so members can be OR-ed together into the flags argument of
    /// ShowInProjectExplorer.
    /// </summary>
    public enum ProjectExplorerCategories
    {
        IMAGE_PAIRS = 0x0001,
        ORIENTED_IMAGES = 0x0002,
        TERRAIN_MODELS = 0x0004,
        ORTHO_IMAGES = 0x0008
    }
	/// <summary>
	/// Represents a pair of oriented images that are displayed in each viewport.
	/// </summary>
    [GuidAttribute("6800A857-8FFA-4b1d-9453-E40CB4585611")]
	public interface IViewPort
	{
		/// <summary>
		/// Links each viewport back to the manager that enumerates it.
		/// </summary>
		IViewPortManager ViewPortManager { get; }
		
		ViewPort.PortLayout ViewMode			   { get; set; }
        PointMgr GetActivePoint();

		ViewPort.CollectionMode CursorMode { get; set; }
		bool AutoRecenter  		{ get; set; }
		
		/// <summary>
		/// Zoom can be set absolutely here or changed by a factor through ZoomIn and ZoomOut.
		/// </summary>
		double Zoom 			{ get; set; }
		double BrightnessContrastIncrement	{get;}
		bool Epipolar 			{ get; set; }
		/// <summary>
		/// The per-side properties sit alongside Set, Adjust and AdjustByIncrement methods that
		/// pick the side with ViewPort.ImageSelection.
		/// </summary>
		double LeftBrightness	{ get; set; }
		double LeftContrast		{ get; set; }
		double RightBrightness	{ get; set; }
		double RightContrast	{ get; set; }
		bool InvertStereo		{ get; set; }
		
		/// <summary>
		/// Lets a caller check each side separately before using LeftOrientedImage or
		/// RightOrientedImage.
		/// </summary>
		bool IsImagePairLoaded 	{ get; }
		bool IsLeftImageLoaded	{ get; }
		bool IsRightImageLoaded	{ get; }
		
		bool ModifyYParallax	{ get;set; }
		string DisplayName		{ get; }
		int InstanceNumber		{ get; }
		
		IntPtr Hwnd				{ get; }
        IOrientedImage LeftOrientedImage { get; }
        IOrientedImage RightOrientedImage { get; }

		string CusorModeString	{ get; }
		
		void SetGroundPoint(double x, double y, double z);
        /// <summary>
        /// AddLayer takes the asset info along with the layer, but RemoveLayer needs only the
        /// layer.
        /// </summary>
        void AddLayer(IDvoLayer layer, IAssetInfo ai);
		void RemoveLayer(IDvoLayer layer);
		void FitImages();
		void ZoomIn(double factor);
		void ZoomOut(double factor);
		void SetBrightness(ViewPort.ImageSelection whichImage, double brightness);
		void AdjustBrightness(ViewPort.ImageSelection whichImage, double deltaBrightness);
		/// <summary>
		/// Takes a whole-number count, unlike AdjustBrightness, which takes a double delta. The
		/// same split applies to contrast.
		/// </summary>
		void AdjustBrightnessByIncrement(ViewPort.ImageSelection whichImage, int incBrightness);
		void SetContrast(ViewPort.ImageSelection whichImage, double contrast);
		void AdjustContrast(ViewPort.ImageSelection whichImage, double deltaContrast);
		void AdjustContrastByIncrement(ViewPort.ImageSelection whichImage, int incContrast);
		void UpdateDisplay();
        void AddFeedback(IDvoFeedbackObject feedback);
        void RemoveFeedback(IDvoFeedbackObject feedback);
		/// <summary>
		/// Returns success as a bool and writes l and s through ref parameters, so C# callers must
		/// assign both variables before the call.
		/// </summary>
		bool GroundToImage(ViewPort.ImageSelection whichImage, double x, double y, double z, ref double l, ref double s);
		void RecenterImage();
		void CursorHome();
		
		/// <summary>
		/// All four ref doubles must be assigned before the call, and the bool result reports
		/// whether they were filled.
		/// </summary>
		bool GetVisibleExtent(ref double ulx, ref double uly, ref double lrx, ref double lry);
		IDvoEnumLayers EnumerateLayers();
		IImagePair ImagePair { get; }
		/// <summary>
		/// The getter uses out parameters, so callers need not initialise them. The setter takes
		/// the same six values in the same order.
		/// </summary>
		void GetCursorParams(out dvoCursorTypes type, out double size, out int thickness, out double r, out double g, out double b);
		void SetCursorParams(dvoCursorTypes type, double size, int thickness, double r, double g, double b);
		bool RenderAsset(IAssetInfo ai);
		/// <summary>
		/// Same as RenderAsset, with the extra target choosing among the Left, Right and Pair
		/// members of ViewPortManagerDropTargets.
		/// </summary>
		bool RenderAssetEx(IAssetInfo ai, ViewPortManagerDropTargets target);
		void RemoveAsset(IAssetInfo ai);
		/// <summary>
		/// Pairs with RenderAsset and RemoveAsset to test an asset by its IAssetInfo.
		/// </summary>
		bool IsRenderingAsset(IAssetInfo ai);
		void ClearDisplay();
		void MakePointVisible(double x, double y, double z);
		void ToggleZoom();

		/// <summary>
		/// Visibility is set and queried per layer, using the same IDvoLayer object that was added
		/// with AddLayer.
		/// </summary>
		void SetLayerVisible(IDvoLayer layer, bool visible);
		bool IsLayerVisible(IDvoLayer layer);
		void ResetImageStretch();
		void SetMeasureMode(PentaviewMeasureMode pmm);
		PentaviewMeasureMode GetMeasureMode();
		/// <summary>
		/// Ground, left and right feedback each have their own switch, matching the three point
		/// managers returned below.
		/// </summary>
		void ShowGroundFeedback(bool showgpf);
		void ShowLeftFeedback(bool showlf);
		void ShowRightFeedback(bool showrf);
        PointMgr GetGroundPoint();
		PointMgr GetLeftPointMgr();
		PointMgr GetRightPointMgr();
		void MoveToDefaultLoadPoint();
	}
	#endregion
    /// <summary>
    /// Does not extend IViewPort, so MapScale is reachable from an IViewPort reference only when
    /// the same object also implements this interface.
    /// </summary>
    [GuidAttribute("EF0B56D5-4017-4ccd-9B0D-4944F56C008C")]
    public interface IViewPort2
    {
        double MapScale { get; set; }
    }

	#endregion

	#region Enumerations
	/// <summary>
	/// Specifies which menu you would like to associate your external menu items with.
	/// </summary>
	public enum MainMenuItem
	{ File, Edit, View, Window, Help }

	/// <summary>
	/// Specify the initial window state when ViewPlex launches.
	/// </summary>
	public enum VPFormWindowState
	{ Maximized = 0, Minimized = 1, Normal = 2}

	/// <summary>
	/// Several members share a value. The zero members are no-op defaults when combined, and 0x80,
	/// 0x100 and 0x200 each have two names, so converting a value back to a name is ambiguous.
	/// </summary>
	internal enum SystemMenuFlags : long
	{
		/*---------------------------------------------------------------
					ModifyMenu() and InsertMenu()-specific flag
		---------------------------------------------------------------*/
		MF_INSERT					= 0x00000000L,
		/// <summary>
		/// MF_CHANGE and MF_HILITE are both 0x80, so which meaning applies depends on the Win32
		/// call that receives the flags.
		/// </summary>
		MF_CHANGE					= 0x00000080L,
		MF_APPEND					= 0x00000100L,
		MF_DELETE					= 0x00000200L,
		MF_REMOVE					= 0x00001000L,
		MF_BYCOMMAND				= 0x00000000L,
		MF_BYPOSITION				= 0x00000400L,

		MF_SEPARATOR				= 0x00000800L,

		MF_ENABLED					= 0x00000000L,
		MF_GRAYED					= 0x00000001L,
		MF_DISABLED					= 0x00000002L,

		MF_UNCHECKED				= 0x00000000L,
		MF_CHECKED					= 0x00000008L,
		MF_USECHECKBITMAPS			= 0x00000200L,

		MF_STRING					= 0x00000000L,
		MF_BITMAP					= 0x00000004L,
		MF_OWNERDRAW				= 0x00000100L,

		MF_POPUP					= 0x00000010L,
		MF_MENUBARBREAK				= 0x00000020L,
		MF_MENUBREAK				= 0x00000040L,

		MF_UNHILITE					= 0x00000000L,
		MF_HILITE					= 0x00000080L,
	}

	//overriden system menu buttons
	internal enum SystemMenuButtons : int
	{
		/// <summary>
		/// The Win32 system-command value for the window's Close item.
		/// </summary>
		SC_CLOSE					=	0xF060,
	}

	/// <summary>
	/// Identifies which viewplex personality to start with.
	/// </summary>
	public enum VPPersonality
	{ TerrainEditor, Pro600, Orima, Debug}

	#region ViewPortManagerDropTargets
	/// <summary>
	/// Identifies drop targets when assets are dragged and dropped onto a viewport.
	/// </summary>
	[GuidAttribute("4dcf6420-0842-4828-aa11-9c968c4caeeb")]
	public enum ViewPortManagerDropTargets
	{
		/// <summary>
		/// Right and Pair take 1 and 2 implicitly, and the aliases below resolve to these same
		/// three numbers.
		/// </summary>
		Left = 0,
		Right,
        Pair,
        // The ground control point panel's spellings, with the same values.
        RenderLeft = Left,
        RenderRight = Right,
        RenderPairing = Pair
	};
	#endregion

    #region VPMenuItem (MenuItems with special handling in ViewPlex)
    public enum VPMenuItems
    {
        /// <summary>
        /// Its value is 0, the default of the enum type.
        /// </summary>
        IMAGE_LOAD_PREF
    };
    #endregion
	#endregion

}
