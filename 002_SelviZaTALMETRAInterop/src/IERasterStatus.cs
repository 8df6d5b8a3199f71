/*
 * Declares an IUnknown-based status interface limited to automation-compatible types. Task text
 * crosses as BSTR strings, progress crosses as a double, and QueryCancel returns a bool. Two
 * ComVisible(false) delegates mirror the parameterless QueryCancel and ResetCancel.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("CE4BCC80-2758-11D3-80CE-00500462E955"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IERasterStatus
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateTaskName([In, MarshalAs(UnmanagedType.BStr)] string new_task);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool QueryCancel();
        /// <summary>
        /// percent_finished goes straight to the unmanaged side; the declaration sets no range on
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateTaskStatus([In, MarshalAs(UnmanagedType.BStr)] string bstrTskName, [In] double percent_finished);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetCancel();
    }

    [ComVisible(false)]
    public delegate bool IERasterStatus_QueryCancelEventHandler();

    [ComVisible(false)]
    public delegate void IERasterStatus_ResetCancelEventHandler();

}
