/*
 * Two doubles, X then Y, 16 bytes in declaration order.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct WKSPoint
    {
        public double X;
        public double Y;
    }
}
