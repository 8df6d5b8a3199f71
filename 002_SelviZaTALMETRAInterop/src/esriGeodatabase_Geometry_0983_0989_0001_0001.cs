/*
 * Declares a parameterless void delegate, which ComVisible(false) keeps out of COM type export.
 */
namespace SelviZa.TALMETRA.Interop {
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IAssetEvents_CoordinateSystemChangedEventHandler();
}
