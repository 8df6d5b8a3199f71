/*
 * Imports the COM envelope interface, a box described by minimum and maximum X, Y, Z and M bounds,
 * built on IGeometry. A ComImport interface inherits no vtable slots from its base, so every
 * IGeometry member is restated with new before the envelope's own members, and the whole
 * declaration order must mirror the native vtable. Corners, bounds and sizes are exposed as
 * properties. Union, Intersect, Offset, Expand and the Define, Put and Query methods change or
 * read the box through calls on the same native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	/// <summary>
	/// ComConversionLoss marks that some native signatures could not be carried over exactly, which
	/// is why get_MinMaxAttributes below comes back as a raw IntPtr.
	/// </summary>
	[ComImport]
	[Guid("1B077914-38C5-11D0-92D2-00805F7C28B0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComConversionLoss]
	public interface IEnvelope : IGeometry {
		/// <summary>
		/// The restated IGeometry members occupy the first slots; removing or reordering any of
		/// them shifts every envelope method onto the wrong native function.
		/// </summary>
		[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
		[DispId(1610678272)]
		new esriGeometryType GeometryType {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryType")]
			get;
		}

		[DispId(1610678273)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
		new esriGeometryDimension Dimension {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriGeometryDimension")]
			get;
		}

		[DispId(1610678274)]
		new ISpatialReference SpatialReference {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			// A getter and its setter take consecutive slots in that order, so each read/write
			// property counts as two vtable entries.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678276)]
		new bool IsEmpty {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void SetEmpty();

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void QueryEnvelope([MarshalAs(UnmanagedType.Interface)] IEnvelope outEnvelope);

		[DispId(1610678279)]
		new IEnvelope Envelope {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Project([MarshalAs(UnmanagedType.Interface)] ISpatialReference newReferenceSystem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		new void SnapToSpatialReference();

		/// <summary>
		/// This is the first member owned by the envelope interface itself; its slot follows
		/// directly after the last restated IGeometry member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GeoNormalize();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GeoNormalizeFromLongitude(double Longitude);

		[DispId(1610743808)]
		double Width {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743810)]
		double Height {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743811)]
		double Depth {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// The corner properties pass IPoint as a plain interface pointer, so each getter yields a
		/// runtime-callable wrapper around the native point.
		/// </summary>
		[DispId(1610743814)]
		IPoint LowerLeft {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610743816)]
		IPoint UpperLeft {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610743818)]
		IPoint UpperRight {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610743820)]
		IPoint LowerRight {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610743822)]
		double XMin {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743824)]
		double YMin {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743826)]
		double XMax {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743828)]
		double YMax {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743830)]
		double MMin {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743832)]
		double MMax {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743834)]
		double ZMin {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1610743836)]
		double ZMax {
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Union([MarshalAs(UnmanagedType.Interface)] IEnvelope inEnvelope);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Intersect([MarshalAs(UnmanagedType.Interface)] IEnvelope inEnvelope);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Offset(double X, double Y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OffsetZ(double Z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OffsetM(double M);

		/// <summary>
		/// asRatio, like every bool in these interfaces, marshals as a VARIANT_BOOL by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Expand(double dx, double dy, bool asRatio);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExpandZ(double dz, bool asRatio);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ExpandM(double dm, bool asRatio);

		/// <summary>
		/// Points is a single WKSPoint passed by reference, with Count given separately.
		/// FRestricted keeps the member out of view of automation clients.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void DefineFromWKSPoints(int Count, [In] [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint Points);

		/// <summary>
		/// Here the element is an interface pointer. Because it is declared [In] ref, it is
		/// marshaled inbound only, and nothing is copied back after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DefineFromPoints(int Count, [In] [MarshalAs(UnmanagedType.Interface)] ref IPoint Points);

		/// <summary>
		/// Reads all bounds as one struct in a single native call; PutWKSCoords takes the same
		/// struct by ref for the opposite direction.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void QueryWKSCoords([ComAliasName("SelviZa.TALMETRA.Interop.WKSEnvelope")] out WKSEnvelope e);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void PutWKSCoords([ComAliasName("SelviZa.TALMETRA.Interop.WKSEnvelope")] ref WKSEnvelope e);

		/// <summary>
		/// PutCoords and QueryCoords move four doubles in one call, in the order XMin, YMin, XMax,
		/// YMax; swapping arguments silently sets the wrong bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PutCoords(double XMin, double YMin, double XMax, double YMax);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryCoords(out double XMin, out double YMin, out double XMax, out double YMax);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void CenterAt([MarshalAs(UnmanagedType.Interface)] IPoint p);

		/// <summary>
		/// SpecialName get_ and set_ methods stand in for a property whose type could not be
		/// marshaled. The getter returns an unmanaged pointer that the caller must interpret, while
		/// the setter passes the struct by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: ComAliasName("SelviZa.TALMETRA.Interop.esriPointAttributes")]
		[SpecialName]
		IntPtr get_MinMaxAttributes();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[SpecialName]
		void set_MinMaxAttributes([ComAliasName("SelviZa.TALMETRA.Interop.esriPointAttributes")] ref esriPointAttributes MinMaxAttributes);
	}
}
