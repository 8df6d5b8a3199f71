/*
 * Declares a COM signature entry with a class name, a display color and an integer class value,
 * all readable and writable, plus a Merge that combines another signature into this one.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3CA9D506-2FB4-4C37-8B38-326C57164370"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ISignature
    {
        [DispId(0x60020000)]
        string ClassName { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Color is an OLE_COLOR carried as a uint, so it uses the COM color layout and not
        /// System.Drawing.Color.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR"), DispId(0x60020002)]
        uint Color { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_COLOR")] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, ComAliasName("stdole.OLE_COLOR")] set; }
        [DispId(0x60020004)]
        int ClassValue { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Merge returns nothing, so any result stays in the object the call is made on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Merge([In, MarshalAs(UnmanagedType.Interface)] ISignature pSig);
    }
}
