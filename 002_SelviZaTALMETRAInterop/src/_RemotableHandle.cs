/*
 * An int flag followed by a union whose two members share offset 0.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _RemotableHandle
    {
        public int fContext;
        public __MIDL_IWinTypes_0009 u;
    }
}
