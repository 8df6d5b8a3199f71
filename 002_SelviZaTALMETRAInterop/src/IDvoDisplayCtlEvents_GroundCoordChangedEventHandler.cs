/*
 * Delegate, hidden from COM, carrying three double coordinates: X, Y and Z.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents_GroundCoordChangedEventHandler([In] double dblX, [In] double dblY, [In] double dblZ);
}
