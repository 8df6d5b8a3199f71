/*
 * Two matrix element orders: row-major is 0 and column-major is 1.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum NdoMatrixOrientationType
    {
        NdoRowMajor,
        NdoColumnMajor
    }
}
