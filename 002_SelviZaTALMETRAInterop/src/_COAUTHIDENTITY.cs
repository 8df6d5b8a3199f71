/*
 * Raw pointers, each followed by a uint length; Pack 4 puts Domain at offset 12 and Password at 24
 * in a 64-bit process, 40 bytes in all.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss]
    public struct _COAUTHIDENTITY
    {
        [ComConversionLoss]
        public IntPtr User;
        public uint UserLength;
        [ComConversionLoss]
        public IntPtr Domain;
        public uint DomainLength;
        [ComConversionLoss]
        public IntPtr Password;
        public uint PasswordLength;
        public uint Flags;
    }
}
