/*
 * Matches ImageFinished, passing one int ID; hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IApmEvents_ImageFinishedEventHandler([In] int ID);
}
