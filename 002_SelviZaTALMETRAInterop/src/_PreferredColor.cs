/*
 * Pack 1 keeps the four bytes adjacent, red, green, blue, alpha, 4 bytes in all.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct _PreferredColor
    {
        public byte red;
        public byte green;
        public byte blue;
        public byte alpha;
    }
}
