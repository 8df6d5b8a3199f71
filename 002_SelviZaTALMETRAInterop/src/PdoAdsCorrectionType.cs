/*
 * Correction choices numbered 0 to 3. The combined choice, 3, equals 1 | 2.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoAdsCorrectionType
    {
        ADS_NO_CORRECTION,
        ADS_EARTH_CURV_CORRECTION,
        ADS_ATMOSPH_CORRECTION,
        ADS_EARTH_AND_ATMOSPH_CORRECTION
    }
}
