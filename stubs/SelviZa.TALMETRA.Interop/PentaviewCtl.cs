// Stand-in for the host's stereo display ActiveX control (the coclass that 001's AxPentaviewCtl wraps, CLSID
// 7b6e750f-212a-40c5-826f-d036ccf95592), which cannot be created under Mono. A plain managed control: it
// draws the loaded left and right images with GDI+ by layout (stereo as a red/cyan anaglyph, tri-view,
// split, mono left or right), zoomed and panned, with brightness, contrast and a linear stretch as colour
// matrices, the 3D cursor at the ground point, the zoom box, and the layers and feedback objects that
// implement IStandInDrawable; it maps ground, image and screen through each image's IStandInImageGeometry.
// It raises the control's events (_IPentaviewCtlEvents) as .NET events. No stereo hardware, no epipolar
// resampling, no pyramids, no devices (OnAutoToggleOn and OnAutoToggleOff are never raised). Compiled into
// the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ComImport, Guid("7b6e750f-212a-40c5-826f-d036ccf95592"), CoClass(typeof(PentaviewCtlClass))]
    public partial interface PentaviewCtl : IPentaviewCtl, _IPentaviewCtlEvents_Event
    {
    }

    public class PentaviewCtlClass : UserControl, PentaviewCtl, IPentaviewCtl4, IPentaviewCtl7, IPentaviewWindowBounds
    {
        /// <summary>A loaded image: its geometry, its pixels, its layer and how it is adjusted.</summary>
        private sealed class Eye
        {
            public IStandInImageGeometry Geometry;
            public Bitmap Bitmap;
            public readonly ImageLayer Layer;
            public double Brightness = 0.5;
            public double Contrast = 0.5;
            public float[] StretchMin;
            public float[] StretchMax;

            public Eye(string name)
            {
                Layer = new ImageLayer(name);
            }

            public bool Loaded { get { return Geometry != null; } }
            public bool Shown { get { return Geometry != null && Layer.Enabled; } }
        }

        /// <summary>The layer that stands for a loaded image, so that it can be listed, shown and hidden.</summary>
        private sealed class ImageLayer : IDvoLayer
        {
            public ImageLayer(string name)
            {
                Name = name;
                Enabled = true;
            }

            public string Name { get; set; }
            public bool Enabled { get; set; }
        }

        /// <summary>One part of the control: a stereo pane shows both images, a mono pane one.</summary>
        private sealed class Pane
        {
            public Rectangle Bounds;
            public bool Left;
            public bool Right;
        }

        public event _IPentaviewCtlEvents_GroundCoordChangedEventHandler GroundCoordChanged;
        public event _IPentaviewCtlEvents_OnLButtonDownEventHandler OnLButtonDown;
        public event _IPentaviewCtlEvents_OnLButtonUpEventHandler OnLButtonUp;
        public event _IPentaviewCtlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event _IPentaviewCtlEvents_OnMouseWheelEventHandler OnMouseWheel;
        public event _IPentaviewCtlEvents_OnRButtonDownEventHandler OnRButtonDown;
        public event _IPentaviewCtlEvents_OnRButtonUpEventHandler OnRButtonUp;
        public event _IPentaviewCtlEvents_OnLDblClkEventHandler OnLDblClk;
        public event _IPentaviewCtlEvents_OnRDblClkEventHandler OnRDblClk;
        public event _IPentaviewCtlEvents_OnMDblClkEventHandler OnMDblClk;
        public event _IPentaviewCtlEvents_OnMButtonDownEventHandler OnMButtonDown;
        public event _IPentaviewCtlEvents_OnMButtonUpEventHandler OnMButtonUp;
        public event _IPentaviewCtlEvents_OnKeyUpEventHandler OnKeyUp;
        public event _IPentaviewCtlEvents_OnKeyDownEventHandler OnKeyDown;
        public event _IPentaviewCtlEvents_ViewScaleChangedEventHandler ViewScaleChanged;
        public event _IPentaviewCtlEvents_OnMouseLeaveEventHandler OnMouseLeave;
        public event _IPentaviewCtlEvents_OnAutoToggleOnEventHandler OnAutoToggleOn;
        public event _IPentaviewCtlEvents_OnAutoToggleOffEventHandler OnAutoToggleOff;

        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        private readonly Eye m_left = new Eye("Left Image");
        private readonly Eye m_right = new Eye("Right Image");
        private readonly List<IDvoLayer> m_layers = new List<IDvoLayer>();
        private readonly List<IDvoFeedbackObject> m_feedback = new List<IDvoFeedbackObject>();
        private readonly PointMgr m_groundPoint;
        private IImagePair m_imagePair;

        private PentaviewLayout m_layout = PentaviewLayout.PL_STEREO;
        private double m_scale = 1.0;
        private double m_centerX, m_centerY, m_centerZ;
        private bool m_northUp;

        private dvoCursorTypes m_cursorShape = dvoCursorTypes.CT_CROSS;
        private int m_cursorThickness = 1;
        private double m_cursorSize = 16;
        private Color m_cursorColor = Color.White;
        private bool m_showGroundCursor = true;
        private bool m_showLeftCursor = true;
        private bool m_showRightCursor = true;

        private Color m_zoomBoxColor = Color.Red;
        private byte m_zoomBoxLineWidth = 1;
        private byte m_zoomBoxStippleFactor = 1;
        private ushort m_zoomBoxStipplePattern = 0xFFFF;
        private bool m_zoomBoxXor;
        private Point m_zoomBoxStart;
        private Point m_zoomBoxEnd;
        private bool m_zoomBoxShown;

        private int m_rasterStretchType;
        private bool m_localStretch;
        private bool m_stretchLocked;

        private ISystemMouseDevice m_mouseDevice;
        private ISysMouseTrapper m_mouseTrapper;

        public PentaviewCtlClass()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.Black;
            ScreenPixelSizeX = 0.0254 / 96;
            ScreenPixelSizeY = 0.0254 / 96;
            ScreenPixelSizeUnits = "meters";
            m_groundPoint = new PointMgrClass();
            m_groundPoint.PointMovedEvent += new ILGGMPointMovedEvent_PointMovedEventEventHandler(GroundPointMoved);

            MouseDown += new MouseEventHandler(HandleMouseDown);
            MouseUp += new MouseEventHandler(HandleMouseUp);
            MouseMove += new MouseEventHandler(HandleMouseMove);
            MouseDoubleClick += new MouseEventHandler(HandleMouseDoubleClick);
            MouseWheel += new MouseEventHandler(HandleMouseWheel);
            MouseLeave += new EventHandler(HandleMouseLeave);
        }

        #region The stand-in's own members (what its host hands it beyond the control's interfaces)

        /// <summary>
        /// Shows one oriented image in the left or the right eye, or none (null), leaving the other eye
        /// and the view as they are. The image must implement IStandInImageGeometry; the raster gives its pixels.
        /// </summary>
        public void SetImage(bool left, IOrientedImage image, IRaster raster)
        {
            Eye eye = left ? m_left : m_right;
            eye.Geometry = image as IStandInImageGeometry;
            IStandInRaster pixels = raster as IStandInRaster;
            eye.Bitmap = eye.Geometry == null || pixels == null ? null : pixels.Bitmap;
            eye.StretchMin = null;
            eye.StretchMax = null;
            eye.Layer.Enabled = true;
            m_imagePair = null;
            Invalidate();
        }

        /// <summary>Brightness and contrast of one image, each from 0 to 1 with 0.5 as neutral.</summary>
        public void SetImageAdjustment(bool left, double brightness, double contrast)
        {
            Eye eye = left ? m_left : m_right;
            eye.Brightness = brightness;
            eye.Contrast = contrast;
            Invalidate();
        }

        /// <summary>Whether the stretch is taken from the visible part of each image, and whether it is kept as it is.</summary>
        public void SetStretchArea(bool local, bool locked)
        {
            if (local != m_localStretch || !locked)
            {
                m_left.StretchMin = m_right.StretchMin = null;
            }
            m_localStretch = local;
            m_stretchLocked = locked;
            Invalidate();
        }

        /// <summary>True draws the images with north up; false draws each image with its rows horizontal.</summary>
        public bool NorthUp
        {
            get { return m_northUp; }
            set
            {
                m_northUp = value;
                Invalidate();
            }
        }

        /// <summary>Whether the cursor is drawn in the stereo pane, in the left image's pane and in the right image's pane.</summary>
        public void SetCursorVisibility(bool ground, bool left, bool right)
        {
            m_showGroundCursor = ground;
            m_showLeftCursor = left;
            m_showRightCursor = right;
            Invalidate();
        }

        /// <summary>The middle of the loaded images (of their overlap when both are loaded), at height z.</summary>
        public bool GetDefaultGroundPoint(double z, out double x, out double y)
        {
            return MiddleOf(true, true, z, out x, out y);
        }

        /// <summary>The mean of the middles of the chosen loaded images.</summary>
        private bool MiddleOf(bool left, bool right, double z, out double x, out double y)
        {
            x = y = 0;
            int n = 0;
            foreach (Eye eye in new Eye[] { left ? m_left : null, right ? m_right : null })
            {
                if (eye == null || !eye.Loaded)
                    continue;
                double ex, ey;
                eye.Geometry.ImageToGround(eye.Geometry.Width / 2.0, eye.Geometry.Height / 2.0, z, out ex, out ey);
                x += ex;
                y += ey;
                n++;
            }
            if (n == 0)
                return false;
            x /= n;
            y /= n;
            return true;
        }

        #endregion

        #region IPentaviewCtl

        public double ViewScale
        {
            get { return m_scale; }
            set
            {
                if (!(value > 0) || value == m_scale)
                    return;
                m_scale = value;
                Invalidate();
                _IPentaviewCtlEvents_ViewScaleChangedEventHandler handler = ViewScaleChanged;
                if (handler != null)
                    handler(m_scale);
            }
        }

        public lclDisplayMouseMode MouseMode { get; set; }
        public bool ClipToImageOverlap { get; set; }

        public int RasterStretchType
        {
            get { return m_rasterStretchType; }
            set
            {
                m_rasterStretchType = value;
                m_left.StretchMin = m_right.StretchMin = null;
                Invalidate();
            }
        }

        public bool UseEpipolarCorrection { get; set; }

        public bool InvertStereo
        {
            get { return m_invertStereo; }
            set
            {
                m_invertStereo = value;
                Invalidate();
            }
        }
        private bool m_invertStereo;

        public double ScreenPixelSizeX { get; set; }
        public double ScreenPixelSizeY { get; set; }
        public string ScreenPixelSizeUnits { get; set; }

        public double LeftImageShift
        {
            get { return m_leftShift; }
            set
            {
                m_leftShift = value;
                Invalidate();
            }
        }
        private double m_leftShift;

        public double RightImageShift
        {
            get { return m_rightShift; }
            set
            {
                m_rightShift = value;
                Invalidate();
            }
        }
        private double m_rightShift;

        public ISpatialReference SpatialReference { get; set; }

        public IPointMgr GroundPointManager
        {
            get { return (IPointMgr)m_groundPoint; }
        }

        public IDvoGPFeedback GroundPointFeedbackObject { get; set; }
        public bool AutoCollectionEnabled { get; set; }
        public bool EnableCollection { get; set; }
        public lclCollectionMode CollectionMode { get; set; }
        public bool ModifyYParallax { get; set; }

        /// <summary>
        /// The scale number of the view (1:n), taking ground units as metres: the ground distance of a screen
        /// pixel over the screen pixel's size.
        /// </summary>
        public double MapScale
        {
            get
            {
                double gsd = GroundPixelSize();
                if (gsd <= 0 || ScreenPixelSizeX <= 0)
                    return 0;
                return gsd / m_scale / ScreenPixelSizeX;
            }
            set
            {
                double gsd = GroundPixelSize();
                if (value > 0 && gsd > 0 && ScreenPixelSizeX > 0)
                    ViewScale = gsd / value / ScreenPixelSizeX;
            }
        }

        public bool AutoRecenter { get; set; }

        public void AddLayer(IDvoLayer layer)
        {
            if (layer != null && !m_layers.Contains(layer))
            {
                m_layers.Add(layer);
                Invalidate();
            }
        }

        public void RemoveLayer(IDvoLayer layer)
        {
            if (m_layers.Remove(layer))
                Invalidate();
        }

        public void GroundToImage(bool useLeft, double x, double y, double z, out double l, out double s, out bool result)
        {
            Eye eye = useLeft ? m_left : m_right;
            l = s = 0;
            result = false;
            if (!eye.Loaded)
                return;
            double column, row;
            result = eye.Geometry.GroundToImage(x, y, z, out column, out row);
            l = row;
            s = column;
        }

        /// <summary>Moves the cursor to the centre of the view.</summary>
        public void RecenterGroundPoint()
        {
            double x, y, z;
            GetGroundPoint(out x, out y, out z);
            PutGroundPoint(m_centerX, m_centerY, z);
        }

        /// <summary>Moves the view so that the cursor is at its centre.</summary>
        public void CenterDisplayOnGroundPoint()
        {
            GetGroundPoint(out m_centerX, out m_centerY, out m_centerZ);
            Invalidate();
        }

        public void RemoveAllEsriFeatureLayers()
        {
        }

        public void ResetButtonState()
        {
            m_zoomBoxShown = false;
            Capture = false;
            Invalidate();
        }

        public void InitializeSystemMouseTracker(ISystemMouseDevice mouseDevice, ISysMouseTrapper sysMouseTrapper)
        {
            m_mouseDevice = mouseDevice;
            m_mouseTrapper = sysMouseTrapper;
        }

        public void GetGroundPointFromScreen(double startingz, int screenx, int screeny, out double groundx, out double groundy, out double groundz)
        {
            Pane pane = PaneAt(screenx, screeny);
            groundz = startingz;
            if (pane == null || !ScreenToGround(pane, screenx, screeny, startingz, out groundx, out groundy))
            {
                groundx = m_centerX;
                groundy = m_centerY;
            }
        }

        public void GroundPointBeyondEdge(double groundx, double groundy, double groundz, int buffer, out bool result)
        {
            PointF p;
            Pane pane = MainPane();
            result = pane == null || !GroundToScreen(pane, MainEye(pane), groundx, groundy, groundz, false, out p)
                || !RectangleF.Inflate(pane.Bounds, buffer, buffer).Contains(p);
        }

        public void GroundPointNearEdge(double x, double y, double z, int buffer, out bool result)
        {
            PointF p;
            Pane pane = MainPane();
            result = pane == null || !GroundToScreen(pane, MainEye(pane), x, y, z, false, out p)
                || !RectangleF.Inflate(pane.Bounds, -buffer, -buffer).Contains(p);
        }

        public void RereadFeatureStyles(bool force)
        {
            Invalidate();
        }

        public void RemoveFeedback(IDvoFeedbackObject pFeedback)
        {
            if (m_feedback.Remove(pFeedback))
                Invalidate();
        }

        public void WarpCursorToGround(double x, double y, double z)
        {
            int sx, sy;
            ConvertGroundToScreen(x, y, z, out sx, out sy);
            Cursor.Position = PointToScreen(new Point(sx, sy));
        }

        /// <summary>Screen here means the control's client pixels, in the main pane.</summary>
        public void ConvertGroundToScreen(double x, double y, double z, out int sx, out int sy)
        {
            PointF p = PointF.Empty;
            Pane pane = MainPane();
            if (pane != null)
                GroundToScreen(pane, MainEye(pane), x, y, z, false, out p);
            sx = (int)Math.Round(p.X);
            sy = (int)Math.Round(p.Y);
        }

        public void GetGroundPointFromCursor(double startingz, out double x, out double y, out double z)
        {
            Point p = PointToClient(Cursor.Position);
            GetGroundPointFromScreen(startingz, p.X, p.Y, out x, out y, out z);
        }

        public void GetGraphicsInformation(out string graphicsInfo)
        {
            graphicsInfo = "Stand-in stereo display: GDI+ drawing (System.Drawing), red/cyan anaglyph stereo, no stereo hardware."
                + Environment.NewLine + "Screen: " + Screen.FromControl(this).Bounds.Size.ToString();
        }

        public void GetScreenInformation(out string screenInfo)
        {
            Screen screen = Screen.FromControl(this);
            screenInfo = screen.DeviceName + " " + screen.Bounds.ToString() + ", pixel " + ScreenPixelSizeX + " x "
                + ScreenPixelSizeY + " " + ScreenPixelSizeUnits;
        }

        /// <summary>Scales and moves the view so that the images of the main pane fill it.</summary>
        public void FitDataToDisplay()
        {
            Pane pane = MainPane();
            Eye eye = pane == null ? null : MainEye(pane);
            if (eye == null || pane.Bounds.Width <= 0 || pane.Bounds.Height <= 0)
                return;
            double x, y, z;
            GetGroundPoint(out x, out y, out z);
            double width = eye.Geometry.Width, height = eye.Geometry.Height;
            if (m_northUp)
            {
                double gsd = EyePixelSize(eye, z);
                RectangleF extent = GroundExtent(eye, z);
                width = extent.Width / gsd;
                height = extent.Height / gsd;
            }
            double scale = Math.Min(pane.Bounds.Width / width, pane.Bounds.Height / height);
            MiddleOf(pane.Left, pane.Right, z, out m_centerX, out m_centerY);
            m_centerZ = z;
            if (scale > 0)
                ViewScale = scale;
            Invalidate();
        }

        public void GetStereoLayerList(out IDvoEnumLayers layerList)
        {
            List<IDvoLayer> list = new List<IDvoLayer>();
            if (m_left.Loaded)
                list.Add(m_left.Layer);
            if (m_right.Loaded)
                list.Add(m_right.Layer);
            list.AddRange(m_layers);
            layerList = new DvoLayerEnumStandIn(list);
        }

        public void GetMonoLayerList(out IDvoEnumLayers leftLayerList, out IDvoEnumLayers rightLayerList)
        {
            List<IDvoLayer> left = new List<IDvoLayer>();
            List<IDvoLayer> right = new List<IDvoLayer>();
            if (m_left.Loaded)
                left.Add(m_left.Layer);
            if (m_right.Loaded)
                right.Add(m_right.Layer);
            left.AddRange(m_layers);
            right.AddRange(m_layers);
            leftLayerList = new DvoLayerEnumStandIn(left);
            rightLayerList = new DvoLayerEnumStandIn(right);
        }

        /// <summary>The ground corners of the main pane, from its upper left clockwise.</summary>
        public IPolygon GetCurrentGroundExtent()
        {
            Pane pane = MainPane();
            if (pane == null || MainEye(pane) == null)
                return null;
            Rectangle b = pane.Bounds;
            List<WKSPoint> corners = new List<WKSPoint>();
            foreach (Point corner in new Point[] { b.Location, new Point(b.Right, b.Top), new Point(b.Right, b.Bottom), new Point(b.Left, b.Bottom) })
            {
                WKSPoint p;
                ScreenToGround(pane, corner.X, corner.Y, m_centerZ, out p.X, out p.Y);
                corners.Add(p);
            }
            return new FootprintPolygon(corners.ToArray());
        }

        public void GetActiveWindow(out int hWnd)
        {
            hWnd = Handle.ToInt32();
        }

        /// <summary>A mouse's axes: x to the east, y to the north, z up.</summary>
        public void GetMotionAxes(out double xx, out double xy, out double xz, out double yx, out double yy, out double yz, out double zx, out double zy, out double zz)
        {
            xx = yy = zz = 1;
            xy = xz = yx = yz = zx = zy = 0;
        }

        public void GetStereoLayers(out IDvoLayer pLeft, out IDvoLayer pRight)
        {
            pLeft = m_left.Loaded ? m_left.Layer : null;
            pRight = m_right.Loaded ? m_right.Layer : null;
        }

        public void GetMonoLayers(out IDvoLayer pLeft, out IDvoLayer pRight)
        {
            GetStereoLayers(out pLeft, out pRight);
        }

        public void GetGroundPoint(out double x, out double y, out double z)
        {
            m_groundPoint.GetPoint(out x, out y, out z);
        }

        public void PutGroundPoint(double x, double y, double z)
        {
            m_groundPoint.SetPoint(x, y, z);
        }

        /// <summary>Unloads the images and the feedback; the layers stay.</summary>
        public void ClearDisplay()
        {
            SetImage(true, null, null);
            SetImage(false, null, null);
            m_feedback.Clear();
            Invalidate();
        }

        public void SetActiveImagePair(IImagePair pImagePair, IRaster pLeftImage, IRaster pRightImage)
        {
            SetActiveImagePairPreserveView(pImagePair, pLeftImage, pRightImage);
            double x, y, z;
            GetGroundPoint(out x, out y, out z);
            if (GetDefaultGroundPoint(z, out x, out y))
                PutGroundPoint(x, y, z);
            FitDataToDisplay();
        }

        public void SetActiveImagePairPreserveView(IImagePair pImagePair, IRaster pLeftImage, IRaster pRightImage)
        {
            SetImage(true, pImagePair == null ? null : pImagePair.LeftImage, pLeftImage);
            SetImage(false, pImagePair == null ? null : pImagePair.RightImage, pRightImage);
            m_imagePair = pImagePair;
        }

        public void SetActiveImagePairAndGP(IImagePair pImagePair, IRaster pLeftImage, IRaster pRightImage, double x, double y, double z, double scale)
        {
            SetActiveImagePairPreserveView(pImagePair, pLeftImage, pRightImage);
            PutGroundPoint(x, y, z);
            CenterDisplayOnGroundPoint();
            ViewScale = scale;
        }

        public void UpdateDisplay()
        {
            Invalidate();
            Update();
        }

        public void SetGPCursorProps(dvoCursorTypes shape, int thickness, double size, double r, double g, double b)
        {
            m_cursorShape = shape;
            m_cursorThickness = Math.Max(1, thickness);
            m_cursorSize = size;
            m_cursorColor = Color.FromArgb(ToByte(r), ToByte(g), ToByte(b));
            Invalidate();
        }

        public void GetGPCursorProps(ref dvoCursorTypes shape, ref int thickness, ref double size, ref double r, ref double g, ref double b)
        {
            shape = m_cursorShape;
            thickness = m_cursorThickness;
            size = m_cursorSize;
            r = m_cursorColor.R / 255.0;
            g = m_cursorColor.G / 255.0;
            b = m_cursorColor.B / 255.0;
        }

        public void ClearFeedbackList()
        {
            m_feedback.Clear();
            Invalidate();
        }

        public void AddFeedback(IDvoFeedbackObject pFeedback)
        {
            if (pFeedback != null && !m_feedback.Contains(pFeedback))
            {
                m_feedback.Add(pFeedback);
                Invalidate();
            }
        }

        /// <summary>Shows the envelope in the main pane, its middle at the centre.</summary>
        public void SetMapExtent(IEnvelope pMapExtent)
        {
            double xmin, ymin, xmax, ymax;
            pMapExtent.QueryCoords(out xmin, out ymin, out xmax, out ymax);
            Pane pane = MainPane();
            Eye eye = pane == null ? null : MainEye(pane);
            m_centerX = (xmin + xmax) / 2;
            m_centerY = (ymin + ymax) / 2;
            if (eye != null)
            {
                double gsd = EyePixelSize(eye, m_centerZ);
                double scale = Math.Min(pane.Bounds.Width / ((xmax - xmin) / gsd), pane.Bounds.Height / ((ymax - ymin) / gsd));
                if (scale > 0 && !double.IsInfinity(scale))
                    ViewScale = scale;
            }
            Invalidate();
        }

        public void SetStereoLayout(PentaviewLayout layout)
        {
            m_layout = layout;
            Invalidate();
        }

        public PentaviewLayout GetStereoLayout()
        {
            return m_layout;
        }

        #endregion

        #region IPentaviewCtl4, IPentaviewCtl7

        public void SetBackgroundRGB(byte red, byte green, byte blue)
        {
            BackColor = Color.FromArgb(red, green, blue);
            UpdateDisplay();
        }

        public void GetBackgroundRGB(out byte red, out byte green, out byte blue)
        {
            red = BackColor.R;
            green = BackColor.G;
            blue = BackColor.B;
        }

        public void SetZoomBoxRGB(byte r, byte g, byte b)
        {
            m_zoomBoxColor = Color.FromArgb(r, g, b);
        }

        public void GetZoomBoxRGB(out byte r, out byte g, out byte b)
        {
            r = m_zoomBoxColor.R;
            g = m_zoomBoxColor.G;
            b = m_zoomBoxColor.B;
        }

        public byte ZoomBoxLineWidth { get { return m_zoomBoxLineWidth; } set { m_zoomBoxLineWidth = value; } }
        public byte ZoomBoxStippleFactor { get { return m_zoomBoxStippleFactor; } set { m_zoomBoxStippleFactor = value; } }
        public ushort ZoomBoxStipplePattern { get { return m_zoomBoxStipplePattern; } set { m_zoomBoxStipplePattern = value; } }
        public bool ZoomBoxXOR { get { return m_zoomBoxXor; } set { m_zoomBoxXor = value; } }

        #endregion

        #region IPentaviewWindowBounds (screen coordinates; empty when the layout has no such pane)

        public void StereoBounds(out int x, out int y, out int height, out int width)
        {
            ScreenBounds(FindPane(true, true), out x, out y, out height, out width);
        }

        public void LeftMonoBounds(out int x, out int y, out int height, out int width)
        {
            ScreenBounds(FindPane(true, false), out x, out y, out height, out width);
        }

        public void RightMonoBounds(out int x, out int y, out int height, out int width)
        {
            ScreenBounds(FindPane(false, true), out x, out y, out height, out width);
        }

        private void ScreenBounds(Pane pane, out int x, out int y, out int height, out int width)
        {
            Rectangle r = pane == null ? Rectangle.Empty : RectangleToScreen(pane.Bounds);
            x = r.X;
            y = r.Y;
            height = r.Height;
            width = r.Width;
        }

        #endregion

        #region _IPentaviewCtlEvents_Event

        void _IPentaviewCtlEvents_Event.add_GroundCoordChanged(_IPentaviewCtlEvents_GroundCoordChangedEventHandler d) { GroundCoordChanged += d; }
        void _IPentaviewCtlEvents_Event.remove_GroundCoordChanged(_IPentaviewCtlEvents_GroundCoordChangedEventHandler d) { GroundCoordChanged -= d; }
        void _IPentaviewCtlEvents_Event.add_OnLButtonDown(_IPentaviewCtlEvents_OnLButtonDownEventHandler d) { OnLButtonDown += d; }
        void _IPentaviewCtlEvents_Event.remove_OnLButtonDown(_IPentaviewCtlEvents_OnLButtonDownEventHandler d) { OnLButtonDown -= d; }
        void _IPentaviewCtlEvents_Event.add_OnLButtonUp(_IPentaviewCtlEvents_OnLButtonUpEventHandler d) { OnLButtonUp += d; }
        void _IPentaviewCtlEvents_Event.remove_OnLButtonUp(_IPentaviewCtlEvents_OnLButtonUpEventHandler d) { OnLButtonUp -= d; }
        void _IPentaviewCtlEvents_Event.add_OnMouseMove(_IPentaviewCtlEvents_OnMouseMoveEventHandler d) { OnMouseMove += d; }
        void _IPentaviewCtlEvents_Event.remove_OnMouseMove(_IPentaviewCtlEvents_OnMouseMoveEventHandler d) { OnMouseMove -= d; }
        void _IPentaviewCtlEvents_Event.add_OnMouseWheel(_IPentaviewCtlEvents_OnMouseWheelEventHandler d) { OnMouseWheel += d; }
        void _IPentaviewCtlEvents_Event.remove_OnMouseWheel(_IPentaviewCtlEvents_OnMouseWheelEventHandler d) { OnMouseWheel -= d; }
        void _IPentaviewCtlEvents_Event.add_OnRButtonDown(_IPentaviewCtlEvents_OnRButtonDownEventHandler d) { OnRButtonDown += d; }
        void _IPentaviewCtlEvents_Event.remove_OnRButtonDown(_IPentaviewCtlEvents_OnRButtonDownEventHandler d) { OnRButtonDown -= d; }
        void _IPentaviewCtlEvents_Event.add_OnRButtonUp(_IPentaviewCtlEvents_OnRButtonUpEventHandler d) { OnRButtonUp += d; }
        void _IPentaviewCtlEvents_Event.remove_OnRButtonUp(_IPentaviewCtlEvents_OnRButtonUpEventHandler d) { OnRButtonUp -= d; }
        void _IPentaviewCtlEvents_Event.add_OnLDblClk(_IPentaviewCtlEvents_OnLDblClkEventHandler d) { OnLDblClk += d; }
        void _IPentaviewCtlEvents_Event.remove_OnLDblClk(_IPentaviewCtlEvents_OnLDblClkEventHandler d) { OnLDblClk -= d; }
        void _IPentaviewCtlEvents_Event.add_OnRDblClk(_IPentaviewCtlEvents_OnRDblClkEventHandler d) { OnRDblClk += d; }
        void _IPentaviewCtlEvents_Event.remove_OnRDblClk(_IPentaviewCtlEvents_OnRDblClkEventHandler d) { OnRDblClk -= d; }
        void _IPentaviewCtlEvents_Event.add_OnMDblClk(_IPentaviewCtlEvents_OnMDblClkEventHandler d) { OnMDblClk += d; }
        void _IPentaviewCtlEvents_Event.remove_OnMDblClk(_IPentaviewCtlEvents_OnMDblClkEventHandler d) { OnMDblClk -= d; }
        void _IPentaviewCtlEvents_Event.add_OnMButtonDown(_IPentaviewCtlEvents_OnMButtonDownEventHandler d) { OnMButtonDown += d; }
        void _IPentaviewCtlEvents_Event.remove_OnMButtonDown(_IPentaviewCtlEvents_OnMButtonDownEventHandler d) { OnMButtonDown -= d; }
        void _IPentaviewCtlEvents_Event.add_OnMButtonUp(_IPentaviewCtlEvents_OnMButtonUpEventHandler d) { OnMButtonUp += d; }
        void _IPentaviewCtlEvents_Event.remove_OnMButtonUp(_IPentaviewCtlEvents_OnMButtonUpEventHandler d) { OnMButtonUp -= d; }
        void _IPentaviewCtlEvents_Event.add_OnKeyUp(_IPentaviewCtlEvents_OnKeyUpEventHandler d) { OnKeyUp += d; }
        void _IPentaviewCtlEvents_Event.remove_OnKeyUp(_IPentaviewCtlEvents_OnKeyUpEventHandler d) { OnKeyUp -= d; }
        void _IPentaviewCtlEvents_Event.add_OnKeyDown(_IPentaviewCtlEvents_OnKeyDownEventHandler d) { OnKeyDown += d; }
        void _IPentaviewCtlEvents_Event.remove_OnKeyDown(_IPentaviewCtlEvents_OnKeyDownEventHandler d) { OnKeyDown -= d; }
        void _IPentaviewCtlEvents_Event.add_ViewScaleChanged(_IPentaviewCtlEvents_ViewScaleChangedEventHandler d) { ViewScaleChanged += d; }
        void _IPentaviewCtlEvents_Event.remove_ViewScaleChanged(_IPentaviewCtlEvents_ViewScaleChangedEventHandler d) { ViewScaleChanged -= d; }
        void _IPentaviewCtlEvents_Event.add_OnMouseLeave(_IPentaviewCtlEvents_OnMouseLeaveEventHandler d) { OnMouseLeave += d; }
        void _IPentaviewCtlEvents_Event.remove_OnMouseLeave(_IPentaviewCtlEvents_OnMouseLeaveEventHandler d) { OnMouseLeave -= d; }
        void _IPentaviewCtlEvents_Event.add_OnAutoToggleOn(_IPentaviewCtlEvents_OnAutoToggleOnEventHandler d) { OnAutoToggleOn += d; }
        void _IPentaviewCtlEvents_Event.remove_OnAutoToggleOn(_IPentaviewCtlEvents_OnAutoToggleOnEventHandler d) { OnAutoToggleOn -= d; }
        void _IPentaviewCtlEvents_Event.add_OnAutoToggleOff(_IPentaviewCtlEvents_OnAutoToggleOffEventHandler d) { OnAutoToggleOff += d; }
        void _IPentaviewCtlEvents_Event.remove_OnAutoToggleOff(_IPentaviewCtlEvents_OnAutoToggleOffEventHandler d) { OnAutoToggleOff -= d; }

        #endregion

        #region Mouse and keys

        private void HandleMouseDown(object sender, MouseEventArgs e)
        {
            Focus();
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (MouseMode == lclDisplayMouseMode.DM_ZOOMIN)
                    {
                        m_zoomBoxStart = m_zoomBoxEnd = e.Location;
                        m_zoomBoxShown = true;
                    }
                    if (OnLButtonDown != null)
                        OnLButtonDown(e.X, e.Y);
                    break;
                case MouseButtons.Right:
                    if (OnRButtonDown != null)
                        OnRButtonDown(e.X, e.Y);
                    break;
                case MouseButtons.Middle:
                    if (OnMButtonDown != null)
                        OnMButtonDown(e.X, e.Y);
                    break;
            }
        }

        private void HandleMouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (m_zoomBoxShown)
                    {
                        m_zoomBoxShown = false;
                        Invalidate();
                    }
                    if (OnLButtonUp != null)
                        OnLButtonUp(e.X, e.Y);
                    break;
                case MouseButtons.Right:
                    if (OnRButtonUp != null)
                        OnRButtonUp(e.X, e.Y);
                    break;
                case MouseButtons.Middle:
                    if (OnMButtonUp != null)
                        OnMButtonUp(e.X, e.Y);
                    break;
            }
        }

        private void HandleMouseMove(object sender, MouseEventArgs e)
        {
            if (m_zoomBoxShown)
            {
                m_zoomBoxEnd = e.Location;
                Invalidate();
            }
            _IPentaviewCtlEvents_OnMouseMoveEventHandler handler = OnMouseMove;
            if (handler != null)
                handler(e.X, e.Y);
        }

        private void HandleMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && OnLDblClk != null)
                OnLDblClk(e.X, e.Y);
            else if (e.Button == MouseButtons.Right && OnRDblClk != null)
                OnRDblClk(e.X, e.Y);
            else if (e.Button == MouseButtons.Middle && OnMDblClk != null)
                OnMDblClk(e.X, e.Y);
        }

        /// <summary>Raised as the window message carries it: the delta in wParam's high word, the screen position in lParam.</summary>
        private void HandleMouseWheel(object sender, MouseEventArgs e)
        {
            _IPentaviewCtlEvents_OnMouseWheelEventHandler handler = OnMouseWheel;
            if (handler == null)
                return;
            Point screen = PointToScreen(e.Location);
            int buttons = ((MouseButtons & MouseButtons.Left) != 0 ? 1 : 0) | ((MouseButtons & MouseButtons.Right) != 0 ? 2 : 0)
                | ((MouseButtons & MouseButtons.Middle) != 0 ? 0x10 : 0);
            handler((e.Delta << 16) | buttons, (screen.Y << 16) | (screen.X & 0xFFFF));
        }

        private void HandleMouseLeave(object sender, EventArgs e)
        {
            _IPentaviewCtlEvents_OnMouseLeaveEventHandler handler = OnMouseLeave;
            if (handler != null)
                handler();
        }

        /// <summary>Tab is the control's own key, as the arrows are the dialog's.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) == Keys.Tab || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Like the control's own window, it takes its keys itself and raises them as its events, so that
        /// the form's key preview does not see them twice.
        /// </summary>
        protected override bool ProcessKeyMessage(ref Message m)
        {
            int msg = m.Msg;
            if (msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN)
            {
                _IPentaviewCtlEvents_OnKeyDownEventHandler handler = OnKeyDown;
                if (handler != null)
                {
                    handler((int)(long)m.WParam, (int)(long)m.LParam);
                    return true;
                }
            }
            else if (msg == WM_KEYUP || msg == WM_SYSKEYUP)
            {
                _IPentaviewCtlEvents_OnKeyUpEventHandler handler = OnKeyUp;
                if (handler != null)
                {
                    handler((int)(long)m.WParam, (int)(long)m.LParam);
                    return true;
                }
            }
            return base.ProcessKeyMessage(ref m);
        }

        private void GroundPointMoved(double x, double y, double z, bool adjusted)
        {
            Invalidate();
            _IPentaviewCtlEvents_GroundCoordChangedEventHandler handler = GroundCoordChanged;
            if (handler != null)
                handler(x, y, z);
        }

        #endregion

        #region Panes and the ground, image and screen mapping

        private List<Pane> Panes()
        {
            Rectangle all = ClientRectangle;
            List<Pane> panes = new List<Pane>();
            int halfWidth = all.Width / 2, halfHeight = all.Height / 2;
            switch (m_layout)
            {
                case PentaviewLayout.PL_STEREO:
                    panes.Add(new Pane { Bounds = all, Left = true, Right = true });
                    break;
                case PentaviewLayout.PL_FULL:
                    panes.Add(new Pane { Bounds = new Rectangle(all.X, all.Y, all.Width, halfHeight), Left = true, Right = true });
                    panes.Add(new Pane { Bounds = new Rectangle(all.X, all.Y + halfHeight, halfWidth, all.Height - halfHeight), Left = true });
                    panes.Add(new Pane { Bounds = new Rectangle(all.X + halfWidth, all.Y + halfHeight, all.Width - halfWidth, all.Height - halfHeight), Right = true });
                    break;
                case PentaviewLayout.PL_SPLIT:
                    panes.Add(new Pane { Bounds = new Rectangle(all.X, all.Y, halfWidth, all.Height), Left = true });
                    panes.Add(new Pane { Bounds = new Rectangle(all.X + halfWidth, all.Y, all.Width - halfWidth, all.Height), Right = true });
                    break;
                case PentaviewLayout.PL_LEFTMONO:
                    panes.Add(new Pane { Bounds = all, Left = true });
                    break;
                case PentaviewLayout.PL_RIGHTMONO:
                    panes.Add(new Pane { Bounds = all, Right = true });
                    break;
            }
            return panes;
        }

        private Pane FindPane(bool left, bool right)
        {
            foreach (Pane pane in Panes())
            {
                if (pane.Left == left && pane.Right == right)
                    return pane;
            }
            return null;
        }

        private Pane PaneAt(int x, int y)
        {
            foreach (Pane pane in Panes())
            {
                if (pane.Bounds.Contains(x, y))
                    return pane;
            }
            return null;
        }

        /// <summary>The first pane, where the view's scale, extent and screen coordinates are measured.</summary>
        private Pane MainPane()
        {
            List<Pane> panes = Panes();
            return panes.Count > 0 ? panes[0] : null;
        }

        /// <summary>The image a pane is measured on: its left image if loaded, else its right image.</summary>
        private Eye MainEye(Pane pane)
        {
            if (pane.Left && m_left.Loaded)
                return m_left;
            if (pane.Right && m_right.Loaded)
                return m_right;
            return null;
        }

        private static PointF Middle(Rectangle r)
        {
            return new PointF(r.X + r.Width / 2f, r.Y + r.Height / 2f);
        }

        /// <summary>Ground distance of one image pixel, at the view centre.</summary>
        private static double EyePixelSize(Eye eye, double z)
        {
            double x0, y0, x1, y1, x2, y2;
            eye.Geometry.ImageToGround(0, 0, z, out x0, out y0);
            eye.Geometry.ImageToGround(1, 0, z, out x1, out y1);
            eye.Geometry.ImageToGround(0, 1, z, out x2, out y2);
            double size = Math.Sqrt(Math.Abs((x1 - x0) * (y2 - y0) - (y1 - y0) * (x2 - x0)));
            return size > 0 ? size : 1;
        }

        private double GroundPixelSize()
        {
            Pane pane = MainPane();
            Eye eye = pane == null ? null : MainEye(pane);
            return eye == null ? 0 : EyePixelSize(eye, m_centerZ);
        }

        private static RectangleF GroundExtent(Eye eye, double z)
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (PointF corner in new PointF[] { new PointF(0, 0), new PointF(eye.Geometry.Width, 0), new PointF(0, eye.Geometry.Height), new PointF(eye.Geometry.Width, eye.Geometry.Height) })
            {
                double x, y;
                eye.Geometry.ImageToGround(corner.X, corner.Y, z, out x, out y);
                minX = Math.Min(minX, x);
                minY = Math.Min(minY, y);
                maxX = Math.Max(maxX, x);
                maxY = Math.Max(maxY, y);
            }
            return RectangleF.FromLTRB((float)minX, (float)minY, (float)maxX, (float)maxY);
        }

        /// <summary>Screen scale of one ground unit with north up: the pane's main image sets it for both images.</summary>
        private double GroundScale(Pane pane)
        {
            Eye eye = MainEye(pane);
            return m_scale / (eye == null ? 1 : EyePixelSize(eye, m_centerZ));
        }

        /// <summary>The image pixel at the view centre.</summary>
        private void CenterPixel(Eye eye, out double column, out double row)
        {
            eye.Geometry.GroundToImage(m_centerX, m_centerY, m_centerZ, out column, out row);
        }

        private double Shift(Pane pane, Eye eye)
        {
            if (!(pane.Left && pane.Right))
                return 0;
            return eye == m_left ? m_leftShift : m_rightShift;
        }

        private PointF ImageToScreen(Pane pane, Eye eye, double column, double row)
        {
            PointF middle = Middle(pane.Bounds);
            if (m_northUp)
            {
                double x, y;
                eye.Geometry.ImageToGround(column, row, m_centerZ, out x, out y);
                double k = GroundScale(pane);
                return new PointF((float)(middle.X + k * (x - m_centerX) + Shift(pane, eye)), (float)(middle.Y - k * (y - m_centerY)));
            }
            double c0, r0;
            CenterPixel(eye, out c0, out r0);
            return new PointF((float)(middle.X + m_scale * (column - c0) + Shift(pane, eye)), (float)(middle.Y + m_scale * (row - r0)));
        }

        private void ScreenToImage(Pane pane, Eye eye, double sx, double sy, double z, out double column, out double row)
        {
            PointF middle = Middle(pane.Bounds);
            sx -= Shift(pane, eye);
            if (m_northUp)
            {
                double k = GroundScale(pane);
                eye.Geometry.GroundToImage(m_centerX + (sx - middle.X) / k, m_centerY - (sy - middle.Y) / k, z, out column, out row);
                return;
            }
            double c0, r0;
            CenterPixel(eye, out c0, out r0);
            column = c0 + (sx - middle.X) / m_scale;
            row = r0 + (sy - middle.Y) / m_scale;
        }

        /// <summary>
        /// The screen position of a ground point in a pane, through the given image. With inImageOnly a point
        /// outside that image is not mapped.
        /// </summary>
        private bool GroundToScreen(Pane pane, Eye eye, double x, double y, double z, bool inImageOnly, out PointF p)
        {
            p = new PointF(float.NaN, float.NaN);
            if (eye == null)
                return false;
            double column, row;
            bool inside = eye.Geometry.GroundToImage(x, y, z, out column, out row);
            if (inImageOnly && !inside)
                return false;
            if (m_northUp)
            {
                PointF middle = Middle(pane.Bounds);
                double k = GroundScale(pane);
                p = new PointF((float)(middle.X + k * (x - m_centerX) + Shift(pane, eye)), (float)(middle.Y - k * (y - m_centerY)));
            }
            else
            {
                p = ImageToScreen(pane, eye, column, row);
            }
            return true;
        }

        private bool ScreenToGround(Pane pane, int sx, int sy, double z, out double x, out double y)
        {
            x = y = 0;
            Eye eye = MainEye(pane);
            if (eye == null)
                return false;
            if (m_northUp)
            {
                PointF middle = Middle(pane.Bounds);
                double k = GroundScale(pane);
                x = m_centerX + (sx - Shift(pane, eye) - middle.X) / k;
                y = m_centerY - (sy - middle.Y) / k;
                return true;
            }
            double column, row;
            ScreenToImage(pane, eye, sx, sy, z, out column, out row);
            eye.Geometry.ImageToGround(column, row, z, out x, out y);
            return true;
        }

        #endregion

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            foreach (Pane pane in Panes())
            {
                if (pane.Bounds.Width <= 0 || pane.Bounds.Height <= 0)
                    continue;
                GraphicsState state = g.Save();
                g.SetClip(pane.Bounds);
                DrawImages(g, pane);
                DrawDrawables(g, pane);
                DrawCursors(g, pane);
                g.Restore(state);
            }
            using (Pen divider = new Pen(Color.DimGray))
            {
                foreach (Pane pane in Panes())
                {
                    if (pane.Bounds != ClientRectangle)
                        g.DrawRectangle(divider, pane.Bounds.X, pane.Bounds.Y, pane.Bounds.Width - 1, pane.Bounds.Height - 1);
                }
            }
            if (m_zoomBoxShown)
                DrawZoomBox(g);
            base.OnPaint(e);
        }

        private void DrawImages(Graphics g, Pane pane)
        {
            bool left = pane.Left && m_left.Shown && m_left.Bitmap != null;
            bool right = pane.Right && m_right.Shown && m_right.Bitmap != null;
            if (left && right)
            {
                DrawAnaglyph(g, pane);
            }
            else if (left || right)
            {
                Eye eye = left ? m_left : m_right;
                DrawEye(g, pane, eye, ColourMatrix(eye, pane, null));
            }
        }

        /// <summary>The left image into the red channel, the right one into green and blue (swapped when inverted).</summary>
        private void DrawAnaglyph(Graphics g, Pane pane)
        {
            Rectangle b = pane.Bounds;
            using (Bitmap red = new Bitmap(b.Width, b.Height, PixelFormat.Format32bppArgb))
            using (Bitmap cyan = new Bitmap(b.Width, b.Height, PixelFormat.Format32bppArgb))
            {
                Eye redEye = m_invertStereo ? m_right : m_left;
                Eye cyanEye = m_invertStereo ? m_left : m_right;
                using (Graphics gr = Graphics.FromImage(red))
                {
                    gr.Clear(Color.Black);
                    gr.TranslateTransform(-b.X, -b.Y);
                    DrawEye(gr, pane, redEye, ColourMatrix(redEye, pane, new bool[] { true, false, false }));
                }
                using (Graphics gc = Graphics.FromImage(cyan))
                {
                    gc.Clear(Color.Black);
                    gc.TranslateTransform(-b.X, -b.Y);
                    DrawEye(gc, pane, cyanEye, ColourMatrix(cyanEye, pane, new bool[] { false, true, true }));
                }
                Rectangle all = new Rectangle(0, 0, b.Width, b.Height);
                BitmapData rd = red.LockBits(all, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                BitmapData cd = cyan.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] rp = new int[b.Width], cp = new int[b.Width];
                for (int y = 0; y < b.Height; y++)
                {
                    IntPtr rRow = new IntPtr(rd.Scan0.ToInt64() + (long)y * rd.Stride);
                    IntPtr cRow = new IntPtr(cd.Scan0.ToInt64() + (long)y * cd.Stride);
                    Marshal.Copy(rRow, rp, 0, b.Width);
                    Marshal.Copy(cRow, cp, 0, b.Width);
                    for (int x = 0; x < b.Width; x++)
                        rp[x] = unchecked((int)0xFF000000) | (rp[x] & 0xFF0000) | (cp[x] & 0xFFFF);
                    Marshal.Copy(rp, 0, rRow, b.Width);
                }
                red.UnlockBits(rd);
                cyan.UnlockBits(cd);
                g.DrawImageUnscaled(red, b.X, b.Y);
            }
        }

        /// <summary>Draws the visible part of an image through a world transform onto its corners on the screen.</summary>
        private void DrawEye(Graphics g, Pane pane, Eye eye, ColorMatrix matrix)
        {
            Rectangle source = VisibleSource(pane, eye);
            if (source.Width <= 0 || source.Height <= 0)
                return;
            PointF[] corners = new PointF[] {
                ImageToScreen(pane, eye, source.Left, source.Top),
                ImageToScreen(pane, eye, source.Right, source.Top),
                ImageToScreen(pane, eye, source.Left, source.Bottom) };
            GraphicsState state = g.Save();
            using (ImageAttributes attributes = new ImageAttributes())
            using (Matrix toScreen = new Matrix(source, corners))
            {
                attributes.SetColorMatrix(matrix);
                g.InterpolationMode = m_scale >= 1 ? InterpolationMode.NearestNeighbor : InterpolationMode.Bilinear;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.MultiplyTransform(toScreen);
                g.DrawImage(eye.Bitmap, source, source.X, source.Y, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            g.Restore(state);
        }

        /// <summary>The part of an image that falls in a pane, in image pixels (one pixel more on each side).</summary>
        private Rectangle VisibleSource(Pane pane, Eye eye)
        {
            Rectangle b = pane.Bounds;
            double minC = double.MaxValue, minR = double.MaxValue, maxC = double.MinValue, maxR = double.MinValue;
            foreach (Point corner in new Point[] { b.Location, new Point(b.Right, b.Top), new Point(b.Left, b.Bottom), new Point(b.Right, b.Bottom) })
            {
                double column, row;
                ScreenToImage(pane, eye, corner.X, corner.Y, m_centerZ, out column, out row);
                minC = Math.Min(minC, column);
                minR = Math.Min(minR, row);
                maxC = Math.Max(maxC, column);
                maxR = Math.Max(maxR, row);
            }
            if (double.IsNaN(minC) || double.IsNaN(minR) || double.IsNaN(maxC) || double.IsNaN(maxR))
                return Rectangle.Empty;
            int left = (int)Math.Max(0, Math.Floor(minC) - 1), top = (int)Math.Max(0, Math.Floor(minR) - 1);
            int right = (int)Math.Min(eye.Bitmap.Width, Math.Ceiling(maxC) + 1), bottom = (int)Math.Min(eye.Bitmap.Height, Math.Ceiling(maxR) + 1);
            return right > left && bottom > top ? Rectangle.FromLTRB(left, top, right, bottom) : Rectangle.Empty;
        }

        /// <summary>
        /// Stretch, then contrast around the middle grey, then brightness as an offset; into the given channels
        /// as grey when channels are given, in colour otherwise.
        /// </summary>
        private ColorMatrix ColourMatrix(Eye eye, Pane pane, bool[] channels)
        {
            float[] scale = { 1, 1, 1 }, offset = { 0, 0, 0 };
            if (m_rasterStretchType != 0)
            {
                if (eye.StretchMin == null || (m_localStretch && !m_stretchLocked))
                    MeasureStretch(eye, m_localStretch ? VisibleSource(pane, eye) : new Rectangle(0, 0, eye.Bitmap.Width, eye.Bitmap.Height));
                for (int c = 0; c < 3; c++)
                {
                    float range = eye.StretchMax[c] - eye.StretchMin[c];
                    if (range > 0)
                    {
                        scale[c] = 1 / range;
                        offset[c] = -eye.StretchMin[c] / range;
                    }
                }
            }
            float f = (float)Math.Pow(4, (eye.Contrast - 0.5) * 2);
            float shift = 0.5f - 0.5f * f + (float)(eye.Brightness - 0.5);
            ColorMatrix m = new ColorMatrix();
            float[] weights = { 0.299f, 0.587f, 0.114f };
            // A colour matrix maps a row (R, G, B, A, 1) to the output colour: m[input, output].
            if (channels == null)
            {
                for (int c = 0; c < 3; c++)
                {
                    m[c, c] = f * scale[c];
                    m[4, c] = f * offset[c] + shift;
                }
            }
            else
            {
                float grey = shift;
                for (int c = 0; c < 3; c++)
                    grey += weights[c] * f * offset[c];
                for (int output = 0; output < 3; output++)
                {
                    for (int input = 0; input < 3; input++)
                        m[input, output] = channels[output] ? weights[input] * f * scale[input] : 0;
                    m[4, output] = channels[output] ? grey : 0;
                }
            }
            m[3, 3] = 1;
            return m;
        }

        /// <summary>The darkest and brightest value of each channel over a grid of samples of the area.</summary>
        private static void MeasureStretch(Eye eye, Rectangle area)
        {
            float[] min = { 1, 1, 1 }, max = { 0, 0, 0 };
            if (area.Width > 0 && area.Height > 0)
            {
                const int samples = 48;
                for (int i = 0; i < samples; i++)
                {
                    for (int j = 0; j < samples; j++)
                    {
                        int x = Math.Min(eye.Bitmap.Width - 1, (int)(area.Left + (i + 0.5f) * area.Width / samples));
                        int y = Math.Min(eye.Bitmap.Height - 1, (int)(area.Top + (j + 0.5f) * area.Height / samples));
                        Color c = eye.Bitmap.GetPixel(x, y);
                        float[] v = { c.R / 255f, c.G / 255f, c.B / 255f };
                        for (int k = 0; k < 3; k++)
                        {
                            min[k] = Math.Min(min[k], v[k]);
                            max[k] = Math.Max(max[k], v[k]);
                        }
                    }
                }
            }
            eye.StretchMin = min;
            eye.StretchMax = max;
        }

        private void DrawDrawables(Graphics g, Pane pane)
        {
            Eye eye = MainEye(pane);
            if (eye == null)
                return;
            StandInGroundToScreen toScreen = delegate (double x, double y, double z)
            {
                PointF p;
                GroundToScreen(pane, eye, x, y, z, true, out p);
                return p;
            };
            List<object> drawables = new List<object>();
            foreach (IDvoLayer layer in m_layers)
            {
                if (layer.Enabled)
                    drawables.Add(layer);
            }
            drawables.AddRange(m_feedback.ToArray());
            foreach (object o in drawables)
            {
                IStandInDrawable drawable = o as IStandInDrawable;
                if (drawable == null)
                    continue;
                GraphicsState state = g.Save();
                drawable.Draw(g, toScreen);
                g.Restore(state);
            }
        }

        private void DrawCursors(Graphics g, Pane pane)
        {
            double x, y, z;
            GetGroundPoint(out x, out y, out z);
            if (pane.Left && pane.Right)
            {
                if (!m_showGroundCursor)
                    return;
                bool both = m_left.Shown && m_right.Shown;
                foreach (Eye eye in new Eye[] { m_left, m_right })
                {
                    PointF p;
                    if (!eye.Loaded || !GroundToScreen(pane, eye, x, y, z, false, out p))
                        continue;
                    Color colour = !both ? m_cursorColor : ((eye == m_left) != m_invertStereo ? Color.Red : Color.Cyan);
                    DrawCursor(g, p, colour);
                }
                return;
            }
            Eye mono = pane.Left ? m_left : m_right;
            PointF q;
            if ((pane.Left ? m_showLeftCursor : m_showRightCursor) && mono.Loaded && GroundToScreen(pane, mono, x, y, z, false, out q))
                DrawCursor(g, q, m_cursorColor);
        }

        private void DrawCursor(Graphics g, PointF p, Color colour)
        {
            float half = (float)Math.Max(2, m_cursorSize / 2);
            float gap = half / 3;
            float dot = Math.Max(2, m_cursorThickness * 1.5f);
            bool open = m_cursorShape == dvoCursorTypes.CT_OPENCROSS || m_cursorShape == dvoCursorTypes.CT_OPENCROSSWITHDOT
                || m_cursorShape == dvoCursorTypes.CT_OPENXCROSS || m_cursorShape == dvoCursorTypes.CT_OPENXCROSSWITHDOT;
            bool diagonal = m_cursorShape == dvoCursorTypes.CT_XCROSS || m_cursorShape == dvoCursorTypes.CT_OPENXCROSS
                || m_cursorShape == dvoCursorTypes.CT_OPENXCROSSWITHDOT;
            bool withDot = m_cursorShape == dvoCursorTypes.CT_DOT || m_cursorShape == dvoCursorTypes.CT_OPENCROSSWITHDOT
                || m_cursorShape == dvoCursorTypes.CT_OPENXCROSSWITHDOT;
            using (Pen pen = new Pen(colour, m_cursorThickness))
            using (Brush brush = new SolidBrush(colour))
            {
                if (m_cursorShape != dvoCursorTypes.CT_DOT)
                {
                    float inner = open ? gap : 0;
                    for (int quadrant = 0; quadrant < 4; quadrant++)
                    {
                        double angle = (diagonal ? Math.PI / 4 : 0) + quadrant * Math.PI / 2;
                        float dx = (float)Math.Cos(angle), dy = (float)Math.Sin(angle);
                        g.DrawLine(pen, p.X + dx * inner, p.Y + dy * inner, p.X + dx * half, p.Y + dy * half);
                    }
                }
                if (withDot)
                    g.FillEllipse(brush, p.X - dot / 2, p.Y - dot / 2, dot, dot);
                else if (m_cursorShape > dvoCursorTypes.CT_OPENXCROSSWITHDOT)
                    g.DrawEllipse(pen, p.X - gap, p.Y - gap, 2 * gap, 2 * gap);
            }
        }

        private void DrawZoomBox(Graphics g)
        {
            Rectangle box = Rectangle.FromLTRB(Math.Min(m_zoomBoxStart.X, m_zoomBoxEnd.X), Math.Min(m_zoomBoxStart.Y, m_zoomBoxEnd.Y),
                Math.Max(m_zoomBoxStart.X, m_zoomBoxEnd.X), Math.Max(m_zoomBoxStart.Y, m_zoomBoxEnd.Y));
            using (Pen pen = new Pen(m_zoomBoxColor, Math.Max((byte)1, m_zoomBoxLineWidth)))
            {
                if (m_zoomBoxStipplePattern != 0xFFFF)
                    pen.DashStyle = DashStyle.Dash;
                g.DrawRectangle(pen, box);
            }
        }

        private static int ToByte(double fraction)
        {
            return (int)Math.Round(Math.Max(0, Math.Min(1, fraction)) * 255);
        }

        #endregion
    }
}
