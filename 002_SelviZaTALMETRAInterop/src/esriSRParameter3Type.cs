/*
 * One parameter code, 0x186a5, a value esriSRParameterType leaves unused between Azimuth and
 * CentralMeridian.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("5175DD28-5C5F-11D5-9FEE-00C04F6BDD7F")]
    public enum esriSRParameter3Type
    {
        esriSRParameter_Height = 0x186a5
    }
}
