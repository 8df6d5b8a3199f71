/*
 * Handler signature giving a breakline id, a From point as an IPoint3D but the destination as
 * separate X, Y, Z doubles, and an Mbr2D extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_BreaklineVertexMovedEventEventHandler([In] int breaklineId, [In, MarshalAs(UnmanagedType.Interface)] IPoint3D pFrom, [In] double dblToX, [In] double dblToY, [In] double dblToZ, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
