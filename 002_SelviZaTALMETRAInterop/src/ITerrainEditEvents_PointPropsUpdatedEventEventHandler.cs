/*
 * Handler signature giving a point id, X, Y and Z doubles, and new properties as a TerrainPoint
 * pointer.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainEditEvents_PointPropsUpdatedEventEventHandler([In] int lId, [In] double dblX, [In] double dblY, [In] double dblZ, [In, MarshalAs(UnmanagedType.Interface)] TerrainPoint pNewProps);
}
