/*
 * Declares managed views of several COM interfaces for raster analysis settings, band collections,
 * band metadata, class names, raster geometry transforms, a workspace holder and a projection
 * string. Each interface is imported with a fixed interface identifier and IUnknown-based layout,
 * so the runtime calls native code through the vtable and every member has no managed body. Values
 * cross the boundary as COM types: strings as BSTR, object parameters and results as VARIANT, and
 * interface references as COM interface pointers. Changing the order or signature of a member
 * changes which native slot is called.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// Settings for raster analysis output: workspace, spatial reference, cell size, extent, mask,
    /// verification mode and default name prefixes. Because the interface is IUnknown-based, every
    /// member here takes a vtable slot in declaration order, so inserting, removing or reordering
    /// one shifts every slot after it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3297E9C5-93A1-11D2-9F33-00C04F8ED1D7")]
    public interface IRasterAnalysisEnvironment : IGeoAnalysisEnvironment
    {
        [DispId(1610678272)]
        IWorkspace OutWorkspace { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(1610678274)]
        ISpatialReference OutSpatialReference { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// The provider travels as a VARIANT by reference and is marked optional, so a caller can
        /// pass a value whose kind the native side decides how to read; envType chooses how that
        /// provider is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetCellSize([In, ComAliasName("SelviZa.TALMETRA.Interop.esriRasterEnvSettingEnum")] esriRasterEnvSettingEnum envType, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object cellSizeProvider);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetCellSize([ComAliasName("SelviZa.TALMETRA.Interop.esriRasterEnvSettingEnum")] out esriRasterEnvSettingEnum envType, out double Cellsize);
        /// <summary>
        /// Both providers are VARIANTs by reference, so the native call may read either of them;
        /// the extent and snap raster arguments stay separate from envType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtent([In, ComAliasName("SelviZa.TALMETRA.Interop.esriRasterEnvSettingEnum")] esriRasterEnvSettingEnum envType, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object extentProvider, [In, MarshalAs(UnmanagedType.Struct), Optional] ref object snapRasterData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetExtent([ComAliasName("SelviZa.TALMETRA.Interop.esriRasterEnvSettingEnum")] out esriRasterEnvSettingEnum envType, [MarshalAs(UnmanagedType.Interface)] out IEnvelope Extent);
        [DispId(1610743812)]
        IGeoDataset Mask { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// ComAliasName records the enum's type-library alias only; the value still crosses the
        /// boundary as the plain enum.
        /// </summary>
        [ComAliasName("SelviZa.TALMETRA.Interop.esriRasterVerifyEnum")]
        [DispId(1610743814)]
        esriRasterVerifyEnum VerifyType { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriRasterVerifyEnum")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("SelviZa.TALMETRA.Interop.esriRasterVerifyEnum")] set; }
        /// <summary>
        /// Both prefix properties exchange BSTRs, so a managed string is copied into a BSTR on set
        /// and a BSTR is turned back into a managed string on get.
        /// </summary>
        [DispId(1610743816)]
        string DefaultOutputRasterPrefix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743818)]
        string DefaultOutputVectorPrefix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This call and RestoreToPreviousDefaultEnvironment are declared as a pair with no
        /// arguments, so any environment state they change lives on the native object, not in
        /// managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAsNewDefaultEnvironment();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RestoreToPreviousDefaultEnvironment();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }

    /// <summary>
    /// Indexed collection of IRasterBand2 elements with add, remove, clear, lookup by position or
    /// name, enumeration, appending of single bands or another collection, and SaveAs into a
    /// workspace.
    /// </summary>
    [ComImport]
    [Guid("4C0B7FF2-A8E4-11D4-814E-005004AD30A6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRasterBand2Collection
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IRasterBand2 pElement, [In] int lIndex);
        [DispId(1610678273)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int lIndex);
        /// <summary>
        /// The indexer takes a band name and returns an int; IndexerName makes the property show up
        /// as BandIndex, not Item, to other .NET languages.
        /// </summary>
        [IndexerName("BandIndex"), DispId(1610678276)]
        int this[[In, MarshalAs(UnmanagedType.BStr)] string bstrName] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// SpecialName marks this as a property accessor that takes a parameter; C# cannot declare
        /// such a property, so callers invoke get_BandByName as an ordinary method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRasterBand2 get_BandByName([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(1610678278)]
        IEnumRasterBand Bands { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRasterBand2 Item([In] int lIndex);
        /// <summary>
        /// SaveAs gets its target from three inputs: a BSTR name, a workspace interface and a BSTR
        /// format string. The result comes back as an IDataset interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDataset SaveAs([In, MarshalAs(UnmanagedType.BStr)] string new_name, [In, MarshalAs(UnmanagedType.Interface)] IWorkspace pWorksp, [In, MarshalAs(UnmanagedType.BStr)] string bstrFormat);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AppendBand([In, MarshalAs(UnmanagedType.Interface)] IRasterBand2 pElement);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AppendBands([In, MarshalAs(UnmanagedType.Interface)] IRasterBand2Collection pBands);
    }

    /// <summary>
    /// Set-only members that hand statistics, histogram and colormap objects to a band; none has a
    /// getter, so these values cannot be read back through this interface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("A268825E-6E52-11D4-B282-00508BCDC7C8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRasterBandPrivate
    {
        [DispId(1610678272)]
        IRasterStatistics Statistics { [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// RasterHistogram and RasterColormap are marshaled as interface pointers, so whatever is
        /// passed must be usable as a COM interface.
        /// </summary>
        [DispId(1610678273)]
        RasterHistogram Histogram { [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610678274)]
        RasterColormap Colormap { [param: In, MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Class-name table: Create takes a size, Size reports it, the ClassName indexer reads or
    /// writes one entry as a BSTR, Bin maps a pixel value to an int, and Names returns everything
    /// as a single VARIANT.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("A1F03E11-E88A-11D2-8EF1-00609770AD52")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRasterClassNames
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Create([In] int nSize);
        [DispId(1610678273)]
        int Size { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [IndexerName("ClassName"), DispId(1610678274)]
        string this[[In] int nEntry] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Bin([In] double dblPixVal);
        /// <summary>
        /// Names comes back as a VARIANT typed as object, so the caller has to cast it to the
        /// concrete managed type it expects.
        /// </summary>
        [DispId(1610678277)]
        object Names { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    /// <summary>
    /// Transforms on a raster's geometry: shift, scale, flip, mirror, rotate about a pivot,
    /// control-point warps and fits, reset, extent setting, and access to the stored transform list
    /// by index.
    /// </summary>
    [ComImport]
    [Guid("F3A484E1-D813-11D3-A630-00508B4A462C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRasterGeometryOps
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryShift([In] double deltaX, [In] double deltaY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryScale([In] double xScale, [In] double yScale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryFlip();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryMirror();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryRotate([In, MarshalAs(UnmanagedType.Interface)] IPoint ipPivotPoint, [In] double dblRotAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryWarp([In, MarshalAs(UnmanagedType.Interface)] IPointCollection sourceControlPoints, [In, MarshalAs(UnmanagedType.Interface)] IPointCollection targetControlPoints, [In] int order, [In, MarshalAs(UnmanagedType.Interface)] IRaster ipRaster);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryTwoPointsAdjust([In, MarshalAs(UnmanagedType.Interface)] IPointCollection sourceControlPoints, [In, MarshalAs(UnmanagedType.Interface)] IPointCollection targetControlPoints);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPointCollection GeometryPointsTransform([In, MarshalAs(UnmanagedType.Interface)] IPointCollection inPoints, [In] bool isForward);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeometryReset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtent([In, MarshalAs(UnmanagedType.Interface)] IEnvelope pExtent, [In] bool bReset);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTransformedExtentAndPixelSize(out double tExtent, out double tPixelSiz);
        /// <summary>
        /// The result is a VARIANT; forwardTransformation and bReturnTransformationCoef are both
        /// passed to the native side, which decides what the VARIANT holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GeometryLeastSquareFit([In, MarshalAs(UnmanagedType.Interface)] IPointCollection sourceControlPoints, [In, MarshalAs(UnmanagedType.Interface)] IPointCollection targetControlPoints, [In] int order, [In] bool forwardTransformation, [In] bool bReturnTransformationCoef);
        [DispId(1610678284)]
        bool IsPixelToMapTransSimple { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610678285)]
        int XFormCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetXFormOrderByIndex([In] int lIndex);
        /// <summary>
        /// Each stored transform is read by index together with a direction flag; lOrder and the
        /// VARIANT pVar come back as out parameters. Valid indexes are presumably bounded by
        /// XFormCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetXFormByIndex([In] bool bForward, [In] int lIndex, out int lOrder, [MarshalAs(UnmanagedType.Struct)] out object pVar);
        /// <summary>
        /// pVar goes by reference as a VARIANT; bClean and lOrder are passed with it so the native
        /// side can decide how the transform is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PutXForm([In] bool bClean, [In] int lOrder, [In, MarshalAs(UnmanagedType.Struct)] ref object pVar);
        /// <summary>
        /// The points are passed as a by-reference WKSPoint, so the native side gets an address,
        /// and it knows how many points to handle only from lPointsCount; bIsForward picks the
        /// direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WKSPointsMap2PixelTrans([In] int lPointsCount, [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint inPoints, [In] bool bIsForward, [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint outPoints);
    }

    /// <summary>
    /// Holds only a read/write workspace reference.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("59CA6924-47FB-11D2-8D29-0000F8780535")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRasterOperations
    {
        [DispId(1610678272)]
        IWorkspace Workspace { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// Exposes one restricted, read-only member.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComConversionLoss]
    [Guid("32A089EF-9D1A-11D3-A64D-0008C7DF88A8")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FRestricted)]
    public interface IRasterPrjString
    {
        /// <summary>
        /// The getter returns a raw IntPtr with no string marshaling applied, so the caller must
        /// read the memory behind it with Marshal.
        /// </summary>
        [DispId(1610678272)]
        IntPtr GridPrjString { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

}
