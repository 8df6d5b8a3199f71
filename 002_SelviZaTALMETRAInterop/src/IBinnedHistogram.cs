/*
 * Declares an IUnknown-based COM interface with read-only access to a histogram's bin function and
 * to its Counts value, which is typed as a single double.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// Shares its DispIds and member layout with IBinnedHistogram2 but has its own GUID. Casting a
    /// COM object to either interface runs a separate QueryInterface, which may succeed for one,
    /// both or neither.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.Guid("4E634A28-D099-43D7-9941-E051464C3161")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IBinnedHistogram {
        [System.Runtime.InteropServices.DispId(1610678272)]
        SelviZa.TALMETRA.Interop.IBinFunction BinFunction {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
        }
        [System.Runtime.InteropServices.DispId(1610678273)]
        double Counts {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
    }
}
