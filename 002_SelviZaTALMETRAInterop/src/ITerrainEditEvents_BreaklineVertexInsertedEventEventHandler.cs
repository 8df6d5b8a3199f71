/*
 * Handler signature giving a breakline id, the From, To and new-vertex IPoint3D pointers, and an
 * Mbr2D triangle extent.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_BreaklineVertexInsertedEventEventHandler([In] int lBreaklineId, [In, MarshalAs(UnmanagedType.Interface)] IPoint3D pFrom, [In, MarshalAs(UnmanagedType.Interface)] IPoint3D pTo, [In, MarshalAs(UnmanagedType.Interface)] IPoint3D pNewVertex, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
