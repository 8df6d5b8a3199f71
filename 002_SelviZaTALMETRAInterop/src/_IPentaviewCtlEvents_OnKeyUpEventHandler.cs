/*
 * Same two raw int words as the key-down delegate, for OnKeyUp.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnKeyUpEventHandler([In] int wParam, [In] int lParam);
}
