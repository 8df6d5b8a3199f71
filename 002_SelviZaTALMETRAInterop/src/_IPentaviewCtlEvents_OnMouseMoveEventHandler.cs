/*
 * Int X and Y for OnMouseMove; ComVisible(false) hides it from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnMouseMoveEventHandler([In] int X, [In] int Y);
}
