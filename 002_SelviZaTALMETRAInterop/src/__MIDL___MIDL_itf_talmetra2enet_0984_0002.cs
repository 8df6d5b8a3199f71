/*
 * New 0, Add 1, Subtract 2, And 3, XOR 4; a zeroed value selects New.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0984_0002
    {
        esriSelectionResultNew = 0,
        esriSelectionResultAdd,
        esriSelectionResultSubtract,
        esriSelectionResultAnd,
        esriSelectionResultXOR
    }
}
