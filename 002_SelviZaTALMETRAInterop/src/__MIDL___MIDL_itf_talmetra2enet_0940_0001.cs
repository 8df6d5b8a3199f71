/*
 * TextOnly 0, IconOnly 1, IconAndText 2, MenuBar 4; value 3 is skipped.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0940_0001
    {
        esriCommandStyleTextOnly = 0,
        esriCommandStyleIconOnly = 1,
        esriCommandStyleIconAndText = 2,
        esriCommandStyleMenuBar = 4
    }
}
