/*
 * Explicit values 0 to 3: envelope, polygon, polyline and point, in that order.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0878_0001
    {
        esriSRHorizon_Envelope = 0,
        esriSRHorizon_Polygon = 1,
        esriSRHorizon_Polyline = 2,
        esriSRHorizon_Point = 3
    }
}
