/*
 * Handler signature giving a breakline id, seed X, Y and Z, and new properties as a
 * TerrainBreakline pointer.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_BreaklinePropsUpdatedEventEventHandler([In] int lBreaklineId, [In] double dblSeedX, [In] double dblSeedY, [In] double dblSeedZ, [In, MarshalAs(UnmanagedType.Interface)] TerrainBreakline pNewProps);
}
