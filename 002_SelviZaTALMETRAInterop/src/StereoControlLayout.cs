/*
 * SL_FULL 0, SL_STEREO 1 and SL_SPLIT 2 match the values of PentaviewLayout's first three members.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum StereoControlLayout
    {
        SL_FULL = 0,
        SL_STEREO,
        SL_SPLIT
    }
}
