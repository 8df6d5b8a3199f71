/*
 * Declares the managed view of a COM selection-set object, and the runtime forwards each member
 * call through the object's vtable, so the order of members here must match the native interface
 * order. Membership is changed with Add, AddList and RemoveList and read back through Count and
 * IDs. Derived sets come from Combine and Select, and Search hands back a cursor.
 */
namespace SelviZa.TALMETRA.Interop
{
    using SelviZa.TALMETRA.Interop;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 1 is InterfaceIsIUnknown, so calls go through the vtable only, never through
    /// IDispatch, and the DispId values do not choose which method runs.
    /// </summary>
    [ComImport, Guid("F7AD47D1-D55E-11D1-8882-0000F877762D"), InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface ISelectionSet
    {
        [DispId(0x60020000)]
        IName FullName { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020001)]
        ITable Target { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MakePermanent();
        [DispId(0x60020003)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In] int OID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddList([In] int Count, [In] ref int OIDList);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Combine([In, MarshalAs(UnmanagedType.Interface)] ISelectionSet otherSet, [In, ComAliasName("SelviZa.TALMETRA.Interop.esriSetOperation")] esriSetOperation setOp, [MarshalAs(UnmanagedType.Interface)] out ISelectionSet resultSet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Search([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter pQueryFilter, [In] bool Recycling, [MarshalAs(UnmanagedType.Interface)] out ICursor ppCursor);
        /// <summary>
        /// Because PreserveSig is not set, a failing HRESULT from the native call is thrown as an
        /// exception instead of being returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ISelectionSet Select([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter, [In, ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionType")] esriSelectionType selType, [In, ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionOption")] esriSelectionOption selOption, [In, MarshalAs(UnmanagedType.Interface)] IWorkspace selectionContainer);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();
        [DispId(0x6002000a)]
        IEnumIDs IDs { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Uses the same pointer-plus-count shape as AddList, so Count must not exceed the array
        /// whose first element is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveList([In] int Count, [In] ref int OIDList);
    }
}
