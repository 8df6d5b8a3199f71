using System;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// One view of a ViewPortManager: the stereo display that shows a pair of oriented images (or one
	/// of them), with the three point managers of its cursor (ground, left image, right image), its
	/// layers by asset and its zoom, layout, cursor and measure modes.
	/// </summary>
	public partial class ViewPort : UserControl, IViewPort, IViewPort2
	{
		#region Types

		public enum MouseModeType
		{
			MouseCollection,
			MouseAutoToggle,
			MouseZoomIn,
			MouseZoomOut,
			MouseRoam
		}

		/// <summary>FixedCursor moves the image under a cursor in the middle; FixedImage moves the cursor over the image.</summary>
		public enum CollectionMode
		{
			FixedCursor,
			FixedImage,
			RoamingImage
		}

		/// <summary>The terrain editor and the GCP panel name the mono layouts by the image they show.</summary>
		public enum PortLayout
		{
			Stereo,
			TriView,
			Split,
			MonoLeft,
			MonoRight,
			PortLayoutRef = MonoLeft,
			PortLayoutRefRight = MonoRight,
			PortLayoutLeftOnly = MonoLeft,
			PortLayoutRightOnly = MonoRight
		}

		public enum ImageSelection
		{
			Left,
			Right,
			Both
		}

		public enum LayerType
		{
			Unknown,
			BaseLayer,
			FloatingLayer
		}

		public delegate void ImagePairActionHandler(object sender, IImagePair ip);
		public delegate void ImageActionHandler(object sender, IOrientedImage oi);
		public delegate void ViewScaleChangedHandler(object sender, double newScale);
		public delegate void UpdateGUIStateHandler(IViewPort vp);

		#endregion

		#region Events

		public event ImagePairActionHandler ImagePairLoaded;
		public event ImageActionHandler ImageLoaded;
		public event ViewScaleChangedHandler ViewScaleChanged;
		/// <summary>Raised when a state that the main window's menus and panels show has changed.</summary>
		public event UpdateGUIStateHandler UpdateGUI;
		public event ViewPlex.LayerActionHandler LayerAdded;
		public event ViewPlex.LayerActionHandler LayerRemoved;
		public event ViewPlex.LayerActionHandler LayerShown;
		public event ViewPlex.LayerActionHandler LayerHidden;
		public event ViewPlex.ViewPortActionHandler LayoutChanged;
		public event ViewPlex.ViewPortActionHandler MeasureModeChanged;
		/// <summary>Raised for an asset that is neither an image, an image pair nor a layer: its host renders it.</summary>
		public event ViewPlex.CustomAssetLoadedHandler CustomAssetLoaded;

		#endregion

		/// <summary>Zoom steps of the mouse wheel and of a click in the zoom modes.</summary>
		private const double WheelZoomFactor = 1.25;
		private const double ClickZoomFactor = 2.0;
		/// <summary>How close to the edge, in screen pixels, the cursor may come before the image is recentred.</summary>
		private const int RecenterMargin = 20;

		private readonly ViewPortManager m_owner;
		private readonly PentaviewCtlClass m_display;
		private readonly int m_instanceNumber;

		private PortLayout m_layout = PortLayout.Stereo;
		private MouseModeType m_mouseMode = MouseModeType.MouseCollection;
		private CollectionMode m_cursorMode = CollectionMode.FixedImage;
		private PentaviewMeasureMode m_measureMode = PentaviewMeasureMode.PMM_GROUND;
		private bool m_northUp;

		private bool m_useZoomLimits;
		private double m_minZoom = 0.0009765625;
		private double m_maxZoom = 64.0;
		private double m_previousZoom = 1.0;

		public ViewPort(ViewPortManager owner)
		{
			m_owner = owner;
			if (owner != null)
				m_instanceNumber = owner.NextViewPortNumber++;

			m_display = new PentaviewCtlClass();
			m_display.Dock = DockStyle.Fill;
			Controls.Add(m_display);

			m_display.ViewScaleChanged += new _IPentaviewCtlEvents_ViewScaleChangedEventHandler(Display_ViewScaleChanged);
			m_display.GroundCoordChanged += new _IPentaviewCtlEvents_GroundCoordChangedEventHandler(Display_GroundCoordChanged);
			InitializeInput();
			InitializePoints();
			ApplyPreferences();
			m_display.SetStereoLayout(ToPentaviewLayout(m_layout));
			m_display.CollectionMode = (lclCollectionMode)m_cursorMode;
			m_display.MouseMode = lclDisplayMouseMode.DM_COLLECTION;
		}

		#region Owner and preferences

		private ViewPlex Plex
		{
			get { return m_owner == null ? null : m_owner.m_parent; }
		}

		private VPPreferences Preferences
		{
			get { return Plex == null ? null : Plex.m_preferences; }
		}

		/// <summary>The cursor, zoom box, zoom limits, stretch and epipolar settings a new view starts with.</summary>
		private void ApplyPreferences()
		{
			VPPreferences prefs = Preferences;
			if (prefs == null)
				return;
			SetCursorParams(prefs.cursorType, prefs.cursorSize, prefs.cursorThickness,
				prefs.cursorColorRed / 255.0, prefs.cursorColorGreen / 255.0, prefs.cursorColorBlue / 255.0);
			m_display.SetZoomBoxRGB((byte)prefs.zoomboxColorRed, (byte)prefs.zoomboxColorGreen, (byte)prefs.zoomboxColorBlue);
			m_display.ZoomBoxLineWidth = (byte)prefs.zoomboxThickness;
			m_display.ZoomBoxStippleFactor = prefs.zoomboxStippleFactor;
			m_display.ZoomBoxStipplePattern = prefs.zoomboxStipplePattern;
			m_display.ZoomBoxXOR = prefs.zoomboxXor;
			m_useZoomLimits = prefs.UseZoomLimits;
			m_minZoom = prefs.DefaultMinZoom;
			m_maxZoom = prefs.DefaultMaxZoom;
			m_display.UseEpipolarCorrection = prefs.doEpipolarAdjustment;
			ApplyStretchPreferences(prefs);
		}

		#endregion

		#region Identity

		public IViewPortManager ViewPortManager
		{
			get { return m_owner; }
		}

		public int InstanceNumber
		{
			get { return m_instanceNumber; }
		}

		public IntPtr Hwnd
		{
			get { return m_display.Handle; }
		}

		/// <summary>The loaded image pair's name, or the names of the loaded images.</summary>
		public string DisplayName
		{
			get
			{
				if (m_pairAsset != null)
					return m_pairAsset.DisplayString;
				string left = m_leftImage == null ? null : System.IO.Path.GetFileName(m_leftImage.Imagename);
				string right = m_rightImage == null ? null : System.IO.Path.GetFileName(m_rightImage.Imagename);
				if (left != null && right != null)
					return left + " / " + right;
				return left ?? right ?? "";
			}
		}

		public string GraphicsInfo()
		{
			string info;
			m_display.GetGraphicsInformation(out info);
			return info;
		}

		public void SetSystemMouseDevice(ISystemMouseDevice device, ISysMouseTrapper trapper)
		{
			m_display.InitializeSystemMouseTracker(device, trapper);
		}

		#endregion

		#region Layout

		public PortLayout ViewMode
		{
			get { return m_layout; }
			set
			{
				if (value == m_layout)
					return;
				m_layout = value;
				m_display.SetStereoLayout(ToPentaviewLayout(value));
				if (LayoutChanged != null)
					LayoutChanged(this, this);
				RaiseUpdateGUI();
			}
		}

		private static PentaviewLayout ToPentaviewLayout(PortLayout layout)
		{
			switch (layout)
			{
				case PortLayout.TriView:
					return PentaviewLayout.PL_FULL;
				case PortLayout.Split:
					return PentaviewLayout.PL_SPLIT;
				case PortLayout.MonoLeft:
					return PentaviewLayout.PL_LEFTMONO;
				case PortLayout.MonoRight:
					return PentaviewLayout.PL_RIGHTMONO;
				default:
					return PentaviewLayout.PL_STEREO;
			}
		}

		/// <summary>The display's stereo pane, in screen coordinates; empty when the layout has none.</summary>
		public Rectangle StereoBounds
		{
			get
			{
				int x, y, height, width;
				m_display.StereoBounds(out x, out y, out height, out width);
				return new Rectangle(x, y, width, height);
			}
		}

		public Rectangle LeftMonoBounds
		{
			get
			{
				int x, y, height, width;
				m_display.LeftMonoBounds(out x, out y, out height, out width);
				return new Rectangle(x, y, width, height);
			}
		}

		public Rectangle RightMonoBounds
		{
			get
			{
				int x, y, height, width;
				m_display.RightMonoBounds(out x, out y, out height, out width);
				return new Rectangle(x, y, width, height);
			}
		}

		public bool NorthUp
		{
			get { return m_northUp; }
			set
			{
				m_northUp = value;
				m_display.NorthUp = value;
			}
		}

		#endregion

		#region Zoom

		/// <summary>Screen pixels per image pixel; kept within MinZoom and MaxZoom while UseZoomLimits is set.</summary>
		public double Zoom
		{
			get { return m_display.ViewScale; }
			set
			{
				double zoom = LimitZoom(value);
				if (!(zoom > 0) || zoom == m_display.ViewScale)
					return;
				m_previousZoom = m_display.ViewScale;
				m_display.ViewScale = zoom;
			}
		}

		public bool UseZoomLimits
		{
			get { return m_useZoomLimits; }
			set
			{
				m_useZoomLimits = value;
				Zoom = Zoom;
			}
		}

		public double MinZoom
		{
			get { return m_minZoom; }
			set
			{
				m_minZoom = value;
				Zoom = Zoom;
			}
		}

		public double MaxZoom
		{
			get { return m_maxZoom; }
			set
			{
				m_maxZoom = value;
				Zoom = Zoom;
			}
		}

		/// <summary>The scale number (1:n) of the view.</summary>
		public double MapScale
		{
			get { return m_display.MapScale; }
			set
			{
				double zoom = m_display.ViewScale;
				m_display.MapScale = value;
				if (m_display.ViewScale != LimitZoom(m_display.ViewScale))
					m_display.ViewScale = LimitZoom(m_display.ViewScale);
				if (m_display.ViewScale != zoom)
					m_previousZoom = zoom;
			}
		}

		private double LimitZoom(double zoom)
		{
			if (m_useZoomLimits)
				zoom = Math.Max(m_minZoom, Math.Min(m_maxZoom, zoom));
			return zoom;
		}

		public void ZoomIn(double factor)
		{
			if (factor > 0)
				Zoom = Zoom * factor;
		}

		public void ZoomOut(double factor)
		{
			if (factor > 0)
				Zoom = Zoom / factor;
		}

		/// <summary>Goes back to the zoom before the last change.</summary>
		public void ToggleZoom()
		{
			Zoom = m_previousZoom;
		}

		/// <summary>Shows the loaded images whole, as far as the zoom limits allow.</summary>
		public void FitImages()
		{
			if (!IsLeftImageLoaded && !IsRightImageLoaded)
				return;
			double zoom = m_display.ViewScale;
			m_display.FitDataToDisplay();
			if (m_display.ViewScale != LimitZoom(m_display.ViewScale))
				m_display.ViewScale = LimitZoom(m_display.ViewScale);
			if (m_display.ViewScale != zoom)
				m_previousZoom = zoom;
		}

		private void Display_ViewScaleChanged(double newScale)
		{
			if (ViewScaleChanged != null)
				ViewScaleChanged(this, newScale);
		}

		#endregion

		#region View position

		/// <summary>Moves the image so that the cursor is in the middle.</summary>
		public void RecenterImage()
		{
			m_display.CenterDisplayOnGroundPoint();
		}

		/// <summary>Moves the cursor to the middle of the view.</summary>
		public void CursorHome()
		{
			m_display.RecenterGroundPoint();
		}

		/// <summary>Moves the cursor to the point and the image so that the point is in the middle.</summary>
		public void CenterPoint(double x, double y, double z)
		{
			MoveGroundPoint(x, y, z);
			m_display.CenterDisplayOnGroundPoint();
		}

		/// <summary>Moves the cursor to the point; the image follows only when the point would be at or past the edge.</summary>
		public void MakePointVisible(double x, double y, double z)
		{
			bool nearEdge;
			m_display.GroundPointNearEdge(x, y, z, RecenterMargin, out nearEdge);
			MoveGroundPoint(x, y, z);
			if (nearEdge)
				m_display.CenterDisplayOnGroundPoint();
		}

		/// <summary>Moves the cursor to the middle of the loaded images and the image with it.</summary>
		public void MoveToDefaultLoadPoint()
		{
			double x, y, z;
			m_display.GetGroundPoint(out x, out y, out z);
			if (m_display.GetDefaultGroundPoint(z, out x, out y))
				CenterPoint(x, y, z);
		}

		/// <summary>The ground extent of the main pane: upper left and lower right corners.</summary>
		public bool GetVisibleExtent(ref double ulx, ref double uly, ref double lrx, ref double lry)
		{
			if (!IsLeftImageLoaded && !IsRightImageLoaded)
				return false;
			Rectangle pane = StereoBounds;
			if (pane.IsEmpty)
				pane = LeftMonoBounds;
			if (pane.IsEmpty)
				pane = RightMonoBounds;
			pane = m_display.RectangleToClient(pane);
			double gx, gy, gz, z;
			m_display.GetGroundPoint(out gx, out gy, out z);
			double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
			foreach (Point corner in new Point[] { pane.Location, new Point(pane.Right - 1, pane.Top), new Point(pane.Left, pane.Bottom - 1), new Point(pane.Right - 1, pane.Bottom - 1) })
			{
				m_display.GetGroundPointFromScreen(z, corner.X, corner.Y, out gx, out gy, out gz);
				minX = Math.Min(minX, gx);
				minY = Math.Min(minY, gy);
				maxX = Math.Max(maxX, gx);
				maxY = Math.Max(maxY, gy);
			}
			ulx = minX;
			uly = maxY;
			lrx = maxX;
			lry = minY;
			return true;
		}

		#endregion

		#region Cursor and mouse modes

		public MouseModeType MouseMode
		{
			get { return m_mouseMode; }
			set
			{
				m_mouseMode = value;
				switch (value)
				{
					case MouseModeType.MouseZoomIn:
						m_display.MouseMode = lclDisplayMouseMode.DM_ZOOMIN;
						m_display.Cursor = Cursors.Cross;
						break;
					case MouseModeType.MouseZoomOut:
						m_display.MouseMode = lclDisplayMouseMode.DM_ZOOMOUT;
						m_display.Cursor = Cursors.Cross;
						break;
					case MouseModeType.MouseRoam:
						m_display.MouseMode = lclDisplayMouseMode.DM_ROAM;
						m_display.Cursor = Cursors.SizeAll;
						break;
					default:
						m_display.MouseMode = lclDisplayMouseMode.DM_COLLECTION;
						m_display.Cursor = Cursors.Default;
						break;
				}
			}
		}

		public CollectionMode CursorMode
		{
			get { return m_cursorMode; }
			set
			{
				if (value == m_cursorMode)
					return;
				m_cursorMode = value;
				m_display.CollectionMode = (lclCollectionMode)value;
				if (value == CollectionMode.FixedCursor)
					m_display.CenterDisplayOnGroundPoint();
				RaiseUpdateGUI();
			}
		}

		/// <summary>With a fixed image, recentre the image whenever the cursor comes near its edge.</summary>
		public bool AutoRecenter
		{
			get { return m_display.AutoRecenter; }
			set
			{
				if (value == m_display.AutoRecenter)
					return;
				m_display.AutoRecenter = value;
				RaiseUpdateGUI();
			}
		}

		/// <summary>The name of the command that sets the cursor mode this view is in.</summary>
		public string CusorModeString
		{
			get
			{
				if (m_cursorMode == CollectionMode.FixedCursor)
					return "SetMovingImageMode";
				if (m_cursorMode == CollectionMode.FixedImage && !AutoRecenter)
					return "SetMovingCursorMode";
				return "SetRecenterCursorMode";
			}
		}

		/// <summary>Sets the cursor mode from the name of its command; other names leave it as it is.</summary>
		public void SetCursorModeFromSetting(string command)
		{
			switch (command)
			{
				case "SetMovingImageMode":
					CursorMode = CollectionMode.FixedCursor;
					AutoRecenter = false;
					break;
				case "SetMovingCursorMode":
					CursorMode = CollectionMode.FixedImage;
					AutoRecenter = false;
					break;
				case "SetRecenterCursorMode":
					CursorMode = CollectionMode.FixedImage;
					AutoRecenter = true;
					break;
			}
		}

		public void GetCursorParams(out dvoCursorTypes type, out double size, out int thickness, out double r, out double g, out double b)
		{
			type = dvoCursorTypes.CT_CROSS;
			size = r = g = b = 0;
			thickness = 0;
			m_display.GetGPCursorProps(ref type, ref thickness, ref size, ref r, ref g, ref b);
		}

		/// <summary>The colour channels go from 0 to 1.</summary>
		public void SetCursorParams(dvoCursorTypes type, double size, int thickness, double r, double g, double b)
		{
			m_display.SetGPCursorProps(type, thickness, size, r, g, b);
		}

		#endregion

		#region Measure mode

		public void SetMeasureMode(PentaviewMeasureMode pmm)
		{
			if (pmm == m_measureMode)
				return;
			m_measureMode = pmm;
			if (MeasureModeChanged != null)
				MeasureModeChanged(this, this);
		}

		public PentaviewMeasureMode GetMeasureMode()
		{
			return m_measureMode;
		}

		#endregion

		#region Stereo

		public bool Epipolar
		{
			get { return m_display.UseEpipolarCorrection; }
			set
			{
				if (value == m_display.UseEpipolarCorrection)
					return;
				m_display.UseEpipolarCorrection = value;
				RaiseUpdateGUI();
			}
		}

		/// <summary>Swaps the eyes the left and right images are shown to.</summary>
		public bool InvertStereo
		{
			get { return m_display.InvertStereo; }
			set
			{
				if (value == m_display.InvertStereo)
					return;
				m_display.InvertStereo = value;
				RaiseUpdateGUI();
			}
		}

		public bool ModifyYParallax
		{
			get { return m_display.ModifyYParallax; }
			set { m_display.ModifyYParallax = value; }
		}

		#endregion

		#region Display

		public void UpdateDisplay()
		{
			m_display.UpdateDisplay();
		}

		private void RaiseUpdateGUI()
		{
			if (UpdateGUI != null)
				UpdateGUI(this);
		}

		#endregion
	}
}
