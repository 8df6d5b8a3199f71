/*
 * Sequential layout passes XMin, YMin, XMax, YMax in this order, 32 bytes; reordering fields swaps
 * values.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct WKSEnvelope
    {
        public double XMin;
        public double YMin;
        public double XMax;
        public double YMax;
    }
}
