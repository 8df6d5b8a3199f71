/*
 * Declares a void delegate taking two IAssetInfo references and a bool flag.
 */
namespace SelviZa.TALMETRA.Interop {
    /// <summary>
    /// ComVisible(false) hides this delegate from COM export. The bool is input only, like the two
    /// interface pointers beside it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IAssetEvents_SubAssetRemovedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IAssetInfo pParent, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SelviZa.TALMETRA.Interop.IAssetInfo pRemovedAsset, [System.Runtime.InteropServices.In()] bool bWillBeDeleted);
}
