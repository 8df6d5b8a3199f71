// Stand-in for the host's terrain operators (SelviZa.TALMETRA.Interop): each acts on the selected points
// of a model (ProcessTerrain) or on the points inside a polygon (ProcessByPolygon; every point for no
// polygon), inside the caller's edit group, so that one undo takes the whole operation back. They work
// on the stand-in terrain model only. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using NetTopologySuite.Geometries;

    /// <summary>The height profile of a feathering buffer, from the edited area out to the untouched surface.</summary>
    public enum tdoFeatheringType
    {
        tdoFeatheringTypeLinear = 1,
        tdoFeatheringTypeConvex = 2,
        tdoFeatheringTypeConcave = 3,
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4001")]
    public partial interface ITerrainOperator
    {
        string Title { get; }
        void ProcessTerrain(ITerrainModel model);
        void ProcessByPolygon(ITerrainModel model, tdoTerrainElementType type, Polygon2D polygon, bool inside, tdoIntersectingSelectionType intersecting);
    }

    /// <summary>An operator that can take its area from a digitized polygon.</summary>
    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4002")]
    public partial interface ITerrainAreaOperator
    {
        Polygon3D AreaPolygon { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4003")]
    public partial interface ITerrainOpSetConstantZ
    {
        enumConstantZSource ZSource { get; set; }
        double UserZ { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4004")]
    public partial interface ITerrainOpBiasZ
    {
        /// <summary>Added to the height of each point.</summary>
        double Bias { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4005")]
    public partial interface ITerrainOpSetFOM
    {
        tdoFigureOfMeritType FigureOfMerit { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4006")]
    public partial interface ITerrainOpSpikeRemoval
    {
        /// <summary>Slope in degrees from a point to all its neighbours, past which it is a spike or a pit.</summary>
        double SlopeThreshold { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4007")]
    public partial interface ITerrainAreaOpSurfaceFit
    {
        /// <summary>1 plane, 2 quadratic, 3 cubic.</summary>
        short SurfaceFitPolynomialOrder { get; set; }
        enumSurfaceFitSource Source { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4008")]
    public partial interface ITerrainOpThinPts
    {
        /// <summary>A point whose height its neighbours give within this much is dropped.</summary>
        double Tolerance { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A4009")]
    public partial interface ITerrainOpSmoothAndThinPts
    {
        /// <summary>After smoothing, a point whose height its neighbours give within this much is dropped.</summary>
        double Tolerance { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A400A")]
    public partial interface ITerrainOpDeleteBufferPts
    {
        /// <summary>Points closer than this to a breakline are deleted.</summary>
        double BufferDistance { get; set; }
    }

    [Guid("A41E6C2F-2B35-4C8D-9E71-5D0B3F6A400B")]
    public partial interface ITerrainOpDensifyPts
    {
        /// <summary>Grid spacing of the points added on the surface.</summary>
        double Spacing { get; set; }
    }

    /// <summary>The common part of the operators: which points they work on.</summary>
    public abstract class TerrainOperatorBase : ITerrainOperator
    {
        public abstract string Title { get; }

        public void ProcessTerrain(ITerrainModel model)
        {
            TerrainModelClass m = Model(model);
            Process(m, m.SelectedPoints(), m.SelectionAreaOrHull());
        }

        public void ProcessByPolygon(ITerrainModel model, tdoTerrainElementType type, Polygon2D polygon, bool inside, tdoIntersectingSelectionType intersecting)
        {
            TerrainModelClass m = Model(model);
            Geometry area = polygon == null ? null : ComplexPolygon2DClass.RingPolygon(polygon);
            if (area != null && !inside)
                area = null;
            Process(m, m.PointsIn(polygon, inside), area);
        }

        /// <summary>Works on the given points; area is the region they come from, when known.</summary>
        internal abstract void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area);

        private static TerrainModelClass Model(ITerrainModel model)
        {
            TerrainModelClass m = model as TerrainModelClass;
            if (m == null)
                throw new ArgumentException("The operator works on the stand-in terrain model only.", "model");
            return m;
        }

        /// <summary>The points around the given ones that are not among them.</summary>
        internal static List<TerrainPointData> Boundary(TerrainModelClass model, List<TerrainPointData> points)
        {
            HashSet<TerrainPointData> set = new HashSet<TerrainPointData>(points);
            HashSet<TerrainPointData> result = new HashSet<TerrainPointData>();
            TerrainSurface s = model.Surface;
            foreach (TerrainPointData p in points)
                foreach (TerrainPointData n in s.NeighbourPoints(p))
                    if (!set.Contains(n))
                        result.Add(n);
            return result.ToList();
        }

        /// <summary>The height the neighbours of p give it, weighted by inverse distance.</summary>
        internal static bool NeighbourHeight(TerrainSurface s, TerrainPointData p, out double z)
        {
            double sw = 0, sz = 0;
            foreach (CoordinateZ n in s.NeighbourVertices(p))
            {
                double d = Math.Sqrt((n.X - p.X) * (n.X - p.X) + (n.Y - p.Y) * (n.Y - p.Y));
                double w = 1 / Math.Max(d, 1e-9);
                sw += w;
                sz += w * n.Z;
            }
            z = sw > 0 ? sz / sw : p.Z;
            return sw > 0;
        }

        /// <summary>Drops the points (edge points aside) whose height the neighbours give within tolerance.</summary>
        internal static void Thin(TerrainModelClass model, List<TerrainPointData> points, double tolerance)
        {
            if (model.Data.Gridded)
                throw new InvalidOperationException("A gridded DTM cannot be thinned.");
            TerrainSurface s = model.Surface;
            HashSet<TerrainPointData> kept = new HashSet<TerrainPointData>();
            foreach (TerrainPointData p in points)
            {
                double z;
                if (kept.Contains(p) || s.IsEdge(p) || !NeighbourHeight(s, p, out z) || Math.Abs(z - p.Z) > tolerance)
                    continue;
                // The neighbours of a dropped point keep their place in this pass.
                foreach (TerrainPointData n in s.NeighbourPoints(p))
                    kept.Add(n);
                model.RemovePoint(p);
            }
        }
    }

    public class TerrainOpSetConstantZClass : TerrainOperatorBase, ITerrainOpSetConstantZ
    {
        public TerrainOpSetConstantZClass()
        {
            ZSource = enumConstantZSource.UserDefinedZ;
        }

        public override string Title { get { return "Set Constant Z"; } }
        public enumConstantZSource ZSource { get; set; }
        public double UserZ { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            if (points.Count == 0)
                return;
            double z;
            int source = (int)ZSource;
            if (source == (int)enumConstantZSource.UserDefinedZ)
                z = UserZ;
            else
            {
                bool boundary = source <= (int)enumConstantZSource.PolygonAverageZ;
                List<TerrainPointData> from = boundary ? Boundary(model, points) : points;
                if (from.Count == 0)
                    throw new InvalidOperationException("There are no points around the area to take the height from.");
                switch (source)
                {
                    case (int)enumConstantZSource.PolygonMaximumZ:
                    case (int)enumConstantZSource.MaximumSelectedZ: z = from.Max(p => p.Z); break;
                    case (int)enumConstantZSource.PolygonMinimumZ:
                    case (int)enumConstantZSource.MinimumSelectedZ: z = from.Min(p => p.Z); break;
                    default: z = from.Average(p => p.Z); break;
                }
            }
            foreach (TerrainPointData p in points)
                model.ChangeZ(p, z);
        }
    }

    public class TerrainOpBiasZClass : TerrainOperatorBase, ITerrainOpBiasZ
    {
        public override string Title { get { return "Bias Z"; } }
        public double Bias { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            if (Bias == 0)
                return;
            foreach (TerrainPointData p in points)
                model.ChangeZ(p, p.Z + Bias);
        }
    }

    public class TerrainOpSetFOMClass : TerrainOperatorBase, ITerrainOpSetFOM
    {
        public override string Title { get { return "Set Figure of Merit"; } }
        public tdoFigureOfMeritType FigureOfMerit { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            foreach (TerrainPointData p in points)
                model.ChangeFom(p, FigureOfMerit);
        }
    }

    public class TerrainOpSpikeRemovalClass : TerrainOperatorBase, ITerrainOpSpikeRemoval, ITerrainAreaOperator
    {
        public TerrainOpSpikeRemovalClass()
        {
            SlopeThreshold = 60;
        }

        public override string Title { get { return "Spike Removal"; } }
        public double SlopeThreshold { get; set; }
        public Polygon3D AreaPolygon { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            TerrainSurface s = model.Surface;
            double limit = Math.Tan(Math.Max(0, Math.Min(89.999, SlopeThreshold)) * Math.PI / 180);
            List<TerrainPointData> spikes = new List<TerrainPointData>();
            foreach (TerrainPointData p in points)
            {
                List<CoordinateZ> around = s.NeighbourVertices(p);
                if (around.Count == 0 || s.IsEdge(p))
                    continue;
                // A spike rises above (or a pit sinks below) every neighbour more steeply than the limit.
                bool up = around.All(n => p.Z - n.Z > limit * Math.Sqrt((n.X - p.X) * (n.X - p.X) + (n.Y - p.Y) * (n.Y - p.Y)));
                bool down = around.All(n => n.Z - p.Z > limit * Math.Sqrt((n.X - p.X) * (n.X - p.X) + (n.Y - p.Y) * (n.Y - p.Y)));
                if (up || down)
                    spikes.Add(p);
            }
            foreach (TerrainPointData p in spikes)
            {
                double z;
                if (model.Data.Gridded)
                {
                    // Posts stay; a spike post takes the height of its neighbours.
                    if (NeighbourHeight(s, p, out z))
                        model.ChangeZ(p, z);
                }
                else
                    model.RemovePoint(p);
            }
        }
    }

    public class TerrainAreaOpSurfaceFitClass : TerrainOperatorBase, ITerrainAreaOpSurfaceFit, ITerrainAreaOperator
    {
        public TerrainAreaOpSurfaceFitClass()
        {
            SurfaceFitPolynomialOrder = 1;
            Source = enumSurfaceFitSource.SelectedPts;
        }

        public override string Title { get { return "Surface Fit"; } }
        public short SurfaceFitPolynomialOrder { get; set; }
        public enumSurfaceFitSource Source { get; set; }
        public Polygon3D AreaPolygon { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            if (points.Count == 0)
                return;
            List<TerrainPointData> from = Source == enumSurfaceFitSource.BoundaryPts ? Boundary(model, points) : points;
            int order = Math.Max(1, Math.Min(3, (int)SurfaceFitPolynomialOrder));
            // Lower the order until the points are enough for the terms.
            while (order > 1 && from.Count < Terms(order))
                order--;
            if (from.Count < Terms(order))
                throw new InvalidOperationException("Too few points to fit a surface.");
            double cx = from.Average(p => p.X), cy = from.Average(p => p.Y);
            int n = Terms(order);
            double[,] a = new double[n, n + 1];
            foreach (TerrainPointData p in from)
            {
                double[] t = Powers(p.X - cx, p.Y - cy, order);
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                        a[i, j] += t[i] * t[j];
                    a[i, n] += t[i] * p.Z;
                }
            }
            double[] c = Solve(a, n);
            foreach (TerrainPointData p in points)
            {
                double[] t = Powers(p.X - cx, p.Y - cy, order);
                double z = 0;
                for (int i = 0; i < n; i++)
                    z += c[i] * t[i];
                model.ChangeZ(p, z);
            }
        }

        private static int Terms(int order) { return (order + 1) * (order + 2) / 2; }

        private static double[] Powers(double x, double y, int order)
        {
            List<double> t = new List<double>();
            for (int d = 0; d <= order; d++)
                for (int k = 0; k <= d; k++)
                    t.Add(Math.Pow(x, d - k) * Math.Pow(y, k));
            return t.ToArray();
        }

        /// <summary>Gaussian elimination with partial pivoting on the augmented matrix.</summary>
        private static double[] Solve(double[,] a, int n)
        {
            for (int col = 0; col < n; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < n; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                if (Math.Abs(a[pivot, col]) < 1e-12)
                    throw new InvalidOperationException("The points do not define a surface of this order.");
                for (int k = 0; k <= n; k++)
                {
                    double tmp = a[col, k];
                    a[col, k] = a[pivot, k];
                    a[pivot, k] = tmp;
                }
                for (int r = 0; r < n; r++)
                {
                    if (r == col)
                        continue;
                    double f = a[r, col] / a[col, col];
                    for (int k = col; k <= n; k++)
                        a[r, k] -= f * a[col, k];
                }
            }
            double[] x = new double[n];
            for (int i = 0; i < n; i++)
                x[i] = a[i, n] / a[i, i];
            return x;
        }
    }

    public class TerrainOpThinPtsClass : TerrainOperatorBase, ITerrainOpThinPts, ITerrainAreaOperator
    {
        public TerrainOpThinPtsClass()
        {
            Tolerance = 0.1;
        }

        public override string Title { get { return "Thin Points"; } }
        public double Tolerance { get; set; }
        public Polygon3D AreaPolygon { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            Thin(model, points, Tolerance);
        }
    }

    public class TerrainOpSmoothAndThinPtsClass : TerrainOperatorBase, ITerrainOpSmoothAndThinPts, ITerrainAreaOperator
    {
        public TerrainOpSmoothAndThinPtsClass()
        {
            Tolerance = 0.1;
        }

        public override string Title { get { return "Smooth and Thin Points"; } }
        public double Tolerance { get; set; }
        public Polygon3D AreaPolygon { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            TerrainSurface s = model.Surface;
            // Each point moves halfway to the height its neighbours give, all from the heights before smoothing.
            List<KeyValuePair<TerrainPointData, double>> smoothed = new List<KeyValuePair<TerrainPointData, double>>();
            foreach (TerrainPointData p in points)
            {
                double z;
                if (!s.IsEdge(p) && NeighbourHeight(s, p, out z))
                    smoothed.Add(new KeyValuePair<TerrainPointData, double>(p, (p.Z + z) / 2));
            }
            foreach (var kv in smoothed)
                model.ChangeZ(kv.Key, kv.Value);
            if (!model.Data.Gridded)
                Thin(model, points, Tolerance);
        }
    }

    public class TerrainOpDeleteBufferPtsClass : TerrainOperatorBase, ITerrainOpDeleteBufferPts
    {
        public TerrainOpDeleteBufferPtsClass()
        {
            BufferDistance = 1.0;
        }

        public override string Title { get { return "Delete Buffer Points"; } }
        public double BufferDistance { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            foreach (TerrainPointData p in points)
                if (model.Data.Lines.Any(l => l.Distance2D(p.X, p.Y) < BufferDistance))
                    model.RemovePoint(p);
        }
    }

    public class TerrainOpDensifyPtsClass : TerrainOperatorBase, ITerrainOpDensifyPts, ITerrainAreaOperator
    {
        public TerrainOpDensifyPtsClass()
        {
            Spacing = 5.0;
        }

        public override string Title { get { return "Densify Points"; } }
        public double Spacing { get; set; }
        public Polygon3D AreaPolygon { get; set; }

        internal override void Process(TerrainModelClass model, List<TerrainPointData> points, Geometry area)
        {
            if (!(Spacing > 0))
                throw new InvalidOperationException("The spacing must be above 0.");
            if (area == null && points.Count > 2)
                area = new GeometryFactory().CreateMultiPointFromCoords(points.Select(p => new Coordinate(p.X, p.Y)).ToArray()).ConvexHull();
            if (area == null || area.IsEmpty)
                return;
            Envelope e = area.EnvelopeInternal;
            if (e.Width * e.Height / (Spacing * Spacing) > 1e6)
                throw new InvalidOperationException("The spacing is too small for the area.");
            TerrainSurface s = model.Surface;
            GeometryFactory f = new GeometryFactory();
            List<TerrainPointData> existing = model.Data.Points.Where(p => e.Contains(p.X, p.Y)).ToList();
            for (double y = Math.Ceiling(e.MinY / Spacing) * Spacing; y <= e.MaxY; y += Spacing)
                for (double x = Math.Ceiling(e.MinX / Spacing) * Spacing; x <= e.MaxX; x += Spacing)
                {
                    double z;
                    if (!area.Covers(f.CreatePoint(new Coordinate(x, y))) || !s.GetZ(x, y, out z))
                        continue;
                    if (existing.Any(p => Math.Abs(p.X - x) < Spacing / 2 && Math.Abs(p.Y - y) < Spacing / 2))
                        continue;
                    model.NewPoint(x, y, z, 0, tdoFigureOfMeritType.tdoFigureOfMeritUnknown);
                }
        }
    }
}
