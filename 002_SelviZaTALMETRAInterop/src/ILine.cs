/*
 * Declares the COM view of a line segment in three parts: geometry members shared with its base
 * interfaces, then curve queries, then line-specific coordinate access and the angle. Most results
 * are written into objects the caller supplies, such as the IPoint passed to QueryFromPoint or the
 * IEnvelope passed to QueryEnvelope. Callers therefore create and own those objects before the
 * call. COM interop interfaces do not inherit their base's vtable, so the inherited members are
 * declared again with new. The order of every member here fixes its vtable slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("FEA4C71C-C5AE-11D0-8307-0000F8034032")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface ILine : ICurve
	{
		/// <summary>
		/// The new members repeat the base members so that the vtable starts with them; their
		/// DispIds and order must stay as they are to match the COM object.
		/// </summary>
		[DispId(1610678272)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
		new esriGeometryType GeometryType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
			get;
		}

		[DispId(1610678273)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
		new esriGeometryDimension Dimension
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
			get;
		}

		/// <summary>
		/// SpatialReference has both a getter and a setter, and each accessor takes its own vtable
		/// slot.
		/// </summary>
		[DispId(1610678274)]
		new ISpatialReference SpatialReference
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678276)]
		new bool IsEmpty
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void SetEmpty();

		/// <summary>
		/// QueryEnvelope fills the envelope passed to it, while the Envelope property returns an
		/// envelope from the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void QueryEnvelope([MarshalAs(UnmanagedType.Interface)] IEnvelope outEnvelope);

		[DispId(1610678279)]
		new IEnvelope Envelope
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void Project([MarshalAs(UnmanagedType.Interface)] ISpatialReference newReferenceSystem);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void SnapToSpatialReference();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void GeoNormalize();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void GeoNormalizeFromLongitude(double Longitude);

		[DispId(1610743808)]
		double Length
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1610743809)]
		IPoint FromPoint
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// QueryFromPoint and QueryToPoint write into a point the caller supplies, whereas
		/// FromPoint and ToPoint go through property accessors.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryFromPoint([MarshalAs(UnmanagedType.Interface)] IPoint from);

		[DispId(1610743812)]
		IPoint ToPoint
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryToPoint([MarshalAs(UnmanagedType.Interface)] IPoint to);

		/// <summary>
		/// QueryPoint writes its result into outPoint; Extension is an esriSegmentExtension value
		/// passed on to the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryPoint([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint);

		/// <summary>
		/// The two distances and bRightSide are passed by ref in both directions, so they must be
		/// initialised before the call and hold the COM object's values afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryPointAndDistance([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, [MarshalAs(UnmanagedType.Interface)] IPoint inPoint, bool asRatio, [MarshalAs(UnmanagedType.Interface)] IPoint outPoint, [In][Out] ref double DistanceAlongCurve, [In][Out] ref double distanceFromCurve, [In][Out] ref bool bRightSide);

		/// <summary>
		/// QueryTangent and QueryNormal write into an ILine the caller supplies; their Length
		/// argument is a plain double, separate from the Length property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryTangent([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine tangent);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryNormal([ComAliasName("SelviZa.TALMETRA.Interop.esriSegmentExtension")] esriSegmentExtension Extension, double DistanceAlongCurve, bool asRatio, double Length, [MarshalAs(UnmanagedType.Interface)] ILine Normal);

		/// <summary>
		/// GetSubcurve is the only method here that hands back a new object, through an out ICurve,
		/// instead of filling one the caller supplies.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetSubcurve(double fromDistance, double toDistance, bool asRatio, [MarshalAs(UnmanagedType.Interface)] out ICurve outSubcurve);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReverseOrientation();

		[DispId(1610743821)]
		bool IsClosed
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		/// <summary>
		/// PutCoords sets both end points in one call, and QueryCoords reads both into points the
		/// caller supplies.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void PutCoords([MarshalAs(UnmanagedType.Interface)] IPoint from, [MarshalAs(UnmanagedType.Interface)] IPoint to);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void QueryCoords([MarshalAs(UnmanagedType.Interface)] IPoint from, [MarshalAs(UnmanagedType.Interface)] IPoint to);

		/// <summary>
		/// Angle is read-only and occupies the last vtable slot of the interface.
		/// </summary>
		[DispId(1610809346)]
		double Angle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
}
