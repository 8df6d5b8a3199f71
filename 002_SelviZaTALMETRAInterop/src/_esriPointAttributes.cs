/*
 * Pack 8: doubles at 0 and 8, int at 16, sbyte at 20, padded to 24 bytes.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _esriPointAttributes
    {
        public double pointZ;
        public double pointM;
        public int pointID;
        public sbyte awarenessInfo;
    }
}
