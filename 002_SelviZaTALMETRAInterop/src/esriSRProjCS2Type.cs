/*
 * Projected coordinate system codes, each a distinct integer. Most sit above 0x18e00, but a few,
 * such as 0x808 and 0x5515, are far lower, so the set is not a single range.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("BD26AD1A-977E-4F02-A925-224235369525")]
    public enum esriSRProjCS2Type
    {
        /// <summary>
        /// Numbered 0x811, far from the other three SJTSK members, which are consecutive at 0x18eb1
        /// to 0x18eb3.
        /// </summary>
        esriSRProjCS_SJTSK_FERRO_KROVAK = 0x811,
        esriSRProjCS_SJTSK_KROVAK = 0x18eb1,
        esriSRProjCS_SJTSK_FERRO_KROVAK_EN = 0x18eb2,
        esriSRProjCS_SJTSK_KROVAK_EN = 0x18eb3,
        esriSRProjCS_NAD1983HARNSPCS_ARNorth = 0x18f6b,
        esriSRProjCS_NAD1983HARNSPCS_ARSouth = 0x18f6c,
        /// <summary>
        /// The Minnesota and Missouri codes skip 0x18f96 and 0x18f97, which no member here uses.
        /// </summary>
        esriSRProjCS_NAD1983HARNSPCS_MNNorth = 0x18f93,
        esriSRProjCS_NAD1983HARNSPCS_MNCentral = 0x18f94,
        esriSRProjCS_NAD1983HARNSPCS_MNSouth = 0x18f95,
        esriSRProjCS_NAD1983HARNSPCS_MOEast = 0x18f98,
        esriSRProjCS_NAD1983HARNSPCS_MOCentral = 0x18f99,
        esriSRProjCS_NAD1983HARNSPCS_MOWest = 0x18f9a,
        esriSRProjCS_NZGD1949NewZealandMapGrid = 0x6a40,
        /// <summary>
        /// The four France zones run from 0x190b5 to 0x190b8 in zone order.
        /// </summary>
        esriSRProjCS_FranceIDegrees = 0x190b5,
        esriSRProjCS_FranceIIDegrees = 0x190b6,
        esriSRProjCS_FranceIIIDegrees = 0x190b7,
        esriSRProjCS_FranceIVDegrees = 0x190b8,
        esriSRProjCS_BelgeLambert1972 = 0x19384,
        esriSRProjCS_Hungarian1972_EOV = 0x5c94,
        esriSRProjCS_CH1903_LV03 = 0x5515,
        esriSRProjCS_CH1903Plus_LV95 = 0x808,
        esriSRProjCS_RGF1993_Lambert93 = 0x18ede,
        esriSRProjCS_NAD1927MichiganGeoRef_m = 0x18eea,
        esriSRProjCS_NAD1983MichiganGeoRef_m = 0x18eeb,
        esriSRProjCS_HongKong1980Grid = 0x18efc,
        esriSRProjCS_HongKong1980_UTM49N = 0x18efd,
        esriSRProjCS_HongKong1980_UTM50N = 0x18efe,
        /// <summary>
        /// Tokyo UTM zones 51N to 56N map to 0x18f07 to 0x18f0c, so zone n has the value 0x18f07 +
        /// (n − 51); for 54N that gives 0x18f0a.
        /// </summary>
        esriSRProjCS_Tokyo_UTM51N = 0x18f07,
        esriSRProjCS_Tokyo_UTM52N = 0x18f08,
        esriSRProjCS_Tokyo_UTM53N = 0x18f09,
        esriSRProjCS_Tokyo_UTM54N = 0x18f0a,
        esriSRProjCS_Tokyo_UTM55N = 0x18f0b,
        esriSRProjCS_Tokyo_UTM56N = 0x18f0c,
        /// <summary>
        /// The next ten members take 0x18f10 to 0x18f19 consecutively, in declaration order.
        /// </summary>
        esriSRProjCS_Datum73HayfordGaussIGEOE = 0x18f10,
        esriSRProjCS_Datum73HayfordGaussIPCC = 0x18f11,
        esriSRProjCS_Graciosa1948_UTM26N = 0x18f12,
        esriSRProjCS_LisboaBesselBonne = 0x18f13,
        esriSRProjCS_LisboaHayfordGaussIGEOE = 0x18f14,
        esriSRProjCS_LisboaHayfordGaussIPCC = 0x18f15,
        esriSRProjCS_ObservMeteor1939_UTM25N = 0x18f16,
        esriSRProjCS_PortoSanto1936_UTM28N = 0x18f17,
        esriSRProjCS_SaoBraz_UTM26N = 0x18f18,
        esriSRProjCS_SelvagemGrande1938_UTM28N = 0x18f19,
        esriSRProjCS_NAD1983HARNSPCS_NJ = 0x18fa7
    }
}
