/*
 * Three implicit values in order: SQUARES 0, EMPTY_CIRCLES 1, FILLED_CIRCLES 2.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum TERRAIN_VERTEX_DRAWING_STYLE
    {
        SQUARES,
        EMPTY_CIRCLES,
        FILLED_CIRCLES
    }
}
