/*
 * Exposes a COM datum object to managed code as a read-only view. It offers four text properties,
 * an integer code and the spheroid the datum refers to, and each value is fetched through a native
 * call.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("53004780-1DD2-11B2-BF4B-08002022F573")]
    [ComImport]
    [InterfaceType(1)]
    [TypeLibType(0x100)]
    public interface IDatum : ISpatialReferenceInfo
    {
        /// <summary>
        /// Each getter is a slot in a native vtable, taken in declaration order. Reordering or
        /// removing members would send calls to the wrong native function.
        /// </summary>
        [DispId(0x60010000)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010001)]
        string Alias { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010002)]
        string Abbreviation { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010003)]
        string Remarks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010004)]
        int FactoryCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The spheroid comes back as a COM interface pointer, which the runtime wraps for managed
        /// use.
        /// </summary>
        [DispId(0x60020000)]
        ISpheroid Spheroid { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
