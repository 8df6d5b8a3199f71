/*
 * Prime meridian codes: the thirteen members fill the range 0x22c5 to 0x22d1 with no gap, and
 * Greenwich takes the lowest value.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("75B51D53-C5BA-11D1-BC92-0000F875BCCE")]
    public enum esriSRPrimeMType
    {
        esriSRPrimeM_Greenwich = 0x22c5,
        /// <summary>
        /// After Greenwich the members are listed alphabetically, not by value.
        /// </summary>
        esriSRPrimeM_Athens = 0x22d0,
        esriSRPrimeM_Bern = 0x22cb,
        esriSRPrimeM_Bogota = 0x22c8,
        esriSRPrimeM_Brussels = 0x22ce,
        esriSRPrimeM_Ferro = 0x22cd,
        esriSRPrimeM_Jakarta = 0x22cc,
        esriSRPrimeM_Lisbon = 0x22c6,
        esriSRPrimeM_Madrid = 0x22c9,
        esriSRPrimeM_Oslo = 0x22d1,
        esriSRPrimeM_Paris = 0x22c7,
        esriSRPrimeM_Rome = 0x22ca,
        esriSRPrimeM_Stockholm = 0x22cf
    }
}
