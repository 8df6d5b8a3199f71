/*
 * Five lock choices numbered 0 to 4, with SPLIT_LOCK_NONE at 0.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum SplitPanelLock
    {
        SPLIT_LOCK_NONE,
        SPLIT_LOCK_LEFT,
        SPLIT_LOCK_RIGHT,
        SPLIT_LOCK_BOTTOM,
        SPLIT_LOCK_TOP
    }
}
