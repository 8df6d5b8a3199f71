// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): 3D geometry, the 2D extent and the
// complex (multi-ring) 2D polygon, as plain value containers. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NetTopologySuite.Geometries;
    using NetTopologySuite.Triangulate.Polygon;

    [Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1001")]
    public partial interface IPoint3D
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        void SetXYZ(double x, double y, double z);
        void QueryXYZ(out double x, out double y, out double z);
        /// <summary>Horizontal distance to another point.</summary>
        void Distance2DTo(IPoint3D other, out double distance);
    }

    [ComImport, Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1002"), CoClass(typeof(Point3DClass))]
    public partial interface Point3D : IPoint3D
    {
    }

    public class Point3DClass : Point3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public void SetXYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public void QueryXYZ(out double x, out double y, out double z)
        {
            x = X;
            y = Y;
            z = Z;
        }

        public void Distance2DTo(IPoint3D other, out double distance)
        {
            double dx = other.X - X, dy = other.Y - Y;
            distance = Math.Sqrt(dx * dx + dy * dy);
        }
    }

    /// <summary>An ordered list of 3D vertices.</summary>
    [Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1003")]
    public partial interface IPoint3DCollection
    {
        int Count { get; }
        void Clear();
        void AppendXYZ(double x, double y, double z);
        void QueryXYZ(int index, out double x, out double y, out double z);
    }

    /// <summary>
    /// The vertex store behind the 3D collections of this stand-in; the digitizing editors and the
    /// terrain model reach the vertices through it.
    /// </summary>
    public abstract class Point3DList : IPoint3DCollection
    {
        internal readonly List<CoordinateZ> Vertices = new List<CoordinateZ>();

        /// <summary>Raised after every change, so that a display can redraw.</summary>
        internal event Action Changed;

        public int Count { get { return Vertices.Count; } }

        public void Clear()
        {
            Vertices.Clear();
            OnChanged();
        }

        public void AppendXYZ(double x, double y, double z)
        {
            Vertices.Add(new CoordinateZ(x, y, z));
            OnChanged();
        }

        public void QueryXYZ(int index, out double x, out double y, out double z)
        {
            CoordinateZ c = Vertices[index];
            x = c.X;
            y = c.Y;
            z = c.Z;
        }

        internal void Insert(int index, double x, double y, double z)
        {
            Vertices.Insert(index, new CoordinateZ(x, y, z));
            OnChanged();
        }

        internal void Move(int index, double x, double y, double z)
        {
            Vertices[index] = new CoordinateZ(x, y, z);
            OnChanged();
        }

        internal void RemoveAt(int index)
        {
            Vertices.RemoveAt(index);
            OnChanged();
        }

        internal void SetAll(IEnumerable<CoordinateZ> vertices)
        {
            Vertices.Clear();
            Vertices.AddRange(vertices);
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }

    [Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1004")]
    public partial interface IPolyline3D : IPoint3DCollection
    {
    }

    [ComImport, Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1005"), CoClass(typeof(Polyline3DClass))]
    public partial interface Polyline3D : IPolyline3D
    {
    }

    public class Polyline3DClass : Point3DList, Polyline3D
    {
    }

    /// <summary>A closed 3D ring; the closing edge from the last vertex to the first is implied.</summary>
    [Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1006")]
    public partial interface IPolygon3D : IPoint3DCollection
    {
        /// <summary>Appends the vertices, without Z, to the given 2D collection.</summary>
        void QueryForCollection2D(Point2DCollection collection);
        /// <summary>A new 2D polygon with the vertices without Z.</summary>
        void QueryAsPolygon2D(out Polygon2D polygon);
    }

    [ComImport, Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1007"), CoClass(typeof(Polygon3DClass))]
    public partial interface Polygon3D : IPolygon3D
    {
    }

    public class Polygon3DClass : Point3DList, Polygon3D
    {
        public void QueryForCollection2D(Point2DCollection collection)
        {
            foreach (CoordinateZ c in Vertices)
                collection.AppendXY(c.X, c.Y);
        }

        public void QueryAsPolygon2D(out Polygon2D polygon)
        {
            polygon = new Polygon2DClass();
            foreach (CoordinateZ c in Vertices)
                polygon.AppendXY(c.X, c.Y);
        }
    }

    /// <summary>A 2D extent. The limits are kept as given; readers take the smaller of each pair as the minimum.</summary>
    [Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1008")]
    public partial interface IMbr2D
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        void QueryLimits(out double xMin, out double xMax, out double yMin, out double yMax);
    }

    [ComImport, Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A1009"), CoClass(typeof(Mbr2DClass))]
    public partial interface Mbr2D : IMbr2D
    {
    }

    public class Mbr2DClass : Mbr2D
    {
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }

        public void QueryLimits(out double xMin, out double xMax, out double yMin, out double yMax)
        {
            xMin = XMin;
            xMax = XMax;
            yMin = YMin;
            yMax = YMax;
        }

        internal static Mbr2D From(Envelope e)
        {
            Mbr2DClass m = new Mbr2DClass();
            if (e != null && !e.IsNull)
            {
                m.XMin = e.MinX;
                m.XMax = e.MaxX;
                m.YMin = e.MinY;
                m.YMax = e.MaxY;
            }
            return m;
        }

        internal static Envelope ToEnvelope(Mbr2D m)
        {
            return new Envelope(m.XMin, m.XMax, m.YMin, m.YMax);
        }
    }

    /// <summary>
    /// A set of 2D rings, each an outer ring or a hole. The rings of one area stand together, its
    /// holes before its outer ring.
    /// </summary>
    [Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A100A")]
    public partial interface IComplexPolygon2D
    {
        int NumContours { get; }
        int NumHoles { get; }
        int NumOutermostRings { get; }
        bool IsEmpty { get; }
        void QueryContour(int index, out Polygon2D contour, out bool isHole);
        void AppendContour(Polygon2D contour, bool isHole);
        /// <summary>True for a ring that no other ring of the set encloses.</summary>
        bool IsOutermostRing(int index);
        /// <summary>The area as triangles, each a contour of three vertices.</summary>
        ComplexPolygon2D ConvertToTristrips();
    }

    [ComImport, Guid("8E3C1A70-51D6-4C1B-9A2E-6F0D1C3A100B"), CoClass(typeof(ComplexPolygon2DClass))]
    public partial interface ComplexPolygon2D : IComplexPolygon2D
    {
    }

    public class ComplexPolygon2DClass : ComplexPolygon2D
    {
        private static readonly GeometryFactory Factory = new GeometryFactory();
        private readonly List<Polygon2D> contours = new List<Polygon2D>();
        private readonly List<bool> holes = new List<bool>();

        public int NumContours { get { return contours.Count; } }

        public int NumHoles
        {
            get
            {
                int n = 0;
                foreach (bool h in holes)
                    if (h) n++;
                return n;
            }
        }

        public int NumOutermostRings
        {
            get
            {
                int n = 0;
                for (int i = 0; i < contours.Count; i++)
                    if (IsOutermostRing(i)) n++;
                return n;
            }
        }

        public bool IsEmpty { get { return contours.Count == 0; } }

        public void QueryContour(int index, out Polygon2D contour, out bool isHole)
        {
            contour = contours[index];
            isHole = holes[index];
        }

        public void AppendContour(Polygon2D contour, bool isHole)
        {
            contours.Add(contour);
            holes.Add(isHole);
        }

        public bool IsOutermostRing(int index)
        {
            Polygon ring = RingPolygon(contours[index]);
            if (ring == null)
                return false;
            for (int i = 0; i < contours.Count; i++)
            {
                if (i == index)
                    continue;
                Polygon other = RingPolygon(contours[i]);
                if (other != null && other.Area > ring.Area && other.Covers(ring.InteriorPoint))
                    return false;
            }
            return true;
        }

        public ComplexPolygon2D ConvertToTristrips()
        {
            ComplexPolygon2DClass result = new ComplexPolygon2DClass();
            Geometry area = ToGeometry();
            if (area.IsEmpty)
                return result;
            Geometry triangles = ConstrainedDelaunayTriangulator.Triangulate(area);
            for (int i = 0; i < triangles.NumGeometries; i++)
            {
                Coordinate[] c = triangles.GetGeometryN(i).Coordinates;
                Polygon2D t = new Polygon2DClass();
                for (int k = 0; k < 3; k++)
                    t.AppendXY(c[k].X, c[k].Y);
                result.AppendContour(t, false);
            }
            return result;
        }

        /// <summary>The covered area: outer rings less the holes.</summary>
        internal Geometry ToGeometry()
        {
            Geometry area = Factory.CreatePolygon();
            for (int pass = 0; pass < 2; pass++)
            {
                for (int i = 0; i < contours.Count; i++)
                {
                    if (holes[i] != (pass == 1))
                        continue;
                    Polygon ring = RingPolygon(contours[i]);
                    if (ring == null)
                        continue;
                    area = pass == 0 ? area.Union(ring) : area.Difference(ring);
                }
            }
            return area;
        }

        /// <summary>The rings of an area: for each polygon its holes, then its shell.</summary>
        internal static ComplexPolygon2DClass FromGeometry(Geometry area)
        {
            ComplexPolygon2DClass result = new ComplexPolygon2DClass();
            if (area == null)
                return result;
            for (int i = 0; i < area.NumGeometries; i++)
            {
                Polygon p = area.GetGeometryN(i) as Polygon;
                if (p == null || p.IsEmpty)
                    continue;
                foreach (LinearRing hole in p.Holes)
                    result.AppendContour(ToPolygon2D(hole.Coordinates), true);
                result.AppendContour(ToPolygon2D(p.Shell.Coordinates), false);
            }
            return result;
        }

        internal static Polygon2D ToPolygon2D(Coordinate[] ring)
        {
            Polygon2D p = new Polygon2DClass();
            // The closing vertex is implied.
            for (int i = 0; i < ring.Length - 1; i++)
                p.AppendXY(ring[i].X, ring[i].Y);
            return p;
        }

        /// <summary>A 2D polygon as an area; null when it has fewer than three vertices.</summary>
        internal static Polygon RingPolygon(Polygon2D polygon)
        {
            if (polygon == null || polygon.Count < 3)
                return null;
            Coordinate[] c = new Coordinate[polygon.Count + 1];
            for (int i = 0; i < polygon.Count; i++)
            {
                double x, y;
                polygon.QueryXY(i, out x, out y);
                c[i] = new Coordinate(x, y);
            }
            c[polygon.Count] = c[0].Copy();
            Polygon p = Factory.CreatePolygon(c);
            return p.IsValid ? p : (p.Buffer(0) as Polygon) ?? p;
        }
    }
}
