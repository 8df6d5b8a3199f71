/*
 * Enabled 1, Disabled 2, Unavailable 4; 3 is skipped, no name.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0996_0001
    {
        esriESEnabled = 1,
        esriESDisabled,
        esriESUnavailable = 4
    }
}
