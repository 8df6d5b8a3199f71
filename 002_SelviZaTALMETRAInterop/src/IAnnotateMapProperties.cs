/*
 * Declares a COM interface, imported here and not implemented, through which a caller reads or
 * replaces the annotate layer properties collection held by the object behind it. C# code can also
 * use it as IAnnotateProperties.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// InterfaceType 1 makes this an IUnknown-based interface, so calls bind by vtable order and
    /// not by DispId. TypeLibType 256 is the OLE Automation flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    [System.Runtime.InteropServices.Guid("027F41B3-0F77-11D2-A270-080009B6F22B")]
    public interface IAnnotateMapProperties : SelviZa.TALMETRA.Interop.IAnnotateProperties {
        [System.Runtime.InteropServices.DispId(1610743808)]
        SelviZa.TALMETRA.Interop.IAnnotateLayerPropertiesCollection
            AnnotateLayerPropertiesCollection {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                get ;
                // The setter passes the new collection in as an interface pointer only, and the
                // caller's own reference stays usable after the call.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                [param: System.Runtime.InteropServices.In()]
                [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                set ;
            }
    }
}
