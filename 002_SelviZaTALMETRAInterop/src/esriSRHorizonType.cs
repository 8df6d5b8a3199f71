/*
 * Names four horizon shapes as values 0 to 3, so an unset field defaults to Envelope.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum esriSRHorizonType
    {
        esriSRHorizon_Envelope = 0,
        esriSRHorizon_Polygon = 1,
        esriSRHorizon_Polyline = 2,
        esriSRHorizon_Point = 3
    }
}
