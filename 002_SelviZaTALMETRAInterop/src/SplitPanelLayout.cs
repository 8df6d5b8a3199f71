/*
 * Two split orientations: horizontal is 0 and vertical is 1.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum SplitPanelLayout
    {
        SPLIT_LAYOUT_HORIZONTAL,
        SPLIT_LAYOUT_VERTICAL
    }
}
