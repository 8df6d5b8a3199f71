/*
 * Declares a void delegate taking three interface pointers: two IAssetInfo references and an
 * IEnumGUID.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// ComVisible(false) keeps this delegate out of the exported type library. Each argument is
    /// input only and marshals as a COM interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IAssetEvents_SubAssetAddedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IAssetInfo pParent, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IAssetInfo pAddedAsset, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IEnumGUID new_cats);
}
