/*
 * Declares an IUnknown-based COM interface whose single method passes a scale value and the
 * display control, marshaled as an interface pointer.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("AD9A9F0F-475A-4BC2-BF3C-355125ACBF6F")]
    public interface IDvoDisplayCtlEvents3
    {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ViewScaleChanged([In] double Scale, [In, MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);
    }
}
