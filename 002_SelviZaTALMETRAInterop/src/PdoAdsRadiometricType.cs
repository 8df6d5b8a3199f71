/*
 * Seven band choices numbered 0 to 6, with panchromatic first and ADS_RGB at 4.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoAdsRadiometricType
    {
        ADS_PANCHROMATIC,
        ADS_RED,
        ADS_GREEN,
        ADS_BLUE,
        ADS_RGB,
        ADS_NEAR_INFRARED,
        ADS_FAR_INFRARED
    }
}
