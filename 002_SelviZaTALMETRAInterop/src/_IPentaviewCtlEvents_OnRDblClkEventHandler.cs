/*
 * Int X and Y as OnRDblClk declares them; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnRDblClkEventHandler([In] int X, [In] int Y);
}
