/*
 * Declares the vtable COM interface through which managed code calls a native multipoint geometry.
 * The runtime does not merge base interfaces for an imported IUnknown-based interface, so each
 * IGeometry member is redeclared with new, in slot order, to reach the right native entry. No
 * member has a managed body, and a failing native HRESULT surfaces as a thrown exception.
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Interface IMultipoint
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("032277B2-5704-11D1-8352-0000F8775BE9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport()]
	public interface IMultipoint : IGeometry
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
		/// Declaration order fixes each method's vtable slot, so moving, removing or inserting a
		/// member here shifts every later call onto the wrong native function.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void SetEmpty();

		/// <summary>
		/// The caller supplies an already created envelope, which the native side fills in place.
		/// Because the parameter is neither ref nor out, the call cannot hand back a different
		/// object.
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
	}
}
