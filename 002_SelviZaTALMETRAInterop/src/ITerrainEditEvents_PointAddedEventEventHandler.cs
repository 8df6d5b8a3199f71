/*
 * Handler signature taking the added TerrainPoint and an Mbr2D triangle extent, both marshaled as
 * interface pointers.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_PointAddedEventEventHandler([In, MarshalAs(UnmanagedType.Interface)] TerrainPoint pPoint, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
