/*
 * Mirrors OnRButtonDown, int X and Y; not exposed to COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnRButtonDownEventHandler([In] int X, [In] int Y);
}
