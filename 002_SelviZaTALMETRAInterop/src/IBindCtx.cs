/*
 * Redeclares the standard COM bind context in this namespace. Objects registered as bound are held
 * until they are revoked or ReleaseBoundObjects is called. Keyed parameters are stored by string
 * through RegisterObjectParam, fetched through GetObjectParam, listed through EnumObjectParam and
 * dropped through RevokeObjectParam. Bind options travel in a tagBIND_OPTS2 structure.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// The GUID is the IID of the system IBindCtx, so a cast from any COM bind context reaches this
    /// declaration. Because the interface is IUnknown-based, the member order below must match the
    /// system vtable slot by slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("0000000E-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    public interface IBindCtx {
        /// <summary>
        /// RegisterObjectBound makes the context hold a reference until RevokeObjectBound is called
        /// for that object or ReleaseBoundObjects is called for all of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RegisterObjectBound([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RevokeObjectBound([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseBoundObjects() ;
        /// <summary>
        /// Both option calls pass a tagBIND_OPTS2 by reference. The get variant is marked In and
        /// Out, so the structure the caller passes is filled in and copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteSetBindOptions([System.Runtime.InteropServices.In()] ref tagBIND_OPTS2 pbindopts) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteGetBindOptions([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref tagBIND_OPTS2 pbindopts) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetRunningObjectTable([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SelviZa.TALMETRA.Interop.IRunningObjectTable pprot) ;
        /// <summary>
        /// Keys are marshalled as null-terminated UTF-16 strings (LPWStr) and not as BSTRs,
        /// matching the system signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RegisterObjectParam([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszKey, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk) ;
        /// <summary>
        /// When no object is registered under the key, the system returns a failing HRESULT, which
        /// this signature turns into an exception and not into a null out value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetObjectParam([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszKey, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppunk) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnumObjectParam([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SelviZa.TALMETRA.Interop.IEnumString ppEnum) ;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RevokeObjectParam([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszKey) ;
    }
}
