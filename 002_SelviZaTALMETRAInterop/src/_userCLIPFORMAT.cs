/*
 * An int context flag, then field u of type __MIDL_IWinTypes_0001, 4-byte packed.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _userCLIPFORMAT
    {
        public int fContext;
        public __MIDL_IWinTypes_0001 u;
    }
}
