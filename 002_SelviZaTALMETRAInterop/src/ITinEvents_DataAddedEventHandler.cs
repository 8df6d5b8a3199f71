/*
 * Handler signature matching ITinEvents.DataAdded, passing the fullResolutionDataAdded flag as a
 * bool.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITinEvents_DataAddedEventHandler([In] bool fullResolutionDataAdded);
}
