/*
 * Five feature-flattening choices numbered 0 to 4, with FTRFLAT_AT_CENTROID first.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoFeatureFlatteningType
    {
        FTRFLAT_AT_CENTROID,
        FTRFLAT_MIN_INTERPOLATED,
        FTRFLAT_MAX_INTERPOLATED,
        FTRFLAT_AVG_INTERPOLATED,
        FTRFLAT_MAX_ENCLOSED
    }
}
