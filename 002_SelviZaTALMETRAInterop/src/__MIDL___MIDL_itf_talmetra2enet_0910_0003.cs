/*
 * Union 1, Intersection 2, Difference 3, SymDifference 4, counted up from 1.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0910_0003
    {
        esriSetUnion = 1,
        esriSetIntersection,
        esriSetDifference,
        esriSetSymDifference
    }
}
