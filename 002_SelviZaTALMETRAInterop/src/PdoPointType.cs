/*
 * Four point types numbered 0 to 3, with GCP_IS_NONE last at 3.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoPointType
    {
        GCP_IS_FULL,
        GCP_IS_HORIZ,
        GCP_IS_VERT,
        GCP_IS_NONE
    }
}
