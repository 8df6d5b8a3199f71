/*
 * Undefined is 0, the default; the rest count up from Intersects 1 to Relation 9, with Within 7
 * and Contains 8.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0984_0001
    {
        esriSpatialRelUndefined = 0,
        esriSpatialRelIntersects,
        esriSpatialRelEnvelopeIntersects,
        esriSpatialRelIndexIntersects,
        esriSpatialRelTouches,
        esriSpatialRelOverlaps,
        esriSpatialRelCrosses,
        esriSpatialRelWithin,
        esriSpatialRelContains,
        esriSpatialRelRelation
    }
}
