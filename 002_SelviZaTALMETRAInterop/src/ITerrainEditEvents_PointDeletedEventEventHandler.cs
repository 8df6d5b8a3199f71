/*
 * Handler signature giving a deleted point's id, its X, Y and Z doubles, and an Mbr2D triangle
 * extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_PointDeletedEventEventHandler([In] int lId, [In] double dblX, [In] double dblY, [In] double dblZ, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
