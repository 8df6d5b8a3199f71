/*
 * Mirrors IBinnedHistogram with the same two read-only members, except that Counts comes back as a
 * VARIANT boxed into object and not as a double.
 */
namespace SelviZa.TALMETRA.Interop {
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.Guid("5A420A82-0518-466C-BAD7-62880ECD6971")]
    public interface IBinnedHistogram2 {
        [System.Runtime.InteropServices.DispId(1610678272)]
        SelviZa.TALMETRA.Interop.IBinFunction BinFunction {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
        }
        /// <summary>
        /// UnmanagedType.Struct on object means VARIANT, so the managed type of Counts is whatever
        /// the server stores. Test it with is or GetType before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678273)]
        object Counts {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get ;
        }
    }
}
