/*
 * Coordinate systems numbered 0 to 8. SIOSS_NUM_CS_TYPES is 8, which equals the count of members
 * before it.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum SIOss_coord_sys_type
    {
        SIOSS_CS_LSR,
        SIOSS_CS_GEO,
        SIOSS_CS_UTM_do_not_use,
        SIOSS_CS_LSR_CURV,
        SIOSS_CS_USR,
        SIOSS_CS_IMAGE,
        SIOSS_CS_GRID,
        SIOSS_CS_UNKNOWN,
        SIOSS_NUM_CS_TYPES
    }
}
