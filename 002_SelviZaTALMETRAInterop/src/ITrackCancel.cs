/*
 * IUnknown-based COM interface grouping the Cancel, Reset and Continue calls with a timer that is
 * started on a window handle and stopped again. It also carries read-write settings for CheckTime,
 * the attached IProgressor, message processing, and cancel on click or key press.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("34C20005-4D3C-11D0-92D8-00805F7C28B0"), TypeLibType((short) 0x100), InterfaceType((short) 1)]
    public interface ITrackCancel
    {
        /// <summary>
        /// Each read-write property takes two vtable slots, getter then setter, so moving or
        /// splitting one shifts every member declared after it.
        /// </summary>
        [DispId(0x60020000)]
        int CheckTime { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x60020002)]
        IProgressor Progressor { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Continue();
        [DispId(0x60020007)]
        bool ProcessMessages { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// hWnd is an OLE_HANDLE carried as an int and milliseconds is a plain int; TimerFired is
        /// read back from the native side as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StartTimer([In, ComAliasName("stdole.OLE_HANDLE")] int hWnd, [In] int milliseconds);
        [DispId(0x6002000a)]
        bool TimerFired { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void StopTimer();
        [DispId(0x6002000c)]
        bool CancelOnClick { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x6002000e)]
        bool CancelOnKeyPress { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
