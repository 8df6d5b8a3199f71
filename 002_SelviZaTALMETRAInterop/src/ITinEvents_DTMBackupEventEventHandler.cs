/*
 * Handler signature matching ITinEvents.DTMBackupEvent, passing the NumEdits count as an int.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITinEvents_DTMBackupEventEventHandler([In] int NumEdits);
}
