// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the interfaces of the stereo display
// ActiveX control that 001's AxPentaviewCtl wraps, with the members that wrapper forwards. The control itself
// cannot be created under Mono; PentaviewCtlClass in PentaviewCtl.cs implements them in its place. Compiled
// into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface IPentaviewCtl
    {
        double ViewScale { get; set; }
        lclDisplayMouseMode MouseMode { get; set; }
        bool ClipToImageOverlap { get; set; }
        int RasterStretchType { get; set; }
        bool UseEpipolarCorrection { get; set; }
        bool InvertStereo { get; set; }
        double ScreenPixelSizeX { get; set; }
        double ScreenPixelSizeY { get; set; }
        string ScreenPixelSizeUnits { get; set; }
        double LeftImageShift { get; set; }
        double RightImageShift { get; set; }
        ISpatialReference SpatialReference { get; set; }
        IPointMgr GroundPointManager { get; }
        IDvoGPFeedback GroundPointFeedbackObject { get; set; }
        bool AutoCollectionEnabled { get; set; }
        bool EnableCollection { get; set; }
        lclCollectionMode CollectionMode { get; set; }
        bool ModifyYParallax { get; set; }
        double MapScale { get; set; }
        bool AutoRecenter { get; set; }
        void RemoveLayer(IDvoLayer layer);
        void AddLayer(IDvoLayer layer);
        void GroundToImage(bool useLeft, double x, double y, double z, out double l, out double s, out bool result);
        void RecenterGroundPoint();
        void CenterDisplayOnGroundPoint();
        void RemoveAllEsriFeatureLayers();
        void ResetButtonState();
        void InitializeSystemMouseTracker(ISystemMouseDevice mouseDevice, ISysMouseTrapper sysMouseTrapper);
        void GetGroundPointFromScreen(double startingz, int screenx, int screeny, out double groundx, out double groundy, out double groundz);
        void GroundPointBeyondEdge(double groundx, double groundy, double groundz, int buffer, out bool result);
        void RereadFeatureStyles(bool force);
        void RemoveFeedback(IDvoFeedbackObject pFeedback);
        void WarpCursorToGround(double x, double y, double z);
        void GroundPointNearEdge(double x, double y, double z, int buffer, out bool result);
        void ConvertGroundToScreen(double x, double y, double z, out int sx, out int sy);
        void GetGroundPointFromCursor(double startingz, out double x, out double y, out double z);
        void GetGraphicsInformation(out string graphicsInfo);
        void GetScreenInformation(out string screenInfo);
        void FitDataToDisplay();
        void GetStereoLayerList(out IDvoEnumLayers layerList);
        void GetMonoLayerList(out IDvoEnumLayers leftLayerList, out IDvoEnumLayers rightLayerList);
        IPolygon GetCurrentGroundExtent();
        void GetActiveWindow(out int hWnd);
        void GetMotionAxes(out double xx, out double xy, out double xz, out double yx, out double yy, out double yz, out double zx, out double zy, out double zz);
        void GetStereoLayers(out IDvoLayer pLeft, out IDvoLayer pRight);
        void GetMonoLayers(out IDvoLayer pLeft, out IDvoLayer pRight);
        void GetGroundPoint(out double x, out double y, out double z);
        void PutGroundPoint(double x, double y, double z);
        void ClearDisplay();
        void SetActiveImagePair(IImagePair pImagePair, IRaster pLeftImage, IRaster pRightImage);
        void SetActiveImagePairPreserveView(IImagePair pImagePair, IRaster pLeftImage, IRaster pRightImage);
        void SetActiveImagePairAndGP(IImagePair pImagePair, IRaster pLeftImage, IRaster pRightImage, double x, double y, double z, double scale);
        void UpdateDisplay();
        void SetGPCursorProps(dvoCursorTypes shape, int thickness, double size, double r, double g, double b);
        void GetGPCursorProps(ref dvoCursorTypes shape, ref int thickness, ref double size, ref double r, ref double g, ref double b);
        void ClearFeedbackList();
        void AddFeedback(IDvoFeedbackObject pFeedback);
        void SetMapExtent(IEnvelope pMapExtent);
        void SetStereoLayout(PentaviewLayout layout);
        PentaviewLayout GetStereoLayout();
    }

    public partial interface IPentaviewCtl4
    {
        void SetBackgroundRGB(byte red, byte green, byte blue);
        void GetBackgroundRGB(out byte red, out byte green, out byte blue);
    }

    public partial interface IPentaviewCtl7
    {
        void SetZoomBoxRGB(byte r, byte g, byte b);
        void GetZoomBoxRGB(out byte r, out byte g, out byte b);
        byte ZoomBoxLineWidth { get; set; }
        byte ZoomBoxStippleFactor { get; set; }
        ushort ZoomBoxStipplePattern { get; set; }
        bool ZoomBoxXOR { get; set; }
    }

    public partial interface IPentaviewWindowBounds
    {
        void StereoBounds(out int x, out int y, out int height, out int width);
        void LeftMonoBounds(out int x, out int y, out int height, out int width);
        void RightMonoBounds(out int x, out int y, out int height, out int width);
    }
}
