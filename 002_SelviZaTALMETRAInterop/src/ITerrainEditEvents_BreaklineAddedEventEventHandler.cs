/*
 * Handler signature taking the added TerrainBreakline and an Mbr2D triangle extent, both marshaled
 * as interface pointers.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_BreaklineAddedEventEventHandler([In, MarshalAs(UnmanagedType.Interface)] TerrainBreakline pBreakline, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pTriangleExtent);
}
