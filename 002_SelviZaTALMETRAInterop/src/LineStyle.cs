/*
 * Nine line styles numbered from 0, with CUSTOM_LINE first. Solid is another name for SOLID_LINE,
 * value 1.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum LineStyle
    {
        CUSTOM_LINE,
        SOLID_LINE,
        DASHED_LINE,
        DOTTED_LINE,
        LONG_DASHED_LINE,
        SHORT_DASHED_LINE,
        LONG_SHORT_DASHED_LINE,
        DASHED_DOTTED_LINE,
        DASHED_DOT_DOTTED_LINE,
        Solid = SOLID_LINE
    }
}
