/*
 * Parameterless, matching OnAutoToggleOn; separate from the Off delegate despite equal shape.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_OnAutoToggleOnEventHandler();
}
