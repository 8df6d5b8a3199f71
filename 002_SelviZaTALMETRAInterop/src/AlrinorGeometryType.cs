/*
 * Names ten geometry kinds, numbered from 0 in declaration order, from GEOM_POINT at 0 through
 * GEOM_RECT at 9.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum AlrinorGeometryType
    {
        GEOM_POINT,
        GEOM_POINTCOLLECTION,
        GEOM_LINESEGMENT,
        GEOM_LINESEGMENTCOLLECTION,
        GEOM_POLYLINE,
        GEOM_POLYGON,
        GEOM_FILLEDPOLYGON,
        GEOM_BITMAP,
        GEOM_TEXT,
        GEOM_RECT
    }
}
