/*
 * Implicit 0 to 6: TS_LUMINANCE 0 through TS_RGBA16 6.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoInternalTextureStorage
    {
        TS_LUMINANCE,
        TS_LUMINANCE_ALPHA,
        TS_LUMINANCE16,
        TS_RGB,
        TS_RGBA,
        TS_RGB16,
        TS_RGBA16
    }
}
