/*
 * Shape kinds with fixed, gapped values. Each 3D kind is its base kind plus 10, and each measured
 * kind is its base kind plus 20: POLYLINE is 3, 3D_POLYLINE is 13 and MEASURED_POLYLINE is 23.
 * MULTI_PATCH, at 31, has no base kind.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum ShapeType
    {
        SHAPETYPE_UNKNOWN = 0,
        SHAPETYPE_POINT = 1,
        SHAPETYPE_POLYLINE = 3,
        SHAPETYPE_POLYGON = 5,
        SHAPETYPE_MULTIPOINT = 8,
        SHAPETYPE_3D_POINT = 11,
        SHAPETYPE_3D_POLYLINE = 13,
        SHAPETYPE_3D_POLYGON = 15,
        SHAPETYPE_3D_MULTIPOINT = 18,
        SHAPETYPE_MEASURED_POINT = 21,
        SHAPETYPE_MEASURED_POLYLINE = 23,
        SHAPETYPE_MEASURED_POLYGON = 25,
        SHAPETYPE_MEASURED_MULTIPOINT = 28,
        SHAPETYPE_MULTI_PATCH = 31
    }
}
