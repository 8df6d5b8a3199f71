/*
 * Declares a COM interface reached through IUnknown. Its members convert a count of measures or
 * points between double and int storage in a given direction, and get or set envelopes, a device
 * rectangle, resolution, rotation, units, scales and a spatial reference on the same object. As a
 * ComImport type it has no managed body. The runtime binds each member to a native slot by
 * declaration order, so members must not be reordered, inserted or removed.
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.InteropServices;
	using System;
	
	
	/// <summary>
	/// ComConversionLoss records that importing the type library lost some signature information,
	/// so these parameter shapes are not the whole native contract.
	/// </summary>
	[ComImport()]
	[ComConversionLossAttribute()]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	[GuidAttribute("E6BDB000-4D35-11D0-98BE-00805F7CED21")]
	public interface IDisplayTransformation : ITransformation
	{
		void TransformMeasuresFF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref double inMeasures, ref double outMeasures);
		
		void TransformMeasuresFI([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref double inMeasures, ref int outMeasures);
		
		void TransformMeasuresIF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref int inMeasures, ref double outMeasures);
		
		void TransformMeasuresII([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cMeasures, ref int inMeasures, ref int outMeasures);
		
		/// <summary>
		/// Points follow the same letter scheme, with cPoints as the count.
		/// </summary>
		void TransformPointsFF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref double inPoints, ref double outPoints);
		
		void TransformPointsFI([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, [In()] ref double inPoints, ref int outPoints);
		
		void TransformPointsIF([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref int inPoints, ref double outPoints);
		
		void TransformPointsII([ComAliasName("SelviZa.TALMETRA.Interop.esriTransformDirection")] esriTransformDirection Direction, int cPoints, ref int inPoints, ref int outPoints);
		
		/// <summary>
		/// Callers that bind by dispatch ID depend on these DispId values.
		/// </summary>
		[DispIdAttribute(1610743808)]
		IEnvelope Bounds
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		
		[DispIdAttribute(1610743810)]
		IEnvelope VisibleBounds { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In()] [param: MarshalAs(UnmanagedType.Interface)] set; }
		
		/// <summary>
		/// The read-only properties step their DispIds by one, while the read-write ones above step
		/// by two.
		/// </summary>
		[DispIdAttribute(1610743812)]
		IEnvelope FittedBounds { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		[DispIdAttribute(1610743813)]
		IEnvelope ConstrainedBounds { [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		/// <summary>
		/// The setter takes tagRECT by reference and the getter returns it by value. Keeping set
		/// before get is part of the slot layout.
		/// </summary>
		void set_DeviceFrame([In()] ref tagRECT Bounds);
		
		tagRECT get_DeviceFrame();
		
		[DispIdAttribute(1610743816)]
		bool ZoomResolution { get; [param: In()] set; }
		
		[DispIdAttribute(1610743818)]
		double Resolution { get; [param: In()] set; }
		
		[DispIdAttribute(1610743820)]
		double Rotation { get; [param: In()] set; }
		
		[ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
		[DispIdAttribute(1610743822)]
		esriUnits Units { [return: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")] get; [param: In()] [param: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")] set; }
		
		[DispIdAttribute(1610743824)]
		double ScaleRatio { get; [param: In()] set; }
		
		[DispIdAttribute(1610743826)]
		double ReferenceScale { get; [param: In()] set; }
		
		[DispIdAttribute(1610743828)]
		ISpatialReference SpatialReference { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In()] [param: MarshalAs(UnmanagedType.Interface)] set; }
		
		[DispIdAttribute(1610743830)]
		bool SuppressEvents { get; [param: In()] set; }
		
		void TransformRect([In()] [MarshalAs(UnmanagedType.Interface)] IEnvelope mapRect, [In()] ref tagRECT devRect, [In()] int options);
		
		/// <summary>
		/// devPoints is a raw IntPtr, so nothing is marshaled for it. The caller must supply
		/// unmanaged or pinned memory for numPoints device points and keep it valid during the
		/// call.
		/// </summary>
		void TransformCoords([In()] [ComAliasName("SelviZa.TALMETRA.Interop.WKSPoint")] ref WKSPoint mapPoints, [In()] IntPtr devPoints, [In()] int numPoints, [In()] int options);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		IPoint ToMapPoint([In()] int X, [In()] int Y);
		
		/// <summary>
		/// Device coordinates come back through two out ints, mirroring the int inputs of
		/// ToMapPoint.
		/// </summary>
		void FromMapPoint([In()] [MarshalAs(UnmanagedType.Interface)] IPoint mapPoint, out int X, out int Y);
		
		double ToPoints([In()] double mapDistance);
		
		double FromPoints([In()] double pointDistance);
	}
}
