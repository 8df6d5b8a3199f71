/*
 * Three point usages: control is 0, check is 1 and tie is 2.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoPointUsage
    {
        GCP_IS_CONTROL,
        GCP_IS_CHECK,
        GCP_IS_TIE
    }
}
