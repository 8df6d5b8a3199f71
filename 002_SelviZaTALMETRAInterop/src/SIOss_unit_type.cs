/*
 * Units numbered 0 to 9. SIOSS_NUM_UNIT_TYPES is 9, which equals the count of the units before it,
 * with US survey feet at 8.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum SIOss_unit_type
    {
        SIOSS_UNIT_FEET,
        SIOSS_UNIT_METERS,
        SIOSS_UNIT_DEGREES,
        SIOSS_UNIT_DDMMSS,
        SIOSS_UNIT_RADIANS,
        SIOSS_UNIT_SECONDS,
        SIOSS_UNIT_GRADS,
        SIOSS_UNIT_UNKNOWN,
        SIOSS_UNIT_US_SURVEY_FEET,
        SIOSS_NUM_UNIT_TYPES
    }
}
