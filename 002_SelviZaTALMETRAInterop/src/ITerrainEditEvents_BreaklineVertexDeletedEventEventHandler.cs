/*
 * Handler signature giving a breakline id, seed X, Y and Z doubles and an Mbr2D triangle extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_BreaklineVertexDeletedEventEventHandler([In] int lBreaklineId, [In] double dblSeedX, [In] double dblSeedY, [In] double dblSeedZ, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
