/*
 * GeometryRatio 1, Duplicate 2, DefaultValue 3; zero is left unnamed.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0902_0003
    {
        esriSPTGeometryRatio = 1,
        esriSPTDuplicate,
        esriSPTDefaultValue
    }
}
