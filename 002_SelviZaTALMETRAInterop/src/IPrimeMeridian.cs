/*
 * Read-only COM view of a prime meridian: five descriptive properties followed by a Longitude
 * double. Every member is a getter with no setter, and the calls bind by vtable slot in the order
 * shown.
 */
namespace SelviZa.TALMETRA.Interop;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("F05B7B80-1DD1-11B2-BF4C-08002022F573")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
public interface IPrimeMeridian : ISpatialReferenceInfo
{
    /// <summary>
    /// String getters return a BSTR. The runtime converts it into a managed string and frees the
    /// native copy, so callers have nothing to release.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60010000)]
    string Name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    [System.Runtime.InteropServices.DispId(0x60010001)]
    string Alias { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    [System.Runtime.InteropServices.DispId(0x60010002)]
    string Abbreviation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    [System.Runtime.InteropServices.DispId(0x60010003)]
    string Remarks { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    /// <summary>
    /// FactoryCode and Longitude cross as int and double without conversion. Their slots follow the
    /// four strings, so the order Name, Alias, Abbreviation, Remarks, FactoryCode, Longitude must
    /// stay as written.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60010004)]
    int FactoryCode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
    [System.Runtime.InteropServices.DispId(0x60020000)]
    double Longitude { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
}
