// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): coordinate systems and units.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface ISpatialReference
    {
    }

    public interface ICoordinateSystem
    {
    }

    public interface IGeographicCoordinateSystem
    {
    }

    public interface IProjectedCoordinateSystem
    {
    }

    public interface ISpheroid
    {
    }

}
