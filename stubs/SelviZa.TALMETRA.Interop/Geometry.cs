// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): geometry.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface IPoint3D
    {
    }

    public interface IPoint3DCollection
    {
    }

    public interface Mbr2D
    {
    }

}
