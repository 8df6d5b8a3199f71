// Stand-in for the host's terrain layers (SelviZa.TALMETRA.Interop): the points, triangles, breaklines
// and contours of a terrain model as display layers. Each keeps its rendering settings and draws the
// model as it is now through the display stand-in's IStandInDrawable hook; selected elements take the
// selection colour. Colours are COLORREF values (red in the low byte, inverted alpha in the high byte).
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using NetTopologySuite.Geometries;

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5001")]
    public partial interface ITerrainLayer
    {
        /// <summary>True for a layer of the reference DTM.</summary>
        bool IsRef { get; set; }
        /// <summary>Drops what the layer keeps of the model, to draw it afresh.</summary>
        void InitGraphics(Mbr2D extent);
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5002")]
    public partial interface ITerrainPointsLayer : ITerrainLayer
    {
        TERRAIN_COLOR_SOURCE ColorSource { get; set; }
        uint CustomColor { get; set; }
        TERRAIN_VERTEX_DRAWING_STYLE Symbol { get; set; }
        /// <summary>Symbol size in pixels.</summary>
        int SymbolSize { get; set; }
        uint SelectionColor { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5003")]
    public partial interface ITerrainTrianglesLayer : ITerrainLayer
    {
        uint Color { get; set; }
        TERRAIN_LINE_STYLE LineStyle { get; set; }
        int LineWeight { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5004")]
    public partial interface ITerrainTrianglesLayer2 : ITerrainTrianglesLayer
    {
        bool EnableAntialiasing { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5005")]
    public partial interface ITerrainBreaklinesLayer : ITerrainLayer
    {
        uint SegmentColor { get; set; }
        TERRAIN_LINE_STYLE SegmentStyle { get; set; }
        int SegmentWeight { get; set; }
        uint VertexColor { get; set; }
        int VertexSize { get; set; }
        TERRAIN_VERTEX_DRAWING_STYLE VertexStyle { get; set; }
        uint SelectionColor { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5006")]
    public partial interface ITerrainBreaklinesLayer2 : ITerrainBreaklinesLayer
    {
        bool EnableAntialiasing { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5007")]
    public partial interface ITerrainContoursLayer : ITerrainLayer
    {
        TERRAIN_COLOR_SOURCE ColorSource { get; set; }
        double ContourInterval { get; set; }
        /// <summary>The height the contour levels are counted from.</summary>
        double rootHeight { get; set; }
        uint CustomColor { get; set; }
        /// <summary>The colour of every fifth (index) contour.</summary>
        uint IndexColor { get; set; }
        TERRAIN_LINE_STYLE IndexLineStyle { get; set; }
        int IndexLineWeight { get; set; }
        TERRAIN_LINE_STYLE IntermediateLineStyle { get; set; }
        int IntermediateLineWeight { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5008")]
    public partial interface ITerrainContoursLayer2 : ITerrainContoursLayer
    {
        bool SmoothOn { get; set; }
    }

    [Guid("C7D2E4A1-3F60-4B9E-8A15-7E4C2D9B5009")]
    public partial interface ITerrainContoursLayer3 : ITerrainContoursLayer2
    {
        bool EnableAntialiasing { get; set; }
    }

    /// <summary>What the terrain layers share: name, visibility, scale range and the drawing frame.</summary>
    public abstract class TerrainLayerBase : IDvoLayer, ITerrainLayer, IScaleDependantRendering, IStandInDrawable
    {
        internal readonly TerrainModelClass Model;
        private int zRangeVersion = -1;
        private double zMin, zMax;

        internal TerrainLayerBase(TerrainModelClass model)
        {
            Model = model;
            Enabled = true;
            RenderAtAllScales = true;
        }

        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool IsRef { get; set; }
        public bool RenderAtAllScales { get; set; }
        /// <summary>Scale denominator past which (zoomed further out) the layer is not drawn; 0 for none.</summary>
        public double DisableOutBeyond { get; set; }
        /// <summary>Scale denominator under which (zoomed further in) the layer is not drawn; 0 for none.</summary>
        public double DisableInBeyond { get; set; }
        public bool EnableAntialiasing { get; set; }

        public void InitGraphics(Mbr2D extent)
        {
            zRangeVersion = -1;
            Model.NotifyDataAdded();
        }

        public void Draw(Graphics g, StandInGroundToScreen toScreen)
        {
            if (!Enabled || !InScaleRange(toScreen))
                return;
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = EnableAntialiasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
            DrawLayer(g, toScreen);
            g.SmoothingMode = old;
        }

        internal abstract void DrawLayer(Graphics g, StandInGroundToScreen toScreen);

        /// <summary>The scale denominator of the view at 96 pixels an inch, ground units taken as metres.</summary>
        private bool InScaleRange(StandInGroundToScreen toScreen)
        {
            if (RenderAtAllScales || (DisableOutBeyond <= 0 && DisableInBeyond <= 0))
                return true;
            Envelope e = Model.Data.Extent();
            if (e.IsNull)
                return true;
            double cx = e.Centre.X, cy = e.Centre.Y, unit = Math.Max(e.Width, e.Height) / 100 + 1e-9;
            PointF a = toScreen(cx, cy, 0), b = toScreen(cx + unit, cy, 0);
            double pixels = Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
            if (double.IsNaN(pixels) || pixels == 0)
                return true;
            double scale = unit / pixels * 96 / 0.0254;
            if (DisableOutBeyond > 0 && scale > DisableOutBeyond)
                return false;
            if (DisableInBeyond > 0 && scale < DisableInBeyond)
                return false;
            return true;
        }

        internal static Color ToColor(uint colorRef)
        {
            return Color.FromArgb(255 - (int)((colorRef >> 24) & 0xFF), (int)(colorRef & 0xFF), (int)((colorRef >> 8) & 0xFF), (int)((colorRef >> 16) & 0xFF));
        }

        internal static Pen MakePen(Color c, int weight, TERRAIN_LINE_STYLE style)
        {
            Pen p = new Pen(c, Math.Max(1, weight));
            if (style == TERRAIN_LINE_STYLE.TERRAIN_DASHED_LINE)
                p.DashStyle = DashStyle.Dash;
            else if (style == TERRAIN_LINE_STYLE.TERRAIN_DOTTED_LINE)
                p.DashStyle = DashStyle.Dot;
            return p;
        }

        /// <summary>Blue for the lowest heights of the model through green to red for the highest.</summary>
        internal Color HeightColor(double z)
        {
            if (zRangeVersion != Model.Data.Version)
            {
                zMin = double.MaxValue;
                zMax = double.MinValue;
                foreach (CoordinateZ v in Model.Surface.Vertices)
                {
                    zMin = Math.Min(zMin, v.Z);
                    zMax = Math.Max(zMax, v.Z);
                }
                zRangeVersion = Model.Data.Version;
            }
            double f = zMax > zMin ? Math.Max(0, Math.Min(1, (z - zMin) / (zMax - zMin))) : 0.5;
            return f < 0.5 ? Color.FromArgb(0, (int)(510 * f), (int)(255 * (1 - 2 * f))) : Color.FromArgb((int)(510 * (f - 0.5)), (int)(255 * (2 - 2 * f)), 0);
        }

        internal static bool Valid(PointF p)
        {
            return !float.IsNaN(p.X) && !float.IsNaN(p.Y) && !float.IsInfinity(p.X) && !float.IsInfinity(p.Y);
        }

        internal static void DrawSymbol(Graphics g, PointF p, Color c, int size, TERRAIN_VERTEX_DRAWING_STYLE style)
        {
            float s = Math.Max(1, size), h = s / 2;
            switch (style)
            {
                case TERRAIN_VERTEX_DRAWING_STYLE.EMPTY_CIRCLES:
                    using (Pen pen = new Pen(c))
                        g.DrawEllipse(pen, p.X - h, p.Y - h, s, s);
                    break;
                case TERRAIN_VERTEX_DRAWING_STYLE.FILLED_CIRCLES:
                    using (Brush b = new SolidBrush(c))
                        g.FillEllipse(b, p.X - h, p.Y - h, s, s);
                    break;
                default:
                    using (Pen pen = new Pen(c))
                        g.DrawRectangle(pen, p.X - h, p.Y - h, s, s);
                    break;
            }
        }

        internal static void DrawPolyline(Graphics g, Pen pen, IList<PointF> pts)
        {
            for (int i = 0; i + 1 < pts.Count; i++)
                if (Valid(pts[i]) && Valid(pts[i + 1]))
                    g.DrawLine(pen, pts[i], pts[i + 1]);
        }
    }

    public class TerrainPointsLayerClass : TerrainLayerBase, ITerrainPointsLayer
    {
        internal TerrainPointsLayerClass(TerrainModelClass model) : base(model)
        {
            Name = "Terrain Points";
            ColorSource = TERRAIN_COLOR_SOURCE.Custom;
            CustomColor = 0x0000FF00;
            SymbolSize = 3;
            SelectionColor = 0x0000FFFF;
        }

        public TERRAIN_COLOR_SOURCE ColorSource { get; set; }
        public uint CustomColor { get; set; }
        public TERRAIN_VERTEX_DRAWING_STYLE Symbol { get; set; }
        public int SymbolSize { get; set; }
        public uint SelectionColor { get; set; }

        internal override void DrawLayer(Graphics g, StandInGroundToScreen toScreen)
        {
            List<TerrainPointData> points = Model.Data.Points;
            // Past the point budget only every n-th point is drawn.
            double budget = Model.PointBudget;
            int step = budget > 0 && points.Count > budget ? (int)Math.Ceiling(points.Count / budget) : 1;
            Color custom = ToColor(CustomColor), selected = ToColor(SelectionColor);
            for (int i = 0; i < points.Count; i++)
            {
                TerrainPointData p = points[i];
                if (i % step != 0 && !p.Selected)
                    continue;
                PointF s = toScreen(p.X, p.Y, p.Z);
                if (!Valid(s))
                    continue;
                Color c = p.Selected ? selected : ColorSource == TERRAIN_COLOR_SOURCE.Custom ? custom : HeightColor(p.Z);
                DrawSymbol(g, s, c, SymbolSize, Symbol);
            }
        }
    }

    public class TerrainTrianglesLayerClass : TerrainLayerBase, ITerrainTrianglesLayer2
    {
        internal TerrainTrianglesLayerClass(TerrainModelClass model) : base(model)
        {
            Name = "Terrain Triangles";
            Color = 0x00808080;
            LineWeight = 1;
        }

        public uint Color { get; set; }
        public TERRAIN_LINE_STYLE LineStyle { get; set; }
        public int LineWeight { get; set; }

        internal override void DrawLayer(Graphics g, StandInGroundToScreen toScreen)
        {
            TerrainSurface s = Model.Surface;
            PointF[] screen = new PointF[s.Vertices.Length];
            for (int i = 0; i < screen.Length; i++)
                screen[i] = toScreen(s.Vertices[i].X, s.Vertices[i].Y, s.Vertices[i].Z);
            using (Pen pen = MakePen(ToColor(Color), LineWeight, LineStyle))
                for (int t = 0; t < s.TriangleCount; t++)
                    for (int k = 0; k < 3; k++)
                    {
                        PointF a = screen[s.Triangles[3 * t + k]], b = screen[s.Triangles[3 * t + (k + 1) % 3]];
                        if (Valid(a) && Valid(b))
                            g.DrawLine(pen, a, b);
                    }
        }
    }

    public class TerrainBreaklinesLayerClass : TerrainLayerBase, ITerrainBreaklinesLayer2
    {
        internal TerrainBreaklinesLayerClass(TerrainModelClass model) : base(model)
        {
            Name = "Terrain Breaklines";
            SegmentColor = 0x000000FF;
            SegmentWeight = 1;
            VertexColor = 0x000000FF;
            VertexSize = 3;
            SelectionColor = 0x0000FFFF;
        }

        public uint SegmentColor { get; set; }
        public TERRAIN_LINE_STYLE SegmentStyle { get; set; }
        public int SegmentWeight { get; set; }
        public uint VertexColor { get; set; }
        public int VertexSize { get; set; }
        public TERRAIN_VERTEX_DRAWING_STYLE VertexStyle { get; set; }
        public uint SelectionColor { get; set; }

        internal override void DrawLayer(Graphics g, StandInGroundToScreen toScreen)
        {
            Color vertex = ToColor(VertexColor);
            using (Pen pen = MakePen(ToColor(SegmentColor), SegmentWeight, SegmentStyle))
            using (Pen selectedPen = MakePen(ToColor(SelectionColor), SegmentWeight + 1, SegmentStyle))
                foreach (TerrainLineData l in Model.Data.Lines)
                {
                    List<PointF> pts = new List<PointF>();
                    foreach (CoordinateZ v in l.Vertices)
                        pts.Add(toScreen(v.X, v.Y, v.Z));
                    if (l.Closed && pts.Count > 2)
                        pts.Add(pts[0]);
                    DrawPolyline(g, l.Selected ? selectedPen : pen, pts);
                    foreach (PointF p in pts)
                        if (Valid(p))
                            DrawSymbol(g, p, vertex, VertexSize, VertexStyle);
                }
        }
    }

    public class TerrainContoursLayerClass : TerrainLayerBase, ITerrainContoursLayer3
    {
        internal TerrainContoursLayerClass(TerrainModelClass model) : base(model)
        {
            Name = "Terrain Contours";
            ColorSource = TERRAIN_COLOR_SOURCE.Custom;
            ContourInterval = 1.0;
            CustomColor = 0x00004080;
            IndexColor = 0x00002050;
            IndexLineWeight = 2;
            IntermediateLineWeight = 1;
        }

        public TERRAIN_COLOR_SOURCE ColorSource { get; set; }
        public double ContourInterval { get; set; }
        public double rootHeight { get; set; }
        public uint CustomColor { get; set; }
        public uint IndexColor { get; set; }
        public TERRAIN_LINE_STYLE IndexLineStyle { get; set; }
        public int IndexLineWeight { get; set; }
        public TERRAIN_LINE_STYLE IntermediateLineStyle { get; set; }
        public int IntermediateLineWeight { get; set; }
        public bool SmoothOn { get; set; }

        internal override void DrawLayer(Graphics g, StandInGroundToScreen toScreen)
        {
            foreach (ContourLine c in Model.Surface.Contours(ContourInterval, rootHeight, SmoothOn))
            {
                bool index = c.Step % 5 == 0;
                Color color = index ? ToColor(IndexColor) : ColorSource == TERRAIN_COLOR_SOURCE.Custom ? ToColor(CustomColor) : HeightColor(c.Level);
                List<PointF> pts = new List<PointF>();
                foreach (Coordinate p in c.Points)
                    pts.Add(toScreen(p.X, p.Y, c.Level));
                using (Pen pen = MakePen(color, index ? IndexLineWeight : IntermediateLineWeight, index ? IndexLineStyle : IntermediateLineStyle))
                    DrawPolyline(g, pen, pts);
            }
        }
    }
}
