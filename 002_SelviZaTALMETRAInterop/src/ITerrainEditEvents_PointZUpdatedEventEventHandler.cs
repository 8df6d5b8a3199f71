/*
 * Handler signature giving a point id, its X, Y and Z, the new Z as a separate double, and an
 * Mbr2D triangle extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_PointZUpdatedEventEventHandler([In] int lId, [In] double dblX, [In] double dblY, [In] double dblZ, [In] double dblNewZ, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
