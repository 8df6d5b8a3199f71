/*
 * Takes ground X, Y, Z as doubles, matching GroundCoordChanged's signature exactly.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void _IPentaviewCtlEvents_GroundCoordChangedEventHandler([In] double X, [In] double Y, [In] double Z);
}
