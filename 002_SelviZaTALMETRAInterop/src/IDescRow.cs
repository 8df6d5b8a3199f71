/*
 * Wraps one row of a COM description table. Callers can read and write field values by index, look
 * up an index from a field name, and fill a row from an array of field names.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2A415FE2-F8F9-11D2-8EF2-00609770AD52")]
    [InterfaceType(1)]
    [ComImport]
    [TypeLibType(0x100)]
    public interface IDescRow
    {
        [DispId(0x60010000)]
        int NumFields { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Values cross the boundary as VARIANTs, so the returned object can hold any boxed
        /// automation type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutValue([In] int Index, [MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindField([In, MarshalAs(UnmanagedType.BStr)] string strtofind);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Create([In] int Row, [In, MarshalAs(UnmanagedType.Struct)] object field_name_array);
    }
}
