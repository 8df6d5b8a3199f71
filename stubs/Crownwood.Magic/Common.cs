// Stand-in for the shared enums of the Crownwood.Magic docking library. Written from part 007's
// callers (ViewPlex, ViewPlexDockingManager, ViewPlexZoneSequence).
namespace Crownwood.Magic.Common
{
    /// <summary>The look of the docking windows; the stand-in draws one look.</summary>
    public enum VisualStyle
    {
        IDE
    }

    /// <summary>The way the windows of a zone are laid out: one above the other, or side by side.</summary>
    public enum Direction
    {
        Vertical,
        Horizontal
    }
}
