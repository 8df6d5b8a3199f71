/*
 * Mirrors OnMButtonUp with int X and Y; kept out of COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnMButtonUpEventHandler([In] int X, [In] int Y);
}
