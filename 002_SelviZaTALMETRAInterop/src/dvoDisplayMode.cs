/*
 * DM_MONO 1, DM_STEREO 2; the zero default is unnamed.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoDisplayMode
    {
        DM_MONO = 1,
        DM_STEREO
    }
}
