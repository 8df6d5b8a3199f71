/*
 * Three doubles X, Y, Z laid out in order, 24 bytes in all.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct WKSPointZ
    {
        public double X;
        public double Y;
        public double Z;
    }
}
