/*
 * NoWeight 0 rising to HighWeight 3, so numeric comparisons follow weight.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0986_0001
    {
        esriNoWeight,
        esriLowWeight,
        esriMediumWeight,
        esriHighWeight
    }
}
