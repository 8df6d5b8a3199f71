/*
 * Mirrors OnRButtonUp's two int coordinates; ComVisible(false) hides it.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnRButtonUpEventHandler([In] int X, [In] int Y);
}
