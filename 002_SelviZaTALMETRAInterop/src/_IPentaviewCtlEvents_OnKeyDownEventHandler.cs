/*
 * Takes raw wParam and lParam ints, as OnKeyDown declares them.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnKeyDownEventHandler([In] int wParam, [In] int lParam);
}
