/*
 * Mirrors OnMButtonDown, two int coordinates; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnMButtonDownEventHandler([In] int X, [In] int Y);
}
