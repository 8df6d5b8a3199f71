/*
 * Raw wParam and lParam ints for OnMouseWheel, not X and Y.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnMouseWheelEventHandler([In] int wParam, [In] int lParam);
}
