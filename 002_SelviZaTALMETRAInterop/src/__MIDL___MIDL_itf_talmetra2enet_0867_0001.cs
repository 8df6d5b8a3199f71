/*
 * Each value but None and All is one bit, so Z | M gives 0xC0; All sets all eight bits.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0867_0001
    {
        esriAttributeNone = 0,
        esriAttributeZ = 0x80,
        esriAttributeM = 0x40,
        esriAttributeID = 0x10,
        esriAttributeNormal = 0x08,
        esriAttributeTexture = 0x04,
        esriAttributeAll = 0xff
    }
}
