/*
 * Seven matrix storage layouts, numbered 0 to 6 in declaration order.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum NdoMatrixStorageType
    {
        NdoDense,
        NdoBanded,
        NdoPacked,
        NdoBandedView,
        NdoCompressed,
        NdoEnvelope,
        NdoArray
    }
}
