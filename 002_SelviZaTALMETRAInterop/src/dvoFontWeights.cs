/*
 * Explicit weights 300, 400, 700; casting any other int gives an unnamed value.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoFontWeights
    {
        SYM_FW_LIGHT = 300,
        SYM_FW_NORMAL = 400,
        SYM_FW_BOLD = 700
    }
}
