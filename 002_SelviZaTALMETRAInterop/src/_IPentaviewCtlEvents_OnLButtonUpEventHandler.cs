/*
 * Int X and Y, matching OnLButtonUp; ComVisible(false) keeps it from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnLButtonUpEventHandler([In] int X, [In] int Y);
}
