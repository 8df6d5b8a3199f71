/*
 * Gives C# a typed handle on a COM polyline object, with each InternalCall stub forwarded to the
 * native implementation by vtable slot. The declarations up to SplitAtDistance repeat, in the same
 * order, those of IPolygon. Reshape and SimplifyNetwork then take the last two slots. Results
 * arrive as return values, through out or ref parameters, or by being written into objects the
 * caller passes in, so keeping both the order and the parameter shapes intact is what keeps calls
 * reaching the right native code.
 */
namespace SelviZa.TALMETRA.Interop;

/// <summary>
/// Its own Guid means the runtime asks the native object for this IID. The TypeLibType flag is
/// informational for tools, while InterfaceIsIUnknown makes binding go by vtable slot in
/// declaration order.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
[System.Runtime.InteropServices.Guid("F2485894-4CBD-11D1-834E-0000F8775BE9")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IPolyline : IPolycurve
{
    /// <summary>
    /// The enum results cross as their underlying integers. ComAliasName keeps the type-library
    /// alias name for tools and has no effect at run time.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60010000)]
    [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
    esriGeometryType GeometryType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")] get; }
    [System.Runtime.InteropServices.DispId(0x60010001)]
    [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
    esriGeometryDimension Dimension { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")] get; }
    /// <summary>
    /// Setting SpatialReference passes an interface pointer. If a managed object implementing
    /// ISpatialReference is passed, the runtime gives the native side a COM-callable wrapper for
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60010002)]
    ISpatialReference SpatialReference { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
    [System.Runtime.InteropServices.DispId(0x60010004)]
    bool IsEmpty { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Members marked new hide inherited ones of the same name and are repeated so that they occupy
    /// slots in this interface's own vtable, since COM interop does not lay out inherited members
    /// in front of a derived interface.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SetEmpty();
    /// <summary>
    /// QueryEnvelope writes into an envelope the caller passes, because the argument is neither ref
    /// nor out. This lets one envelope object be reused across calls, while the Envelope property
    /// hands back an object chosen by the native side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void QueryEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnvelope outEnvelope);
    [System.Runtime.InteropServices.DispId(0x60010007)]
    IEnvelope Envelope { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

    /// <summary>
    /// Project returns nothing and has no out parameter, so its result can only appear on the COM
    /// objects involved.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void Project([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISpatialReference newReferenceSystem);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SnapToSpatialReference();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GeoNormalize();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GeoNormalizeFromLongitude(double Longitude);
    [System.Runtime.InteropServices.DispId(0x60020000)]
    double Length { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// FromPoint and ToPoint can be read or set as interface pointers, whereas QueryFromPoint and
    /// QueryToPoint need a point that the caller has already created.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60020001)]
    IPoint FromPoint { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryFromPoint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint from);
    [System.Runtime.InteropServices.DispId(0x60020004)]
    IPoint ToPoint { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryToPoint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint to);
    /// <summary>
    /// QueryPoint passes the enum as an integer and asRatio as a VARIANT_BOOL, and writes its
    /// answer into the caller's outPoint.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryPoint([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint outPoint);
    /// <summary>
    /// The In and Out ref parameters, including the bool bRightSide, are sent with their current
    /// values and copied back after the call, so they must hold assigned values beforehand.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryPointAndDistance([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint inPoint, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint outPoint, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double DistanceAlongCurve, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double distanceFromCurve, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool bRightSide);
    /// <summary>
    /// The tangent and normal queries fill an ILine from the caller. Their Length argument is just
    /// a double and is separate from the Length property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryTangent([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILine tangent);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryNormal([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILine Normal);
    /// <summary>
    /// Through the out parameter the native side supplies the ICurve, so the caller passes no
    /// object and receives a new reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out ICurve outSubcurve);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void ReverseOrientation();
    [System.Runtime.InteropServices.DispId(0x6002000D)]
    bool IsClosed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// These four editing calls take tolerances only, so any outcome must be observed by reading
    /// the geometry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void Densify(double maxSegmentLength, double maxDeviation);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void Generalize(double maxAllowableOffset);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void Weed(double maxAllowableOffsetFactor);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void Smooth(double maxAllowableOffset);
    /// <summary>
    /// The split methods return a VARIANT_BOOL flag and two ints through out parameters, which are
    /// written back when the call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SplitAtPoint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint splitPoint, bool projectOnto, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SplitAtDistance(double Distance, bool asRatio, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);

    /// <summary>
    /// Reshape is the only method here, apart from property getters, that returns a value: a bool
    /// that crosses as VARIANT_BOOL. reshapeSource is passed as an IPath interface pointer.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool Reshape([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPath reshapeSource);

    /// <summary>
    /// SimplifyNetwork takes the final slot and has no arguments or result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SimplifyNetwork();
}
