/*
 * Takes newScale as a double, matching ViewScaleChanged; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_ViewScaleChangedEventHandler([In] double newScale);
}
