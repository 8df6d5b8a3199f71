/*
 * None is 1, not 0, so a zeroed value is not None.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0926_0002
    {
        esriRelNotificationNone = 1,
        esriRelNotificationForward,
        esriRelNotificationBackward,
        esriRelNotificationBoth
    }
}
