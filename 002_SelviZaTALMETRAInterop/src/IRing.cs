/*
 * Declares the managed view of a COM ring geometry interface, so .NET code can call a native ring
 * object through its IUnknown vtable. The runtime builds a call wrapper from this declaration.
 * Each member forwards to the native slot at its declared position, and interface arguments cross
 * as COM interface pointers. Because no member uses PreserveSig, a failing HRESULT surfaces as an
 * exception instead of a return value.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface is IUnknown-based, not dispatch-based, so calls are routed by declaration
    /// order and not by the DispId values. Inserting, removing or reordering a member shifts every
    /// later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport()]
    [Guid("592121AE-4CC8-11D1-834E-0000F8775BE9")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRing : IPath
    {
        /// <summary>
        /// The members from here through GeoNormalizeFromLongitude are restated geometry-level
        /// slots. A ComImport interface does not inherit vtable slots from its base interfaces, so
        /// every inherited member must be repeated here, in order.
        /// </summary>
        [DispId(1610678272)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
        esriGeometryType GeometryType { [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610678273)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
        esriGeometryDimension Dimension { [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// A property with both accessors uses two consecutive slots, with the getter first and
        /// then the setter.
        /// </summary>
        [DispId(1610678274)]
        ISpatialReference SpatialReference { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610678276)]
        bool IsEmpty { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetEmpty();

        /// <summary>
        /// The caller passes in an existing envelope for the native side to fill. The parameter is
        /// an input interface pointer and not an out parameter, so nothing new is handed back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryEnvelope([MarshalAs(UnmanagedType.Interface)] IEnvelope outEnvelope);

        [DispId(1610678279)]
        IEnvelope Envelope { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Project([MarshalAs(UnmanagedType.Interface)] ISpatialReference newReferenceSystem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SnapToSpatialReference();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeoNormalize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GeoNormalizeFromLongitude(double Longitude);

        /// <summary>
        /// The curve-level members start here. Their relative order matters just as much as the
        /// geometry members above.
        /// </summary>
        [DispId(1610743808)]
        double Length { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743809)]
        IPoint FromPoint { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This follows the same caller-allocated pattern as QueryEnvelope, and so does
        /// QueryToPoint below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryFromPoint([MarshalAs(UnmanagedType.Interface)] IPoint from);

        [DispId(1610743812)]
        IPoint ToPoint { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryToPoint([MarshalAs(UnmanagedType.Interface)] IPoint to);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryPoint([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint);

        /// <summary>
        /// The three ref parameters are marked In and Out. The caller must pass initialized
        /// variables and reads the results from them after the call, while outPoint is filled in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryPointAndDistance([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, [MarshalAs(UnmanagedType.Interface)] IPoint inPoint, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint, [In, Out] ref double DistanceAlongCurve, [In, Out] ref double distanceFromCurve, [In, Out] ref bool bRightSide);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryTangent([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine tangent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryNormal([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine Normal);

        /// <summary>
        /// The result comes back through an out parameter, whereas GetSubcurveEx below returns it
        /// as the method result. Both forms map to an HRESULT call with a trailing result pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [MarshalAs(UnmanagedType.Interface)] out ICurve outSubcurve);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReverseOrientation();

        [DispId(1610743821)]
        bool IsClosed { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Generalize(double maxAllowableOffset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Smooth(double maxAllowableOffset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SmoothLocal(int vertexIndex);

        /// <summary>
        /// prevSetByUser and nextSetByUser are both passed by reference, so the native side can
        /// write a value back into each flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void QueryChordLengthTangents(int pointIndex, [MarshalAs(UnmanagedType.Interface)] IPoint prevTangent, ref bool prevSetByUser, [MarshalAs(UnmanagedType.Interface)] IPoint nextTangent, [In, Out] ref bool nextSetByUser);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetChordLengthTangents(int pointIndex, [MarshalAs(UnmanagedType.Interface)] IPoint prevTangent, [MarshalAs(UnmanagedType.Interface)] IPoint nextTangent);

        /// <summary>
        /// IsExterior begins the last group of slots. New members must be appended after
        /// GetSubcurveEx so that every earlier slot stays in place.
        /// </summary>
        [DispId(1610874880)]
        bool IsExterior { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The bool is the marshaled COM return value and not an HRESULT, so a failing call throws
        /// instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Reshape([MarshalAs(UnmanagedType.Interface)] IPath reshapeSource);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// The return attribute marshals the result as an interface pointer, which the runtime
        /// wraps for managed use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICurve GetSubcurveEx(double fromDistance, double toDistance, bool asRatio, bool isCCW, bool useRingOrientation);
    }
}
