/*
 * Declares managed copies of COM enumerations and structures so that interop calls can pass these
 * values by number and these records by memory layout. Enums with a Guid attribute carry the type
 * library identity of the matching COM enum, and those without one are plain managed enums. Only
 * each member's numeric value crosses the interop boundary, so the numbers must match the
 * unmanaged side; the names and their order in source do not. The structs use sequential layout
 * with 4-byte packing so that each field sits at the offset the unmanaged definition expects.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    #region Enums
    /// <summary>
    /// This enum, esriSRProjectionType and esriSRProjection3Type share one unbroken run of codes.
    /// esriSRProjectionType covers 0xa7f9 to 0xa81e, this enum takes 0xa81f and 0xa820, and
    /// esriSRProjection3Type continues from 0xa821 to 0xa829. Because the run is split across three
    /// types, casting 0xa81f to esriSRProjectionType gives an unnamed value rather than an error.
    /// </summary>
    [Guid("40F3BFE8-FCF3-4AFB-8445-B5EEA04D9B35")]
    public enum esriSRProjection2Type
    {
        esriSRProjection_NewZealandMapGrid = 0xa820,
        esriSRProjection_Krovak = 0xa81f
    }

    /// <summary>
    /// The nine members fill 0xa821 to 0xa829 with no gaps. They are listed alphabetically, so
    /// their order in source says nothing about their numbers.
    /// </summary>
    [Guid("FBCC1F7C-5C5E-11D5-9FEE-00C04F6BDD7F")]
    public enum esriSRProjection3Type
    {
        esriSRProjection_Aitoff = 0xa823,
        esriSRProjection_CrasterParabolic = 0xa826,
        esriSRProjection_FlatPolarQuartic = 0xa825,
        esriSRProjection_Gnomonic = 0xa827,
        esriSRProjection_HammerAitoff = 0xa824,
        esriSRProjection_Orthographic = 0xa821,
        esriSRProjection_Times = 0xa828,
        esriSRProjection_VerticalNearSidePerspective = 0xa829,
        esriSRProjection_WinkelTripel = 0xa822
    }

    /// <summary>
    /// The 38 explicit codes span 0xa7f9 to 0xa81e exactly. Reordering the lines is harmless, but
    /// changing a number changes what unmanaged code receives.
    /// </summary>
    [Guid("75B51D55-C5BA-11D1-BC92-0000F875BCCE")]
    public enum esriSRProjectionType
    {
        esriSRProjection_Albers = 0xa7ff,
        esriSRProjection_AzimuthalEquidistant = 0xa818,
        esriSRProjection_Behrmann = 0xa809,
        esriSRProjection_Bonne = 0xa810,
        esriSRProjection_Cassini = 0xa814,
        esriSRProjection_CylindricalEqualArea = 0xa81a,
        esriSRProjection_DoubleStereographic = 0xa81e,
        esriSRProjection_EckertI = 0xa807,
        esriSRProjection_EckertII = 0xa806,
        esriSRProjection_EckertIII = 0xa805,
        esriSRProjection_EckertIV = 0xa804,
        esriSRProjection_EckertV = 0xa803,
        esriSRProjection_EckertVI = 0xa802,
        esriSRProjection_EquidistantConic = 0xa813,
        esriSRProjection_EquidistantCylindrical = 0xa7fa,
        esriSRProjection_GallStereographic = 0xa808,
        esriSRProjection_GaussKruger = 0xa7fd,
        esriSRProjection_HotineAzimuthCenter = 0xa81d,
        esriSRProjection_HotineAzimuthNatOrigin = 0xa81c,
        esriSRProjection_HotineTwoPointerCenter = 0xa81b,
        esriSRProjection_HotineTwoPointNatOrigin = 0xa811,
        esriSRProjection_LambertAzimuthal = 0xa819,
        esriSRProjection_LambertConformalConic = 0xa80c,
        esriSRProjection_Loximuthal = 0xa80f,
        esriSRProjection_Mercator = 0xa7fc,
        esriSRProjection_MillerCylindrical = 0xa7fb,
        esriSRProjection_Mollweide = 0xa801,
        esriSRProjection_PlateCarree = 0xa7f9,
        esriSRProjection_Polyconic = 0xa80d,
        esriSRProjection_QuarticAuthalic = 0xa80e,
        esriSRProjection_Robinson = 0xa816,
        esriSRProjection_Sinusoidal = 0xa800,
        esriSRProjection_Stereographic = 0xa812,
        esriSRProjection_TransverseMercator = 0xa7fe,
        esriSRProjection_TwoPointEquidistant = 0xa817,
        esriSRProjection_VanDerGrintenI = 0xa815,
        esriSRProjection_WinkelI = 0xa80a,
        esriSRProjection_WinkelII = 0xa80b
    }

    /// <summary>
    /// The codes fall into two separate bands: one from 0x1b59 to 0x1b85, and one from 0x1a1f9 to
    /// 0x1a21c. Both bands fit in the default int underlying type.
    /// </summary>
    [Guid("75B51D51-C5BA-11D1-BC92-0000F875BCCE")]
    public enum esriSRSpheroidType
    {
        esriSRSpheroid_Airy1830 = 0x1b59,
        esriSRSpheroid_ATS1977 = 0x1b81,
        esriSRSpheroid_AuthalicSphere = 0x1b7b,
        esriSRSpheroid_AuthalicSphereArcInfo = 0x1a200,
        esriSRSpheroid_Australian = 0x1b5b,
        esriSRSpheroid_Bessel1841 = 0x1b5c,
        esriSRSpheroid_BesselNamibia = 0x1b5e,
        esriSRSpheroid_Clarke1858 = 0x1b5f,
        esriSRSpheroid_Clarke1866 = 0x1b60,
        esriSRSpheroid_Clarke1866Michigan = 0x1b61,
        esriSRSpheroid_Clarke1880 = 0x1b7a,
        esriSRSpheroid_Clarke1880Arc = 0x1b65,
        esriSRSpheroid_Clarke1880Benoit = 0x1b62,
        esriSRSpheroid_Clarke1880IGN = 0x1b63,
        esriSRSpheroid_Clarke1880RGS = 0x1b64,
        esriSRSpheroid_Clarke1880SGA = 0x1b66,
        esriSRSpheroid_Everest1830 = 0x1b82,
        esriSRSpheroid_Everest1937 = 0x1b67,
        esriSRSpheroid_Everest1962 = 0x1b84,
        esriSRSpheroid_Everest1967 = 0x1b68,
        esriSRSpheroid_Everest1975 = 0x1b85,
        esriSRSpheroid_Fischer1960 = 0x1a1fa,
        esriSRSpheroid_Fischer1968 = 0x1a1fb,
        esriSRSpheroid_GEM10C = 0x1b77,
        esriSRSpheroid_GRS1967 = 0x1b7c,
        esriSRSpheroid_GRS1967Truncated = 0x1a21c,
        esriSRSpheroid_GRS1980 = 0x1b6b,
        esriSRSpheroid_Hough1960 = 0x1a1fd,
        esriSRSpheroid_Helmert1906 = 0x1b6c,
        esriSRSpheroid_Indonesian = 0x1b6d,
        esriSRSpheroid_International1924 = 0x1b6e,
        esriSRSpheroid_International1967 = 0x1b6f,
        esriSRSpheroid_Krasovsky1940 = 0x1b70,
        esriSRSpheroid_ModifiedAiry = 0x1b5a,
        esriSRSpheroid_ModifiedBessel = 0x1b5d,
        esriSRSpheroid_ModifiedEverest = 0x1b6a,
        esriSRSpheroid_ModifiedEverest1969 = 0x1a1fe,
        esriSRSpheroid_ModifiedFischer = 0x1a1fc,
        esriSRSpheroid_NWL10D = 0x1b72,
        esriSRSpheroid_NWL9D = 0x1b71,
        esriSRSpheroid_OSU1986F = 0x1b78,
        esriSRSpheroid_OSU1991A = 0x1b79,
        esriSRSpheroid_Plessis1817 = 0x1b73,
        esriSRSpheroid_Struve1860 = 0x1b74,
        esriSRSpheroid_Walbeck = 0x1a1ff,
        esriSRSpheroid_WarOffice = 0x1b75,
        esriSRSpheroid_WGS1966 = 0x1a1f9,
        esriSRSpheroid_WGS1972 = 0x1b83,
        esriSRSpheroid_WGS1984 = 0x1b76
    }

    /// <summary>
    /// Each code is explicit and unique. A code received from unmanaged code that isn't listed here
    /// still converts to this type without error; it simply has no name.
    /// </summary>
    [Guid("75B51D50-C5BA-11D1-BC92-0000F875BCCE")]
    public enum esriSRUnitType
    {
        esriSRUnit_ArcMinute = 0x238f,
        esriSRUnit_ArcMinuteCentesimal = 0x2398,
        esriSRUnit_ArcSecond = 0x2390,
        esriSRUnit_ArcSecondCentesimal = 0x2399,
        esriSRUnit_Benoit1895A_Chain = 0x235c,
        esriSRUnit_Benoit1895A_Foot = 0x235b,
        esriSRUnit_Benoit1895A_Link = 0x235d,
        esriSRUnit_Benoit1895A_Yard = 0x235a,
        esriSRUnit_Benoit1895B_Chain = 0x2366,
        esriSRUnit_Benoit1895B_Foot = 0x2365,
        esriSRUnit_Benoit1895B_Link = 0x2367,
        esriSRUnit_Benoit1895B_Yard = 0x2364,
        esriSRUnit_ClarkeChain = 0x234e,
        esriSRUnit_ClarkeFoot = 0x232d,
        esriSRUnit_ClarkeLink = 0x234f,
        esriSRUnit_ClarkeYard = 0x234d,
        esriSRUnit_Degree = 0x238e,
        esriSRUnit_Fathom = 0x2336,
        esriSRUnit_Foot = 0x232a,
        esriSRUnit_Foot1865 = 0x236e,
        esriSRUnit_Gon = 0x2392,
        esriSRUnit_Grad = 0x2391,
        esriSRUnit_GermanMeter = 0x2347,
        esriSRUnit_Indian1937Foot = 0x2379,
        esriSRUnit_Indian1937Yard = 0x237d,
        esriSRUnit_Indian1962Foot = 0x237a,
        esriSRUnit_Indian1962Yard = 0x237e,
        esriSRUnit_Indian1975Foot = 0x237b,
        esriSRUnit_Indian1975Yard = 0x237f,
        esriSRUnit_IndianFoot = 0x2378,
        esriSRUnit_IndianYard = 0x237c,
        esriSRUnit_Kilometer = 0x234c,
        esriSRUnit_Meter = 0x2329,
        esriSRUnit_Microradian = 0x2395,
        esriSRUnit_Mil6400 = 0x239a,
        esriSRUnit_NauticalMile = 0x2346,
        esriSRUnit_Radian = 0x238d,
        esriSRUnit_SearsChain = 0x2352,
        esriSRUnit_SearsFoot = 0x2351,
        esriSRUnit_SearsLink = 0x2353,
        esriSRUnit_SearsYard = 0x2350,
        esriSRUnit_SurveyChain = 0x2349,
        esriSRUnit_SurveyFoot = 0x232b,
        esriSRUnit_SurveyLink = 0x234a,
        esriSRUnit_SurveyMile = 0x234b
    }

    /// <summary>
    /// The values combine as bit flags. esriExtendAtFrom 3 is EmbeddedAtFrom 2 | TangentAtFrom 1,
    /// esriExtendAtTo 12 is 8 | 4, esriExtendEmbedded 10 is 2 | 8, and esriExtendTangents 5 is 1 |
    /// 4. There is no Flags attribute, so ToString on an unnamed combination such as 6 prints the
    /// number.
    /// </summary>
    [Guid("C2FED24E-1151-11D2-A2F7-0000F8775FBF")]
    public enum esriSegmentExtension
    {
        esriExtendAtFrom = 3,
        esriExtendAtTo = 12,
        esriExtendEmbedded = 10,
        esriExtendEmbeddedAtFrom = 2,
        esriExtendEmbeddedAtTo = 8,
        esriExtendTangentAtFrom = 1,
        esriExtendTangentAtTo = 4,
        esriExtendTangents = 5,
        esriNoExtension = 0
    }

    /// <summary>
    /// No member has the value 0, so default(esriSelectionOption) and any zero-filled field fall
    /// outside the named set, and Enum.IsDefined returns false for them. The same holds for
    /// esriSelectionType, esriSetOperation, esriSplitPolicyType, esriTrackerStyle, rstExtentRule
    /// and rstSlopeType.
    /// </summary>
    [Guid("29896641-385A-11D2-88DC-0000F877762D")]
    public enum esriSelectionOption
    {
        esriSelectionOptionEmpty = 3,
        esriSelectionOptionNormal = 1,
        esriSelectionOptionOnlyOne = 2
    }

    /// <summary>
    /// esriSelectionResultNew is 0, so it is the value a newly declared field of this type holds
    /// until it is set.
    /// </summary>
    [Guid("E3875B70-D9F5-11D1-ADD4-080009EC732A")]
    public enum esriSelectionResultEnum
    {
        esriSelectionResultAdd = 1,
        esriSelectionResultAnd = 3,
        esriSelectionResultNew = 0,
        esriSelectionResultSubtract = 2,
        esriSelectionResultXOR = 4
    }

    [Guid("909B9881-0AFD-11D2-89EC-006097AFF44E")]
    public enum esriSelectionType
    {
        esriSelectionTypeHybrid = 3,
        esriSelectionTypeIDSet = 1,
        esriSelectionTypeSnapshot = 2
    }

    [Guid("99D67C91-DF88-11D1-89EA-006097AFF44E")]
    public enum esriSetOperation
    {
        esriSetDifference = 3,
        esriSetIntersection = 2,
        esriSetSymDifference = 4,

        esriSetUnion = 1
    }

    [Guid("1797F366-4772-11D2-9932-0000F80372B4")]
    public enum esriSplitPolicyType
    {
        esriSPTDefaultValue = 3,
        esriSPTDuplicate = 2,
        esriSPTGeometryRatio = 1
    }

    /// <summary>
    /// esriDegreeSlope 0 is the default. tagesriRasterizationType reuses 0, 1 and 2 for the same
    /// slope and aspect names, but the two are distinct types and converting between them needs an
    /// explicit cast.
    /// </summary>
    [Guid("0D575050-664C-11D3-AB38-0008C73FD50C")]
    public enum esriSurfaceConversionType
    {
        esriDegreeAspect = 2,
        esriDegreeSlope = 0,
        esriPercentageSlope = 1
    }

    /// <summary>
    /// Unlike most enums here, this one has no Guid attribute. Each value from 0 to 9 is used once,
    /// and LocationNone 0 is the default.
    /// </summary>
    public enum esriTrackerLocation
    {
        LocationBottomLeft = 7,
        LocationBottomMiddle = 8,
        LocationBottomRight = 9,
        LocationInterior = 1,
        LocationMiddleLeft = 5,
        LocationMiddleRight = 6,
        LocationNone = 0,
        LocationTopLeft = 2,
        LocationTopMiddle = 3,
        LocationTopRight = 4
    }

    /// <summary>
    /// Each member has its own bit. ORing two, such as Normal 1 | Dominant 2, gives 3, which has no
    /// name here.
    /// </summary>
    [Guid("EF264493-A31F-11D1-8740-0000F8751720")]
    public enum esriTrackerStyle
    {
        esriTrackerActive = 8,
        esriTrackerDominant = 2,
        esriTrackerFocus = 4,
        esriTrackerNormal = 1
    }

    /// <summary>
    /// esriTransformForward 0 is the default for an unset field.
    /// </summary>
    [Guid("8448501B-9284-11D1-B987-080009EE4E51")]
    public enum esriTransformDirection
    {
        esriTransformForward = 0,
        esriTransformReverse = 1
    }

    /// <summary>
    /// esriUnknownUnits is 0, so an unset field reads as an unknown unit rather than as any length
    /// or angle unit.
    /// </summary>
    [Guid("76AB764F-913C-11D1-88E1-00805F1525F4")]
    public enum esriUnits
    {
        esriCentimeters = 8,
        esriDecimalDegrees = 11,
        esriDecimeters = 12,
        esriFeet = 3,
        esriInches = 1,
        esriKilometers = 10,
        esriMeters = 9,
        esriMiles = 5,
        esriMillimeters = 7,
        esriNauticalMiles = 6,
        esriPoints = 2,
        esriUnknownUnits = 0,
        esriYards = 4
    }

    [Guid("05597973-048F-11D2-AA97-00C04FA33A15")]
    public enum esriWorkspaceType
    {
        esriFileSystemWorkspace = 0,
        esriLocalDatabaseWorkspace = 1,
        esriRemoteDatabaseWorkspace = 2
    }

    /// <summary>
    /// Members after the first take implicit values counting up by one: CM_FIXEDIMAGE is 1 and
    /// CM_ROAMINGIMAGE is 2. Inserting a member between them would shift every member after it.
    /// </summary>
    public enum lclCollectionMode
    {
        CM_FIXEDCURSOR = 0,
        CM_FIXEDIMAGE,
        CM_ROAMINGIMAGE
    }

    /// <summary>
    /// Implicit numbering gives DDM_ORIENTED 1 and DDM_STEREO 2.
    /// </summary>
    public enum lclDataDisplayMode
    {
        DDM_MAP = 0,
        DDM_ORIENTED,
        DDM_STEREO
    }

    /// <summary>
    /// DM_NONE 0 is the default. The value 0 is listed among the others rather than first, which
    /// does not affect the numbers.
    /// </summary>
    public enum lclDisplayMouseMode
    {
        DM_COLLECTION = 6,
        DM_FIXEDCURSOR = 4,
        DM_FIXEDIMAGE = 5,
        DM_NONE = 0,
        DM_ROAM = 1,
        DM_ZOOMIN = 2,
        DM_ZOOMOUT = 3
    }

    /// <summary>
    /// DOCKABLE_LAYOUT_UNSET is 0, so an unset field reads as unset rather than as either layout.
    /// </summary>
    public enum lclDockableWinLayout
    {
        DOCKABLE_LAYOUT_HORIZONTAL = 1,
        DOCKABLE_LAYOUT_UNSET = 0,
        DOCKABLE_LAYOUT_VERTICAL = 2
    }

    /// <summary>
    /// THUMBWHEEL_LAYOUT_VERTICAL is implicitly 1. lclDockableWinLayout uses 1 for horizontal and 2
    /// for vertical, so a cast between the two layout types maps to the wrong orientation.
    /// </summary>
    public enum lclThumbwheelLayoutMode
    {
        THUMBWHEEL_LAYOUT_HORIZONTAL = 0,
        THUMBWHEEL_LAYOUT_VERTICAL
    }

    /// <summary>
    /// Soft is implicitly 1.
    /// </summary>
    public enum ltfPackingType
    {
        Hard = 0,
        Soft
    }

    [Guid("0C4FB620-C43F-11D2-8E30-00A0249480F0")]
    public enum rstExtentRule
    {
        EXT_Default = 3,
        EXT_Maximum = 2,
        EXT_Minimum = 1
    }

    /// <summary>
    /// Implicit values follow the declaration order, not FM_ZERO, which is written last.
    /// FM_BACKGROUND is 1, FM_REFLECT is 2, FM_REPEAT is 3, and FM_ZERO is explicitly 0.
    /// </summary>
    public enum rstFillMode
    {
        FM_BACKGROUND = 1,
        FM_REFLECT,
        FM_REPEAT,
        FM_ZERO = 0
    }

    /// <summary>
    /// rstMMRule and rstPixelTypeRule use the same numbers: 3 is the default rule, 2 a user-defined
    /// choice, and 0 and 1 the two extremes.
    /// </summary>
    public enum rstMMRule
    {
        MM_Default = 3,
        MM_Max = 0,
        MM_Min = 1,
        MM_UserDefined = 2
    }

    public enum rstNeighborhoodType
    {
        NT_Binary = 0,
        NT_Compact = 3,
        NT_Continuous = 2,
        NT_FixedResolution = 1
    }

    /// <summary>
    /// Each code from 0 through 14 is used once. PT_U1_PACKED takes 14, after PT_OTHER 13, so the
    /// numbers don't follow the listing.
    /// </summary>
    public enum rstPixelType
    {
        PT_CHAR = 4,
        PT_COMPLEX = 11,
        PT_DCOMPLEX = 12,
        PT_DOUBLE = 10,
        PT_FLOAT = 9,
        PT_LONG = 8,
        PT_OTHER = 13,
        PT_SHORT = 6,
        PT_U1 = 0,
        PT_U1_PACKED = 14,
        PT_U2 = 1,
        PT_U4 = 2,
        PT_UCHAR = 3,
        PT_ULONG = 7,
        PT_USHORT = 5
    }

    public enum rstPixelTypeRule
    {
        PT_Default = 3,
        PT_Longest = 0,
        PT_Shortest = 1,
        PT_UserDefined = 2
    }

    /// <summary>
    /// DT_THEMATIC 0 is the default value.
    /// </summary>
    [Guid("98AB4014-B267-4C80-8415-B8915519B046")]
    public enum rstRepresentationType
    {
        DT_ATHEMATIC = 1,
        DT_EITHER = 2,
        DT_THEMATIC = 0
    }

    /// <summary>
    /// RSP_NearestNeighbor 0 is the default value.
    /// </summary>
    [Guid("0E9AE900-6C90-11D3-AB56-0008C73FCA1C")]
    public enum rstResamplingTypes
    {
        RSP_BilinearInterpolation = 1,
        RSP_CubicConvolution = 2,
        RSP_NearestNeighbor = 0
    }

    /// <summary>
    /// ST_Degree is 1 and ST_Percent is 2, while esriSurfaceConversionType uses 0 and 1 for the
    /// same degree and percentage pair. Converting between them needs a mapping, not a cast.
    /// </summary>
    public enum rstSlopeType
    {
        ST_Degree = 1,
        ST_Percent = 2
    }
    #endregion

    #region STructures
    /// <summary>
    /// Sequential layout with Pack = 4 keeps the fields in declaration order and caps each field's
    /// alignment at 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagCONNECTDATA
    {
        /// <summary>
        /// IUnknown marshaling hands over a COM interface pointer for the managed object, and wraps
        /// an incoming pointer in a managed object. dwCookie follows that pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pUnk;
        public uint dwCookie;
    }

    /// <summary>
    /// Two 4-byte ints give 8 bytes in total, with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagPOINT
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// With Pack = 4, dwType sits at offset 0 and vt at 4, followed by two bytes of padding, so
    /// cfType starts at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss()]
    public struct tagPROPBAG2
    {
        public uint dwType;
        public ushort vt;
        /// <summary>
        /// ComConversionLoss marks type library information that was lost on import. The field
        /// stays a raw IntPtr, so the marshaler passes the address unchanged, and any memory behind
        /// it must be read or freed by hand.
        /// </summary>
        [ComAliasName("SelviZa.TALMETRA.Interop.wireCLIPFORMAT"), ComConversionLoss()]
        public IntPtr cfType;
        public uint dwHint;
        /// <summary>
        /// Marshaled as a pointer to a null-terminated UTF-16 string.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pstrName;
        /// <summary>
        /// The 16-byte Guid is stored inline in the struct, not behind a pointer.
        /// </summary>
        public Guid CLSID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4), ComConversionLoss()]
    public struct tagRemSNB
    {
        /// <summary>
        /// Both counts travel as plain numbers. Because rgString below is a bare IntPtr, the
        /// marshaler never follows it, and the data it points to must be handled manually.
        /// </summary>
        public uint ulCntStr;
        public uint ulCntChar;
        [ComConversionLoss()]
        public IntPtr rgString;
    }
    #endregion

    /// <summary>
    /// dvcInternal is -1, so this enum's range includes a negative value, and dvcPress 0 is the
    /// default.
    /// </summary>
    public enum tagdvcEventMode
    {
        dvcInternal = -1,
        dvcPress = 0,
        dvcRelease = 1,
        dvcPressRelease = 2,
        // An event raised on a timer rather than by a button.
        dvcEventOnTime = 3
    }

    /// <summary>
    /// The only member is 1, so a zero value carries no named flag.
    /// </summary>
    public enum tagesriDisplayFilterFlags
    {
        esriDFExternalCache = 1
    }

    /// <summary>
    /// Each phase has its own bit: 1, 2 and 4. ORing all three gives 7, which has no name here.
    /// </summary>
    public enum tagesriDrawPhase
    {
        esriDPGeography = 1,
        esriDPAnnotation = 2,
        esriDPSelection = 4
    }

    /// <summary>
    /// No member is 0, and "no dimension" is -1 rather than 0, so a zero-filled field holds an
    /// unnamed value. The value 3 is skipped.
    /// </summary>
    public enum tagesriGeometryDimension
    {
        esriGeometry0Dimension = 1,
        esriGeometry1Dimension = 2,
        esriGeometry2Dimension = 4,
        esriGeometry25Dimension = 5,
        esriGeometry3Dimension = 6,
        esriGeometryNoDimension = -1
    }

    public enum tagesriPlaneReferenceType
    {
        esriPlaneReferenceAbove = 0,
        esriPlaneReferenceBelow = 1
    }

    public enum tagesriRasterizationType
    {
        esriDegreeAspectAsRaster = 2,
        esriDegreeSlopeAsRaster = 0,
        esriElevationAsRaster = 3,
        esriHillShadeAsRaster = 4,
        esriPercentageSlopeAsRaster = 1
    }

    /// <summary>
    /// The codes fall into two bands: 0x19e75 to 0x19e77, and 0x19f15 to 0x19f19.
    /// </summary>
    public enum tagesriSRDatum2Type
    {
        esriSRDatum_Estonia1937 = 0x19e75,
        esriSRDatum_HongKong1980 = 0x19f15,
        esriSRDatum_Hermannskogel = 0x19e76,
        esriSRDatum_LisboaBessel = 0x19f16,
        esriSRDatum_LisboaHayford = 0x19f17,
        esriSRDatum_NZGD_2000 = 0x19f19,
        esriSRDatum_RGF1993 = 0x19f18,
        esriSRDatum_SierraLeone1960 = 0x19e77
    }
}
