/*
 * Point states numbered 0 to 2: INIT, ACTIVE and NOT_ACTIVE.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoPointStatus
    {
        INIT,
        ACTIVE,
        NOT_ACTIVE
    }
}
