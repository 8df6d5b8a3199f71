// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): 2D geometry. Points, point
// collections, polylines and polygons in plane coordinates, and the densified walk along a point
// collection that the auto-pan follows. Written from the callers in 004, 005 and 007; compiled into
// the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public partial interface IPoint2D
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public class Point2DClass : IPoint2D
    {
        public Point2DClass()
        {
        }

        public Point2DClass(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>An ordered list of plane points.</summary>
    public partial interface IPoint2DCollection
    {
        int Count { get; }
        IPoint2D Item(int index);
        void QueryXY(int index, out double x, out double y);
        void Append(IPoint2D point);
        void AppendXY(double x, double y);
        void Clear();
    }

    [ComImport, Guid("B2A8D7B5-38A7-460A-B481-C65BF39832E4"), CoClass(typeof(Point2DCollectionClass))]
    public partial interface Point2DCollection : IPoint2DCollection
    {
    }

    public class Point2DCollectionClass : Point2DCollection
    {
        protected readonly List<double> m_xy = new List<double>();

        public int Count
        {
            get { return m_xy.Count / 2; }
        }

        public IPoint2D Item(int index)
        {
            double x, y;
            QueryXY(index, out x, out y);
            return new Point2DClass(x, y);
        }

        public void QueryXY(int index, out double x, out double y)
        {
            if (index < 0 || index >= Count)
                throw new ArgumentOutOfRangeException("index");
            x = m_xy[2 * index];
            y = m_xy[2 * index + 1];
        }

        public void Append(IPoint2D point)
        {
            AppendXY(point.X, point.Y);
        }

        public void AppendXY(double x, double y)
        {
            m_xy.Add(x);
            m_xy.Add(y);
        }

        public void Clear()
        {
            m_xy.Clear();
        }
    }

    public partial interface IPolyline2D : IPoint2DCollection
    {
    }

    [ComImport, Guid("58D47D66-CCBB-4BC0-B246-3A86D0CD4B65"), CoClass(typeof(Polyline2DClass))]
    public partial interface Polyline2D : IPolyline2D
    {
    }

    public class Polyline2DClass : Point2DCollectionClass, Polyline2D
    {
    }

    /// <summary>A closed ring; the last vertex joins the first without being repeated.</summary>
    public partial interface IPolygon2D : IPoint2DCollection
    {
        void ReserveSpaceFor(int count);
        /// <summary>point holds x and y; inside tells whether the point lies in the ring.</summary>
        void ContainPoint(double[] point, out bool inside);
        /// <summary>Writes the area centroid's x and y into center.</summary>
        void GetCentroid(double[] center);
        /// <summary>The overlap of this ring and other (a convex ring); null when they do not overlap.</summary>
        void PolyIntersection(Polygon2D other, out Polygon2D intersection);
    }

    [ComImport, Guid("B08C2098-EA45-4987-AF5E-B2CAB05ACA03"), CoClass(typeof(Polygon2DClass))]
    public partial interface Polygon2D : IPolygon2D
    {
    }

    public class Polygon2DClass : Point2DCollectionClass, Polygon2D
    {
        public void ReserveSpaceFor(int count)
        {
            if (m_xy.Capacity < 2 * count)
                m_xy.Capacity = 2 * count;
        }

        public void ContainPoint(double[] point, out bool inside)
        {
            // Even-odd rule: count the edges that a ray to the right of the point crosses.
            inside = false;
            double px = point[0], py = point[1];
            int n = Count;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                double xi = m_xy[2 * i], yi = m_xy[2 * i + 1], xj = m_xy[2 * j], yj = m_xy[2 * j + 1];
                if ((yi > py) != (yj > py) && px < (xj - xi) * (py - yi) / (yj - yi) + xi)
                    inside = !inside;
            }
        }

        public void GetCentroid(double[] center)
        {
            int n = Count;
            double a = 0, cx = 0, cy = 0, mx = 0, my = 0;
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                double xi = m_xy[2 * i], yi = m_xy[2 * i + 1], xj = m_xy[2 * j], yj = m_xy[2 * j + 1];
                double cross = xi * yj - xj * yi;
                a += cross;
                cx += (xi + xj) * cross;
                cy += (yi + yj) * cross;
                mx += xi;
                my += yi;
            }
            if (Math.Abs(a) > 1e-12)
            {
                center[0] = cx / (3 * a);
                center[1] = cy / (3 * a);
            }
            else if (n > 0)
            {
                // A ring without area: the mean of its vertices.
                center[0] = mx / n;
                center[1] = my / n;
            }
        }

        /// <summary>Twice the signed area: positive for a counter-clockwise ring.</summary>
        internal double SignedArea2()
        {
            double a = 0;
            int n = Count;
            for (int i = 0; i < n; i++)
            {
                int j = (i + 1) % n;
                a += m_xy[2 * i] * m_xy[2 * j + 1] - m_xy[2 * j] * m_xy[2 * i + 1];
            }
            return a;
        }

        public void PolyIntersection(Polygon2D other, out Polygon2D intersection)
        {
            // Sutherland-Hodgman: this ring is clipped by each edge of the other, convex, ring.
            var subject = new List<double[]>();
            for (int i = 0; i < Count; i++)
                subject.Add(new double[] { m_xy[2 * i], m_xy[2 * i + 1] });
            var clip = new Polygon2DClass();
            for (int i = 0; i < other.Count; i++)
            {
                double x, y;
                other.QueryXY(i, out x, out y);
                clip.AppendXY(x, y);
            }
            double orient = clip.SignedArea2() >= 0 ? 1 : -1;
            int m = clip.Count;
            for (int e = 0; e < m && subject.Count > 0; e++)
            {
                double ax = clip.m_xy[2 * e], ay = clip.m_xy[2 * e + 1];
                double bx = clip.m_xy[2 * ((e + 1) % m)], by = clip.m_xy[2 * ((e + 1) % m) + 1];
                Func<double[], double> side = p => orient * ((bx - ax) * (p[1] - ay) - (by - ay) * (p[0] - ax));
                var input = subject;
                subject = new List<double[]>();
                for (int i = 0; i < input.Count; i++)
                {
                    double[] cur = input[i], prev = input[(i + input.Count - 1) % input.Count];
                    double sc = side(cur), sp = side(prev);
                    if (sc >= 0)
                    {
                        if (sp < 0)
                            subject.Add(Cut(prev, cur, sp, sc));
                        subject.Add(cur);
                    }
                    else if (sp >= 0)
                    {
                        subject.Add(Cut(prev, cur, sp, sc));
                    }
                }
            }
            var result = new Polygon2DClass();
            foreach (double[] p in subject)
                result.AppendXY(p[0], p[1]);
            intersection = result.Count >= 3 && Math.Abs(result.SignedArea2()) > 1e-12 ? result : null;
        }

        private static double[] Cut(double[] a, double[] b, double sa, double sb)
        {
            double t = sa / (sa - sb);
            return new double[] { a[0] + t * (b[0] - a[0]), a[1] + t * (b[1] - a[1]) };
        }
    }

    /// <summary>
    /// Walks a point collection in steps of densificationIncrement, stopping at every vertex on the
    /// way. Next and prev move one step and return false; at the end (start) they stay and return
    /// true.
    /// </summary>
    public partial interface IVirtualDensifiedPointCollection2D
    {
        IPoint2DCollection originalCollection { get; set; }
        double densificationIncrement { get; set; }
        IPoint2D currentPoint { get; }
        bool Next();
        bool prev();
        void moveToStartPoint();
        void moveToEndPoint();
    }

    [ComImport, Guid("C04BE3DB-AC53-428A-8E7F-2D7458AF6876"), CoClass(typeof(VirtualDensifiedPointCollection2DClass))]
    public partial interface VirtualDensifiedPointCollection2D : IVirtualDensifiedPointCollection2D
    {
    }

    public class VirtualDensifiedPointCollection2DClass : VirtualDensifiedPointCollection2D
    {
        private IPoint2DCollection m_points;
        private double m_increment;
        // The walk stands on segment m_segment (from its vertex), m_offset along it.
        private int m_segment;
        private double m_offset;

        public IPoint2DCollection originalCollection
        {
            get { return m_points; }
            set
            {
                m_points = value;
                moveToStartPoint();
            }
        }

        public double densificationIncrement
        {
            get { return m_increment; }
            set { m_increment = value; }
        }

        public IPoint2D currentPoint
        {
            get
            {
                if (m_points == null || m_points.Count == 0)
                    return null;
                double x0, y0;
                m_points.QueryXY(m_segment, out x0, out y0);
                if (m_segment >= m_points.Count - 1 || m_offset <= 0)
                    return new Point2DClass(x0, y0);
                double x1, y1;
                m_points.QueryXY(m_segment + 1, out x1, out y1);
                double t = m_offset / SegmentLength(m_segment);
                return new Point2DClass(x0 + t * (x1 - x0), y0 + t * (y1 - y0));
            }
        }

        public bool Next()
        {
            if (m_points == null || m_segment >= m_points.Count - 1)
                return true;
            double length = SegmentLength(m_segment);
            if (m_increment > 0 && m_offset + m_increment < length - 1e-9)
            {
                m_offset += m_increment;
            }
            else
            {
                m_segment++;
                m_offset = 0;
            }
            return false;
        }

        public bool prev()
        {
            if (m_points == null || m_points.Count == 0 || (m_segment == 0 && m_offset <= 0))
                return true;
            if (m_offset > 0)
            {
                m_offset -= m_increment;
                if (m_offset < 1e-9)
                    m_offset = 0;
            }
            else
            {
                // Back onto the previous segment, at the last step that Next would stop at.
                m_segment--;
                m_offset = LastStep(SegmentLength(m_segment));
            }
            return false;
        }

        public void moveToStartPoint()
        {
            m_segment = 0;
            m_offset = 0;
        }

        public void moveToEndPoint()
        {
            m_segment = m_points == null ? 0 : Math.Max(0, m_points.Count - 1);
            m_offset = 0;
        }

        private double LastStep(double length)
        {
            if (m_increment <= 0 || length <= 1e-9)
                return 0;
            int steps = (int)Math.Ceiling((length - 1e-9) / m_increment) - 1;
            return Math.Max(0, steps) * m_increment;
        }

        private double SegmentLength(int segment)
        {
            double x0, y0, x1, y1;
            m_points.QueryXY(segment, out x0, out y0);
            m_points.QueryXY(segment + 1, out x1, out y1);
            return Math.Sqrt((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0));
        }
    }
}
