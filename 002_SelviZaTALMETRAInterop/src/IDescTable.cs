/*
 * Describes a COM table of rows. Callers can query the field count and the metadata of each field,
 * map a pixel value to a row index, and read or write whole rows or single columns. A row read
 * with ReadRow is an IDescRow that can be passed back to WriteRow.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("D777C1A0-F41A-11D2-80A7-00500462E955")]
    [InterfaceType(1)]
    [TypeLibType(0x100)]
    [ComImport]
    public interface IDescTable
    {
        [DispId(0x60010000)]
        int NumFields { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The name comes back as a new string. The type and width are passed by reference, so the
        /// native side can overwrite the caller's variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FieldDesc([In] int lIndex, [MarshalAs(UnmanagedType.BStr)] out string bstrName, ref ushort sType, ref int lWidth);
        [DispId(0x60010002)]
        IBinFunction BinFunction { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ValueToIndex([In] double dblPixVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDescRow ReadRow([In] int row_index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteRow([In] int row_index, [In, MarshalAs(UnmanagedType.Interface)] IDescRow pDescRow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DescColumn ReadColumn([In] int col_index);
    }
}
