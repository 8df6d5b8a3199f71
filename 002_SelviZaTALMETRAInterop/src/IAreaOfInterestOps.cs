/*
 * Declares an IUnknown-based COM interface for combining areas of interest. Single IAreaOfInterest
 * objects are passed through Union or Intersect, whole enumerators are exchanged through the
 * Unions and Intersections properties, and there is also an argument-free Empty call.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// InterfaceType 1 means IUnknown-only, so calls bind purely by vtable position. The order of
    /// the members below, including get before set within each property, fixes the slots and must
    /// not change.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.Guid("30FACFE7-C702-4A05-933D-BC4A0F45F72A")]
    [System.Runtime.InteropServices.ComImport()]
    public interface IAreaOfInterestOps {
        /// <summary>
        /// Unions and Intersections each pass an IEnumAreaOfInterest pointer in either direction.
        /// Assigning one hands the server a reference to the enumerator object, not a copy of its
        /// items.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678272)]
        SelviZa.TALMETRA.Interop.IEnumAreaOfInterest Unions {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }
        [System.Runtime.InteropServices.DispId(1610678274)]
        SelviZa.TALMETRA.Interop.IEnumAreaOfInterest Intersections {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get ;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set ;
        }
        /// <summary>
        /// Union and Intersect each take one IAreaOfInterest as input only. A null reference is
        /// marshalled as a null pointer, and the server decides how to treat it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Union([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IAreaOfInterest toOr) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Intersect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IAreaOfInterest toAnd) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Empty() ;
    }
}
