/*
 * Explicit codes 1 to 10 with no gaps; the order here, such as GT_QUADS 2 before GT_LINESTRIP 3,
 * is the numbering.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoGeometryType
    {
        GT_POINTS = 1,
        GT_QUADS = 2,
        GT_LINESTRIP = 3,
        GT_LINELOOP = 4,
        GT_LINES = 5,
        GT_TRIANGLESTRIP = 6,
        GT_TRIANGLEFAN = 7,
        GT_TRIANGLES = 8,
        GT_QUADSTRIP = 9,
        GT_POLYGON = 10
    }
}
