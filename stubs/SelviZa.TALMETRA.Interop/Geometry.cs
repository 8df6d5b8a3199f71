// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): geometry.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface IPoint3D
    {
    }

    public partial interface IPoint3DCollection
    {
    }

    public partial interface Mbr2D
    {
    }

}
