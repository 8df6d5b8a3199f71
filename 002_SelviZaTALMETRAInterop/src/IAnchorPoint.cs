/*
 * Declares a COM interface that the runtime binds to an unmanaged anchor-point object. The object
 * holds a point and a symbol, exposes a cursor handle, tests a point against a tolerance, and
 * draws or moves itself through an IDisplay.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// InterfaceType(1) makes this an IUnknown-based vtable interface, so calls bind by slot in
    /// declaration order rather than by DispId, and reordering or inserting members would call the
    /// wrong native method.
    /// </summary>
    [Guid("71FC8720-0164-11D2-84A4-0000F875B9C6"), ComImport, InterfaceType(1), TypeLibType(0x100)]
    public interface IAnchorPoint
    {
        [DispId(0x60030000)]
        IPoint Point { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x60030002)]
        ISymbol Symbol { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// The cursor handle comes back as a plain 32-bit int tagged with the stdole.OLE_HANDLE
        /// alias. It has only a getter, so no setter slot exists.
        /// </summary>
        [DispId(0x60030004), ComAliasName("stdole.OLE_HANDLE")]
        int Cursor { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("stdole.OLE_HANDLE")] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool HitTest([In, MarshalAs(UnmanagedType.Interface)] IPoint Point, [In] double tol);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Draw([In, MarshalAs(UnmanagedType.Interface)] IDisplay Display);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void MoveTo([In, MarshalAs(UnmanagedType.Interface)] IPoint pPoint, [In, MarshalAs(UnmanagedType.Interface)] IDisplay Display);
    }
}
