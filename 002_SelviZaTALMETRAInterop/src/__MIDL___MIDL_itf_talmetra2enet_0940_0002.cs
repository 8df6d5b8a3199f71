/*
 * Explicit values 0 to 7 with no gaps, from esriCmdTypeCommand to esriCmdTypeUIEditBoxCtrl; the
 * four UI control kinds are 4 to 7.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0940_0002
    {
        esriCmdTypeCommand = 0,
        esriCmdTypeMenu = 1,
        esriCmdTypeToolbar = 2,
        esriCmdTypeMacro = 3,
        esriCmdTypeUIButtonCtrl = 4,
        esriCmdTypeUIToolCtrl = 5,
        esriCmdTypeUIComboBoxCtrl = 6,
        esriCmdTypeUIEditBoxCtrl = 7
    }
}
