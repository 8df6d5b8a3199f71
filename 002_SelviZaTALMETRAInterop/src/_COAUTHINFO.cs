/*
 * Seven fields packed to 4 bytes; pwszServerPrincName is marshalled as a pointer to
 * zero-terminated UTF-16 text, while pAuthIdentityData passes as a raw, untranslated address.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss]
    public struct _COAUTHINFO
    {
        public uint dwAuthnSvc;
        public uint dwAuthzSvc;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszServerPrincName;
        public uint dwAuthnLevel;
        public uint dwImpersonationLevel;
        [ComConversionLoss]
        public IntPtr pAuthIdentityData;
        public uint dwCapabilities;
    }
}
