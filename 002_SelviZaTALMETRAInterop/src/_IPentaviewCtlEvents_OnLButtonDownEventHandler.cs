/*
 * Takes int X and Y, matching OnLButtonDown; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnLButtonDownEventHandler([In] int X, [In] int Y);
}
