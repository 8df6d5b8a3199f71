/*
 * Three doubles with no padding: X at offset 0, Y at 8 and Z at 16, making 24 bytes.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct SIOss_Point3d
    {
        public double X;
        public double Y;
        public double Z;
    }
}
