// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the footprints of an oriented image
// (IOrientedRasterSpace.ImageFootprint in image space, MapFootprint on the ground) as the type library's
// IPolygon, whose points and envelope the callers read. Only those members work; the rest of the large
// geometry interfaces throw NotSupportedException. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;

    /// <summary>A ring of corner points.</summary>
    public class FootprintPolygon : IPolygon, IPointCollection
    {
        private readonly WKSPoint[] m_points;

        public FootprintPolygon(WKSPoint[] points)
        {
            m_points = points;
        }

        public int PointCount
        {
            get { return m_points.Length; }
        }

        /// <summary>The point at index (the callers ask for one point at a time).</summary>
        public void QueryWKSPoints(int Index, int Count, out WKSPoint pointStructures)
        {
            pointStructures = m_points[Index];
        }

        public bool IsEmpty
        {
            get { return m_points.Length == 0; }
        }

        public IEnvelope Envelope
        {
            get
            {
                var e = new EnvelopeStandIn();
                foreach (WKSPoint p in m_points)
                    e.Include(p.X, p.Y);
                return e;
            }
        }

        public esriGeometryType GeometryType { get { throw new NotSupportedException(); } }
        public esriGeometryDimension Dimension { get { throw new NotSupportedException(); } }
        public ISpatialReference SpatialReference { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double Length { get { throw new NotSupportedException(); } }
        public IPoint FromPoint { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IPoint ToPoint { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public bool IsClosed { get { throw new NotSupportedException(); } }
        public int ExteriorRingCount { get { throw new NotSupportedException(); } }
        int IPolygon.this[IRing exteriorRing] { get { throw new NotSupportedException(); } }
        public void SetEmpty() { throw new NotSupportedException(); }
        public void QueryEnvelope(IEnvelope outEnvelope) { throw new NotSupportedException(); }
        public void Project(ISpatialReference newReferenceSystem) { throw new NotSupportedException(); }
        public void SnapToSpatialReference() { throw new NotSupportedException(); }
        public void GeoNormalize() { throw new NotSupportedException(); }
        public void GeoNormalizeFromLongitude(double Longitude) { throw new NotSupportedException(); }
        public void QueryFromPoint(IPoint from) { throw new NotSupportedException(); }
        public void QueryToPoint(IPoint to) { throw new NotSupportedException(); }
        public void QueryPoint(esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, IPoint outPoint) { throw new NotSupportedException(); }
        public void QueryPointAndDistance(esriSegmentExtension Extension, IPoint inPoint, bool asRatio, IPoint outPoint, ref double DistanceAlongCurve, ref double distanceFromCurve, ref bool bRightSide) { throw new NotSupportedException(); }
        public void QueryTangent(esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, ILine tangent) { throw new NotSupportedException(); }
        public void QueryNormal(esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, ILine Normal) { throw new NotSupportedException(); }
        public void GetSubcurve(double fromDistance, double toDistance, bool asRatio, out ICurve outSubcurve) { throw new NotSupportedException(); }
        public void ReverseOrientation() { throw new NotSupportedException(); }
        public void Densify(double maxSegmentLength, double maxDeviation) { throw new NotSupportedException(); }
        public void Generalize(double maxAllowableOffset) { throw new NotSupportedException(); }
        public void Weed(double maxAllowableOffsetFactor) { throw new NotSupportedException(); }
        public void Smooth(double maxAllowableOffset) { throw new NotSupportedException(); }
        public void SplitAtPoint(IPoint splitPoint, bool projectOnto, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex) { throw new NotSupportedException(); }
        public void SplitAtDistance(double Distance, bool asRatio, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex) { throw new NotSupportedException(); }
        public IRing FindExteriorRing(IRing interiorRing) { throw new NotSupportedException(); }
        public void QueryExteriorRings(ref IRing exteriorRings) { throw new NotSupportedException(); }
        public void QueryInteriorRings(IRing exteriorRing, ref IRing interiorRings) { throw new NotSupportedException(); }
        public void Close() { throw new NotSupportedException(); }
        public void SimplifyPreserveFromTo() { throw new NotSupportedException(); }
        IPoint IPointCollection.this[int i] { get { throw new NotSupportedException(); } }
        public IEnumVertex EnumVertices { get { throw new NotSupportedException(); } }
        public void AddPoint(IPoint inPoint, ref object beforeEQvtMissing, ref object afterEQvtMissing) { throw new NotSupportedException(); }
        public void UpdatePoint(int i, IPoint p) { throw new NotSupportedException(); }
        public void QueryPoints(int Index, int Count, ref IPoint Points) { throw new NotSupportedException(); }
        public void InsertPoints(int Index, int Count, ref IPoint newPoints) { throw new NotSupportedException(); }
        public void InsertPointCollection(int Index, IPointCollection newPoints) { throw new NotSupportedException(); }
        public void AddPoints(int Count, ref IPoint newPoints) { throw new NotSupportedException(); }
        public void AddPointCollection(IPointCollection newPoints) { throw new NotSupportedException(); }
        public void SetPoints(int Count, ref IPoint newPoints) { throw new NotSupportedException(); }
        public void SetPointCollection(IPointCollection newPoints) { throw new NotSupportedException(); }
        public void RemovePoints(int Index, int Count) { throw new NotSupportedException(); }
        public void AddWKSPoints(int Count, ref WKSPoint pointStructures) { throw new NotSupportedException(); }
        public void SetWKSPoints(int Count, ref WKSPoint pointStructures) { throw new NotSupportedException(); }
        public void InsertWKSPoints(int Index, int Count, ref WKSPoint newPoints) { throw new NotSupportedException(); }
        public void ReplacePoints(int Index, int comingIn, int goingAway, ref IPoint newPoints) { throw new NotSupportedException(); }
        public void ReplacePointCollection(int Index, int goingAway, IPointCollection newPoints) { throw new NotSupportedException(); }
        public void QueryPoint(int Index, IPoint Point) { throw new NotSupportedException(); }
    }

    /// <summary>A bounding box.</summary>
    public class EnvelopeStandIn : IEnvelope
    {
        private double m_xMin = double.MaxValue, m_yMin = double.MaxValue, m_xMax = double.MinValue, m_yMax = double.MinValue;

        internal void Include(double x, double y)
        {
            m_xMin = Math.Min(m_xMin, x);
            m_yMin = Math.Min(m_yMin, y);
            m_xMax = Math.Max(m_xMax, x);
            m_yMax = Math.Max(m_yMax, y);
        }

        public bool IsEmpty
        {
            get { return m_xMin > m_xMax; }
        }

        public double XMin { get { return m_xMin; } set { throw new NotSupportedException(); } }
        public double YMin { get { return m_yMin; } set { throw new NotSupportedException(); } }
        public double XMax { get { return m_xMax; } set { throw new NotSupportedException(); } }
        public double YMax { get { return m_yMax; } set { throw new NotSupportedException(); } }
        public double Width { get { return m_xMax - m_xMin; } set { throw new NotSupportedException(); } }
        public double Height { get { return m_yMax - m_yMin; } set { throw new NotSupportedException(); } }

        public void QueryCoords(out double XMin, out double YMin, out double XMax, out double YMax)
        {
            XMin = m_xMin;
            YMin = m_yMin;
            XMax = m_xMax;
            YMax = m_yMax;
        }

        public esriGeometryType GeometryType { get { throw new NotSupportedException(); } }
        public esriGeometryDimension Dimension { get { throw new NotSupportedException(); } }
        public ISpatialReference SpatialReference { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IEnvelope Envelope { get { throw new NotSupportedException(); } }
        public double Depth { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IPoint LowerLeft { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IPoint UpperLeft { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IPoint UpperRight { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public IPoint LowerRight { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double MMin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double MMax { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double ZMin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public double ZMax { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public void SetEmpty() { throw new NotSupportedException(); }
        public void QueryEnvelope(IEnvelope outEnvelope) { throw new NotSupportedException(); }
        public void Project(ISpatialReference newReferenceSystem) { throw new NotSupportedException(); }
        public void SnapToSpatialReference() { throw new NotSupportedException(); }
        public void GeoNormalize() { throw new NotSupportedException(); }
        public void GeoNormalizeFromLongitude(double Longitude) { throw new NotSupportedException(); }
        public void Union(IEnvelope inEnvelope) { throw new NotSupportedException(); }
        public void Intersect(IEnvelope inEnvelope) { throw new NotSupportedException(); }
        public void Offset(double X, double Y) { throw new NotSupportedException(); }
        public void OffsetZ(double Z) { throw new NotSupportedException(); }
        public void OffsetM(double M) { throw new NotSupportedException(); }
        public void Expand(double dx, double dy, bool asRatio) { throw new NotSupportedException(); }
        public void ExpandZ(double dz, bool asRatio) { throw new NotSupportedException(); }
        public void ExpandM(double dm, bool asRatio) { throw new NotSupportedException(); }
        public void DefineFromWKSPoints(int Count, ref WKSPoint Points) { throw new NotSupportedException(); }
        public void DefineFromPoints(int Count, ref IPoint Points) { throw new NotSupportedException(); }
        public void QueryWKSCoords(out WKSEnvelope e) { throw new NotSupportedException(); }
        public void PutWKSCoords(ref WKSEnvelope e) { throw new NotSupportedException(); }
        public void PutCoords(double XMin, double YMin, double XMax, double YMax) { throw new NotSupportedException(); }
        public void CenterAt(IPoint p) { throw new NotSupportedException(); }
        IntPtr IEnvelope.get_MinMaxAttributes() { throw new NotSupportedException(); }
        void IEnvelope.set_MinMaxAttributes(ref esriPointAttributes MinMaxAttributes) { throw new NotSupportedException(); }
    }
}
