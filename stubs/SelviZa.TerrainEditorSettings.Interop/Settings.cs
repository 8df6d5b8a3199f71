// Stand-in for the terrain editor's settings type library (SelviZa.TerrainEditorSettings.Interop): the
// selection, edit and rendering settings as plain property bags. One object of a kind implements every
// version of its interface that the terrain editor casts to; the rendering settings keep two sets of
// values, one for the working DTM and one for the reference DTM, switched by IsRef.
namespace SelviZa.TerrainEditorSettings.Interop
{
    using System.Runtime.InteropServices;

    /// <summary>The shape of new breaklines; the three spellings of each value are the ones the callers use.</summary>
    public enum SHAPE
    {
        HARD = 0,
        SHAPE_HARD = 0,
        HARD_BL = 0,
        SOFT = 1,
        SHAPE_SOFT = 1,
        SOFT_BL = 1,
    }

    /// <summary>Declared by the type library; nothing reads it.</summary>
    public class TOPEAInfo
    {
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A01")]
    public interface ISelectionSettings
    {
        /// <summary>Pick distance in ground units.</summary>
        double Tolerance { get; set; }
        /// <summary>Points 0, breaklines 1, both 2.</summary>
        int ElementType { get; set; }
        /// <summary>New 0, add 1, subtract 2.</summary>
        int SelectionType { get; set; }
        /// <summary>Breaklines crossing an area: include 0, exclude 1, clip 2.</summary>
        int IntersectingSelectionType { get; set; }
        /// <summary>COLORREF, red in the low byte.</summary>
        uint SelectionColor { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A02")]
    public interface IEditSettings
    {
        bool DeleteAdjacentVertices { get; set; }
        double DeleteAdjBufferDistance { get; set; }
        bool DensifyBreaklines { get; set; }
        double DensifyMaxVertexSpacing { get; set; }
        short FeatureCodeNewBkLines { get; set; }
        short FeatureCodeNewPts { get; set; }
        int undoLimitPref { get; set; }
        SHAPE SHAPE { get; set; }
        bool AddAsClosedBreaklines { get; set; }
        bool DigitizeBreaklineInStream { get; set; }
        double StreamMinDistance { get; set; }
        double StreamMaxDistance { get; set; }
        /// <summary>Turn angle in degrees.</summary>
        double StreamAngle { get; set; }
        int GeomorphicEditType { get; set; }
        double GeomorphicInterpDist { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A03")]
    public interface IEditSettings2 : IEditSettings
    {
        bool TerrainFollowingEnabled { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A04")]
    public interface IEditSettings3 : IEditSettings2
    {
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A05")]
    public interface IEditSettings4 : IEditSettings3
    {
        bool EnableFeathering { get; set; }
        double FeatheringDistance { get; set; }
        /// <summary>Linear 1, convex 2, concave 3.</summary>
        int FeatheringType { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A06")]
    public interface IRenderingSettings
    {
        int Points_ColorSource { get; set; }
        uint Points_CustomColor { get; set; }
        int Points_Symbol { get; set; }
        int Points_SymbolSize { get; set; }
        uint Breakline_SegmentColor { get; set; }
        int Breakline_SegmentStyle { get; set; }
        int Breakline_SegmentWeight { get; set; }
        uint Breakline_VertexColor { get; set; }
        int Breakline_VertexSize { get; set; }
        int Breakline_VertexSymbol { get; set; }
        uint Mesh_Color { get; set; }
        int Mesh_LineStyle { get; set; }
        int Mesh_LineWeight { get; set; }
        int Contour_ColorSource { get; set; }
        uint Contour_CustomColor { get; set; }
        int Contour_IndexLineStyle { get; set; }
        int Contour_IndexLineWeight { get; set; }
        int Contour_IntermedLineStyle { get; set; }
        int Contour_IntermedLineWeight { get; set; }
        double Contour_Interval { get; set; }
        double Contour_RootHeight { get; set; }
        uint IndexContour_CustomColor { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A07")]
    public interface IRenderingSettings2 : IRenderingSettings
    {
        bool SmoothOn { get; set; }
        double PyramidThreshold { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A08")]
    public interface IRenderingSettings3 : IRenderingSettings2
    {
        /// <summary>Switches every rendering value between the working and the reference set.</summary>
        bool IsRef { get; set; }
        bool ShowPointsLayer { get; set; }
        bool ShowMeshLayer { get; set; }
        bool ShowBreaklinesLayer { get; set; }
        bool ShowContoursLayer { get; set; }
        bool ShowImageLayer { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A09")]
    public interface IRenderingSettings4 : IRenderingSettings3
    {
        bool Breakline_EnableAntialiasing { get; set; }
        bool Mesh_EnableAntialiasing { get; set; }
        bool Contour_EnableAntialiasing { get; set; }
    }

    [Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A0A")]
    public interface IRenderingSettings5 : IRenderingSettings4
    {
        bool RenderPointsAtAllScales { get; set; }
        bool RenderBLAtAllScales { get; set; }
        bool RenderMeshAtAllScales { get; set; }
        bool RenderContourAtAllScales { get; set; }
        double PointRenderZoomInScale { get; set; }
        double PointRenderZoomOutScale { get; set; }
        double BLRenderZoomInScale { get; set; }
        double BLRenderZoomOutScale { get; set; }
        double MeshRenderZoomInScale { get; set; }
        double MeshRenderZoomOutScale { get; set; }
        double ContourRenderZoomInScale { get; set; }
        double ContourRenderZoomOutScale { get; set; }
    }

    [ComImport, Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A11"), CoClass(typeof(SelectionSettingsClass))]
    public interface SelectionSettings : ISelectionSettings
    {
    }

    public class SelectionSettingsClass : SelectionSettings
    {
        public double Tolerance { get; set; } = 2.0;
        public int ElementType { get; set; }
        public int SelectionType { get; set; }
        public int IntersectingSelectionType { get; set; }
        public uint SelectionColor { get; set; } = 0x0000FFFF;
    }

    [ComImport, Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A12"), CoClass(typeof(EditSettingsClass))]
    public interface EditSettings : IEditSettings4
    {
    }

    public class EditSettingsClass : EditSettings
    {
        public bool DeleteAdjacentVertices { get; set; }
        public double DeleteAdjBufferDistance { get; set; } = 1.0;
        public bool DensifyBreaklines { get; set; }
        public double DensifyMaxVertexSpacing { get; set; } = 10.0;
        public short FeatureCodeNewBkLines { get; set; }
        public short FeatureCodeNewPts { get; set; }
        public int undoLimitPref { get; set; } = 1000;
        public SHAPE SHAPE { get; set; } = SHAPE.HARD;
        public bool AddAsClosedBreaklines { get; set; }
        public bool DigitizeBreaklineInStream { get; set; }
        public double StreamMinDistance { get; set; } = 1.0;
        public double StreamMaxDistance { get; set; } = 10.0;
        public double StreamAngle { get; set; } = 30.0;
        public int GeomorphicEditType { get; set; }
        public double GeomorphicInterpDist { get; set; } = 10.0;
        public bool TerrainFollowingEnabled { get; set; }
        public bool EnableFeathering { get; set; }
        public double FeatheringDistance { get; set; } = 5.0;
        public int FeatheringType { get; set; } = 1;
    }

    [ComImport, Guid("5B0F7C0E-2C61-4E0B-9A44-0E3E1B6D2A13"), CoClass(typeof(RenderingSettingsClass))]
    public interface RenderingSettings : IRenderingSettings5
    {
    }

    public class RenderingSettingsClass : RenderingSettings
    {
        /// <summary>One set of rendering values; the settings object holds one for each kind of DTM.</summary>
        private class Values
        {
            public int Points_ColorSource = 1;
            public uint Points_CustomColor = 0x0000FF00;
            public int Points_Symbol;
            public int Points_SymbolSize = 3;
            public uint Breakline_SegmentColor = 0x000000FF;
            public int Breakline_SegmentStyle;
            public int Breakline_SegmentWeight = 1;
            public uint Breakline_VertexColor = 0x000000FF;
            public int Breakline_VertexSize = 3;
            public int Breakline_VertexSymbol;
            public uint Mesh_Color = 0x00808080;
            public int Mesh_LineStyle;
            public int Mesh_LineWeight = 1;
            public int Contour_ColorSource = 1;
            public uint Contour_CustomColor = 0x00004080;
            public int Contour_IndexLineStyle;
            public int Contour_IndexLineWeight = 2;
            public int Contour_IntermedLineStyle;
            public int Contour_IntermedLineWeight = 1;
            public double Contour_Interval = 1.0;
            public double Contour_RootHeight;
            public uint IndexContour_CustomColor = 0x00002050;
            public bool SmoothOn;
            public double PyramidThreshold = 10000;
            public bool ShowPointsLayer = true;
            public bool ShowMeshLayer;
            public bool ShowBreaklinesLayer = true;
            public bool ShowContoursLayer;
            public bool ShowImageLayer = true;
            public bool Breakline_EnableAntialiasing;
            public bool Mesh_EnableAntialiasing;
            public bool Contour_EnableAntialiasing;
            public bool RenderPointsAtAllScales = true;
            public bool RenderBLAtAllScales = true;
            public bool RenderMeshAtAllScales = true;
            public bool RenderContourAtAllScales = true;
            public double PointRenderZoomInScale;
            public double PointRenderZoomOutScale;
            public double BLRenderZoomInScale;
            public double BLRenderZoomOutScale;
            public double MeshRenderZoomInScale;
            public double MeshRenderZoomOutScale;
            public double ContourRenderZoomInScale;
            public double ContourRenderZoomOutScale;
        }

        private readonly Values working = new Values();
        private readonly Values reference = new Values();
        private Values v;

        public RenderingSettingsClass()
        {
            v = working;
        }

        public bool IsRef
        {
            get { return v == reference; }
            set { v = value ? reference : working; }
        }

        public int Points_ColorSource { get { return v.Points_ColorSource; } set { v.Points_ColorSource = value; } }
        public uint Points_CustomColor { get { return v.Points_CustomColor; } set { v.Points_CustomColor = value; } }
        public int Points_Symbol { get { return v.Points_Symbol; } set { v.Points_Symbol = value; } }
        public int Points_SymbolSize { get { return v.Points_SymbolSize; } set { v.Points_SymbolSize = value; } }
        public uint Breakline_SegmentColor { get { return v.Breakline_SegmentColor; } set { v.Breakline_SegmentColor = value; } }
        public int Breakline_SegmentStyle { get { return v.Breakline_SegmentStyle; } set { v.Breakline_SegmentStyle = value; } }
        public int Breakline_SegmentWeight { get { return v.Breakline_SegmentWeight; } set { v.Breakline_SegmentWeight = value; } }
        public uint Breakline_VertexColor { get { return v.Breakline_VertexColor; } set { v.Breakline_VertexColor = value; } }
        public int Breakline_VertexSize { get { return v.Breakline_VertexSize; } set { v.Breakline_VertexSize = value; } }
        public int Breakline_VertexSymbol { get { return v.Breakline_VertexSymbol; } set { v.Breakline_VertexSymbol = value; } }
        public uint Mesh_Color { get { return v.Mesh_Color; } set { v.Mesh_Color = value; } }
        public int Mesh_LineStyle { get { return v.Mesh_LineStyle; } set { v.Mesh_LineStyle = value; } }
        public int Mesh_LineWeight { get { return v.Mesh_LineWeight; } set { v.Mesh_LineWeight = value; } }
        public int Contour_ColorSource { get { return v.Contour_ColorSource; } set { v.Contour_ColorSource = value; } }
        public uint Contour_CustomColor { get { return v.Contour_CustomColor; } set { v.Contour_CustomColor = value; } }
        public int Contour_IndexLineStyle { get { return v.Contour_IndexLineStyle; } set { v.Contour_IndexLineStyle = value; } }
        public int Contour_IndexLineWeight { get { return v.Contour_IndexLineWeight; } set { v.Contour_IndexLineWeight = value; } }
        public int Contour_IntermedLineStyle { get { return v.Contour_IntermedLineStyle; } set { v.Contour_IntermedLineStyle = value; } }
        public int Contour_IntermedLineWeight { get { return v.Contour_IntermedLineWeight; } set { v.Contour_IntermedLineWeight = value; } }
        public double Contour_Interval { get { return v.Contour_Interval; } set { v.Contour_Interval = value; } }
        public double Contour_RootHeight { get { return v.Contour_RootHeight; } set { v.Contour_RootHeight = value; } }
        public uint IndexContour_CustomColor { get { return v.IndexContour_CustomColor; } set { v.IndexContour_CustomColor = value; } }
        public bool SmoothOn { get { return v.SmoothOn; } set { v.SmoothOn = value; } }
        public double PyramidThreshold { get { return v.PyramidThreshold; } set { v.PyramidThreshold = value; } }
        public bool ShowPointsLayer { get { return v.ShowPointsLayer; } set { v.ShowPointsLayer = value; } }
        public bool ShowMeshLayer { get { return v.ShowMeshLayer; } set { v.ShowMeshLayer = value; } }
        public bool ShowBreaklinesLayer { get { return v.ShowBreaklinesLayer; } set { v.ShowBreaklinesLayer = value; } }
        public bool ShowContoursLayer { get { return v.ShowContoursLayer; } set { v.ShowContoursLayer = value; } }
        public bool ShowImageLayer { get { return v.ShowImageLayer; } set { v.ShowImageLayer = value; } }
        public bool Breakline_EnableAntialiasing { get { return v.Breakline_EnableAntialiasing; } set { v.Breakline_EnableAntialiasing = value; } }
        public bool Mesh_EnableAntialiasing { get { return v.Mesh_EnableAntialiasing; } set { v.Mesh_EnableAntialiasing = value; } }
        public bool Contour_EnableAntialiasing { get { return v.Contour_EnableAntialiasing; } set { v.Contour_EnableAntialiasing = value; } }
        public bool RenderPointsAtAllScales { get { return v.RenderPointsAtAllScales; } set { v.RenderPointsAtAllScales = value; } }
        public bool RenderBLAtAllScales { get { return v.RenderBLAtAllScales; } set { v.RenderBLAtAllScales = value; } }
        public bool RenderMeshAtAllScales { get { return v.RenderMeshAtAllScales; } set { v.RenderMeshAtAllScales = value; } }
        public bool RenderContourAtAllScales { get { return v.RenderContourAtAllScales; } set { v.RenderContourAtAllScales = value; } }
        public double PointRenderZoomInScale { get { return v.PointRenderZoomInScale; } set { v.PointRenderZoomInScale = value; } }
        public double PointRenderZoomOutScale { get { return v.PointRenderZoomOutScale; } set { v.PointRenderZoomOutScale = value; } }
        public double BLRenderZoomInScale { get { return v.BLRenderZoomInScale; } set { v.BLRenderZoomInScale = value; } }
        public double BLRenderZoomOutScale { get { return v.BLRenderZoomOutScale; } set { v.BLRenderZoomOutScale = value; } }
        public double MeshRenderZoomInScale { get { return v.MeshRenderZoomInScale; } set { v.MeshRenderZoomInScale = value; } }
        public double MeshRenderZoomOutScale { get { return v.MeshRenderZoomOutScale; } set { v.MeshRenderZoomOutScale = value; } }
        public double ContourRenderZoomInScale { get { return v.ContourRenderZoomInScale; } set { v.ContourRenderZoomInScale = value; } }
        public double ContourRenderZoomOutScale { get { return v.ContourRenderZoomOutScale; } set { v.ContourRenderZoomOutScale = value; } }
    }
}
