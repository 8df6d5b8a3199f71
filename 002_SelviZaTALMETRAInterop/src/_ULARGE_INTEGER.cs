/*
 * Same 8-byte layout as _LARGE_INTEGER, but QuadPart is unsigned.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _ULARGE_INTEGER
    {
        public ulong QuadPart;
    }
}
