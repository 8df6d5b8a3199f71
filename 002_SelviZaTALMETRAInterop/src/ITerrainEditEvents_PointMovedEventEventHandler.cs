/*
 * Same shape as the point-deleted handler: a point id, X, Y and Z doubles, and an Mbr2D triangle
 * extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_PointMovedEventEventHandler([In] int lId, [In] double dblX, [In] double dblY, [In] double dblZ, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
