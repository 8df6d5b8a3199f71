/*
 * Six explicit codes 0 to 5, esriCEAddCategory through esriCEShowCustCtxMenu, without gaps.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0951_0001
    {
        esriCEAddCategory = 0,
        esriCEAddCommand = 1,
        esriCEShowCustDlg = 2,
        esriCEShowVBAIDE = 3,
        esriCEInvokeCommand = 4,
        esriCEShowCustCtxMenu = 5
    }
}
