/*
 * Matches BlockInitialized: no arguments; ComVisible(false) keeps this type from COM.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IApmEvents_BlockInitializedEventHandler();
}
