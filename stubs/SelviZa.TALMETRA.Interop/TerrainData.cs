// Stand-in for the host's terrain engine (SelviZa.TALMETRA.Interop): what a DTM holds (points or grid
// posts, and breaklines) and the triangulated surface built from it, with its elevation lookup,
// neighbourhoods and contours. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using NetTopologySuite.Geometries;
    using NetTopologySuite.Index.Strtree;
    using NetTopologySuite.Triangulate;

    internal sealed class TerrainPointData
    {
        public int Id;
        public double X, Y, Z;
        public short FeatureCode;
        public tdoFigureOfMeritType Fom;
        public bool Selected;
    }

    internal sealed class TerrainLineData
    {
        public int Id;
        public List<CoordinateZ> Vertices = new List<CoordinateZ>();
        public bool Closed, Hole, Boundary;
        public tdoTerrainBreaklineHardnessType Hardness = tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessHard;
        public short FeatureCode;
        public tdoFigureOfMeritType Fom;
        public bool Selected;

        /// <summary>The line's segments, the closing one included for a closed line.</summary>
        public IEnumerable<KeyValuePair<CoordinateZ, CoordinateZ>> Segments()
        {
            int n = Vertices.Count;
            int count = Closed && n > 2 ? n : n - 1;
            for (int i = 0; i < count; i++)
                yield return new KeyValuePair<CoordinateZ, CoordinateZ>(Vertices[i], Vertices[(i + 1) % n]);
        }

        public double Distance2D(double x, double y)
        {
            double best = double.MaxValue;
            if (Vertices.Count == 1)
                return Math.Sqrt(Sq(Vertices[0].X - x) + Sq(Vertices[0].Y - y));
            foreach (var s in Segments())
                best = Math.Min(best, SegmentDistance(x, y, s.Key, s.Value));
            return best;
        }

        public Envelope Envelope()
        {
            Envelope e = new Envelope();
            foreach (CoordinateZ c in Vertices)
                e.ExpandToInclude(c.X, c.Y);
            return e;
        }

        /// <summary>The line as a 2D geometry, for the polygon tests of the selection.</summary>
        public Geometry ToGeometry(GeometryFactory f)
        {
            List<Coordinate> c = new List<Coordinate>();
            foreach (CoordinateZ v in Vertices)
                c.Add(new Coordinate(v.X, v.Y));
            if (Closed && c.Count > 2)
                c.Add(c[0].Copy());
            if (c.Count == 1)
                return f.CreatePoint(c[0]);
            return f.CreateLineString(c.ToArray());
        }

        public TerrainLineData Clone()
        {
            TerrainLineData l = (TerrainLineData)MemberwiseClone();
            l.Vertices = new List<CoordinateZ>(Vertices);
            return l;
        }

        internal static double Sq(double v) { return v * v; }

        internal static double SegmentDistance(double x, double y, Coordinate a, Coordinate b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len = dx * dx + dy * dy;
            double t = len > 0 ? ((x - a.X) * dx + (y - a.Y) * dy) / len : 0;
            t = Math.Max(0, Math.Min(1, t));
            return Math.Sqrt(Sq(a.X + t * dx - x) + Sq(a.Y + t * dy - y));
        }
    }

    /// <summary>
    /// The content of one DTM. A grid keeps its posts in Points, row by row from the lower left,
    /// and has no breaklines; posts are never added or deleted.
    /// </summary>
    internal sealed class TerrainData
    {
        public readonly List<TerrainPointData> Points = new List<TerrainPointData>();
        public readonly List<TerrainLineData> Lines = new List<TerrainLineData>();
        public int NextPointId = 1;
        public int NextLineId = 1;

        public bool Gridded;
        public int Columns, Rows;
        /// <summary>The lower left post.</summary>
        public double OriginX, OriginY;
        public double CellX, CellY;

        /// <summary>Grows with every change, so that derived things know when to rebuild.</summary>
        public int Version;

        public TerrainPointData AddPoint(double x, double y, double z, short code, tdoFigureOfMeritType fom)
        {
            TerrainPointData p = new TerrainPointData { Id = NextPointId++, X = x, Y = y, Z = z, FeatureCode = code, Fom = fom };
            Points.Add(p);
            return p;
        }

        public Envelope Extent()
        {
            Envelope e = new Envelope();
            foreach (TerrainPointData p in Points)
                e.ExpandToInclude(p.X, p.Y);
            foreach (TerrainLineData l in Lines)
                e.ExpandToInclude(l.Envelope());
            return e;
        }

        public TerrainPointData Post(int column, int row)
        {
            return Points[row * Columns + column];
        }

        public TerrainPointData NearestPoint(double x, double y)
        {
            if (Points.Count == 0)
                return null;
            if (Gridded)
            {
                int c = (int)Math.Round((x - OriginX) / CellX);
                int r = (int)Math.Round((y - OriginY) / CellY);
                return Post(Math.Max(0, Math.Min(Columns - 1, c)), Math.Max(0, Math.Min(Rows - 1, r)));
            }
            TerrainPointData best = null;
            double bestD = double.MaxValue;
            foreach (TerrainPointData p in Points)
            {
                double d = (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y);
                if (d < bestD)
                {
                    bestD = d;
                    best = p;
                }
            }
            return best;
        }

        public TerrainLineData NearestLine(double x, double y, Envelope within)
        {
            TerrainLineData best = null;
            double bestD = double.MaxValue;
            foreach (TerrainLineData l in Lines)
            {
                if (within != null && !ReachesInto(l, within))
                    continue;
                double d = l.Distance2D(x, y);
                if (d < bestD)
                {
                    bestD = d;
                    best = l;
                }
            }
            return best;
        }

        private static bool ReachesInto(TerrainLineData l, Envelope e)
        {
            if (!e.Intersects(l.Envelope()))
                return false;
            foreach (CoordinateZ v in l.Vertices)
                if (e.Contains(v.X, v.Y))
                    return true;
            GeometryFactory f = new GeometryFactory();
            return f.ToGeometry(e).Intersects(l.ToGeometry(f));
        }
    }

    /// <summary>
    /// The triangulated surface of a DTM: a Delaunay triangulation of the points and breakline
    /// vertices, or two triangles a cell for a grid.
    /// </summary>
    internal sealed class TerrainSurface
    {
        public readonly TerrainData Data;
        public CoordinateZ[] Vertices = new CoordinateZ[0];
        /// <summary>The point behind each vertex; null for a breakline vertex.</summary>
        public TerrainPointData[] VertexPoints = new TerrainPointData[0];
        /// <summary>Three vertex indexes a triangle.</summary>
        public int[] Triangles = new int[0];
        public bool[] OnEdge = new bool[0];
        public List<int>[] Neighbours = new List<int>[0];
        private readonly Dictionary<TerrainPointData, int> vertexOf = new Dictionary<TerrainPointData, int>();
        private STRtree<int> index;
        private List<ContourLine> contours;
        private double contourInterval, contourRoot;
        private bool contourSmooth;

        public int TriangleCount { get { return Triangles.Length / 3; } }

        public TerrainSurface(TerrainData data)
        {
            Data = data;
            if (data.Gridded)
                BuildGrid();
            else
                BuildTin();
            index = new STRtree<int>();
            for (int t = 0; t < TriangleCount; t++)
            {
                Envelope e = new Envelope();
                for (int k = 0; k < 3; k++)
                    e.ExpandToInclude(Vertices[Triangles[3 * t + k]].X, Vertices[Triangles[3 * t + k]].Y);
                index.Insert(e, t);
            }
            if (TriangleCount > 0)
                index.Build();
        }

        private void BuildGrid()
        {
            int n = Data.Points.Count;
            Vertices = new CoordinateZ[n];
            VertexPoints = new TerrainPointData[n];
            OnEdge = new bool[n];
            Neighbours = new List<int>[n];
            for (int i = 0; i < n; i++)
            {
                TerrainPointData p = Data.Points[i];
                Vertices[i] = new CoordinateZ(p.X, p.Y, p.Z);
                VertexPoints[i] = p;
                vertexOf[p] = i;
                int c = i % Data.Columns, r = i / Data.Columns;
                OnEdge[i] = c == 0 || r == 0 || c == Data.Columns - 1 || r == Data.Rows - 1;
                Neighbours[i] = new List<int>();
                for (int dr = -1; dr <= 1; dr++)
                    for (int dc = -1; dc <= 1; dc++)
                    {
                        int cc = c + dc, rr = r + dr;
                        if ((dc != 0 || dr != 0) && cc >= 0 && rr >= 0 && cc < Data.Columns && rr < Data.Rows)
                            Neighbours[i].Add(rr * Data.Columns + cc);
                    }
            }
            List<int> tri = new List<int>();
            for (int r = 0; r + 1 < Data.Rows; r++)
                for (int c = 0; c + 1 < Data.Columns; c++)
                {
                    int a = r * Data.Columns + c, b = a + 1, d = a + Data.Columns, e = d + 1;
                    tri.AddRange(new[] { a, b, e, a, e, d });
                }
            Triangles = tri.ToArray();
        }

        private void BuildTin()
        {
            var at = new Dictionary<KeyValuePair<double, double>, int>();
            var verts = new List<CoordinateZ>();
            var owners = new List<TerrainPointData>();
            foreach (TerrainPointData p in Data.Points)
            {
                var key = new KeyValuePair<double, double>(p.X, p.Y);
                if (at.ContainsKey(key))
                    continue;
                at[key] = verts.Count;
                vertexOf[p] = verts.Count;
                verts.Add(new CoordinateZ(p.X, p.Y, p.Z));
                owners.Add(p);
            }
            foreach (TerrainLineData l in Data.Lines)
                foreach (CoordinateZ v in l.Vertices)
                {
                    var key = new KeyValuePair<double, double>(v.X, v.Y);
                    if (at.ContainsKey(key))
                        continue;
                    at[key] = verts.Count;
                    verts.Add(new CoordinateZ(v.X, v.Y, v.Z));
                    owners.Add(null);
                }
            Vertices = verts.ToArray();
            VertexPoints = owners.ToArray();
            OnEdge = new bool[Vertices.Length];
            Neighbours = new List<int>[Vertices.Length];
            for (int i = 0; i < Neighbours.Length; i++)
                Neighbours[i] = new List<int>();
            if (Vertices.Length < 3)
                return;

            DelaunayTriangulationBuilder builder = new DelaunayTriangulationBuilder();
            builder.SetSites(new List<Coordinate>(verts.ConvertAll(c => (Coordinate)new Coordinate(c.X, c.Y))));
            var triangles = builder.GetSubdivision().GetTriangleCoordinates(false);
            List<int> tri = new List<int>();
            var edgeUse = new Dictionary<long, int>();
            foreach (Coordinate[] t in triangles)
            {
                int a, b, c;
                if (!at.TryGetValue(new KeyValuePair<double, double>(t[0].X, t[0].Y), out a)
                    || !at.TryGetValue(new KeyValuePair<double, double>(t[1].X, t[1].Y), out b)
                    || !at.TryGetValue(new KeyValuePair<double, double>(t[2].X, t[2].Y), out c))
                    continue;
                tri.Add(a);
                tri.Add(b);
                tri.Add(c);
                foreach (var e in new[] { new[] { a, b }, new[] { b, c }, new[] { c, a } })
                {
                    long key = (long)Math.Min(e[0], e[1]) * int.MaxValue + Math.Max(e[0], e[1]);
                    int used;
                    edgeUse.TryGetValue(key, out used);
                    edgeUse[key] = used + 1;
                    if (used == 0)
                    {
                        Neighbours[e[0]].Add(e[1]);
                        Neighbours[e[1]].Add(e[0]);
                    }
                }
            }
            Triangles = tri.ToArray();
            foreach (var kv in edgeUse)
            {
                if (kv.Value != 1)
                    continue;
                OnEdge[(int)(kv.Key / int.MaxValue)] = true;
                OnEdge[(int)(kv.Key % int.MaxValue)] = true;
            }
        }

        public bool IsEdge(TerrainPointData p)
        {
            int v;
            return !vertexOf.TryGetValue(p, out v) || OnEdge[v];
        }

        /// <summary>The points next to the given one in the surface.</summary>
        public List<TerrainPointData> NeighbourPoints(TerrainPointData p)
        {
            List<TerrainPointData> result = new List<TerrainPointData>();
            int v;
            if (!vertexOf.TryGetValue(p, out v))
                return result;
            foreach (int n in Neighbours[v])
                if (VertexPoints[n] != null)
                    result.Add(VertexPoints[n]);
            return result;
        }

        /// <summary>The heights next to the given point, breakline vertices included.</summary>
        public List<CoordinateZ> NeighbourVertices(TerrainPointData p)
        {
            List<CoordinateZ> result = new List<CoordinateZ>();
            int v;
            if (vertexOf.TryGetValue(p, out v))
                foreach (int n in Neighbours[v])
                    result.Add(Vertices[n]);
            return result;
        }

        /// <summary>The surface height at (x, y): bilinear in a grid cell, linear in a triangle.</summary>
        public bool GetZ(double x, double y, out double z)
        {
            z = 0;
            if (TriangleCount == 0)
                return false;
            if (Data.Gridded)
            {
                double fc = (x - Data.OriginX) / Data.CellX, fr = (y - Data.OriginY) / Data.CellY;
                if (fc < 0 || fr < 0 || fc > Data.Columns - 1 || fr > Data.Rows - 1)
                    return false;
                int c = Math.Min((int)fc, Data.Columns - 2), r = Math.Min((int)fr, Data.Rows - 2);
                double u = fc - c, w = fr - r;
                z = (1 - u) * (1 - w) * Data.Post(c, r).Z + u * (1 - w) * Data.Post(c + 1, r).Z
                    + (1 - u) * w * Data.Post(c, r + 1).Z + u * w * Data.Post(c + 1, r + 1).Z;
                return true;
            }
            foreach (int t in index.Query(new Envelope(x, x, y, y)))
            {
                CoordinateZ a = Vertices[Triangles[3 * t]], b = Vertices[Triangles[3 * t + 1]], c = Vertices[Triangles[3 * t + 2]];
                double det = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
                if (det == 0)
                    continue;
                double l1 = ((b.Y - c.Y) * (x - c.X) + (c.X - b.X) * (y - c.Y)) / det;
                double l2 = ((c.Y - a.Y) * (x - c.X) + (a.X - c.X) * (y - c.Y)) / det;
                double l3 = 1 - l1 - l2;
                const double eps = -1e-9;
                if (l1 >= eps && l2 >= eps && l3 >= eps)
                {
                    z = l1 * a.Z + l2 * b.Z + l3 * c.Z;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The contour lines at root + k * interval, joined into polylines; smoothed by corner
        /// cutting when asked. Empty when the interval would give more than 5000 levels.
        /// </summary>
        public List<ContourLine> Contours(double interval, double root, bool smooth)
        {
            if (contours != null && contourInterval == interval && contourRoot == root && contourSmooth == smooth)
                return contours;
            List<ContourLine> result = new List<ContourLine>();
            contours = result;
            contourInterval = interval;
            contourRoot = root;
            contourSmooth = smooth;
            if (!(interval > 0) || TriangleCount == 0)
                return result;
            double zMin = double.MaxValue, zMax = double.MinValue;
            foreach (CoordinateZ v in Vertices)
            {
                zMin = Math.Min(zMin, v.Z);
                zMax = Math.Max(zMax, v.Z);
            }
            if ((zMax - zMin) / interval > 5000)
                return result;

            var segments = new Dictionary<long, List<Coordinate[]>>();
            for (int t = 0; t < TriangleCount; t++)
            {
                CoordinateZ[] tv = { Vertices[Triangles[3 * t]], Vertices[Triangles[3 * t + 1]], Vertices[Triangles[3 * t + 2]] };
                double lo = Math.Min(tv[0].Z, Math.Min(tv[1].Z, tv[2].Z)), hi = Math.Max(tv[0].Z, Math.Max(tv[1].Z, tv[2].Z));
                for (long k = (long)Math.Ceiling((lo - root) / interval); root + k * interval <= hi; k++)
                {
                    double level = root + k * interval;
                    List<Coordinate> cut = new List<Coordinate>();
                    for (int e = 0; e < 3; e++)
                    {
                        CoordinateZ p = tv[e], q = tv[(e + 1) % 3];
                        // A vertex exactly on the level counts as just above it, so each crossing is found once.
                        bool pa = p.Z >= level, qa = q.Z >= level;
                        if (pa == qa)
                            continue;
                        double f = (level - p.Z) / (q.Z - p.Z);
                        cut.Add(new CoordinateZ(p.X + f * (q.X - p.X), p.Y + f * (q.Y - p.Y), level));
                    }
                    if (cut.Count != 2)
                        continue;
                    List<Coordinate[]> list;
                    if (!segments.TryGetValue(k, out list))
                        segments[k] = list = new List<Coordinate[]>();
                    list.Add(new[] { cut[0], cut[1] });
                }
            }
            foreach (var kv in segments)
                foreach (List<Coordinate> line in Join(kv.Value))
                    result.Add(new ContourLine { Level = root + kv.Key * interval, Step = kv.Key, Points = smooth ? Smooth(line) : line });
            return result;
        }

        private static List<List<Coordinate>> Join(List<Coordinate[]> segments)
        {
            Func<Coordinate, string> key = c => Math.Round(c.X, 6) + "," + Math.Round(c.Y, 6);
            var byEnd = new Dictionary<string, List<int>>();
            for (int i = 0; i < segments.Count; i++)
                foreach (Coordinate c in segments[i])
                {
                    List<int> l;
                    if (!byEnd.TryGetValue(key(c), out l))
                        byEnd[key(c)] = l = new List<int>();
                    l.Add(i);
                }
            bool[] used = new bool[segments.Count];
            var lines = new List<List<Coordinate>>();
            for (int i = 0; i < segments.Count; i++)
            {
                if (used[i])
                    continue;
                used[i] = true;
                var line = new LinkedList<Coordinate>(segments[i]);
                for (int side = 0; side < 2; side++)
                {
                    while (true)
                    {
                        Coordinate end = side == 0 ? line.Last.Value : line.First.Value;
                        int next = -1;
                        foreach (int j in byEnd[key(end)])
                            if (!used[j]) { next = j; break; }
                        if (next < 0)
                            break;
                        used[next] = true;
                        Coordinate other = key(segments[next][0]) == key(end) ? segments[next][1] : segments[next][0];
                        if (side == 0) line.AddLast(other); else line.AddFirst(other);
                    }
                }
                lines.Add(new List<Coordinate>(line));
            }
            return lines;
        }

        private static List<Coordinate> Smooth(List<Coordinate> line)
        {
            for (int pass = 0; pass < 2 && line.Count > 2; pass++)
            {
                bool closed = line[0].Equals2D(line[line.Count - 1]);
                List<Coordinate> s = new List<Coordinate>();
                if (!closed)
                    s.Add(line[0]);
                for (int i = 0; i + 1 < line.Count; i++)
                {
                    Coordinate a = line[i], b = line[i + 1];
                    s.Add(new CoordinateZ(0.75 * a.X + 0.25 * b.X, 0.75 * a.Y + 0.25 * b.Y, a.Z));
                    s.Add(new CoordinateZ(0.25 * a.X + 0.75 * b.X, 0.25 * a.Y + 0.75 * b.Y, a.Z));
                }
                if (closed)
                    s.Add(s[0].Copy());
                else
                    s.Add(line[line.Count - 1]);
                line = s;
            }
            return line;
        }
    }

    internal sealed class ContourLine
    {
        public double Level;
        /// <summary>k of root + k * interval; every fifth line is an index contour.</summary>
        public long Step;
        public List<Coordinate> Points;
    }
}
