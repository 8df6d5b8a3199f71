/*
 * Matches CheckCancel; quit is ref, so a handler's assignment reaches the caller.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IApmEvents_CheckCancelEventHandler([In, Out] ref bool quit);
}
