/*
 * Matches PointPlaced with one int ID; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IApmEvents_PointPlacedEventHandler([In] int ID);
}
