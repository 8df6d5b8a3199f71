/*
 * Explicit codes 0 to 12 with esriDecimeters last at 12, after esriDecimalDegrees, so numeric
 * order does not follow unit size.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum __MIDL___MIDL_itf_TALMETRA2ENET_0871_0001
    {
        esriUnknownUnits = 0,
        esriInches = 1,
        esriPoints = 2,
        esriFeet = 3,
        esriYards = 4,
        esriMiles = 5,
        esriNauticalMiles = 6,
        esriMillimeters = 7,
        esriCentimeters = 8,
        esriMeters = 9,
        esriKilometers = 10,
        esriDecimalDegrees = 11,
        esriDecimeters = 12
    }
}
