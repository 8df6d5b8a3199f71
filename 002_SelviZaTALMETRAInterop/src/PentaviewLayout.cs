/*
 * Five view layouts numbered 0 to 4, with PL_FULL set explicitly to 0.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PentaviewLayout
    {
        PL_FULL = 0,
        PL_STEREO,
        PL_SPLIT,
        PL_LEFTMONO,
        PL_RIGHTMONO
    }
}
