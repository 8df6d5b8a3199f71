/*
 * IDSet 1, Snapshot 2, Hybrid 3; a zeroed field matches none.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0910_0001
    {
        esriSelectionTypeIDSet = 1,
        esriSelectionTypeSnapshot,
        esriSelectionTypeHybrid
    }
}
