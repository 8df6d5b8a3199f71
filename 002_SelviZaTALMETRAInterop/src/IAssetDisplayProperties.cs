/*
 * Declares a read-only IUnknown-based COM interface that reports three flags and a display mode
 * for an asset. Each value is fetched from the COM object on every read.
 */
namespace SelviZa.TALMETRA.Interop {
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("21754747-949B-4CC4-8A8A-5AC2F9CD39FF")]
    [System.Runtime.InteropServices.TypeLibType((short)256)]
    [System.Runtime.InteropServices.InterfaceType((short)1)]
    public interface IAssetDisplayProperties {
        /// <summary>
        /// No setters are declared, so these values can only change on the server side. bool
        /// marshals here as a COM VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678272)]
        bool VisibleInProject {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
        [System.Runtime.InteropServices.DispId(1610678273)]
        bool AllowHideShow {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
        [System.Runtime.InteropServices.DispId(1610678274)]
        bool AllowDragDrop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
        /// <summary>
        /// Returns an AssetDisplayMode enum, taken directly from the integer the server writes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678275)]
        SelviZa.TALMETRA.Interop.AssetDisplayMode DisplayMode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get ;
        }
    }
}
