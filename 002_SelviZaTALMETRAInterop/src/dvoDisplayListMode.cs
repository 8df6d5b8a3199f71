/*
 * DL_COMPILE 1, DL_COMPILEANDEXECUTE 2; zero is not a member.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoDisplayListMode
    {
        DL_COMPILE = 1,
        DL_COMPILEANDEXECUTE
    }
}
