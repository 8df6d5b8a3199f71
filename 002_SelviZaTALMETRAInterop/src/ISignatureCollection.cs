/*
 * Declares a COM collection of ISignature entries. Entries are reached by a VARIANT key through
 * Item or by class value through get_ItemByClassValue. They are added at an index, appended
 * singly, or appended from another collection. WriteClassNamesAndColors passes the entries' names
 * and colors to a RasterDataset.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C558A182-EF62-482B-96F7-AC8E659BFFBA"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ISignatureCollection
    {
        [DispId(0x60020000)]
        int Count { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The key is marshalled as a VARIANT (UnmanagedType.Struct), so any VARIANT-compatible
        /// value such as an int or a string can be passed.
        /// </summary>
        [IndexerName("Item"), DispId(0x60020001)]
        ISignature this[[In, MarshalAs(UnmanagedType.Struct)] object varIn] { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Declared as a method marked SpecialName rather than as a property, so C# code calls
        /// get_ItemByClassValue(value) directly.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISignature get_ItemByClassValue([In] int lValue);
        /// <summary>
        /// lIndex gives the insert position, while Append and AppendCollection below take no
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In] int lIndex, [In, MarshalAs(UnmanagedType.Interface)] ISignature ppSig);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Append([In, MarshalAs(UnmanagedType.Interface)] ISignature pSig);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AppendCollection([In, MarshalAs(UnmanagedType.Interface)] ISignatureCollection pSigCol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WriteClassNamesAndColors([In, MarshalAs(UnmanagedType.Interface)] RasterDataset pRds);
    }
}
