/*
 * SYM_AD_DEFAULT is 0; UP, RIGHT, DOWN, LEFT follow as 1 to 4.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoAdvanceDir
    {
        SYM_AD_DEFAULT,
        SYM_AD_UP,
        SYM_AD_RIGHT,
        SYM_AD_DOWN,
        SYM_AD_LEFT
    }
}
