/*
 * Apart from Hide (0) each value is its own bit, Show 1 through Toggle 0x40, so Left | Float gives
 * 0x22.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0941_0001
    {
        esriDockHide = 0,
        esriDockShow = 1,
        esriDockLeft = 2,
        esriDockRight = 4,
        esriDockTop = 8,
        esriDockBottom = 0x10,
        esriDockFloat = 0x20,
        esriDockToggle = 0x40
    }
}
