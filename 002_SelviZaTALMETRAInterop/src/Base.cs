namespace SelviZa.TALMETRA.Interop {
    
    
    /// <summary>
    /// The projection codes here sit in the same numeric block as tagesriSRProjectionType but are
    /// split across separate types, so a value from one type will not match any member of another.
    /// Members are passed to native components as plain integers, so each explicit value must stay
    /// unchanged even if the members are reordered.
    /// </summary>
    public enum tagesriSRProjection2Type {
        
        esriSRProjection_NewZealandMapGrid = 43040,
        
        esriSRProjection_Krovak = 43039,
    }
    
    /// <summary>
    /// This type and tagesriSRProjection2Type fill 43039 to 43049 between them without overlap. The
    /// main projection type stops at 43038, so a new code here must not reuse any value from 43001
    /// upward.
    /// </summary>
    public enum tagesriSRProjection3Type {
        
        esriSRProjection_Aitoff = 43043,
        
        esriSRProjection_HammerAitoff = 43044,
        
        esriSRProjection_CrasterParabolic = 43046,
        
        esriSRProjection_WinkelTripel = 43042,
        
        esriSRProjection_Times = 43048,
        
        esriSRProjection_Gnomonic = 43047,
        
        esriSRProjection_Orthographic = 43041,
        
        esriSRProjection_FlatPolarQuartic = 43045,
        
        esriSRProjection_VerticalNearSidePerspective = 43049,
    }
    
    /// <summary>
    /// The declaration order is not numeric order: HotineTwoPointerCenter through
    /// HotineAzimuthCenter (43035 to 43037) sit among the 4302x members. Code that depends on
    /// ordering must compare the integer values, not the position in the source.
    /// </summary>
    public enum tagesriSRProjectionType {
        
        esriSRProjection_PlateCarree = 43001,
        
        esriSRProjection_EquidistantCylindrical = 43002,
        
        esriSRProjection_MillerCylindrical = 43003,
        
        esriSRProjection_Mercator = 43004,
        
        esriSRProjection_GaussKruger = 43005,
        
        esriSRProjection_TransverseMercator = 43006,
        
        esriSRProjection_Albers = 43007,
        
        esriSRProjection_Sinusoidal = 43008,
        
        esriSRProjection_Mollweide = 43009,
        
        esriSRProjection_EckertVI = 43010,
        
        esriSRProjection_EckertV = 43011,
        
        esriSRProjection_EckertIV = 43012,
        
        esriSRProjection_EckertIII = 43013,
        
        esriSRProjection_EckertII = 43014,
        
        esriSRProjection_EckertI = 43015,
        
        esriSRProjection_GallStereographic = 43016,
        
        esriSRProjection_Behrmann = 43017,
        
        esriSRProjection_WinkelI = 43018,
        
        esriSRProjection_WinkelII = 43019,
        
        esriSRProjection_LambertConformalConic = 43020,
        
        esriSRProjection_Polyconic = 43021,
        
        esriSRProjection_QuarticAuthalic = 43022,
        
        esriSRProjection_Loximuthal = 43023,
        
        esriSRProjection_Bonne = 43024,
        
        esriSRProjection_HotineTwoPointNatOrigin = 43025,
        
        esriSRProjection_HotineTwoPointerCenter = 43035,
        
        esriSRProjection_HotineAzimuthNatOrigin = 43036,
        
        esriSRProjection_HotineAzimuthCenter = 43037,
        
        esriSRProjection_Stereographic = 43026,
        
        esriSRProjection_EquidistantConic = 43027,
        
        esriSRProjection_Cassini = 43028,
        
        esriSRProjection_VanDerGrintenI = 43029,
        
        esriSRProjection_Robinson = 43030,
        
        esriSRProjection_TwoPointEquidistant = 43031,
        
        esriSRProjection_AzimuthalEquidistant = 43032,
        
        esriSRProjection_LambertAzimuthal = 43033,
        
        esriSRProjection_CylindricalEqualArea = 43034,
        
        esriSRProjection_DoubleStereographic = 43038,
    }
    
    /// <summary>
    /// Most codes fall in the 7001 to 7045 block. The 1070xx codes form a second block, and
    /// GRS1967Truncated at 107036 is kept apart from GRS1967 at 7036. There is no member with value
    /// zero, so default(tagesriSRSpheroidType) matches no named spheroid.
    /// </summary>
    public enum tagesriSRSpheroidType {
        
        esriSRSpheroid_Airy1830 = 7001,
        
        esriSRSpheroid_ModifiedAiry = 7002,
        
        esriSRSpheroid_ATS1977 = 7041,
        
        esriSRSpheroid_Australian = 7003,
        
        esriSRSpheroid_Bessel1841 = 7004,
        
        esriSRSpheroid_ModifiedBessel = 7005,
        
        esriSRSpheroid_BesselNamibia = 7006,
        
        esriSRSpheroid_Clarke1858 = 7007,
        
        esriSRSpheroid_Clarke1866 = 7008,
        
        esriSRSpheroid_Clarke1866Michigan = 7009,
        
        esriSRSpheroid_Clarke1880 = 7034,
        
        esriSRSpheroid_Clarke1880Arc = 7013,
        
        esriSRSpheroid_Clarke1880Benoit = 7010,
        
        esriSRSpheroid_Clarke1880IGN = 7011,
        
        esriSRSpheroid_Clarke1880RGS = 7012,
        
        esriSRSpheroid_Clarke1880SGA = 7014,
        
        esriSRSpheroid_Everest1830 = 7042,
        
        esriSRSpheroid_Everest1937 = 7015,
        
        esriSRSpheroid_Everest1962 = 7044,
        
        esriSRSpheroid_Everest1967 = 7016,
        
        esriSRSpheroid_Everest1975 = 7045,
        
        esriSRSpheroid_ModifiedEverest = 7018,
        
        esriSRSpheroid_GEM10C = 7031,
        
        esriSRSpheroid_GRS1967 = 7036,
        
        esriSRSpheroid_GRS1980 = 7019,
        
        esriSRSpheroid_Helmert1906 = 7020,
        
        esriSRSpheroid_Indonesian = 7021,
        
        esriSRSpheroid_International1924 = 7022,
        
        esriSRSpheroid_International1967 = 7023,
        
        esriSRSpheroid_Krasovsky1940 = 7024,
        
        esriSRSpheroid_NWL9D = 7025,
        
        esriSRSpheroid_OSU1986F = 7032,
        
        esriSRSpheroid_OSU1991A = 7033,
        
        esriSRSpheroid_Plessis1817 = 7027,
        
        esriSRSpheroid_AuthalicSphere = 7035,
        
        esriSRSpheroid_Struve1860 = 7028,
        
        esriSRSpheroid_WarOffice = 7029,
        
        esriSRSpheroid_NWL10D = 7026,
        
        esriSRSpheroid_WGS1972 = 7043,
        
        esriSRSpheroid_WGS1984 = 7030,
        
        esriSRSpheroid_WGS1966 = 107001,
        
        esriSRSpheroid_Fischer1960 = 107002,
        
        esriSRSpheroid_Fischer1968 = 107003,
        
        esriSRSpheroid_ModifiedFischer = 107004,
        
        esriSRSpheroid_Hough1960 = 107005,
        
        esriSRSpheroid_ModifiedEverest1969 = 107006,
        
        esriSRSpheroid_Walbeck = 107007,
        
        esriSRSpheroid_AuthalicSphereArcInfo = 107008,
        
        esriSRSpheroid_GRS1967Truncated = 107036,
    }
    
    /// <summary>
    /// Linear units use 9001 to 9087 and angular units use 9101 to 9114. A range test on the code
    /// can therefore tell length from angle, but only while new members keep to these blocks.
    /// </summary>
    public enum tagesriSRUnitType {
        
        esriSRUnit_Meter = 9001,
        
        esriSRUnit_GermanMeter = 9031,
        
        esriSRUnit_Foot = 9002,
        
        esriSRUnit_SurveyFoot = 9003,
        
        esriSRUnit_ClarkeFoot = 9005,
        
        esriSRUnit_Fathom = 9014,
        
        esriSRUnit_NauticalMile = 9030,
        
        esriSRUnit_SurveyChain = 9033,
        
        esriSRUnit_SurveyLink = 9034,
        
        esriSRUnit_SurveyMile = 9035,
        
        esriSRUnit_Kilometer = 9036,
        
        esriSRUnit_ClarkeYard = 9037,
        
        esriSRUnit_ClarkeChain = 9038,
        
        esriSRUnit_ClarkeLink = 9039,
        
        esriSRUnit_SearsYard = 9040,
        
        esriSRUnit_SearsFoot = 9041,
        
        esriSRUnit_SearsChain = 9042,
        
        esriSRUnit_SearsLink = 9043,
        
        esriSRUnit_Benoit1895A_Yard = 9050,
        
        esriSRUnit_Benoit1895A_Foot = 9051,
        
        esriSRUnit_Benoit1895A_Chain = 9052,
        
        esriSRUnit_Benoit1895A_Link = 9053,
        
        esriSRUnit_Benoit1895B_Yard = 9060,
        
        esriSRUnit_Benoit1895B_Foot = 9061,
        
        esriSRUnit_Benoit1895B_Chain = 9062,
        
        esriSRUnit_Benoit1895B_Link = 9063,
        
        esriSRUnit_IndianFoot = 9080,
        
        esriSRUnit_Indian1937Foot = 9081,
        
        esriSRUnit_Indian1962Foot = 9082,
        
        esriSRUnit_Indian1975Foot = 9083,
        
        esriSRUnit_IndianYard = 9084,
        
        esriSRUnit_Indian1937Yard = 9085,
        
        esriSRUnit_Indian1962Yard = 9086,
        
        esriSRUnit_Indian1975Yard = 9087,
        
        esriSRUnit_Foot1865 = 9070,
        
        esriSRUnit_Radian = 9101,
        
        esriSRUnit_Degree = 9102,
        
        esriSRUnit_ArcMinute = 9103,
        
        esriSRUnit_ArcSecond = 9104,
        
        esriSRUnit_Grad = 9105,
        
        esriSRUnit_Gon = 9106,
        
        esriSRUnit_Microradian = 9109,
        
        esriSRUnit_ArcMinuteCentesimal = 9112,
        
        esriSRUnit_ArcSecondCentesimal = 9113,
        
        esriSRUnit_Mil6400 = 9114,
    }
    
    /// <summary>
    /// These values are bit flags. Each basic option has its own bit, and the named combinations
    /// are ORs of those bits. For example, esriExtendTangents = 5 = 1 | 4, and esriExtendAtTo = 12
    /// = 4 | 8. Test for an option with a bitwise AND rather than equality.
    /// </summary>
    public enum tagesriSegmentExtension {
        
        esriNoExtension = 0,
        
        esriExtendTangentAtFrom = 1,
        
        esriExtendEmbeddedAtFrom = 2,
        
        esriExtendTangentAtTo = 4,
        
        esriExtendEmbeddedAtTo = 8,
        
        /// <summary>
        /// This is the tangent extension at both ends, 1 | 4.
        /// </summary>
        esriExtendTangents = 5,
        
        /// <summary>
        /// This is the embedded extension at both ends, 2 | 8.
        /// </summary>
        esriExtendEmbedded = 10,
        
        /// <summary>
        /// This sets both the tangent and the embedded bit at the from end, 1 | 2. It does not mean
        /// both ends.
        /// </summary>
        esriExtendAtFrom = 3,
        
        /// <summary>
        /// This sets both the tangent and the embedded bit at the to end, 4 | 8.
        /// </summary>
        esriExtendAtTo = 12,
    }
    
    public enum tagesriSurfaceConversionType {
        
        esriDegreeSlope = 0,
        
        esriPercentageSlope = 1,
        
        esriDegreeAspect = 2,
    }
    
    /// <summary>
    /// Zero means no handle was hit, so the default value of this type reads as a miss rather than
    /// a location.
    /// </summary>
    public enum tagesriTrackerLocation {
        
        LocationNone = 0,
        
        LocationInterior = 1,
        
        LocationTopLeft = 2,
        
        LocationTopMiddle = 3,
        
        LocationTopRight = 4,
        
        LocationMiddleLeft = 5,
        
        LocationMiddleRight = 6,
        
        LocationBottomLeft = 7,
        
        LocationBottomMiddle = 8,
        
        LocationBottomRight = 9,
    }
    
    /// <summary>
    /// Each style has its own bit (1, 2, 4, 8), so styles can be ORed without overlap. There is no
    /// zero member, so default(tagesriTrackerStyle) names no style.
    /// </summary>
    public enum tagesriTrackerStyle {
        
        esriTrackerNormal = 1,
        
        esriTrackerDominant = 2,
        
        esriTrackerFocus = 4,
        
        esriTrackerActive = 8,
    }
    
    public enum tagesriTransformDirection {
        
        esriTransformForward = 0,
        
        esriTransformReverse = 1,
    }
    
    /// <summary>
    /// The numbering starts at 1, so an uninitialised value of 0 matches no attribute type.
    /// </summary>
    public enum tdoAttributeType {
        
        tdoAttributeShort = 1,
        
        tdoAttributeLong = 2,
        
        tdoAttributeSingle = 3,
        
        tdoAttributeDouble = 4,
        
        tdoAttributeText = 5,
        
        tdoAttributeID = 6,
    }
    
    public enum tdoContourSmoothType {
        
        tdoContourSmoothNone = 0,
        
        tdoContourSmoothLight = 1,
        
        tdoContourSmoothMedium = 2,
        
        tdoContourSmoothHeavy = 3,
    }
    
    /// <summary>
    /// Several names share a value. OutsideBoundary equals Socet_1, StartGoodFOM equals Socet_21,
    /// and ManualMeasured equals Socet_22. For such a value, Enum.ToString and switch labels cannot
    /// tell the aliases apart, and ToString may return either name. The type is a signed int
    /// because Unknown is -1.
    /// </summary>
    public enum tdoFigureOfMeritType {
        
        /// <summary>
        /// A negative value marks an unknown rating, so range checks on the Socet scale must start
        /// at 0.
        /// </summary>
        tdoFigureOfMeritUnknown = -1,
        
        tdoFigureOfMerit_Socet_0 = 0,
        
        tdoFigureOfMerit_Socet_1 = 1,
        
        /// <summary>
        /// This is an alias of tdoFigureOfMerit_Socet_1, not a separate rating.
        /// </summary>
        tdoFigureOfMerit_Socet_OutsideBoundary = 1,
        
        tdoFigureOfMerit_Socet_2 = 2,
        
        tdoFigureOfMerit_Socet_3 = 3,
        
        tdoFigureOfMerit_Socet_4 = 4,
        
        tdoFigureOfMerit_Socet_5 = 5,
        
        tdoFigureOfMerit_Socet_6 = 6,
        
        tdoFigureOfMerit_Socet_7 = 7,
        
        tdoFigureOfMerit_Socet_8 = 8,
        
        tdoFigureOfMerit_Socet_9 = 9,
        
        tdoFigureOfMerit_Socet_10 = 10,
        
        tdoFigureOfMerit_Socet_11 = 11,
        
        tdoFigureOfMerit_Socet_12 = 12,
        
        tdoFigureOfMerit_Socet_13 = 13,
        
        tdoFigureOfMerit_Socet_14 = 14,
        
        tdoFigureOfMerit_Socet_15 = 15,
        
        tdoFigureOfMerit_Socet_16 = 16,
        
        tdoFigureOfMerit_Socet_17 = 17,
        
        tdoFigureOfMerit_Socet_18 = 18,
        
        tdoFigureOfMerit_Socet_19 = 19,
        
        tdoFigureOfMerit_Socet_20 = 20,
        
        tdoFigureOfMerit_Socet_21 = 21,
        
        /// <summary>
        /// This is an alias of tdoFigureOfMerit_Socet_21. By its name, it is the lowest value of
        /// the upper band, so a check such as value &gt;= StartGoodFOM also admits ManualMeasured
        /// (22) and the rest of the 0 to 100 scale above it.
        /// </summary>
        tdoFigureOfMerit_Socet_StartGoodFOM = 21,
        
        tdoFigureOfMerit_Socet_22 = 22,
        
        /// <summary>
        /// This is an alias of tdoFigureOfMerit_Socet_22. Comparing against it also matches a plain
        /// rating of 22.
        /// </summary>
        tdoFigureOfMerit_Socet_ManualMeasured = 22,
        
        tdoFigureOfMerit_Socet_23 = 23,
        
        tdoFigureOfMerit_Socet_24 = 24,
        
        tdoFigureOfMerit_Socet_25 = 25,
        
        tdoFigureOfMerit_Socet_26 = 26,
        
        tdoFigureOfMerit_Socet_27 = 27,
        
        tdoFigureOfMerit_Socet_28 = 28,
        
        tdoFigureOfMerit_Socet_29 = 29,
        
        tdoFigureOfMerit_Socet_30 = 30,
        
        tdoFigureOfMerit_Socet_31 = 31,
        
        tdoFigureOfMerit_Socet_32 = 32,
        
        tdoFigureOfMerit_Socet_33 = 33,
        
        tdoFigureOfMerit_Socet_34 = 34,
        
        tdoFigureOfMerit_Socet_35 = 35,
        
        tdoFigureOfMerit_Socet_36 = 36,
        
        tdoFigureOfMerit_Socet_37 = 37,
        
        tdoFigureOfMerit_Socet_38 = 38,
        
        tdoFigureOfMerit_Socet_39 = 39,
        
        tdoFigureOfMerit_Socet_40 = 40,
        
        tdoFigureOfMerit_Socet_41 = 41,
        
        tdoFigureOfMerit_Socet_42 = 42,
        
        tdoFigureOfMerit_Socet_43 = 43,
        
        tdoFigureOfMerit_Socet_44 = 44,
        
        tdoFigureOfMerit_Socet_45 = 45,
        
        tdoFigureOfMerit_Socet_46 = 46,
        
        tdoFigureOfMerit_Socet_47 = 47,
        
        tdoFigureOfMerit_Socet_48 = 48,
        
        tdoFigureOfMerit_Socet_49 = 49,
        
        tdoFigureOfMerit_Socet_50 = 50,
        
        tdoFigureOfMerit_Socet_51 = 51,
        
        tdoFigureOfMerit_Socet_52 = 52,
        
        tdoFigureOfMerit_Socet_53 = 53,
        
        tdoFigureOfMerit_Socet_54 = 54,
        
        tdoFigureOfMerit_Socet_55 = 55,
        
        tdoFigureOfMerit_Socet_56 = 56,
        
        tdoFigureOfMerit_Socet_57 = 57,
        
        tdoFigureOfMerit_Socet_58 = 58,
        
        tdoFigureOfMerit_Socet_59 = 59,
        
        tdoFigureOfMerit_Socet_60 = 60,
        
        tdoFigureOfMerit_Socet_61 = 61,
        
        tdoFigureOfMerit_Socet_62 = 62,
        
        tdoFigureOfMerit_Socet_63 = 63,
        
        tdoFigureOfMerit_Socet_64 = 64,
        
        tdoFigureOfMerit_Socet_65 = 65,
        
        tdoFigureOfMerit_Socet_66 = 66,
        
        tdoFigureOfMerit_Socet_67 = 67,
        
        tdoFigureOfMerit_Socet_68 = 68,
        
        tdoFigureOfMerit_Socet_69 = 69,
        
        tdoFigureOfMerit_Socet_70 = 70,
        
        tdoFigureOfMerit_Socet_71 = 71,
        
        tdoFigureOfMerit_Socet_72 = 72,
        
        tdoFigureOfMerit_Socet_73 = 73,
        
        tdoFigureOfMerit_Socet_74 = 74,
        
        tdoFigureOfMerit_Socet_75 = 75,
        
        tdoFigureOfMerit_Socet_76 = 76,
        
        tdoFigureOfMerit_Socet_77 = 77,
        
        tdoFigureOfMerit_Socet_78 = 78,
        
        tdoFigureOfMerit_Socet_79 = 79,
        
        tdoFigureOfMerit_Socet_80 = 80,
        
        tdoFigureOfMerit_Socet_81 = 81,
        
        tdoFigureOfMerit_Socet_82 = 82,
        
        tdoFigureOfMerit_Socet_83 = 83,
        
        tdoFigureOfMerit_Socet_84 = 84,
        
        tdoFigureOfMerit_Socet_85 = 85,
        
        tdoFigureOfMerit_Socet_86 = 86,
        
        tdoFigureOfMerit_Socet_87 = 87,
        
        tdoFigureOfMerit_Socet_88 = 88,
        
        tdoFigureOfMerit_Socet_89 = 89,
        
        tdoFigureOfMerit_Socet_90 = 90,
        
        tdoFigureOfMerit_Socet_91 = 91,
        
        tdoFigureOfMerit_Socet_92 = 92,
        
        tdoFigureOfMerit_Socet_93 = 93,
        
        tdoFigureOfMerit_Socet_94 = 94,
        
        tdoFigureOfMerit_Socet_95 = 95,
        
        tdoFigureOfMerit_Socet_96 = 96,
        
        tdoFigureOfMerit_Socet_97 = 97,
        
        tdoFigureOfMerit_Socet_98 = 98,
        
        tdoFigureOfMerit_Socet_99 = 99,
        
        tdoFigureOfMerit_Socet_100 = 100,
        
        /// <summary>
        /// The OrthoBase ratings occupy 200 to 206, past the 0 to 100 Socet scale. Nothing is
        /// defined from 101 to 199, so a value in that gap matches no member.
        /// </summary>
        tdoFigureOfMeritOrthoBaseQuality_0 = 200,
        
        tdoFigureOfMeritOrthoBaseQuality_1 = 201,
        
        tdoFigureOfMeritOrthoBaseQuality_2 = 202,
        
        tdoFigureOfMeritOrthoBaseQuality_3 = 203,
        
        tdoFigureOfMeritOrthoBaseQuality_4 = 204,
        
        tdoFigureOfMeritOrthoBaseQuality_5 = 205,
        
        tdoFigureOfMeritOrthoBaseQuality_6 = 206,
    }
    
    public enum tdoGeomorphicEditType {
        
        tdoUniformSlope = 0,
        
        tdoUShape = 1,
        
        tdoVShape = 2,
        
        tdoBulldozer = 3,
        
        tdoHedgeTrimmer = 4,
        
        tdoEditDeleteEndPoints = tdoUniformSlope,
        
        tdoEditDeleteVertex = tdoUShape,
        
        tdoEditDeletePath = tdoVShape,
        
        tdoEditInsertPath = tdoBulldozer,
        
        tdoEditDeleteInMorphicSectionInsertBreakLine = tdoHedgeTrimmer,
    }
    
    public enum tdoIntersectingSelectionType {
        
        tdoIncludeIntersectingElements = 0,
        
        tdoExcludeIntersectingElements = 1,
        
        tdoClipIntersectingElements = 2,
    }
    
    public enum tdoLayerType {
        
        tdoPoints = 0,
        
        tdoContours = 1,
        
        tdoMesh = 2,
        
        tdoBreaklines = 3,
        
        TDO_LAYERTYPE_POINTS = tdoPoints,
        
        TDO_LAYERTYPE_CONTOURS = tdoContours,
        
        TDO_LAYERTYPE_MESH = tdoMesh,
        
        TDO_LAYERTYPE_BREAKLINES = tdoBreaklines,
        
        tltPoints = tdoPoints,
        
        tltContours = tdoContours,
        
        tltTriangles = tdoMesh,
        
        tltBreaklines = tdoBreaklines,
    }
    
    public enum tdoTerrainBreaklineHardnessType {
        
        tdoTerrainBreaklineHardnessSoft = 0,
        
        tdoTerrainBreaklineHardnessMedium = 1,
        
        tdoTerrainBreaklineHardnessHard = 2,
    }
    
    public enum tdoTerrainElementType {
        
        tdoTerrainElementPoint = 0,
        
        tdoTerrainElementBreakline = 1,
        
        /// <summary>
        /// Any is a value of its own, not a combination of Point (0) and Breakline (1). It cannot
        /// be tested with bitwise flags.
        /// </summary>
        tdoTerrainElementAny = 2,
    }
    
    public enum tdoTerrainModelType {
        
        tdoTerrainModelGrid = 0,
        
        tdoTerrainModelTin = 1,
        
        /// <summary>
        /// Any is a value of its own, not Grid | Tin, so it must be compared for equality.
        /// </summary>
        tdoTerrainModelAny = 2,
    }
    
    /// <summary>
    /// These are modes applied to an existing selection, not flags, so only one mode is used at a
    /// time.
    /// </summary>
    public enum tdoTerrainSelectionType {
        
        tdoTerrainSelectionNew = 0,
        
        tdoTerrainSelectionAdd = 1,
        
        tdoTerrainSelectionSubtract = 2,
        
        tdoTerrainSelectionFlip = 3,
    }
    
    /// <summary>
    /// This GUID ties the enum to its COM type library entry. Changing it breaks the match with
    /// native components that expect this identifier.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("23054FAF-03CD-4C24-8D38-0C2ED587F3DF")]
    public enum vcsHeightType {
        
        /// <summary>
        /// Zero is the Other kind, so a default or uninitialised value reads as Other rather than
        /// as a height or a depth.
        /// </summary>
        vcsHTOther = 0,
        
        vcsHTHeight = 1,
        
        vcsHTDepth = 2,
    }
}
