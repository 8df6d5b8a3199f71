/*
 * Declares the managed face of a COM polygon object so that C# can call it through the runtime's
 * COM interop. Every member is an InternalCall stub with no body, so each call goes to the native
 * object through the vtable slot that matches its position here. Results come back in three ways:
 * as return values, through out or ref parameters, or written by the native side into objects the
 * caller passes to the Query methods. The order of the declarations is the binding contract, so no
 * member may be moved, removed or inserted between others.
 */
namespace SelviZa.TALMETRA.Interop;

/// <summary>
/// ComImport with this Guid makes the runtime get the interface from the native object by
/// QueryInterface on this IID. InterfaceIsIUnknown maps the members, in the order written, to the
/// slots that follow the three IUnknown slots.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
[System.Runtime.InteropServices.Guid("A4C490B8-9441-11D0-82F7-0000F8034032")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IPolygon : IPolycurve
{
    /// <summary>
    /// GeometryType and Dimension return enums, which cross as their underlying integer values.
    /// ComAliasName only records the type-library alias and changes nothing at run time.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60010000)]
    [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
    esriGeometryType GeometryType { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")] get; }
    [System.Runtime.InteropServices.DispId(0x60010001)]
    [System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
    esriGeometryDimension Dimension { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")] get; }
    [System.Runtime.InteropServices.DispId(0x60010002)]
    ISpatialReference SpatialReference { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
    [System.Runtime.InteropServices.DispId(0x60010004)]
    bool IsEmpty { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// SetEmpty and the other members marked new hide same-named inherited members. They are
    /// redeclared so that they get slots in this interface's own vtable, because COM interop does
    /// not lay out inherited members in front of a derived interface.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SetEmpty();
    /// <summary>
    /// QueryEnvelope returns nothing, and its argument is neither ref nor out, so the native side
    /// cannot hand back a different object. The caller must pass an existing envelope for the
    /// result to be written into, whereas the Envelope property below returns an object that the
    /// native side supplies.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void QueryEnvelope([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IEnvelope outEnvelope);
    [System.Runtime.InteropServices.DispId(0x60010007)]
    IEnvelope Envelope { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

    /// <summary>
    /// Project takes only the target reference and returns nothing, so any effect can show up only
    /// on the COM objects involved.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Project([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISpatialReference newReferenceSystem);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SnapToSpatialReference();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GeoNormalize();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GeoNormalizeFromLongitude(double Longitude);
    [System.Runtime.InteropServices.DispId(0x60020000)]
    double Length { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// FromPoint can be read or replaced through its accessors, while QueryFromPoint writes into a
    /// point that the caller supplies. ToPoint and QueryToPoint follow the same pairing.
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
    /// Bool parameters such as asRatio carry no MarshalAs, so in a COM interface call they cross as
    /// VARIANT_BOOL. outPoint is caller-supplied, like the other Query targets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryPoint([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint outPoint);
    /// <summary>
    /// The three ref parameters are marked In and Out, so their current values go to the native
    /// side and whatever it leaves in them is copied back after the call. C# requires them to be
    /// assigned before the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryPointAndDistance([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint inPoint, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint outPoint, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double DistanceAlongCurve, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref double distanceFromCurve, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool bRightSide);
    /// <summary>
    /// QueryTangent and QueryNormal each write into an ILine that the caller creates. Their Length
    /// argument is a plain double and is separate from the Length property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryTangent([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILine tangent);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryNormal([System.Runtime.InteropServices.ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ILine Normal);
    /// <summary>
    /// GetSubcurve uses an out interface parameter, so, unlike the Query methods, the native side
    /// supplies the ICurve and the caller receives a reference it did not pass in.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out ICurve outSubcurve);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void ReverseOrientation();
    [System.Runtime.InteropServices.DispId(0x6002000D)]
    bool IsClosed { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// Densify, Generalize, Weed and Smooth take only double tolerances, return nothing and have no
    /// out parameters, so the caller sees any effect only by reading the geometry.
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
    /// SplitAtPoint and SplitAtDistance report their results through three out values, a
    /// VARIANT_BOOL and two ints, which need no initial values from the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SplitAtPoint([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPoint splitPoint, bool projectOnto, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void SplitAtDistance(double Distance, bool asRatio, bool createPart, out bool SplitHappened, out int newPartIndex, out int newSegmentIndex);

    /// <summary>
    /// FindExteriorRing returns its ring as a COM interface pointer, which the runtime wraps for
    /// use as IRing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    new IRing FindExteriorRing([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRing interiorRing);
    [System.Runtime.InteropServices.DispId(0x60040001)]
    int ExteriorRingCount { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// QueryExteriorRings passes a single IRing by ref, so the native side may replace the
    /// reference, and the caller's variable then holds whatever came back.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void QueryExteriorRings([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IRing exteriorRings);
    /// <summary>
    /// The get-only indexer takes an exterior ring and returns an int. IndexerName makes the
    /// compiled property InteriorRingCount, so C# reads it as polygon[ring], while languages
    /// without indexers use that name.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("InteriorRingCount")]
    [System.Runtime.InteropServices.DispId(0x60040003)]
    int this[[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRing exteriorRing]
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }

    /// <summary>
    /// QueryInteriorRings pairs an input exteriorRing with an IRing passed by ref that the call may
    /// overwrite, the same pattern as QueryExteriorRings.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void QueryInteriorRings([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IRing exteriorRing, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref IRing interiorRings);
   
    /// <summary>
    /// Close and SimplifyPreserveFromTo fill the last two slots. Moving either above other members
    /// would shift which native function each call reaches.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Close();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SimplifyPreserveFromTo();
}
