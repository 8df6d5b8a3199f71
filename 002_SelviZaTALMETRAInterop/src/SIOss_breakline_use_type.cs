/*
 * Breakline uses numbered 0 to 4, with SIOSS_HOLE_USE at 0 and SIOSS_MAX_USE at 4.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum SIOss_breakline_use_type
    {
        SIOSS_HOLE_USE,
        SIOSS_NORMAL_USE,
        SIOSS_CLOSE_USE,
        SIOSS_BOUNDARY_USE,
        SIOSS_MAX_USE
    }
}
