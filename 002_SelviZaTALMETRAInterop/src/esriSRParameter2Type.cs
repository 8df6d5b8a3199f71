/*
 * Four more parameter codes whose values fill gaps left by esriSRParameterType, so no code repeats
 * between the two enums.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("BFCDDC7A-E00A-48D6-B955-065A6CFE045C")]
    public enum esriSRParameter2Type
    {
        esriSRParameter_XScale = 0x186c5,
        esriSRParameter_YScale = 0x186c6,
        esriSRParameter_PseudoStandardParallel1 = 0x186bb,
        esriSRParameter_XYPlaneRotation = 0x186c7
    }
}
