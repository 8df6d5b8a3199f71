/*
 * Four polygon boolean operations numbered 0 to 3, with POLY_DIFF first and POLY_UNION last.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PolygonBooleanOp
    {
        POLY_DIFF,
        POLY_INT,
        POLY_XOR,
        POLY_UNION
    }
}
