/*
 * Handler signature giving seed X, Y and Z, a vertex-deletion flag and an Mbr2D triangle extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_BreaklineDeletedEventEventHandler([In] double dblSeedX, [In] double dblSeedY, [In] double dblSeedZ, [In] bool bDeleteBreaklineVertices, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
