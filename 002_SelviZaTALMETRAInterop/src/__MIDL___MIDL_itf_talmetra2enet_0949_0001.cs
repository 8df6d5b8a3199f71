/*
 * Drawing 0, Printing 1, Other 2, and esriAnimationLast 3 after them.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0949_0001
    {
        esriAnimationDrawing = 0,
        esriAnimationPrinting = 1,
        esriAnimationOther = 2,
        esriAnimationLast = 3
    }
}
