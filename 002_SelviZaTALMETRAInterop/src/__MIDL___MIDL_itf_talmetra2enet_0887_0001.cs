/*
 * Starts at 1 and counts up implicitly, so esriDTContainer is 2 and esriDTRasterCatalog 16;
 * inserting a member renumbers everything after it.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0887_0001
    {
        esriDTAny = 1,
        esriDTContainer,
        esriDTGeo,
        esriDTFeatureDataset,
        esriDTFeatureClass,
        esriDTPlanarGraph,
        esriDTGeometricNetwork,
        esriDTTopology,
        esriDTText,
        esriDTTable,
        esriDTRelationshipClass,
        esriDTRasterDataset,
        esriDTRasterBand,
        esriDTTin,
        esriDTCadDrawing,
        esriDTRasterCatalog
    }
}
