/*
 * Declares the managed view of a COM table reached through its vtable. Callers read or change
 * fields and indexes, create rows, fetch them by id or through cursors, and pass an IQueryFilter
 * to filtered searches, counts, bulk updates, deletes and selections. Each call crosses into
 * native code with the marshaling set on its parameters and return, so strings travel as BSTRs and
 * objects as interface pointers.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface type is IUnknown-based, each member's declaration order fixes its
    /// vtable slot. Inserting, removing or reordering a member shifts every later slot, and calls
    /// then land in the wrong native method.
    /// </summary>
    [ComImport, TypeLibType((short) 0x100), Guid("FCB01CB5-9F0B-11D0-BEC7-00805F7C4268"), InterfaceType((short) 1)]
    public interface ITable : IClass
    {
        /// <summary>
        /// The name goes out as a BSTR and the int result comes straight back from native code,
        /// with nothing checked on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindField([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x60020001)]
        IFields Fields { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020002)]
        IIndexes Indexes { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddField([In, MarshalAs(UnmanagedType.Interface)] IField Field);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteField([In, MarshalAs(UnmanagedType.Interface)] IField Field);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddIndex([In, MarshalAs(UnmanagedType.Interface)] IIndex Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteIndex([In, MarshalAs(UnmanagedType.Interface)] IIndex Index);
        [DispId(0x60020007)]
        bool HasOID { get; }
        [DispId(0x60020008)]
        string OIDFieldName { [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020009)]
        IUID CLSID { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6002000a)]
        IUID EXTCLSID { [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Extension is marshaled as a raw IUnknown and typed as object, so callers must cast it to
        /// a concrete interface themselves.
        /// </summary>
        [DispId(0x6002000b)]
        object Extension { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x6002000c)]
        IPropertySet ExtensionProperties { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IRow CreateRow();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IRow GetRow([In] int OID);
        /// <summary>
        /// oids is marshaled as a VARIANT, so whatever value the native side expects must be
        /// wrapped in that variant; Recycling passes through as a bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICursor GetRows([In, MarshalAs(UnmanagedType.Struct)] object oids, [In] bool Recycling);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IRowBuffer CreateRowBuffer();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateSearchedRows([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter, [In, MarshalAs(UnmanagedType.Interface)] IRowBuffer Buffer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteSearchedRows([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int RowCount([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICursor Search([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter, [In] bool Recycling);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICursor Update([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter, [In] bool Recycling);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICursor Insert([In] bool useBuffering);
        /// <summary>
        /// ComAliasName keeps the type-library names of both enum parameters in metadata, and their
        /// values pass through unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ISelectionSet Select([In, MarshalAs(UnmanagedType.Interface)] IQueryFilter QueryFilter, [In, ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionType")] esriSelectionType selType, [In, ComAliasName("SelviZa.TALMETRA.Interop.esriSelectionOption")] esriSelectionOption selOption, [In, MarshalAs(UnmanagedType.Interface)] IWorkspace selectionContainer);
    }
}
