/*
 * Defines named integer constants and one struct for COM interop; no method here runs any code.
 * The number each member carries is what crosses the interop boundary, so a member's value, not
 * its name or its place in the list, must stay the same. A member without an explicit value takes
 * the previous member's value plus one. Inserting or reordering such members therefore renumbers
 * every implicit member after them. Some enums give one value two names, and some use power-of-two
 * values that can be combined with bitwise or.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
    // Enums
    public enum dvoInterpolationMethod {
        /// <summary>
        /// Numbering starts at 1, so IM_BILINEAR is 2 and IM_MIPMAP is 3. An uninitialized field of
        /// this type holds 0, which matches no member, and Enum.IsDefined returns false for it.
        /// </summary>
        IM_NEARESTNEIGHBOR = 1,
        IM_BILINEAR,
        IM_MIPMAP,
    }
    public enum dvoLayerRole {
        /// <summary>
        /// Values run 1 to 4, with LR_DISABLED equal to 4. The default value 0 has no name here.
        /// </summary>
        LR_COMMON = 1,
        LR_LEFT_IMAGE,
        LR_RIGHT_IMAGE,
        LR_DISABLED,
    }
    public enum dvoLogicalOperationType {
        /// <summary>
        /// Starts at 0, so LO_NOR ends at 10. A zero-initialized field reads as LO_CLEAR, not as an
        /// unset marker.
        /// </summary>
        LO_CLEAR = 0,
        LO_SET,
        LO_COPY,
        LO_COPY_INVERTED,
        LO_NOOP,
        LO_INVERT,
        LO_XOR,
        LO_AND,
        LO_NAND,
        LO_OR,
        LO_NOR,
    }
    public enum dvoLutType {
        /// <summary>
        /// Values 0 to 4 follow declaration order; LT_RGB_SLICE is 4.
        /// </summary>
        LT_RASTERS_LUT = 0,
        LT_RAINBOW,
        LT_GRAY_SLICE,
        LT_IHS_SLICE,
        LT_RGB_SLICE,
    }
    public enum dvoOrientation {
        /// <summary>
        /// The four values 0 to 3 step through the orientations in declaration order: SYM_OR_CCW_90
        /// is 1, SYM_OR_180 is 2 and SYM_OR_CW_90 is 3. Code that turns the number into an angle
        /// depends on this order.
        /// </summary>
        SYM_OR_NORMAL = 0,
        SYM_OR_CCW_90,
        SYM_OR_180,
        SYM_OR_CW_90,
    }
    public enum dvoPointMode {
        /// <summary>
        /// DPM_GROUND is 0, so default-initialized storage means ground mode.
        /// </summary>
        DPM_GROUND = 0,
        DPM_CONTAINER,
    }
    public enum dvoPolygonFillMode {
        /// <summary>
        /// PM_FILL is 1, PM_OUTLINE 2 and PM_POINTS 3. A value of 0 has no member.
        /// </summary>
        PM_FILL = 1,
        PM_OUTLINE,
        PM_POINTS,
    }
    public enum dvoRasterDisplayMode {
        /// <summary>
        /// The numbering 1 to 4 matches dvoUserMode member for member, but the two are separate
        /// types. Passing one where the other is expected needs an explicit cast, and that cast
        /// keeps the number and nothing else.
        /// </summary>
        RU_IDLE = 1,
        RU_ROAMING,
        RU_ZOOMIN,
        RU_ZOOMOUT,
    }
    /// <summary>
    /// Each value has the type library's RS_* name and the dvo_stretch_* name that the image
    /// adjustment panel and the preferences use; dvoDRAFrequentValue (6) is the preferences'
    /// default. The runtime does not promise which alias ToString gives; on Mono, the runtime here,
    /// it gives the dvo_stretch_* name of each value, and the stored preferences rely on that name.
    /// </summary>
    public enum dvoRasterStretchType {
        dvo_stretch_other = 0,
        /// <summary>
        /// Each alias pair shares one value, so Enum.Parse of either name gives the same value, and
        /// the two names compare equal. Enum.GetNames still lists both.
        /// </summary>
        RS_NONE = 0,
        dvo_stretch_min_max = 1,
        RS_MINMAX = 1,
        dvo_stretch_linear = 2,
        RS_LINEAR = 2,
        dvo_stretch_std_dev = 3,
        RS_STDDEV = 3,
        /// <summary>
        /// Here the RS_* name is declared before its dvo_stretch_* alias, which is the reverse of
        /// the earlier pairs. Declaration order is therefore no guide to which alias a name lookup
        /// picks.
        /// </summary>
        RS_HISTOEQ = 4,
        dvo_stretch_hist_eq = 4,
        RS_PERCENTAGE = 5,
        dvo_stretch_percentage = 5,
        /// <summary>
        /// dvoDRAFrequentValue has no second name, so 6 always formats and parses as this single
        /// name.
        /// </summary>
        dvoDRAFrequentValue = 6,
    }
    public enum dvoRenderMode {
        /// <summary>
        /// RM_STATIC and RM_DYNAMIC take 1 and 2, and the members after them use single bits from 4
        /// to 64. Every value is therefore a distinct bit and can be combined with bitwise or. The
        /// enum has no Flags attribute, so ToString of a combination such as 4 | 16 gives the
        /// number 20 instead of member names.
        /// </summary>
        RM_STATIC = 1,
        RM_DYNAMIC,
        RM_STATIC_LEFTBUFFER = 4,
        RM_STATIC_RIGHTBUFFER = 8,
        RM_DYNAMIC_LEFTBUFFER = 16,
        RM_DYNAMIC_RIGHTBUFFER = 32,
        RM_STATIC_FRONT = 64,
    }
    public enum dvoRotationDirection {
        /// <summary>
        /// RD_CLOCKWISE is 1 and RD_COUNTERCLOCKWISE is 2. Zero is unnamed, so a rotation direction
        /// cannot be taken from a default value.
        /// </summary>
        RD_CLOCKWISE = 1,
        RD_COUNTERCLOCKWISE,
    }
    public enum dvoSymbolPositionMode {
        /// <summary>
        /// The two position modes are 0 and 1; default storage means fixed in map space.
        /// </summary>
        SYM_PM_FIXED_IN_MAP_SPACE = 0,
        SYM_PM_FIXED_IN_WINDOW_SPACE,
    }
    public enum dvoTextureEnvironment {
        /// <summary>
        /// Values 1 to 4 in declaration order; TM_REPLACE is 4.
        /// </summary>
        TM_MODULATE = 1,
        TM_DECAL,
        TM_BLEND,
        TM_REPLACE,
    }
    public enum dvoUserMode {
        /// <summary>
        /// Same numbers as dvoRasterDisplayMode, 1 to 4, under a separate type.
        /// </summary>
        UM_IDLE = 1,
        UM_ROAMING,
        UM_ZOOMIN,
        UM_ZOOMOUT,
    }
    public enum dvoVertexBufferType {
        /// <summary>
        /// Each member is one bit (1, 2, 4, 8), so a buffer layout can combine them. For example
        /// VB_VERTEX | VB_COLOR is 9. There is no Flags attribute, so such a combination formats as
        /// a number.
        /// </summary>
        VB_VERTEX = 1,
        VB_EDGEFLAG = 2,
        VB_TEXTURECOORD = 4,
        VB_COLOR = 8,
    }
    public enum enumConstantZSource {
        /// <summary>
        /// The seven plain names take 0 to 6 implicitly. UserDefinedZ is 6.
        /// </summary>
        PolygonMaximumZ = 0,
        PolygonMinimumZ,
        PolygonAverageZ,
        MaximumSelectedZ,
        MinimumSelectedZ,
        AverageSelectedZ,
        UserDefinedZ,
        /// <summary>
        /// These long names alias the short ones by assignment, so each pair has identical values.
        /// Changing a short member's value moves its alias with it.
        /// </summary>
        enumCONSTANTZ_BOUNDARY_POINTS_MAXIMUM = PolygonMaximumZ,
        enumCONSTANTZ_BOUNDARY_POINTS_MINIMUM = PolygonMinimumZ,
        enumCONSTANTZ_BOUNDARY_POINTS_AVERAGE = PolygonAverageZ,
        enumCONSTANTZ_SELECTION_POINTS_MAXIMUM = MaximumSelectedZ,
        enumCONSTANTZ_SELECTION_POINTS_MINIMUM = MinimumSelectedZ,
        enumCONSTANTZ_SELECTION_POINTS_AVERAGE = AverageSelectedZ,
        enumCONSTANTZ_GIVENVALUE = UserDefinedZ,
    }
    public enum enumSocetDTMFormat {
        /// <summary>
        /// SOCET_DTM_UNKNOWN is 0, so an unset field reads as unknown; GRID, TIN and USER are 1 to
        /// 3.
        /// </summary>
        SOCET_DTM_UNKNOWN = 0,
        SOCET_DTM_GRID,
        SOCET_DTM_TIN,
        SOCET_DTM_USER,
    }
    public enum enumSocetVersion {
        /// <summary>
        /// The unknown version is 0 and the listed versions take 1 to 6 in declaration order.
        /// SOCET_SET_520 is 6, so the numeric value is a position in this list and not the version
        /// digits in the name.
        /// </summary>
        SOCET_SET_UNKOWN_VERSION = 0,
        SOCET_SET_440,
        SOCET_SET_441,
        SOCET_SET_442,
        SOCET_SET_500,
        SOCET_SET_510,
        SOCET_SET_520,
    }
    public enum enumSurfaceFitSource {
        /// <summary>
        /// Two values, 0 and 1, each with a long alias assigned from the short name.
        /// </summary>
        BoundaryPts = 0,
        SelectedPts,
        enumSurfaceFit_Boundary_Points = BoundaryPts,
        enumSurfaceFit_Selection_Points = SelectedPts,
    }
    /// <summary>
    /// The Guid attribute gives this enum a fixed identity for COM interop, so it must not change
    /// while other components expect it. The members take 0 to 3, and esriAnimationLast is 3.
    /// </summary>
    [Guid("76AB7650-913C-11D1-88E1-00805F1525F4")]
    public enum esriAnimations {
        esriAnimationDrawing = 0,
        esriAnimationPrinting,
        esriAnimationOther,
        esriAnimationLast,
    }
    /// <summary>
    /// Weights rise from esriNoWeight at 0 to esriHighWeight at 3 in declaration order.
    /// </summary>
    [Guid("3141F2F8-38E2-11D1-8809-080009EC732A")]
    public enum esriBasicOverposterWeight {
        esriNoWeight = 0,
        esriLowWeight,
        esriMediumWeight,
        esriHighWeight,
    }
    /// <summary>
    /// Toolbar is 0, menu 1 and shortcut menu 2.
    /// </summary>
    [Guid("692C6C6D-2D54-11D2-94C8-080009EEBECB")]
    public enum esriCmdBarType {
        esriCmdBarTypeToolbar = 0,
        esriCmdBarTypeMenu,
        esriCmdBarTypeShortcutMenu,
    }
    /// <summary>
    /// Explicit values 0, 1, 2 and 4; esriCommandStyleMenuBar is 4.
    /// </summary>
    [Guid("08D29167-B860-11D1-947B-080009EEBECB")]
    public enum esriCommandStyles {
        esriCommandStyleTextOnly = 0,
        esriCommandStyleIconOnly = 1,
        esriCommandStyleIconAndText = 2,
        esriCommandStyleMenuBar = 4,
    }
    /// <summary>
    /// Values 0 to 7 implicitly; esriCmdTypeUIEditBoxCtrl is 7.
    /// </summary>
    [Guid("423B7724-B858-11D1-947B-080009EEBECB")]
    public enum esriCommandTypes {
        esriCmdTypeCommand = 0,
        esriCmdTypeMenu,
        esriCmdTypeToolbar,
        esriCmdTypeMacro,
        esriCmdTypeUIButtonCtrl,
        esriCmdTypeUIToolCtrl,
        esriCmdTypeUIComboBoxCtrl,
        esriCmdTypeUIEditBoxCtrl,
    }
    /// <summary>
    /// Events are numbered 0 to 5 in declaration order.
    /// </summary>
    [Guid("1239BFE3-19D8-11D3-9F4F-00C04F6BC61A")]
    public enum esriCustomizationEvent {
        esriCEAddCategory = 0,
        esriCEAddCommand,
        esriCEShowCustDlg,
        esriCEShowVBAIDE,
        esriCEInvokeCommand,
        esriCEShowCustCtxMenu,
    }
    /// <summary>
    /// Starts at 1 with esriDTAny and counts up to esriDTRasterCatalog at 16. Zero names no dataset
    /// type.
    /// </summary>
    [Guid("517F8131-23BF-11D1-89D7-006097AFF44E")]
    public enum esriDatasetType {
        esriDTAny = 1,
        esriDTContainer,
        esriDTGeo,
        esriDTFeatureDataset,
        esriDTFeatureClass,
        esriDTPlanarGraph,
        esriDTGeometricNetwork,
        esriDTTopology,
        esriDTText,
        esriDTTable,
        esriDTRelationshipClass,
        esriDTRasterDataset,
        esriDTRasterBand,
        esriDTTin,
        esriDTCadDrawing,
        esriDTRasterCatalog,
    }
    /// <summary>
    /// The only member is 1, a single bit, so testing it with &amp; against a larger flag value
    /// works.
    /// </summary>
    [Guid("1B740649-1510-11D3-B8A2-00600802E603")]
    public enum esriDisplayFilterFlags {
        esriDFExternalCache = 1,
    }
    /// <summary>
    /// esriDockHide is 0 and the other members are single bits from 1 to 0x40 (64). Because hide is
    /// 0, a test with &amp; can never detect it, so hide must be checked by equality. Combining
    /// values is possible; for example esriDockShow | esriDockLeft is 3.
    /// </summary>
    [Guid("2BCB79E1-9A8A-11D2-AA74-000000000000")]
    public enum esriDockFlags {
        esriDockHide = 0,
        esriDockShow = 1,
        esriDockLeft = 2,
        esriDockRight = 4,
        esriDockTop = 8,
        esriDockBottom = 0x10,
        esriDockFloat = 0x20,
        esriDockToggle = 0x40,
    }
    /// <summary>
    /// Normal is 0, template 1 and document 2.
    /// </summary>
    [Guid("2DFF5E55-4C11-11D2-8D3C-080009EE4E51")]
    public enum esriDocumentType {
        esriDocumentTypeNormal = 0,
        esriDocumentTypeTemplate = 1,
        esriDocumentTypeDocument = 2,
    }
    /// <summary>
    /// esriDTRange here is 1, as is esriDTAny in esriDatasetType, but they are different types. A
    /// same-looking name in either enum is reached only through its own type name.
    /// </summary>
    [Guid("4C3BE126-84BD-11D2-AB61-000000000000")]
    public enum esriDomainType {
        esriDTRange = 1,
        esriDTCodedValue,
        esriDTString,
    }
    /// <summary>
    /// Draw phases are single bits 1, 2 and 4, so several phases can be combined in one value.
    /// </summary>
    [Guid("A092CE35-83D3-11D1-B97E-080009EE4E51")]
    public enum esriDrawPhase {
        esriDPGeography = 1,
        esriDPAnnotation = 2,
        esriDPSelection = 4,
    }
    /// <summary>
    /// Not editing is 0, so default storage means not editing.
    /// </summary>
    [Guid("929C8DC0-A0E0-11D2-8526-0000F875B9C6")]
    public enum esriEditState {
        esriStateNotEditing = 0,
        esriStateEditing = 1,
        esriStateEditingUnfocused = 2,
    }
    /// <summary>
    /// Extension states use bit values 1, 2 and 4.
    /// </summary>
    [Guid("FD7D951C-31CD-4E01-B84C-9BE82E39043C")]
    public enum esriExtensionState {
        esriESEnabled = 1,
        esriESDisabled = 2,
        esriESUnavailable = 4,
    }
    /// <summary>
    /// Numbering has a gap: esriFTSimple is 1, then values jump to 7 and run to 13. The numbers 2
    /// to 6 have no member.
    /// </summary>
    [Guid("6B2072E2-23F7-11D1-89D8-006097AFF44E")]
    public enum esriFeatureType {
        esriFTSimple = 1,
        esriFTSimpleJunction = 7,
        esriFTSimpleEdge = 8,
        esriFTComplexJunction = 9,
        esriFTComplexEdge = 10,
        esriFTAnnotation = 11,
        esriFTCoverageAnnotation = 12,
        esriFTDimension = 13,
    }
    [Guid("4CA2D959-5A38-11D2-AABD-00C04FA37585")]
    public enum esriFieldType {
        esriFieldTypeSmallInteger = 0,
        esriFieldTypeInteger = 1,
        esriFieldTypeSingle = 2,
        esriFieldTypeDouble = 3,
        esriFieldTypeString = 4,
        esriFieldTypeDate = 5,
        esriFieldTypeOID = 6,
        esriFieldTypeGeometry = 7,
        esriFieldTypeBlob = 8,
    }
    public enum esriGeometryAttributes {
        /// <summary>
        /// Named attributes are single bits: 0x80, 0x40, 0x10, 8 and 4, which or together to 0xDC.
        /// esriAttributeAll, 0xff, also sets 0x01, 0x02 and 0x20, which have no named member here.
        /// A test such as (v &amp; esriAttributeAll) == esriAttributeAll therefore needs those bits
        /// set too.
        /// </summary>
        esriAttributeNone = 0,
        esriAttributeZ = 0x80,
        esriAttributeM = 0x40,
        esriAttributeID = 0x10,
        esriAttributeNormal = 8,
        esriAttributeTexture = 4,
        esriAttributeAll = 0xff,
    }
    [Guid("84485016-9284-11D1-B987-080009EE4E51")]
    public enum esriGeometryDimension {
        esriGeometry0Dimension = 1,
        esriGeometry1Dimension = 2,
        esriGeometry2Dimension = 4,
        esriGeometry25Dimension = 5,
        esriGeometry3Dimension = 6,
        esriGeometryNoDimension = -1,
    }
    [Guid("1B07791D-38C5-11D0-92D2-00805F7C28B0")]
    public enum esriGeometryType {
        esriGeometryNull = 0,
        esriGeometryPoint = 1,
        esriGeometryMultipoint = 2,
        esriGeometryLine = 13,
        esriGeometryCircularArc = 14,
        esriGeometryEllipticArc = 0x10,
        esriGeometryBezier3Curve = 15,
        esriGeometryPath = 6,
        esriGeometryPolyline = 3,
        esriGeometryRing = 11,
        esriGeometryPolygon = 4,
        esriGeometryEnvelope = 5,
        esriGeometryAny = 7,
        esriGeometryBag = 0x11,
        esriGeometryMultiPatch = 9,
        esriGeometryTriangleStrip = 0x12,
        esriGeometryTriangleFan = 0x13,
        esriGeometryRay = 20,
        esriGeometrySphere = 0x15,
    }
    [Guid("01004146-0D1C-11D2-A26F-080009B6F22B")]
    public enum esriLabelWhichFeatures {
        esriAllFeatures = 0,
        esriVisibleFeatures = 1,
        esriSelectedFeatures = 2,
    }
    [Guid("9246D780-84BC-11D2-AB61-000000000000")]
    public enum esriMergePolicyType {
        esriMPTSumValues = 1,
        esriMPTAreaWeighted,
        esriMPTDefaultValue,
    }
    [Guid("0B43B5F8-C762-11D2-9F6F-00C04F8ECE27")]
    public enum esriPlaneReferenceType {
        esriPlaneReferenceAbove = 0,
        esriPlaneReferenceBelow = 1,
    }
    /// <summary>
    /// Sequential layout keeps the declared field order, and Pack=8 caps alignment at 8 bytes.
    /// pointZ sits at offset 0, pointM at 8, pointID at 16 and awarenessInfo at 20, and the size
    /// pads to 24. Reordering or retyping a field changes the layout native code reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct esriPointAttributes {
        public double pointZ;
        public double pointM;
        public int pointID;
        /// <summary>
        /// awarenessInfo is an sbyte, one signed byte, so it holds -128 to 127.
        /// </summary>
        public sbyte awarenessInfo;
    }
    [Guid("7ACA3D0A-0629-11D2-8D24-0000F8780535")]
    public enum esriRasterEnvSettingEnum {
        esriRasterEnvMaxOf = 1,
        esriRasterEnvMinOf,
        esriRasterEnvValue,
    }
    [Guid("7C214FC0-7031-11D1-9AA2-0080C7EC5C96")]
    public enum esriRasterOpCode {
        esriROPBlack = 1,
        esriROPNotMergePen,
        esriROPMaskNotPen,
        esriROPNotCopyPen,
        esriROPMaskPenNot,
        esriROPNot,
        esriROPXOrPen,
        esriROPNotMaskPen,
        esriROPMaskPen,
        esriROPNotXOrPen,
        esriROPNOP,
        esriROPMergeNotPen,
        esriROPCopyPen,
        esriROPMergePenNot,
        esriROPMergePen,
        esriROPWhite,
    }
    [Guid("3297E9C7-93A1-11D2-9F33-00C04F8ED1D7")]
    public enum esriRasterVerifyEnum {
        esriRasterVerifyOff = 1,
        esriRasterVerifyOn,
        esriRasterVerifyError,
    }
    [Guid("E50C2662-22A6-11D4-AB72-0008C73FD50C")]
    public enum esriRasterizationType {
        esriDegreeSlopeAsRaster = 0,
        esriPercentageSlopeAsRaster,
        esriDegreeAspectAsRaster,
        esriElevationAsRaster,
        esriHillShadeAsRaster,
    }
    [Guid("22B00691-8895-11D2-8A0D-006097AFF44E")]
    public enum esriRelCardinality {
        esriRelCardinalityOneToOne = 1,
        esriRelCardinalityOneToMany,
        esriRelCardinalityManyToMany,
    }
    [Guid("22B00694-8895-11D2-8A0D-006097AFF44E")]
    public enum esriRelNotification {
        esriRelNotificationNone = 1,
        esriRelNotificationForward,
        esriRelNotificationBackward,
        esriRelNotificationBoth,
    }
    [Guid("22B00698-8895-11D2-8A0D-006097AFF44E")]
    public enum esriRelRole {
        esriRelRoleAny = 1,
        esriRelRoleOrigin,
        esriRelRoleDestination,
    }
    [Guid("D24A9D46-476B-11D2-9932-0000F80372B4")]
    public enum esriRuleType {
        esriRTAttribute = 1,
        esriRTEdgeConnectivity,
        esriRTJunctionConnectivity,
        esriRTSpatial,
        esriRTRelationship,
        esriRTTopology,
    }
    [Guid("63F3D088-F2FE-11D4-AB6F-00C04FA375F4")]
    public enum esriSRDatum2Type {
        esriSRDatum_Estonia1937 = 106101,
        esriSRDatum_Hermannskogel = 106102,
        esriSRDatum_SierraLeone1960 = 106103,
        esriSRDatum_HongKong1980 = 106261,
        esriSRDatum_LisboaBessel = 106262,
        esriSRDatum_LisboaHayford = 106263,
        esriSRDatum_RGF1993 = 106264,
        esriSRDatum_NZGD_2000 = 106265,
    }
    [Guid("75B51D52-C5BA-11D1-BC92-0000F875BCCE")]
    public enum esriSRDatumType {
        esriSRDatum_Airy1830 = 0x1771,
        esriSRDatum_ModifiedAiry = 0x1772,
        esriSRDatum_Australian = 0x1773,
        esriSRDatum_Bessel1841 = 0x1774,
        esriSRDatum_ModifiedBessel = 0x1775,
        esriSRDatum_BesselNamibia = 0x1776,
        esriSRDatum_Clarke1858 = 0x1777,
        esriSRDatum_Clarke1866 = 0x1778,
        esriSRDatum_Clarke1866Michigan = 0x1779,
        esriSRDatum_Clarke1880 = 6034,
        esriSRDatum_Clarke1880Arc = 0x177d,
        esriSRDatum_Clarke1880Benoit = 0x177a,
        esriSRDatum_Clarke1880IGN = 0x177b,
        esriSRDatum_Clarke1880RGS = 0x177c,
        esriSRDatum_Clarke1880SGA = 0x177e,
        esriSRDatum_Everest1830 = 6042,
        esriSRDatum_Everest1937 = 0x177f,
        esriSRDatum_Everest1962 = 6044,
        esriSRDatum_Everest1967 = 0x1780,
        esriSRDatum_Everest1975 = 6045,
        esriSRDatum_ModifiedEverest = 0x1782,
        esriSRDatum_GEM10C = 6031,
        esriSRDatum_GRS1967 = 6036,
        esriSRDatum_GRS1980 = 0x1783,
        esriSRDatum_Helmert1906 = 0x1784,
        esriSRDatum_Indonesian = 0x1785,
        esriSRDatum_International1924 = 0x1786,
        esriSRDatum_International1967 = 0x1787,
        esriSRDatum_Krasovksy1940 = 0x1788,
        esriSRDatum_NWL9D = 0x1789,
        esriSRDatum_OSU1986F = 6032,
        esriSRDatum_OSU1991A = 6033,
        esriSRDatum_Plessis1817 = 0x178b,
        esriSRDatum_AuthalicSphere = 6035,
        esriSRDatum_Struve1860 = 0x178c,
        esriSRDatum_WarOffice = 0x178d,
        /// <summary>
        /// From here the list switches to six-digit decimal values such as 106001 and jumps between
        /// ranges, so declaration order says nothing about numeric order.
        /// </summary>
        esriSRDatum_WGS1966 = 106001,
        esriSRDatum_Fischer1960 = 106002,
        esriSRDatum_Fischer1968 = 106003,
        esriSRDatum_ModifiedFischer = 106004,
        esriSRDatum_Hough1960 = 106005,
        esriSRDatum_ModifiedEverest1969 = 106006,
        esriSRDatum_Walbeck = 106007,
        esriSRDatum_AuthalicSphereArcInfo = 106008,
        esriSRDatum_Abidjan1987 = 6143,
        esriSRDatum_Adindan = 6201,
        esriSRDatum_Afgooye = 6205,
        esriSRDatum_Agadez = 6206,
        esriSRDatum_AGD1966 = 6202,
        esriSRDatum_AGD1984 = 6203,
        esriSRDatum_AinElAbd1970 = 6204,
        esriSRDatum_AmersFoort = 6289,
        esriSRDatum_Aratu = 6208,
        esriSRDatum_Arc1950 = 6209,
        esriSRDatum_Arc1960 = 6210,
        esriSRDatum_ATF = 6901,
        esriSRDatum_ATS1977 = 6122,
        esriSRDatum_Barbados1938 = 6212,
        esriSRDatum_Batavia = 6211,
        esriSRDatum_Beduaram = 6213,
        esriSRDatum_Beijing1954 = 6214,
        esriSRDatum_Belge1950 = 6215,
        esriSRDatum_Belge1972 = 6313,
        esriSRDatum_Bermuda1957 = 6216,
        esriSRDatum_Bern1898 = 6217,
        esriSRDatum_Bern1938 = 6306,
        esriSRDatum_Bogota = 6218,
        esriSRDatum_BukitRimpah = 6219,
        esriSRDatum_Camacupa = 6220,
        esriSRDatum_CampoInchauspe = 6221,
        esriSRDatum_Cape = 6222,
        esriSRDatum_Carthage = 6223,
        esriSRDatum_CH1903 = 6149,
        esriSRDatum_CH1903Plus = 6150,
        esriSRDatum_CHTRF1995 = 6151,
        esriSRDatum_Chua = 6224,
        esriSRDatum_Conakry1905 = 6315,
        esriSRDatum_CorregoAlegre = 6225,
        esriSRDatum_CoteDIvoire = 6226,
        esriSRDatum_Datum73 = 6274,
        esriSRDatum_DeirEzZor = 6227,
        esriSRDatum_DealulPiscului1933 = 6316,
        esriSRDatum_DealulPiscului1970 = 6317,
        esriSRDatum_DHDN = 6314,
        esriSRDatum_Douala = 6228,
        esriSRDatum_EuropeanDatum1950 = 6230,
        esriSRDatum_EuropeanDatum1950ED77 = 6154,
        esriSRDatum_EuropeanDatum1987 = 6231,
        esriSRDatum_Egypt1907 = 6229,
        esriSRDatum_ETRF1989 = 6258,
        esriSRDatum_Fahud = 6232,
        esriSRDatum_FD1958 = 6132,
        esriSRDatum_Gandajika1970 = 6233,
        esriSRDatum_Garoua = 6234,
        esriSRDatum_GDA1994 = 6283,
        esriSRDatum_GGRS1987 = 6121,
        esriSRDatum_Greek = 6120,
        esriSRDatum_GuyaneFrancaise = 6235,
        esriSRDatum_Hanoi1972 = 6147,
        esriSRDatum_Hartebeesthoek94 = 6148,
        esriSRDatum_HeratNorth = 6255,
        esriSRDatum_HitoXVIII1963 = 6254,
        esriSRDatum_HuTzuShan = 6236,
        esriSRDatum_Hungarian1972 = 6237,
        esriSRDatum_Indian1954 = 6239,
        esriSRDatum_Indian1975 = 6240,
        esriSRDatum_Indonesian1974 = 6238,
        esriSRDatum_Israel = 6141,
        esriSRDatum_Jamaica1875 = 6241,
        esriSRDatum_Jamaica1969 = 6242,
        esriSRDatum_Kalianpur1880 = 6243,
        esriSRDatum_Kalianpur1937 = 6144,
        esriSRDatum_Kalianpur1962 = 6145,
        esriSRDatum_Kalianpur1975 = 6146,
        esriSRDatum_Kandawala = 6244,
        esriSRDatum_Kertau = 6245,
        esriSRDatum_KKJ = 6123,
        esriSRDatum_KOC = 6246,
        esriSRDatum_KUDAMS = 6319,
        esriSRDatum_LaCanoa = 6247,
        esriSRDatum_Lake = 6249,
        esriSRDatum_Leigon = 6250,
        esriSRDatum_Liberia1964 = 6251,
        esriSRDatum_Lisbon = 6207,
        esriSRDatum_Lithuania1994 = 6126,
        esriSRDatum_Locodjo1965 = 6142,
        esriSRDatum_LomaQuintana = 6288,
        esriSRDatum_Lome = 6252,
        esriSRDatum_Luzon1911 = 6253,
        esriSRDatum_Madrid1870 = 6903,
        esriSRDatum_Madzansua = 6128,
        esriSRDatum_Mahe1971 = 6256,
        esriSRDatum_Makassar = 6257,
        esriSRDatum_Malongo1987 = 6259,
        esriSRDatum_Manoca = 6260,
        esriSRDatum_Massawa = 6262,
        esriSRDatum_Merchich = 6261,
        esriSRDatum_MGI = 6312,
        esriSRDatum_Mhast = 6264,
        esriSRDatum_Minna = 6263,
        esriSRDatum_MonteMario = 6265,
        esriSRDatum_Moznet = 6130,
        esriSRDatum_MPoraloko = 6266,
        esriSRDatum_NADMichigan = 6268,
        esriSRDatum_NAD1927 = 6267,
        esriSRDatum_NAD1983 = 6269,
        esriSRDatum_NAD1983HARN = 6152,
        esriSRDatum_NAD1983CSRS98 = 6140,
        esriSRDatum_Nahrwan1967 = 6270,
        esriSRDatum_Naparima1972 = 6271,
        esriSRDatum_NordDeGuerre = 6902,
        esriSRDatum_NGN = 6318,
        esriSRDatum_NGO1948 = 6273,
        esriSRDatum_NordSahara1959 = 6307,
        esriSRDatum_NSWC9Z_2 = 6276,
        esriSRDatum_NTF = 6275,
        esriSRDatum_NZGD1949 = 6272,
        esriSRDatum_Observatario = 6129,
        esriSRDatum_OSSN1980 = 6279,
        esriSRDatum_OSGB1936 = 6277,
        esriSRDatum_OSGB1970SN = 6278,
        esriSRDatum_Padang1884 = 6280,
        esriSRDatum_Palestine1923 = 6281,
        esriSRDatum_PointeNoire = 6282,
        esriSRDatum_PSAD1956 = 6248,
        esriSRDatum_Pulkovo1942 = 6284,
        esriSRDatum_Pulkovo1995 = 6200,
        esriSRDatum_Qatar = 6285,
        esriSRDatum_Qatar1948 = 6286,
        esriSRDatum_Qornoq = 6287,
        esriSRDatum_Rassadiran = 6153,
        esriSRDatum_RT90 = 6124,
        esriSRDatum_SAD1969 = 6291,
        esriSRDatum_Samboja = 6125,
        esriSRDatum_SapperHill1943 = 6292,
        esriSRDatum_Schwarzeck = 6293,
        esriSRDatum_Segora = 6294,
        esriSRDatum_Serindung = 6295,
        esriSRDatum_StGeorgeIsland = 6138,
        esriSRDatum_StLawrenceIsland = 6136,
        esriSRDatum_StPaulIsland = 6137,
        esriSRDatum_Stockholm1938 = 6308,
        esriSRDatum_Sudan = 6296,
        esriSRDatum_Tananarive1925 = 6297,
        esriSRDatum_Tete = 6127,
        esriSRDatum_Timbalai1948 = 6298,
        esriSRDatum_TM65 = 6299,
        esriSRDatum_TM75 = 6300,
        esriSRDatum_Tokyo = 6301,
        esriSRDatum_Trinidad1903 = 6302,
        esriSRDatum_TrucialCoast1948 = 6303,
        esriSRDatum_Voirol1875 = 6304,
        esriSRDatum_VoirolUnifie1960 = 6305,
        esriSRDatum_WGS1972 = 6322,
        esriSRDatum_WGS1972BE = 6324,
        esriSRDatum_WGS1984 = 6326,
        esriSRDatum_Yacare = 6309,
        esriSRDatum_Yoff = 6310,
        esriSRDatum_Zanderij = 6311,
        esriSRDatum_Anguilla1957 = 6600,
        esriSRDatum_Estonia1992 = 6133,
        esriSRDatum_Dominica1945 = 6602,
        esriSRDatum_Grenada1953 = 6603,
        esriSRDatum_NAD1927CGQ77 = 6609,
        esriSRDatum_NAD19271976 = 6608,
        esriSRDatum_PDO1993 = 6134,
        esriSRDatum_StKitts1955 = 6605,
        esriSRDatum_StLucia1955 = 6606,
        esriSRDatum_StVincent1945 = 6607,
        esriSRDatum_European1979 = 106201,
        esriSRDatum_EverestBangladesh = 106202,
        esriSRDatum_EverestIndiaNepal = 106203,
        esriSRDatum_Hjorsey1955 = 106204,
        esriSRDatum_HongKong1963 = 106205,
        esriSRDatum_Oman = 106206,
        esriSRDatum_SouthAsiaSingapore = 106207,
        esriSRDatum_AyabelleLighthouse = 106208,
        esriSRDatum_Bissau = 6165,
        esriSRDatum_Dabola = 6155,
        esriSRDatum_Point58 = 106211,
        esriSRDatum_BeaconE1945 = 106212,
        esriSRDatum_TernIsland1961 = 106213,
        esriSRDatum_Astro1952 = 106214,
        esriSRDatum_Bellevue = 106215,
        esriSRDatum_Canton1966 = 106216,
        esriSRDatum_ChathamIsland1971 = 106217,
        esriSRDatum_DOS1968 = 106218,
        esriSRDatum_EasterIsland1967 = 106219,
        esriSRDatum_Guam1963 = 106220,
        esriSRDatum_GUX1 = 106221,
        esriSRDatum_JohnstonIsland1961 = 106222,
        esriSRDatum_Kusaie1951 = 106259,
        esriSRDatum_Midway1961 = 106224,
        esriSRDatum_OldHawaiian = 6135,
        esriSRDatum_Pitcairn1967 = 106226,
        esriSRDatum_SantoDOS1965 = 106227,
        esriSRDatum_VitiLevu1916 = 106228,
        esriSRDatum_WakeEniwetok1960 = 106229,
        esriSRDatum_WakeIsland1952 = 106230,
        esriSRDatum_Anna1_1965 = 106231,
        esriSRDatum_Gan1970 = 106232,
        esriSRDatum_ISTS073_1969 = 106233,
        esriSRDatum_KerguelenIsland1949 = 106234,
        esriSRDatum_Reunion = 106235,
        esriSRDatum_Antigua1943 = 6601,
        esriSRDatum_AscensionIsland1958 = 106237,
        esriSRDatum_DOS71_4 = 106238,
        esriSRDatum_CapeCanaveral = 106239,
        esriSRDatum_FortThomas1955 = 106240,
        esriSRDatum_Graciosa1948 = 106241,
        esriSRDatum_ISTS061_1968 = 106242,
        esriSRDatum_LC5_1961 = 106243,
        esriSRDatum_Montserrat1958 = 6604,
        esriSRDatum_ObservMeteor1939 = 106245,
        esriSRDatum_PicoDeLasNieves = 106246,
        esriSRDatum_PortoSanto1936 = 106247,
        esriSRDatum_PuertoRico = 6139,
        esriSRDatum_SaoBraz = 106249,
        esriSRDatum_SelvagemGrande1938 = 106250,
        esriSRDatum_Tristan1968 = 106251,
        esriSRDatum_Samoa1962 = 106252,
        esriSRDatum_CampArea = 106253,
        esriSRDatum_DeceptionIsland = 106254,
        esriSRDatum_GunungSegara = 106255,
        esriSRDatum_Indian1960 = 6131,
        esriSRDatum_S42Hungary = 106257,
        esriSRDatum_S_JTSK = 6156,
        esriSRDatum_AlaskanIslands = 106260,
    }
    [Guid("FC039FB3-E3F5-4A1C-BA78-E62E75E8937A")]
    public enum esriSRGeoCS2Type {
        esriSRGeoCS_S_JTSK_FERRO = 4818,
        esriSRGeoCS_Estonia1937 = 104101,
        esriSRGeoCS_Hermannskogel = 104102,
        esriSRGeoCS_SierraLeone1960 = 104103,
        esriSRGeoCS_HongKong1980 = 104104,
        esriSRGeoCS_LisboaBessel = 104105,
        esriSRGeoCS_LisboaHayford = 104106,
        esriSRGeoCS_RGF1993 = 104107,
        esriSRGeoCS_NZGD_2000 = 104108,
    }
}
