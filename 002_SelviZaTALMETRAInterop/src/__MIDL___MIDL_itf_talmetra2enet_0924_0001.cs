/*
 * After esriFTSimple (1), SimpleJunction jumps to 7, then counts on to esriFTDimension at 13.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0924_0001
    {
        esriFTSimple = 1,
        esriFTSimpleJunction = 7,
        esriFTSimpleEdge,
        esriFTComplexJunction,
        esriFTComplexEdge,
        esriFTAnnotation,
        esriFTCoverageAnnotation,
        esriFTDimension
    }
}
