/*
 * Five matrix shape kinds, numbered 0 to 4 in declaration order.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum NdoMatrixShapeType
    {
        NdoRectangleShape,
        NdoBandedShape,
        NdoDiagonalShape,
        NdoTriangleShape,
        NdoSymmetricShape
    }
}
