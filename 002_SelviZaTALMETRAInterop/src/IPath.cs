/*
 * Exposes a native path geometry to managed code through its IUnknown vtable. The inherited
 * geometry members are repeated with new ahead of the curve members, because the runtime maps
 * declared members to vtable slots in order, so this layout must stay exactly as written.
 * Query-style methods fill objects the caller has already created. Values that flow back come
 * through ref or out parameters, and a failing native result becomes a managed exception.
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IPath
	/// </summary>
	[InterfaceType(1)]
	[Guid("0A82061C-95CB-11D0-82F7-0000F8034032")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IPath : ICurve
	{
		/// <summary>
		/// Gets the GeometryType property
		/// DispId: 1610678272
		/// </summary>
		[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
		[DispId(1610678272)]
		new esriGeometryType GeometryType { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")] get; }

		/// <summary>
		/// Gets the Dimension property
		/// DispId: 1610678273
		/// </summary>
		[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
		[DispId(1610678273)]
		new esriGeometryDimension Dimension { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")] get; }

		/// <summary>
		/// Gets and sets the SpatialReference property
		/// DispId: 1610678274
		/// </summary>
		[DispId(1610678274)]
		new ISpatialReference SpatialReference { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface)] set; }

		/// <summary>
		/// Gets the IsEmpty property
		/// DispId: 1610678276
		/// </summary>
		[DispId(1610678276)]
		new bool IsEmpty { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// These redeclared members fill the inherited geometry slots. They must keep this order
		/// and stay ahead of Length and everything after it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void SetEmpty();
		/// <summary>
		/// outEnvelope must be an object the caller has already created. It is written in place,
		/// not replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void QueryEnvelope([MarshalAs(UnmanagedType.Interface)] IEnvelope outEnvelope);

		/// <summary>
		/// Gets the Envelope property
		/// DispId: 1610678279
		/// </summary>
		[DispId(1610678279)]
		new IEnvelope Envelope { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Project([MarshalAs(UnmanagedType.Interface)] ISpatialReference newReferenceSystem);
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void SnapToSpatialReference();
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void GeoNormalize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void GeoNormalizeFromLongitude(double Longitude);

		/// <summary>
		/// Gets the Length property
		/// DispId: 1610743808
		/// </summary>
		[DispId(1610743808)]
		double Length { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Gets and sets the FromPoint property
		/// DispId: 1610743809
		/// </summary>
		[DispId(1610743809)]
		IPoint FromPoint { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface)] set; }
		/// <summary>
		/// Writes the start point into a caller-supplied point instead of returning one, so the
		/// same instance can be reused across calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryFromPoint([MarshalAs(UnmanagedType.Interface)] IPoint from);

		/// <summary>
		/// Gets and sets the ToPoint property
		/// DispId: 1610743812
		/// </summary>
		[DispId(1610743812)]
		IPoint ToPoint { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface)] set; }
		/// <summary>
		/// Follows the same pattern as QueryFromPoint, writing the end point into to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryToPoint([MarshalAs(UnmanagedType.Interface)] IPoint to);
		/// <summary>
		/// The result goes into outPoint, which the caller creates beforehand. No point comes back
		/// as a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryPoint([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint);
		/// <summary>
		/// The three trailing ref parameters are marked In and Out. C# requires them to be assigned
		/// before the call, their values go to the native side, and whatever it writes is copied
		/// back on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryPointAndDistance([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, [MarshalAs(UnmanagedType.Interface)] IPoint inPoint, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint, [In, Out] ref double DistanceAlongCurve, [In, Out] ref double distanceFromCurve, [In, Out] ref bool bRightSide);
		/// <summary>
		/// tangent receives the computed line in place, so the caller creates and owns it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryTangent([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine tangent);
		/// <summary>
		/// Same shape as QueryTangent, writing into Normal instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryNormal([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine Normal);
		/// <summary>
		/// outSubcurve is an out parameter, unlike the query methods. The native side supplies the
		/// curve reference, and any value the variable held before is discarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [Out] [MarshalAs(UnmanagedType.Interface)] out ICurve outSubcurve);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ReverseOrientation();

		/// <summary>
		/// Gets the IsClosed property
		/// DispId: 1610743821
		/// </summary>
		[DispId(1610743821)]
		bool IsClosed { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Generalize(double maxAllowableOffset);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Smooth(double maxAllowableOffset);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SmoothLocal(int vertexIndex);
		/// <summary>
		/// Both set-by-user flags are passed by reference so the native side can report them back,
		/// while the two tangent points are filled in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryChordLengthTangents(int pointIndex, [MarshalAs(UnmanagedType.Interface)] IPoint prevTangent, ref bool prevSetByUser, [MarshalAs(UnmanagedType.Interface)] IPoint nextTangent, [In, Out] ref bool nextSetByUser);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetChordLengthTangents(int pointIndex, [MarshalAs(UnmanagedType.Interface)] IPoint prevTangent, [MarshalAs(UnmanagedType.Interface)] IPoint nextTangent);
	}
}
