/*
 * Matches PyramidFinished, taking the Pyramid int; kept out of COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IApmEvents_PyramidFinishedEventHandler([In] int Pyramid);
}
