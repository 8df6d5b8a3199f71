/*
 * No arguments, matching OnAutoToggleOff; ComVisible(false) keeps it from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnAutoToggleOffEventHandler();
}
