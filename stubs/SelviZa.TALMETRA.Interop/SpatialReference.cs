// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): coordinate systems and units. The
// project stand-in builds them from the coordinate system of its project file (see ProjectFile.cs):
// projected or geographic, local, optionally compound with a vertical datum. Written from 007's status
// bar, move-to-point panel, metre conversion and correlator page; compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;

    /// <summary>The axis that ICoordinateSystem.get_Unit is asked about.</summary>
    public enum CoordinateSpecifier
    {
        CoordinateSpecifierHorizontal = 0,
        CoordinateSpecifierVertical = 2
    }

    public partial interface ISpatialReference
    {
        ILinearUnit ZCoordinateUnit { get; }
    }

    public partial interface ICoordinateSystem
    {
        string Name { get; }
        /// <summary>2 for a plane system, 3 when it has a height axis.</summary>
        int Dimensionality { get; }
        /// <summary>The unit of an axis: 0 and 1 horizontal, 2 height.</summary>
        IUnit get_Unit(short axis);
        IUnit get_unit(int axis);
    }

    public partial interface IGeographicCoordinateSystem : ISpatialReference
    {
        IDatum Datum { get; }
    }

    public partial interface IProjectedCoordinateSystem : ISpatialReference
    {
        IProjection Projection { get; }
        IGeographicCoordinateSystem GeographicCoordinateSystem { get; }
    }

    public partial interface ILocalCoordinateSystem
    {
    }

    public partial interface IVerticalDatum
    {
        string Name { get; }
    }

    public partial interface IVerticalCoordinateSystem
    {
        IVerticalDatum Datum { get; }
        ILinearUnit CoordinateUnit { get; }
    }

    /// <summary>A horizontal system with a separate vertical one.</summary>
    public partial interface IBasicCompoundCoordinateSystem
    {
        ICoordinateSystem Horizontal { get; }
        IVerticalCoordinateSystem Vertical { get; }
    }

    public partial interface ISpheroid
    {
        double SemiMajorAxis { get; }
        double SemiMinorAxis { get; }
        double Flattening { get; }
    }

    /// <summary>The naming members that units, datums and projections share.</summary>
    public abstract class SpatialReferenceInfoStandIn
    {
        protected SpatialReferenceInfoStandIn(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string Alias { get { return Name; } }
        public string Abbreviation { get { return Name; } }
        public string Remarks { get { return ""; } }
        public int FactoryCode { get { return 0; } }
    }

    public class LinearUnitStandIn : SpatialReferenceInfoStandIn, ILinearUnit
    {
        public LinearUnitStandIn(string name, double metersPerUnit) : base(name)
        {
            MetersPerUnit = metersPerUnit;
        }

        public double MetersPerUnit { get; private set; }
        public double ConversionFactor { get { return MetersPerUnit; } }
    }

    public class AngularUnitStandIn : SpatialReferenceInfoStandIn, IAngularUnit
    {
        public AngularUnitStandIn(string name, double radiansPerUnit) : base(name)
        {
            RadiansPerUnit = radiansPerUnit;
        }

        public double RadiansPerUnit { get; private set; }
        public double ConversionFactor { get { return RadiansPerUnit; } }
    }

    public class SpheroidStandIn : ISpheroid
    {
        public SpheroidStandIn(string name, double semiMajorAxis, double inverseFlattening)
        {
            Name = name;
            SemiMajorAxis = semiMajorAxis;
            Flattening = inverseFlattening == 0 ? 0 : 1.0 / inverseFlattening;
        }

        public string Name { get; private set; }
        public double SemiMajorAxis { get; private set; }
        public double Flattening { get; private set; }
        public double SemiMinorAxis { get { return SemiMajorAxis * (1.0 - Flattening); } }
    }

    public class DatumStandIn : SpatialReferenceInfoStandIn, IDatum, IVerticalDatum
    {
        public DatumStandIn(string name, ISpheroid spheroid) : base(name)
        {
            Spheroid = spheroid;
        }

        public ISpheroid Spheroid { get; private set; }
    }

    public class ProjectionStandIn : SpatialReferenceInfoStandIn, IProjection
    {
        public ProjectionStandIn(string name) : base(name)
        {
        }

        public string Usage { get { return ""; } }
        public string Classification { get { return ""; } }
        void IProjection.GetDefaultParameters(ref IParameter parameters) => throw new NotSupportedException();
        void IProjection.ProjectionImpl(ref int ProjectionImpl) => throw new NotSupportedException();
    }

    /// <summary>What every coordinate system of the stand-in shares: a name and its axis units.</summary>
    public abstract class CoordinateSystemStandIn : ICoordinateSystem, ISpatialReference
    {
        private readonly IUnit m_horizontalUnit;

        protected CoordinateSystemStandIn(string name, IUnit horizontalUnit, ILinearUnit zUnit)
        {
            Name = name;
            m_horizontalUnit = horizontalUnit;
            ZCoordinateUnit = zUnit;
        }

        public string Name { get; private set; }
        public ILinearUnit ZCoordinateUnit { get; private set; }
        public int Dimensionality { get { return ZCoordinateUnit == null ? 2 : 3; } }

        public IUnit get_Unit(short axis)
        {
            return get_unit(axis);
        }

        public IUnit get_unit(int axis)
        {
            if (axis == 0 || axis == 1)
                return m_horizontalUnit;
            if (axis == 2 && ZCoordinateUnit != null)
                return ZCoordinateUnit;
            throw new ArgumentOutOfRangeException("axis");
        }
    }

    public class GeographicCoordinateSystemStandIn : CoordinateSystemStandIn, IGeographicCoordinateSystem
    {
        public GeographicCoordinateSystemStandIn(string name, IAngularUnit unit, IDatum datum, ILinearUnit zUnit)
            : base(name, unit, zUnit)
        {
            Datum = datum;
        }

        public IDatum Datum { get; private set; }
    }

    public class ProjectedCoordinateSystemStandIn : CoordinateSystemStandIn, IProjectedCoordinateSystem
    {
        public ProjectedCoordinateSystemStandIn(string name, ILinearUnit unit, IProjection projection,
            IGeographicCoordinateSystem geographic, ILinearUnit zUnit)
            : base(name, unit, zUnit)
        {
            Projection = projection;
            GeographicCoordinateSystem = geographic;
        }

        public IProjection Projection { get; private set; }
        public IGeographicCoordinateSystem GeographicCoordinateSystem { get; private set; }
    }

    public class LocalCoordinateSystemStandIn : CoordinateSystemStandIn, ILocalCoordinateSystem
    {
        public LocalCoordinateSystemStandIn(string name, ILinearUnit unit, ILinearUnit zUnit)
            : base(name, unit, zUnit)
        {
        }
    }

    public class VerticalCoordinateSystemStandIn : IVerticalCoordinateSystem
    {
        public VerticalCoordinateSystemStandIn(IVerticalDatum datum, ILinearUnit unit)
        {
            Datum = datum;
            CoordinateUnit = unit;
        }

        public IVerticalDatum Datum { get; private set; }
        public ILinearUnit CoordinateUnit { get; private set; }
    }

    /// <summary>A horizontal system with a vertical datum; its height unit is the vertical one's.</summary>
    public class CompoundCoordinateSystemStandIn : CoordinateSystemStandIn, IBasicCompoundCoordinateSystem
    {
        public CompoundCoordinateSystemStandIn(CoordinateSystemStandIn horizontal, IVerticalCoordinateSystem vertical)
            : base(horizontal.Name + " + " + vertical.Datum.Name, horizontal.get_unit(0), vertical.CoordinateUnit)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public ICoordinateSystem Horizontal { get; private set; }
        public IVerticalCoordinateSystem Vertical { get; private set; }
    }
}
