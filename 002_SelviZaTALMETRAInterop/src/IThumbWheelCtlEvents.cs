/*
 * Dispatch-only COM event interface whose single callback, OnValueChanged, receives a double. The
 * callback is reached by DispId 1 rather than by vtable position.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x1000), Guid("E50EF185-F580-4F26-A511-C200881E0C85"), InterfaceType((short) 2)]
    public interface IThumbWheelCtlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnValueChanged([In] double dblValue);
    }
}
