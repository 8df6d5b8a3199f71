/*
 * Same three-double, 24-byte layout as WKSPointZ, yet a distinct type.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _WKSPointZ
    {
        public double X;
        public double Y;
        public double Z;
    }
}
