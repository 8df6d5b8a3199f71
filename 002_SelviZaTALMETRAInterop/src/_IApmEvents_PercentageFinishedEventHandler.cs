/*
 * Matches PercentageFinished, passing pct as a double; not visible to COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IApmEvents_PercentageFinishedEventHandler([In] double pct);
}
