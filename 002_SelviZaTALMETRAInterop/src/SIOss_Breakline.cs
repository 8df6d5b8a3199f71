/*
 * A breakline record in native layout. Six 4-byte fields occupy offsets 0 to 23, and the pointer
 * pts follows at offset 24.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [StructLayout(LayoutKind.Sequential, Pack=4), ComConversionLoss]
    public struct SIOss_Breakline
    {
        public int featureCode;
        public int fom;
        public SIOss_breakline_use_type Usage;
        public int hardness;
        public int ftrId;
        public int numPts;
        [ComConversionLoss]
        public IntPtr pts;
    }
}
