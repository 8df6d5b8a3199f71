/*
 * Counts from BF_ZERO 1 to BF_ONEMINUSSRCCOLOR 11, so BF_SRCALPHA is 5 and BF_ONEMIUSSRCALPHA 6.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoBlendingFunction
    {
        BF_ZERO = 1,
        BF_ONE,
        BF_DSTCOLOR,
        BF_ONEMINUSDSTCOLOR,
        BF_SRCALPHA,
        BF_ONEMIUSSRCALPHA,
        BF_DSTALPHA,
        BF_ONEMINUSDSTALPHA,
        BF_SRCALPHASATURATE,
        BF_SRCCOLOR,
        BF_ONEMINUSSRCCOLOR
    }
}
