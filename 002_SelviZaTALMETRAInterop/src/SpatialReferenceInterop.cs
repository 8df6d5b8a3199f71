/*
 * Declares four int-backed enumerations that give names to fixed numeric codes for spatial
 * reference parameters, prime meridians and two sets of projected coordinate systems. Nothing here
 * holds state or logic. The types matter only where these integers are cast to or from the enum,
 * so each explicit value is the contract and must stay unchanged even if members are reordered or
 * renamed. None of the enums defines zero, so default(T) or an unset field yields an unnamed value
 * for which Enum.IsDefined returns false.
 */
namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// Parameter codes fall into four blocks: 100001–100004, 100010–100014, 100020–100026 and
    /// 100040–100047. Casting an int from a gap, such as 100005, gives an unnamed value rather than
    /// an error.
    /// </summary>
    public enum tagesriSRParameterType
    {
        esriSRParameter_FalseEasting = 100001,
        esriSRParameter_FalseNorthing = 100002,
        esriSRParameter_ScaleFactor = 100003,
        esriSRParameter_Azimuth = 100004,
        esriSRParameter_CentralMeridian = 100010,
        esriSRParameter_LongitudeOfOrigin = 100011,
        esriSRParameter_LongitudeOfCenter = 100012,
        esriSRParameter_LongitudeOf1st = 100013,
        esriSRParameter_LongitudeOf2nd = 100014,
        esriSRParameter_CentralParallel = 100020,
        esriSRParameter_LatitudeOfOrigin = 100021,
        esriSRParameter_LatitudeOfCenter = 100022,
        /// <summary>
        /// These two are declared ahead of 100023 and 100024 below, so declaration order differs
        /// from numeric order. Enum.GetValues returns members sorted by value, placing
        /// LatitudeOf1st and LatitudeOf2nd before StandardParallel1.
        /// </summary>
        esriSRParameter_StandardParallel1 = 100025,
        esriSRParameter_StandardParallel2 = 100026,
        esriSRParameter_LatitudeOf1st = 100023,
        esriSRParameter_LatitudeOf2nd = 100024,
        esriSRParameter_XAxisTranslation = 100040,
        esriSRParameter_YAxisTranslation = 100041,
        esriSRParameter_ZAxisTranslation = 100042,
        esriSRParameter_XAxisRotation = 100043,
        esriSRParameter_YAxisRotation = 100044,
        esriSRParameter_ZAxisRotation = 100045,
        esriSRParameter_ScaleDifference = 100046,
        esriSRParameter_NameDataset = 100047
    }

    /// <summary>
    /// The thirteen codes fill 8901–8913 with no gaps or repeats, but they are declared out of
    /// numeric order after Greenwich, which holds the lowest value, 8901.
    /// </summary>
    public enum tagesriSRPrimeMType
    {
        esriSRPrimeM_Greenwich = 8901,
        esriSRPrimeM_Athens = 8912,
        esriSRPrimeM_Bern = 8907,
        esriSRPrimeM_Bogota = 8904,
        esriSRPrimeM_Brussels = 8910,
        esriSRPrimeM_Ferro = 8909,
        esriSRPrimeM_Jakarta = 8908,
        esriSRPrimeM_Lisbon = 8902,
        esriSRPrimeM_Madrid = 8905,
        esriSRPrimeM_Oslo = 8913,
        esriSRPrimeM_Paris = 8903,
        esriSRPrimeM_Rome = 8906,
        esriSRPrimeM_Stockholm = 8911
    }

    /// <summary>
    /// Values are neither ordered nor contiguous, and one family can span very different magnitudes
    /// (the SJTSK members use 2065 and 102065–102067). Tests should therefore compare against named
    /// members rather than assume a numeric range.
    /// </summary>
    public enum tagesriSRProjCS2Type
    {
        esriSRProjCS_SJTSK_FERRO_KROVAK = 2065,
        esriSRProjCS_SJTSK_KROVAK = 102065,
        esriSRProjCS_SJTSK_FERRO_KROVAK_EN = 102066,
        esriSRProjCS_SJTSK_KROVAK_EN = 102067,
        esriSRProjCS_NAD1983HARNSPCS_ARNorth = 102251,
        esriSRProjCS_NAD1983HARNSPCS_ARSouth = 102252,
        esriSRProjCS_NAD1983HARNSPCS_MNNorth = 102291,
        esriSRProjCS_NAD1983HARNSPCS_MNCentral = 102292,
        esriSRProjCS_NAD1983HARNSPCS_MNSouth = 102293,
        esriSRProjCS_NAD1983HARNSPCS_MOEast = 102296,
        esriSRProjCS_NAD1983HARNSPCS_MOCentral = 102297,
        esriSRProjCS_NAD1983HARNSPCS_MOWest = 102298,
        esriSRProjCS_NZGD1949NewZealandMapGrid = 27200,
        esriSRProjCS_FranceIDegrees = 102581,
        esriSRProjCS_FranceIIDegrees = 102582,
        esriSRProjCS_FranceIIIDegrees = 102583,
        esriSRProjCS_FranceIVDegrees = 102584,
        esriSRProjCS_BelgeLambert1972 = 103300,
        esriSRProjCS_Hungarian1972_EOV = 23700,
        esriSRProjCS_CH1903_LV03 = 21781,
        esriSRProjCS_CH1903Plus_LV95 = 2056,
        esriSRProjCS_RGF1993_Lambert93 = 102110,
        esriSRProjCS_NAD1927MichiganGeoRef_m = 102122,
        esriSRProjCS_NAD1983MichiganGeoRef_m = 102123,
        esriSRProjCS_HongKong1980Grid = 102140,
        esriSRProjCS_HongKong1980_UTM49N = 102141,
        esriSRProjCS_HongKong1980_UTM50N = 102142,
        esriSRProjCS_Tokyo_UTM51N = 102151,
        esriSRProjCS_Tokyo_UTM52N = 102152,
        esriSRProjCS_Tokyo_UTM53N = 102153,
        esriSRProjCS_Tokyo_UTM54N = 102154,
        esriSRProjCS_Tokyo_UTM55N = 102155,
        esriSRProjCS_Tokyo_UTM56N = 102156,
        esriSRProjCS_Datum73HayfordGaussIGEOE = 102160,
        esriSRProjCS_Datum73HayfordGaussIPCC = 102161,
        esriSRProjCS_Graciosa1948_UTM26N = 102162,
        esriSRProjCS_LisboaBesselBonne = 102163,
        esriSRProjCS_LisboaHayfordGaussIGEOE = 102164,
        esriSRProjCS_LisboaHayfordGaussIPCC = 102165,
        esriSRProjCS_ObservMeteor1939_UTM25N = 102166,
        esriSRProjCS_PortoSanto1936_UTM28N = 102167,
        esriSRProjCS_SaoBraz_UTM26N = 102168,
        esriSRProjCS_SelvagemGrande1938_UTM28N = 102169,
        esriSRProjCS_NAD1983HARNSPCS_NJ = 102311
    }

    /// <summary>
    /// Each Sphere member equals its World counterpart minus 1000; for example, World_Aitoff is
    /// 54043 and Sphere_Aitoff is 53043. The last five members sit apart at 102034–102038.
    /// </summary>
    public enum tagesriSRProjCS3Type
    {
        esriSRProjCS_World_Aitoff = 54043,
        esriSRProjCS_World_CrasterParabolic = 54046,
        esriSRProjCS_World_FlatPolarQuartic = 54045,
        esriSRProjCS_World_HammerAitoff = 54044,
        esriSRProjCS_World_Times = 54048,
        esriSRProjCS_World_VerticalPerspective = 54049,
        esriSRProjCS_World_WinkelTripelNGS = 54042,
        esriSRProjCS_Sphere_Aitoff = 53043,
        esriSRProjCS_Sphere_CrasterParabolic = 53046,
        esriSRProjCS_Sphere_FlatPolarQuartic = 53045,
        esriSRProjCS_Sphere_HammerAitoff = 53044,
        esriSRProjCS_Sphere_Times = 53048,
        esriSRProjCS_Sphere_VerticalPerspective = 53049,
        esriSRProjCS_Sphere_WinkelTripelNGS = 53042,
        esriSRProjCS_WGS1984_NPoleGnomonic = 102034,
        esriSRProjCS_WGS1984_SPoleGnomonic = 102036,
        /// <summary>
        /// The north and south pole members interleave by value: NPoleGnomonic is 102034 and
        /// NPoleOrthographic is 102035, while the south pole pair takes 102036 and 102037.
        /// Declaration order therefore differs from value order here.
        /// </summary>
        esriSRProjCS_WGS1984_NPoleOrthographic = 102035,
        esriSRProjCS_WGS1984_SPoleOrthographic = 102037,
        esriSRProjCS_TheWorldFromSpace = 102038
    }

}
