/*
 * Declares managed views of COM interfaces for raster pixel blocks, pixel classification, points,
 * point collections and polycurves, so .NET code can call objects built outside the CLR. Each
 * interface is marked ComImport with a fixed IID, and every member is a runtime stub with no
 * managed body, so the interop marshaler turns each call into a vtable call on the underlying COM
 * object. Because the interfaces are IUnknown-based, vtable slots follow declaration order:
 * reordering, inserting or removing a member shifts every later slot, and calls then land on the
 * wrong native method. None of the members use PreserveSig, so a failing HRESULT surfaces as an
 * exception, and a C# return value maps to the native method's trailing out parameter. The
 * interfaces pass each other's types across these calls, such as pixel blocks into classification
 * and points into collections and curves.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// Exposes a block's shape and its per-plane data. FRestricted is only a type library flag and
    /// does not change how managed calls behave.
    /// </summary>
    [Guid("22DDED84-D0A6-448E-95BE-284503AC9CAC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FRestricted)]
    [ComImport]
    public interface IPixelBlock2
    {
        /// <summary>
        /// Planes, Width and Height have no setter slot here, so the block's shape cannot be
        /// changed through this interface.
        /// </summary>
        [DispId(0x60020000)]
        int Planes { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60020001)]
        int Width { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60020002)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// IndexerName lets C# read and write this as block[plane], while the metadata name stays
        /// PixelType. The setter is flagged restricted in the type library, but C# code can still
        /// call it.
        /// </summary>
        [IndexerName("PixelType")]
        [DispId(0x60020003)]
        rstPixelType this[[In] int plane] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)] [param: In] set; }
        /// <summary>
        /// This is one value for the whole block, with no plane argument, even though the pixel
        /// type can differ per plane.
        /// </summary>
        [DispId(0x60020005)]
        int BytesPerPixel { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// SpecialName gives this an accessor-style name, but as declared it is an ordinary method
        /// that takes a plane index. The VARIANT result comes back as object, so callers cast it to
        /// whatever type the VARIANT holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_SafeArrayByRef([In] int plane);
        /// <summary>
        /// Reads one value at the lX, lY position of the given plane. The result is also
        /// VARIANT-marshaled, so its runtime type depends on what the COM object puts in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetVal([In] int plane, [In] int lX, [In] int lY);
    }

    /// <summary>
    /// Offers two ways to set up a block. FHidden only hides the interface in type library
    /// browsers.
    /// </summary>
    [Guid("AF79771A-8ACA-445D-A344-10CFF5F93FBE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IPixelBlockInit
    {
        /// <summary>
        /// Takes a single pixel type rather than one per plane, along with the plane count and
        /// size; bAlloc is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Init1(
            [In] int lPlanes, 
            [In] int lWidth, 
            [In] int lHeight, 
            [In] rstPixelType ePixType, 
            [In] bool bAlloc);
        /// <summary>
        /// Takes the source block as IPixelBlock, not IPixelBlock2. The marshaler passes the
        /// interface pointer itself, so the callee sees the caller's object and not a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Init2([In, MarshalAs(UnmanagedType.Interface)] IPixelBlock pPB);
    }

    /// <summary>
    /// The Begin and End methods come in pairs, but these declarations enforce no call order. Any
    /// pairing rule belongs to the implementing object, and breaking it shows up only as a COM
    /// exception or a wrong result from that object.
    /// </summary>
    [Guid("A2A6A53B-32D7-433D-8D0D-5DAC4E344D15"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPixelsClassify
    {
        /// <summary>
        /// The pixel is picked by a single int index rather than by x and y. The VARIANT result
        /// arrives as object and must be cast by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object PixelClassify([In] int lIndex);
        /// <summary>
        /// Takes no argument, so the block it works on has to be state already held by the object,
        /// not something passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BlockClassify();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginClassify();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndClassify();
        /// <summary>
        /// The parameter type is IPixelBlock, so an object held as IPixelBlock2 must be cast to
        /// IPixelBlock before it can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginClassifyBlock([In, MarshalAs(UnmanagedType.Interface)] IPixelBlock pPB);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndClassifyBlock();
    }

    /// <summary>
    /// COM interop does not put a base interface's members into a derived ComImport interface's
    /// vtable. The geometry members are therefore listed again here first, in slot order, ahead of
    /// the point-specific ones.
    /// </summary>
    [Guid("1B077915-38C5-11D0-92D2-00805F7C28B0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IPoint : IGeometry
    {
        /// <summary>
        /// ComAliasName only records the type library alias; the value travels as the plain enum.
        /// </summary>
        [DispId(0x60020000)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
        esriGeometryType GeometryType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")] get; }
        [DispId(0x60020001)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
        esriGeometryDimension Dimension { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")] get; }
        /// <summary>
        /// Both accessors marshal an interface pointer, so setting this hands over the caller's
        /// object itself.
        /// </summary>
        [DispId(0x60020002)]
        ISpatialReference SpatialReference
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60020004)]
        bool IsEmpty { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetEmpty();
        /// <summary>
        /// Takes an envelope the caller creates and returns nothing, so any result lands in that
        /// object. The Envelope getter below hands an object back instead. QueryCoords and the
        /// Query methods on the other interfaces follow the same split.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryEnvelope([MarshalAs(UnmanagedType.Interface)] IEnvelope outEnvelope);
        [DispId(0x60020007)]
        IEnvelope Envelope { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Returns void, so projection can only take effect on this point's own state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Project([MarshalAs(UnmanagedType.Interface)] ISpatialReference newReferenceSystem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SnapToSpatialReference();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GeoNormalize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GeoNormalizeFromLongitude(double Longitude);
        /// <summary>
        /// QueryCoords and PutCoords read or write X and Y together in one call, while the X and Y
        /// properties move one value per call. Z and M are reachable only through their own
        /// properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryCoords(out double X, out double Y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PutCoords(double X, double Y);
        [DispId(0x60030002)]
        double X { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x60030004)]
        double Y { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x60030006)]
        double Z { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x60030008)]
        double M { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x6003000a)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// The indexer is keyed by the attribute enum and always yields a double. C# uses it as
        /// point[attribute], although both accessors are restricted in the type library.
        /// </summary>
        [IndexerName("VertexAttribute")]
        [DispId(0x6003000c)]
        double this[[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryAttributes")] esriGeometryAttributes attributeType] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)] set; }
        /// <summary>
        /// The anchor is passed as an interface pointer to the caller's point. Only the point this
        /// method is called on can change, since the method returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConstrainDistance(double constraintRadius, [MarshalAs(UnmanagedType.Interface)] IPoint Anchor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConstrainAngle(double constraintAngle, [MarshalAs(UnmanagedType.Interface)] IPoint Anchor, bool allowOpposite);
        /// <summary>
        /// Returns the comparison as an int, and the meaning of its values is set by the
        /// implementing object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Compare([MarshalAs(UnmanagedType.Interface)] IPoint otherPoint);
    }

    /// <summary>
    /// Has no base interface, so its vtable starts directly with these members in the order shown.
    /// </summary>
    [Guid("DE08A214-4FC2-11D1-834E-0000F8775BE9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IPointCollection
    {
        [DispId(0x60020000)]
        int PointCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Read-only indexer shown to COM as Point. Replacing an entry goes through UpdatePoint,
        /// because this indexer has no setter.
        /// </summary>
        [IndexerName("Point")]
        [DispId(0x60020001)]
        IPoint this[int i] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The two optional positions travel as VARIANTs. Since they are Optional object parameters
        /// on a COM interface, C# callers may leave them out, and the compiler then passes
        /// Type.Missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddPoint([MarshalAs(UnmanagedType.Interface)] IPoint inPoint, [Optional, MarshalAs(UnmanagedType.Struct)] ref object beforeEQvtMissing, [Optional, MarshalAs(UnmanagedType.Struct)] ref object afterEQvtMissing);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UpdatePoint(int i, [MarshalAs(UnmanagedType.Interface)] IPoint p);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryPoints(int Index, int Count, [MarshalAs(UnmanagedType.Interface)] ref IPoint Points);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertPoints(int Index, int Count, [In, MarshalAs(UnmanagedType.Interface)] ref IPoint newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertPointCollection(int Index, [MarshalAs(UnmanagedType.Interface)] IPointCollection newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddPoints(int Count, [In, MarshalAs(UnmanagedType.Interface)] ref IPoint newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddPointCollection([MarshalAs(UnmanagedType.Interface)] IPointCollection newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPoints(int Count, [In, MarshalAs(UnmanagedType.Interface)] ref IPoint newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPointCollection([MarshalAs(UnmanagedType.Interface)] IPointCollection newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemovePoints(int Index, int Count);
        [DispId(0x6002000c)]
        IEnumVertex EnumVertices { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// These take plain WKSPoint structures instead of COM point objects, and the type library
        /// marks them restricted. Count gives how many structures the call covers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void AddWKSPoints(int Count, [In, ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint pointStructures);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void SetWKSPoints(int Count, [In, ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint pointStructures);
        /// <summary>
        /// With Out and out, the callee writes the structure and the caller's prior value is not
        /// sent in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void QueryWKSPoints(int Index, int Count, [Out, ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] out WKSPoint pointStructures);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void InsertWKSPoints(int Index, int Count, [In, ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint newPoints);
        /// <summary>
        /// New and removed points have separate counts, comingIn and goingAway, so one call can
        /// grow or shrink the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReplacePoints(int Index, int comingIn, int goingAway, [In, MarshalAs(UnmanagedType.Interface)] ref IPoint newPoints);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReplacePointCollection(int Index, int goingAway, [MarshalAs(UnmanagedType.Interface)] IPointCollection newPoints);
        /// <summary>
        /// Fills the caller's point instead of returning one as the indexer does, so no new point
        /// object comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryPoint(int Index, [MarshalAs(UnmanagedType.Interface)] IPoint Point);
    }

    /// <summary>
    /// Follows the same redeclaration rule as IPoint. The geometry members come first, then the
    /// curve members, each in slot order.
    /// </summary>
    [Guid("4AFF82E0-F984-11D1-BCA7-0000F875BCCE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IPolycurve : ICurve
    {
        [DispId(0x60020000)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
        esriGeometryType GeometryType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")] get; }
        [DispId(0x60020001)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
        esriGeometryDimension Dimension { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")] get; }
        [DispId(0x60020002)]
        ISpatialReference SpatialReference
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [DispId(0x60020004)]
        bool IsEmpty { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetEmpty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryEnvelope([MarshalAs(UnmanagedType.Interface)] IEnvelope outEnvelope);
        [DispId(0x60020007)]
        IEnvelope Envelope { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Project([MarshalAs(UnmanagedType.Interface)] ISpatialReference newReferenceSystem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SnapToSpatialReference();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GeoNormalize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GeoNormalizeFromLongitude(double Longitude);
        /// <summary>
        /// Length has no setter and can only be read.
        /// </summary>
        [DispId(0x60030000)]
        double Length { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// FromPoint and ToPoint can be read and assigned as point objects, while QueryFromPoint
        /// and QueryToPoint copy into a point the caller supplies.
        /// </summary>
        [DispId(0x60030001)]
        IPoint FromPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryFromPoint([MarshalAs(UnmanagedType.Interface)] IPoint from);
        [DispId(0x60030004)]
        IPoint ToPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryToPoint([MarshalAs(UnmanagedType.Interface)] IPoint to);
        /// <summary>
        /// The extension enum, distance and asRatio flag are passed through unchanged, and the
        /// result goes into the caller's outPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryPoint([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint);
        /// <summary>
        /// The three ref values are marked In and Out, so the caller's values are sent in and the
        /// callee's values are copied back. C# also requires each one to be assigned before the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryPointAndDistance([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, [MarshalAs(UnmanagedType.Interface)] IPoint inPoint, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint, [In, Out] ref double DistanceAlongCurve, [In, Out] ref double distanceFromCurve, [In, Out] ref bool bRightSide);
        /// <summary>
        /// QueryTangent and QueryNormal write into a line object the caller supplies, with Length
        /// passed alongside the position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryTangent([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine tangent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void QueryNormal([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine Normal);
        /// <summary>
        /// Unlike the Query methods, this hands back a separate curve object through an out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [MarshalAs(UnmanagedType.Interface)] out ICurve outSubcurve);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReverseOrientation();
        [DispId(0x6003000d)]
        bool IsClosed { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Densify, Generalize, Weed and Smooth take only numbers and return void, so their effect
        /// can only land on this curve itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Densify(double maxSegmentLength, double maxDeviation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Generalize(double maxAllowableOffset);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Weed(double maxAllowableOffsetFactor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Smooth(double maxAllowableOffset);
        /// <summary>
        /// Both split methods report back through three out values, so C# callers must supply
        /// variables for SplitHappened, newPartIndex and newSegmentIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SplitAtPoint([MarshalAs(UnmanagedType.Interface)] IPoint splitPoint, bool projectOnto, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SplitAtDistance(double Distance, bool asRatio, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);
    }
}
