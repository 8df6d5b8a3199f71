/*
 * Matches WKSPoint's 16-byte layout but is a separate, unconvertible type.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _WKSPoint
    {
        public double X;
        public double Y;
    }
}
