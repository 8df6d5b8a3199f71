/*
 * Handler signature giving a point id, X, Y and Z doubles, and a bSelected flag.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainSelectionEvents_PointSelectedEventEventHandler([In] int lId, [In] double dblX, [In] double dblY, [In] double dblZ, [In] bool bSelected);
}
