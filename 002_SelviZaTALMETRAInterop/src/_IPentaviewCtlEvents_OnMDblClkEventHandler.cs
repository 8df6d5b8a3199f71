/*
 * Int X and Y as OnMDblClk declares them; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnMDblClkEventHandler([In] int X, [In] int Y);
}
