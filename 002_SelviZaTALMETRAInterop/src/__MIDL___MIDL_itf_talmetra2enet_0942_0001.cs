/*
 * Toolbar 0, Menu 1, ShortcutMenu 2, each set explicitly.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0942_0001
    {
        esriCmdBarTypeToolbar = 0,
        esriCmdBarTypeMenu = 1,
        esriCmdBarTypeShortcutMenu = 2
    }
}
