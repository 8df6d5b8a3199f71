// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): coordinate systems and units.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface ISpatialReference
    {
    }

    public partial interface ICoordinateSystem
    {
    }

    public partial interface IGeographicCoordinateSystem
    {
    }

    public partial interface IProjectedCoordinateSystem
    {
    }

    public partial interface ISpheroid
    {
    }

}
