/*
 * Declares the managed view of a COM tracker that draws and edits a geometry on a display. A
 * caller assigns Display and Geometry first, then forwards window input to the OnMouse and OnKey
 * methods, and redraws with Draw. HitTest and QueryCursor map a point to a tracker location or a
 * cursor handle. Calls go through the vtable in declaration order, so members must not be
 * reordered.
 */
namespace SelviZa.TALMETRA.Interop
{
    using SelviZa.TALMETRA.Interop;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E6BDB00C-4D35-11D0-98BE-00805F7CED21"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ISelectionTracker
    {
        /// <summary>
        /// Display is write-only: the interface gives no getter, so a caller must keep its own
        /// reference to the screen display it assigned.
        /// </summary>
        [DispId(0x60020000)]
        IScreenDisplay Display { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(0x60020001)]
        IGeometry Geometry { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// IndexerName makes the COM property Bounds appear in C# as an indexer, so the envelope is
        /// read as tracker[display] and not as a Bounds member.
        /// </summary>
        [IndexerName("Bounds"), DispId(0x60020003)]
        IEnvelope this[[In, MarshalAs(UnmanagedType.Interface)] IDisplay Display] { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The cursor handle is an OLE_HANDLE carried in a 32-bit int, so it is passed on as a
        /// plain number and not as an IntPtr.
        /// </summary>
        [return: ComAliasName("stdole.OLE_HANDLE")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int QueryCursor([In, MarshalAs(UnmanagedType.Interface)] IPoint Point);
        [return: ComAliasName("SelviZa.TALMETRA.Interop.esriTrackerLocation")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        esriTrackerLocation HitTest([In, MarshalAs(UnmanagedType.Interface)] IPoint Point);
        /// <summary>
        /// hDC is likewise an OLE_HANDLE in an int, and Style picks the esriTrackerStyle used for
        /// drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Draw([In, MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In, ComAliasName("stdole.OLE_HANDLE")] int hDC, [In, ComAliasName("SelviZa.TALMETRA.Interop.esriTrackerStyle")] esriTrackerStyle Style);
        /// <summary>
        /// Button, Shift, X and Y are plain ints passed through unchanged, so the caller supplies
        /// coordinates in whatever units the native tracker expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseDown([In] int Button, [In] int Shift, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseMove([In] int Button, [In] int Shift, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMouseUp([In] int Button, [In] int Shift, [In] int X, [In] int Y);
        /// <summary>
        /// The key handlers and Deactivate return a bool from the native object, which the caller
        /// reads to learn the outcome of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool OnKeyDown([In] int keyCode, [In] int Shift);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool OnKeyUp([In] int keyCode, [In] int Shift);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Deactivate();
        [DispId(0x6002000d)]
        bool Locked { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x6002000f)]
        bool ShowHandles { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The feedback is passed by ref, so the native side can replace the reference the caller
        /// passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryMoveFeedback([In, MarshalAs(UnmanagedType.Interface)] ref IDisplayFeedback moveFeedback);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryResizeFeedback([In, MarshalAs(UnmanagedType.Interface)] ref IDisplayFeedback resizeFeedback);
    }
}
