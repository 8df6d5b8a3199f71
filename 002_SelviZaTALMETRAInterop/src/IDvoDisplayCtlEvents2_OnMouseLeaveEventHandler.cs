/*
 * Delegate, hidden from COM, that receives the display control as an interface pointer.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnMouseLeaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);
}
