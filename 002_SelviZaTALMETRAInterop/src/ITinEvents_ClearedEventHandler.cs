/*
 * Parameterless handler signature matching the Cleared callback of ITinEvents.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ITinEvents_ClearedEventHandler();
}
