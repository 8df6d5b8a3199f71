/*
 * Handler signature giving a breakline id, seed X, Y and Z, an Mbr2D extent and a bSelected flag.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITerrainSelectionEvents_BreaklineSelectedEventEventHandler([In] int lBreaklineId, [In] double dblSeedX, [In] double dblSeedY, [In] double dblSeedZ, [In, MarshalAs(UnmanagedType.Interface)] Mbr2D pBreaklineMbr, [In] bool bSelected);
}
