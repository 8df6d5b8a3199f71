/*
 * Dispatch-only COM event interface whose one callback, OnToolMotion, is invoked by DispId 1 and
 * receives a tool description marshaled from a BSTR.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A180428A-ED43-41DF-B857-1CF6B5C4973A"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface IToolBarCtlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnToolMotion([In, MarshalAs(UnmanagedType.BStr)] string bstrToolDescription);
    }
}
