/*
 * Gives managed code typed access to a native COM object describing a projected coordinate system.
 * It covers identity strings, XY, Z and M precision, false origins and domains, and projection
 * parameters such as false easting or scale factor. It also converts blocks of points through
 * Forward, Inverse and InverseWithShift. The runtime supplies every body and turns each call into
 * a call through the native vtable, so the interface keeps no state of its own. Every value lives
 * in the COM object behind the reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// For an IUnknown-based interface, a member's position in this declaration fixes its vtable
	/// slot, and the CLR adds no slots for the inherited interface, so the full sequence is written
	/// out here; adding, removing or reordering a member shifts every later slot and sends calls to
	/// the wrong native method.
	/// </summary>
	[Guid("A690307D-6C11-43A1-966A-9E8DB0672033")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProjectedCoordinateSystem2 : IProjectedCoordinateSystem
	{
		/// <summary>
		/// Strings come back as BSTRs, which the marshaler copies into managed strings before
		/// freeing the native copy, so callers receive ordinary strings.
		/// </summary>
		[DispId(1610678272)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678273)]
		string Alias
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678274)]
		string Abbreviation
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678275)]
		string Remarks
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610678276)]
		int FactoryCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
		}
		/// <summary>
		/// FRestricted hides these getters from automation and macro clients, and ComAliasName only
		/// records the type-library alias, so each value arrives as a plain int with no managed
		/// meaning attached.
		/// </summary>
		[DispId(1610743808)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialReferenceImplHandle")]
		int SpatialReferenceImpl
		{
			[MethodImpl(MethodImplOptions.InternalCall)][TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: ComAliasName("SelviZa.TALMETRA.Interop.esriSpatialReferenceImplHandle")] get;
		}
		[DispId(1610743809)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriPrecisionImplHandle")]
		int PrecisionImpl
		{
			[MethodImpl(MethodImplOptions.InternalCall)][TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: ComAliasName("SelviZa.TALMETRA.Interop.esriPrecisionImplHandle")] get;
		}
		[DispId(1610743810)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriPrecisionExImplHandle")]
		int PrecisionExImpl
		{
			[MethodImpl(MethodImplOptions.InternalCall)][TypeLibFunc(TypeLibFuncFlags.FRestricted)][return: ComAliasName("SelviZa.TALMETRA.Interop.esriPrecisionExImplHandle")] get;
		}
		/// <summary>
		/// Without PreserveSig, the runtime treats each native method as returning an HRESULT: a
		/// failing code is thrown as an exception, and the value returned here comes from the last
		/// out parameter; bool crosses as a COM VARIANT_BOOL by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool HasXYPrecision();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool HasZPrecision();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool HasMPrecision();
		/// <summary>
		/// Unlike the Has* methods, this result comes back through an out parameter rather than as
		/// the return value, so the caller must supply an out variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IsPrecisionEqual([In] [MarshalAs(UnmanagedType.Interface)] ISpatialReference otherSR, out bool IsPrecisionEqual);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFalseOriginAndUnits(double falseX, double falseY, double xyUnits);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetZFalseOriginAndUnits(double falseZ, double zUnits);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetMFalseOriginAndUnits(double falseM, double mUnits);
		/// <summary>
		/// These parameters are ref, so C# requires each double to be initialized before the call
		/// and the values travel to the native side as well as back; the Get*Domain methods below
		/// use out and need no starting values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetFalseOriginAndUnits(ref double falseX, ref double falseY, ref double xyUnits);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetZFalseOriginAndUnits(ref double falseZ, ref double zUnits);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetMFalseOriginAndUnits(ref double falseM, ref double mUnits);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetDomain(out double XMin, out double XMax, out double YMin, out double YMax);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDomain([In] double XMin, [In] double XMax, [In] double YMin, [In] double YMax);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetZDomain(out double outZMin, out double outZMax);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetZDomain([In] double inZMin, [In] double inZMax);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetMDomain(out double outMMin, out double outMMax);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetMDomain([In] double inMMin, [In] double inMMax);
		/// <summary>
		/// ZCoordinateUnit can be set, while CoordinateUnit further down is read-only;
		/// PutLinearAndAngularUnits is the other member here that passes units in.
		/// </summary>
		[DispId(1610743827)]
		ILinearUnit ZCoordinateUnit
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;
			[MethodImpl(MethodImplOptions.InternalCall)][param: MarshalAs(UnmanagedType.Interface)] set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Changed();
		[DispId(1610809344)]
		string Usage
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;
		}
		[DispId(1610809345)]
		IGeographicCoordinateSystem GeographicCoordinateSystem
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;
		}
		[DispId(1610809346)]
		IProjection Projection
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetParameters([MarshalAs(UnmanagedType.Interface)] out IParameter parameters);
		[DispId(1610809348)]
		ILinearUnit CoordinateUnit
		{
			[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;
		}
		/// <summary>
		/// Points is a single WKSPoint passed by reference next to Count, so passing ref to the
		/// first element of a WKSPoint array hands over the address of that array's storage;
		/// because the method returns nothing, converted coordinates can only come back through
		/// that storage.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Forward([In] int Count, [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint Points);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Inverse([In] int Count, [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint Points);
		[DispId(1610809351)]
		int HorizonCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
		}
		/// <summary>
		/// IndexerName makes this C# indexer appear as Horizon to other languages, and the bare
		/// IntPtr result means the marshaler applies no type or lifetime handling to whatever it
		/// points at.
		/// </summary>
		[IndexerName("Horizon")]
		[DispId(1610809352)]
		IntPtr this[[In] int horizonIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
		}
		/// <summary>
		/// CentralMeridian needs an extra inDegrees argument, which a C# property cannot carry, so
		/// its getter and setter are declared as plain methods and SpecialName marks them as
		/// accessor methods in metadata.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		double get_CentralMeridian([In] bool inDegrees);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_CentralMeridian([In] bool inDegrees, double CentralMeridian);
		/// <summary>
		/// Each read/write property below takes two consecutive vtable slots, getter first and then
		/// setter, in the order written.
		/// </summary>
		[DispId(1610809355)]
		double LongitudeOfOrigin
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809357)]
		double LatitudeOf1st
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809359)]
		double LatitudeOf2nd
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809361)]
		double FalseEasting
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809363)]
		double FalseNorthing
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809365)]
		double CentralParallel
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809367)]
		double StandardParallel1
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809369)]
		double StandardParallel2
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809371)]
		double LongitudeOf1st
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809373)]
		double LongitudeOf2nd
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809375)]
		double ScaleFactor
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610809377)]
		double Azimuth
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		/// <summary>
		/// The DispIds jump here, but for this IUnknown interface only the declaration order
		/// decides which native slot a call reaches.
		/// </summary>
		[DispId(1610874880)]
		double LongitudeOfCenter
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610874882)]
		double LatitudeOfCenter
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetGCSParams(out double p_180, out double pDelta);
		/// <summary>
		/// Three results come back: a geometry as the return value, plus an envelope and a bool
		/// through out parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IGeometry GetHorizon([ComAliasName("SelviZa.TALMETRA.Interop.WKSEnvelope")] out WKSEnvelope horizonEnvelope, out bool Inclusive);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IGeometry GetShiftedHorizon(int Shift);
		[DispId(1610874887)]
		double PseudoStandardParallel1
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610874889)]
		double XScaleFactor
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610874891)]
		double YScaleFactor
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		[DispId(1610874893)]
		double Rotation
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		/// <summary>
		/// Points is passed the same way as in Forward and Inverse, with an extra leading double
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InverseWithShift(double Shift, [In] int Count, [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint Points);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PutLinearAndAngularUnits([MarshalAs(UnmanagedType.Interface)] ILinearUnit LinearUnit, [MarshalAs(UnmanagedType.Interface)] IAngularUnit AngularUnit);
		[DispId(1610874897)]
		double LatitudeOfOrigin
		{
			[MethodImpl(MethodImplOptions.InternalCall)] get;
			[MethodImpl(MethodImplOptions.InternalCall)] set;
		}
		/// <summary>
		/// The parameter is typed as the base IProjectedCoordinateSystem, so any object exposing
		/// that interface can be compared, not only one that exposes this extended interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsEqualNoNames([MarshalAs(UnmanagedType.Interface)] IProjectedCoordinateSystem pOther);
	}
}
