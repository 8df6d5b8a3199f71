/*
 * IUnknown-based COM interface for an interactive tool. The host reads its Cursor handle and
 * forwards mouse, double-click, key and context-menu input to it. It can also ask the tool to
 * redraw on a device context or to deactivate.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("2A6B0172-4ED2-11D0-98BE-00805F7CED21"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ITool
    {
        /// <summary>
        /// OLE_HANDLE is carried as a 32-bit int, so the handle value passes through unchanged;
        /// ComAliasName only records the original type name.
        /// </summary>
        [ComAliasName("stdole.OLE_HANDLE")]
        [DispId(0x60020000)]
        int Cursor { [return: ComAliasName("stdole.OLE_HANDLE")] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Button, Shift, X and Y arrive as plain ints, and the move and up callbacks share the
        /// same four-int shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseDown([In] int Button, [In] int Shift, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseMove([In] int Button, [In] int Shift, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseUp([In] int Button, [In] int Shift, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDblClick();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnKeyDown([In] int keyCode, [In] int Shift);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnKeyUp([In] int keyCode, [In] int Shift);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OnContextMenu([In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh([In, ComAliasName("stdole.OLE_HANDLE")] int hDC);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Deactivate();
    }
}
