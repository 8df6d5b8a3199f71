/*
 * Declares an IUnknown-based COM collection that pairs each IGeometryCollection passed to Add with
 * an esriBasicOverposterWeight. Count, QueryItem and Clear work on those pairs, with QueryItem
 * reading one pair by index.
 */
namespace SelviZa.TALMETRA.Interop {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("01C12B92-A3FB-11D2-A2FE-080009B6F22B")]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    public interface IBarrierCollection {
        /// <summary>
        /// The weight is passed as its enum value. The ComAliasName only records the type-library
        /// name and does not change how the value is marshalled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IGeometryCollection Barriers, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriBasicOverposterWeight")] SelviZa.TALMETRA.Interop.esriBasicOverposterWeight Weight) ;
        [System.Runtime.InteropServices.DispId(1610678273)]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
        /// <summary>
        /// QueryItem returns both halves of one entry through out parameters and not through a
        /// return value. A caller declares both variables and reads them after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void QueryItem([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SelviZa.TALMETRA.Interop.IGeometryCollection Barrier, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriBasicOverposterWeight")] out SelviZa.TALMETRA.Interop.esriBasicOverposterWeight Weight) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear() ;
    }
}
