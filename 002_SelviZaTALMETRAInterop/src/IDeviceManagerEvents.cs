/*
 * Declares the callbacks a device manager raises when a 3D motion device is added or removed, or
 * when a device event fires. An event carries a tag, a command string and X, Y, Z values. Matching
 * delegate types are declared for managed handlers.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("32500A73-D7A3-4DED-AB21-AC88D159D919"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeviceManagerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void deviceAdded([In, MarshalAs(UnmanagedType.Interface)] IMotionDevice3D pMotionDevice);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void deviceRemoved([In, MarshalAs(UnmanagedType.Interface)] IMotionDevice3D pMotionDevice);
        /// <summary>
        /// Parameter order must match the native method exactly, because only position, not name,
        /// links the arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void deviceEventOccured([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In, MarshalAs(UnmanagedType.BStr)] string bstrCmdString, [In] double dblX, [In] double dblY, [In] double dblZ);
    }

    /// <summary>
    /// Marked invisible to COM, so this stays a managed-only handler type whose parameters mirror
    /// deviceAdded.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDeviceManagerEvents_deviceAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IMotionDevice3D pMotionDevice);

    [ComVisible(false)]
    public delegate void IDeviceManagerEvents_deviceEventOccuredEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In, MarshalAs(UnmanagedType.BStr)] string bstrCmdString, [In] double dblX, [In] double dblY, [In] double dblZ);

    [ComVisible(false)]
    public delegate void IDeviceManagerEvents_deviceRemovedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IMotionDevice3D pMotionDevice);
}
