/*
 * Three terrain line styles numbered 0 to 2. Unlike in LineStyle, solid is 0 here.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum TERRAIN_LINE_STYLE
    {
        TERRAIN_SOLID_LINE,
        TERRAIN_DASHED_LINE,
        TERRAIN_DOTTED_LINE
    }
}
