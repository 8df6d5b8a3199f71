/*
 * Declares an IUnknown-based COM interface for a background. Name and Gap are read-write settings,
 * and QueryBounds, GetGeometry and Draw each take an IDisplay together with a geometry.
 * QueryBounds receives a caller-supplied envelope as its third input and returns nothing, so the
 * caller must create that envelope before the call. GetGeometry returns a geometry from the
 * server, and Draw returns nothing.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// Every member binds by vtable position, so the declaration order must be kept: Name get, Name
    /// set, Gap get, Gap set, then QueryBounds, GetGeometry and Draw.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("E4240309-DD41-11D2-B868-00600802E603")]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    public interface IBackground {
        [System.Runtime.InteropServices.DispId(1610678272)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get ;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set ;
        }
        /// <summary>
        /// Gap is a plain double passed by value in both directions, and no range is enforced on
        /// the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678274)]
        double Gap {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set ;
        }
        /// <summary>
        /// Bounds is marked In, but it is an interface pointer, so the server can still call into
        /// the envelope object it points to. Allocate the envelope first and read it after the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryBounds([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IDisplay Display, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IGeometry Geometry, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IEnvelope Bounds) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SelviZa.TALMETRA.Interop.IGeometry GetGeometry([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IDisplay Display, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IGeometry Shape);
        /// <summary>
        /// Takes the same display and geometry pair as QueryBounds and returns nothing. A failing
        /// result comes back as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Draw([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IDisplay Display, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IGeometry Geometry) ;
    }
}
