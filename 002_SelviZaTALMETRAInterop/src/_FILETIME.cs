/*
 * Two uint halves, low word first; the 64-bit value is (high << 32) | low.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }
}
