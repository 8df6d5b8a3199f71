/*
 * Describes one device event as six read-write properties: a category, a tag, a name, a command
 * string, an event mode and a frequency. Every accessor is a native call through an IUnknown-based
 * vtable. Slots follow declaration order, with each getter before its setter, so reordering
 * members or accessors would make calls land on the wrong native function.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("A9C4E54F-BECE-4DE4-9CDC-6F311B69B696")]
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDeviceEvent
    {
        [DispId(0x60010000)]
        string Category
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Setters hand the string to native code as a BSTR input, which the marshaler builds
            // for the call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60010002)]
        string Tag
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60010004)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60010006)]
        string CommandString
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x60010008)]
        tagdvcEventMode EventMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Frequency is a 16-bit signed value, so anything outside -32768 to 32767 cannot be
        /// stored.
        /// </summary>
        [DispId(0x6001000A)]
        short Frequency
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }
}
