/*
 * Counts from esriRTAttribute 1 to esriRTTopology 6; zero, the default, has no member.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0927_0001
    {
        esriRTAttribute = 1,
        esriRTEdgeConnectivity,
        esriRTJunctionConnectivity,
        esriRTSpatial,
        esriRTRelationship,
        esriRTTopology
    }
}
