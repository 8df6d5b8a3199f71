/*
 * Two colour sources: FROM_ATTRIBUTES is 0 and Custom is 1.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum TERRAIN_COLOR_SOURCE
    {
        FROM_ATTRIBUTES,
        Custom
    }
}
