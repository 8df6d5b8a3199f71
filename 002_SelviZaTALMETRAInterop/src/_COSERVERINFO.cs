/*
 * Sequential and 4-byte packed; pwszName crosses as a pointer to zero-terminated UTF-16 text,
 * while pAuthInfo stays an unmarshalled raw pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss]
    public struct _COSERVERINFO
    {
        public uint dwReserved1;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszName;
        [ComConversionLoss]
        public IntPtr pAuthInfo;
        public uint dwReserved2;
    }
}
