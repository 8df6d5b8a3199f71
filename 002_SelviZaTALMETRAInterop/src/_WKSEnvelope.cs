/*
 * Same 32-byte layout as WKSEnvelope but a separate type C# will not convert implicitly.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _WKSEnvelope
    {
        public double XMin;
        public double YMin;
        public double XMax;
        public double YMax;
    }
}
