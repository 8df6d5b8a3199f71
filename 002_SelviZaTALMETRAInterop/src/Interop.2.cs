/*
 * Declares managed views of COM interfaces for graphic element containers, graphics layers, group
 * elements, illumination settings, stereo image pairs and indexes, along with event interfaces and
 * delegates that mirror the event signatures. Each type is a ComImport declaration with no managed
 * body, so every call goes through the runtime's COM interop layer. That layer converts arguments
 * as the MarshalAs attributes say: interfaces as COM pointers, strings as BSTR, object as VARIANT.
 * The interfaces refer to one another; IGraphicsContainer, for example, takes IGroupElement and
 * returns IEnumElement, so changing one declaration can affect callers of several.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// For an InterfaceIsIUnknown interface the runtime calls members by vtable slot, counted in
	/// declaration order after the three IUnknown slots. Next is therefore slot 3 and Reset slot 4.
	/// Inserting, removing or reordering a member sends every later call to the wrong native
	/// function. A failing HRESULT from the object is thrown as an exception rather than returned.
	/// </summary>
	[ComImport]
	[Guid("D09411D1-4BB4-11D1-B6CC-080009B996CC")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGraphicsContainer
	{
		/// <summary>
		/// A null native pointer comes back as null; any other pointer is wrapped so the element
		/// can be called through IElement.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IElement Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddElement([In] [MarshalAs(UnmanagedType.Interface)] IElement Element, [In] int zorder);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddElements([In] [MarshalAs(UnmanagedType.Interface)] IElementCollection Elements, [In] int zorder);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteElement([In] [MarshalAs(UnmanagedType.Interface)] IElement Element);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteAllElements();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveElementToGroup([In] [MarshalAs(UnmanagedType.Interface)] IElement Element, [In] [MarshalAs(UnmanagedType.Interface)] IGroupElement Group);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveElementFromGroup([In] [MarshalAs(UnmanagedType.Interface)] IGroupElement Group, [In] [MarshalAs(UnmanagedType.Interface)] IElement Element, [In] int zorder);

		/// <summary>
		/// Next hands out one IElement per call, while this method and LocateElementsByEnvelope
		/// return a whole IEnumElement, the same type the four z-order methods at the end take as
		/// input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumElement LocateElements([In] [MarshalAs(UnmanagedType.Interface)] IPoint Point, [In] double Tolerance);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumElement LocateElementsByEnvelope([In] [MarshalAs(UnmanagedType.Interface)] IEnvelope Envelope);

		/// <summary>
		/// frameObject is marshaled as a VARIANT, so any value the interop layer can place in a
		/// VARIANT may be passed; which values are accepted is decided by the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFrameElement FindFrame([In] [MarshalAs(UnmanagedType.Struct)] object frameObject);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void UpdateElement([In] [MarshalAs(UnmanagedType.Interface)] IElement Element);

		/// <summary>
		/// The result comes back as a VARIANT boxed into object, and PutElementOrder's parameter
		/// uses the same VARIANT marshaling, so at the interop level one can be passed to the
		/// other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetElementOrder([In] [MarshalAs(UnmanagedType.Interface)] IEnumElement Elements);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void PutElementOrder([In] [MarshalAs(UnmanagedType.Struct)] object order);

		/// <summary>
		/// BringToFront, SendToBack, SendBackward and BringForward each take an IEnumElement rather
		/// than a single IElement.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BringToFront([In] [MarshalAs(UnmanagedType.Interface)] IEnumElement Elements);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendToBack([In] [MarshalAs(UnmanagedType.Interface)] IEnumElement Elements);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendBackward([In] [MarshalAs(UnmanagedType.Interface)] IEnumElement Elements);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void BringForward([In] [MarshalAs(UnmanagedType.Interface)] IEnumElement Elements);
	}

	/// <summary>
	/// The layer is activated with an IScreenDisplay and deactivated without arguments; the two
	/// properties follow those methods in vtable order.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("34B2EF81-F4AC-11D1-A245-080009B6F22B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGraphicsLayer
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Activate([In] [MarshalAs(UnmanagedType.Interface)] IScreenDisplay containerScreen);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Deactivate();

		/// <summary>
		/// DispIds count vtable slots: Activate and Deactivate occupy 1610678272 and 1610678273.
		/// This property's getter and setter share 1610678274 but use two slots, so AssociatedLayer
		/// starts at 1610678276.
		/// </summary>
		[DispId(1610678274)]
		bool UseAssociatedLayerVisibility
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678276)]
		ILayer AssociatedLayer
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}

	/// <summary>
	/// With no InterfaceType attribute a ComImport interface is treated as dual, and FDispatchable
	/// marks it for IDispatch calls; its single method carries no DispId.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("6C74B1A0-20D2-4036-91A1-CCD269750945")]
	public interface IGroundPointManagerDeviceEvents
	{
		/// <summary>
		/// bstrEventName is an [In][Out] ref BSTR. The caller's string is sent in, and whatever
		/// string the callee leaves there is written back into the caller's variable. In COM
		/// interop the bool parameters marshal as VARIANT_BOOL by default, and omitting [In] on
		/// by-value parameters changes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void eventDetected([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string bstrEventName, bool bButtonDown, bool bMotionDetected, [In] double dblX, [In] double dblY, [In] double dblZ);
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("D295D2D1-4CE8-4FD9-A6E6-C5554054E5DC")]
	public interface IGroundPointManagerEvents
	{
		/// <summary>
		/// sElevSrcState and sElevSrcQuality are 16-bit shorts, not ints; widening them would shift
		/// every later argument on the native side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void groundPointUpdate([In] double dblX, [In] double dblY, [In] double dblZ, [In] bool bConstrained, [In] short sElevSrcState, [In] short sElevSrcQuality);
	}

	/// <summary>
	/// The six parameters repeat groundPointUpdate's in the same order and types. ComVisible(false)
	/// keeps the delegate out of COM's view, so it is only usable from managed code.
	/// </summary>
	[ComVisible(false)]
	public delegate void IGroundPointManagerEvents_groundPointUpdateEventHandler([In] double dblX, [In] double dblY, [In] double dblZ, [In] bool bConstrained, [In] short sElevSrcState, [In] short sElevSrcQuality);

	[ComImport]
	[Guid("803577D1-F8A3-11D0-83AF-080009B996CC")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGroupElement
	{
		/// <summary>
		/// Elements has both a getter and a setter, taking DispId 1610678272 and two slots.
		/// ElementCount, which has only a getter, therefore lands on 1610678274.
		/// </summary>
		[DispId(1610678272)]
		IEnumElement Elements
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678274)]
		int ElementCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// IndexerName gives the indexer the metadata name Element, so COM-facing code sees an
		/// Element property while C# callers write group[i]. Its DispId is 1610678275 because
		/// ElementCount adds only one slot.
		/// </summary>
		[IndexerName("Element")]
		[DispId(1610678275)]
		IElement this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Unlike IGraphicsContainer.AddElement, this overload takes no zorder argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddElement([In] [MarshalAs(UnmanagedType.Interface)] IElement Element);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteElement([In] [MarshalAs(UnmanagedType.Interface)] IElement Element);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearElements();
	}

	[ComImport]
	[Guid("1C352F3F-298E-11D3-9F4F-00C04F6BC619")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIlluminationProps
	{
		/// <summary>
		/// SunPosition is a WKSPointZ struct passed by value in both directions. ComAliasName only
		/// records the COM type name and does not change marshaling. The four get/set properties
		/// step their DispIds by two: 1610678272, 1610678274, 1610678276 and 1610678278.
		/// </summary>
		[ComAliasName("SelviZa.TALMETRA.Interop.WKSPointZ")]
		[DispId(1610678272)]
		WKSPointZ SunPosition
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.WKSPointZ")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.WKSPointZ")]
			set;
		}

		[DispId(1610678274)]
		double Contrast
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678276)]
		double Azimuth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678278)]
		double Altitude
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("06DD5CE2-1F2E-4CB5-BB0F-E72B9BF5CDA9")]
	public interface IImagePair2
	{
		[DispId(1610678272)]
		ISpatialReference SpatialReference
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678274)]
		IOrientedImage LeftImage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678275)]
		IOrientedImage RightImage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The left and right image coordinates go in as plain doubles, and the three outputs come
		/// back through out parameters passed as pointers. If the call fails, an exception is
		/// thrown before the outputs can be read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ImageToGround([In] double dblXLeft, [In] double dblYLeft, [In] double dblXRight, [In] double dblYRight, out double dblOutX, out double dblOutY, out double dbleOutZ);

		/// <summary>
		/// pOutPt arrives as a VARIANT boxed into object, and the declaration fixes no concrete
		/// type, so the caller must inspect or cast it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ImageToGroundWithAccuracy([In] double dblXLeft, [In] double dblYLeft, [In] double dblXRight, [In] double dblYRight, [MarshalAs(UnmanagedType.Struct)] out object pOutPt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void CE90LE90Get([In] double dblX, [In] double dblY, [In] double dblZ, out double ce90, out double le90);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OverlapPercentageGet(out double dblPercent);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void InitialStereoPointGet(out double dblOutX, out double dblOutY, out double dblOutZ);

		/// <summary>
		/// LeftImage and RightImage are read-only, so this is the only member here that takes the
		/// two IOrientedImage values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CreateImagePair([In] [MarshalAs(UnmanagedType.Interface)] IOrientedImage pOImage1, [In] [MarshalAs(UnmanagedType.Interface)] IOrientedImage pOImage2, [In] double dblOverLap, [In] bool bAllowSwap);

		/// <summary>
		/// Both matrices are out VARIANTs, so no initial value is needed. GetViewGeometryAtLocation
		/// uses ref instead, and the caller must pass in a variable that may be replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ViewGeometryGet([MarshalAs(UnmanagedType.Struct)] out object pMatrixLeft, [MarshalAs(UnmanagedType.Struct)] out object pMatrixRight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void EpipolarToMapRotationGet(out double pRotKappa);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GroundToEpipolarScaleGet([In] double dblX, [In] double dblY, [In] double dblZ, out double dblScale);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void EpipolarLineParGet([MarshalAs(UnmanagedType.Struct)] out object pEpiPar);

		/// <summary>
		/// pDerivative is a ref VARIANT: the caller's value is sent in and the variable may hold a
		/// different object after return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EpipolarToGroundDerivative(double dblX, double dblY, double dblZ, [MarshalAs(UnmanagedType.Struct)] ref object pDerivative);

		/// <summary>
		/// X and Y are inputs only, while dblGrdZ is [In][Out]. A caller that passes z = 100.0
		/// finds z holding the callee's value after return. lQualityIndex and bStatus are pure
		/// outputs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CorrelationRefineGroundZ([In] double dblGrdX, [In] double dblGrdY, [In] [Out] ref double dblGrdZ, out int lQualityIndex, out bool bStatus);

		/// <summary>
		/// All four coordinates are sent in and all four may be rewritten. bFixPointOnLeft is the
		/// only by-value input.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CorrelationRefineImageXY([In] bool bFixPointOnLeft, [In] [Out] ref double dblX1, [In] [Out] ref double dblY1, [In] [Out] ref double dblX2, [In] [Out] ref double dblY2, out int lQualityIndex, out bool bStatus);

		/// <summary>
		/// SpatialReference takes slots 1610678272 and 1610678273, LeftImage 1610678274, RightImage
		/// 1610678275, and the thirteen methods 1610678276 to 1610678288. That puts this getter at
		/// 1610678289. Each later get/set property steps by two: 1610678291, 1610678293,
		/// 1610678295, 1610678297, 1610678299.
		/// </summary>
		[DispId(1610678289)]
		int CorrelationWindowSizeX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678291)]
		int CorrelationWindowSizeY
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678293)]
		int CorrelationBand
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678295)]
		int SearchWindowSizeX
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678297)]
		int SearchWindowSizeY
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678299)]
		double ElevationSearchRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// These two methods come after the property accessors, so their vtable slots follow all
		/// twelve accessor slots above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetViewGeometryAtLocation(double dblX, double dblY, double dblZ, [MarshalAs(UnmanagedType.Struct)] ref object pMatrixLeft, [MarshalAs(UnmanagedType.Struct)] ref object pMatirxRight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecomputeEpipolarMatrices([In] bool bSwapEyeBase);
	}

	/// <summary>
	/// A single parameterless method; the delegate below repeats that empty signature.
	/// </summary>
	[ComImport]
	[Guid("25714895-CC67-42D8-9186-90CC0655F281")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IImagePairEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EpipolarUpdated();
	}

	[ComVisible(false)]
	public delegate void IImagePairEvents_EpipolarUpdatedEventHandler();

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("2063FD01-4CE0-11D1-89DB-006097AFF44E")]
	public interface IIndex
	{
		/// <summary>
		/// Every member of IIndex is a getter only; Name returns a BSTR that interop converts to a
		/// managed string.
		/// </summary>
		[DispId(1610678272)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1610678273)]
		bool IsUnique
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678274)]
		bool IsAscending
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678275)]
		IFields Fields
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("2063FD03-4CE0-11D1-89DB-006097AFF44E")]
	public interface IIndexes
	{
		[DispId(1610678272)]
		int IndexCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// IndexerName exposes this indexer as Index to COM-facing code; C# callers write
		/// indexes[pos].
		/// </summary>
		[IndexerName("Index")]
		[DispId(1610678273)]
		IIndex this[[In] int pos]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The position comes back through an out int rather than as the return value; it has the
		/// same int type the indexer takes as pos.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FindIndex([In] [MarshalAs(UnmanagedType.BStr)] string Name, out int pos);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumIndex FindIndexesByFieldName([In] [MarshalAs(UnmanagedType.BStr)] string FieldName);
	}

	/// <summary>
	/// No InterfaceType attribute is given, so the runtime treats the interface as dual, which
	/// matches the FDual flag.
	/// </summary>
	[ComImport]
	[Guid("579613BD-B0B2-4B9B-B6F9-3837D5FB24B1")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ILGGMButtonEvent
	{
		/// <summary>
		/// Unlike eventDetected, bstrEventName is passed by value here, so the callee cannot change
		/// the caller's string. The other five parameters match eventDetected's in order and type.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ButtonEvent([In] [MarshalAs(UnmanagedType.BStr)] string bstrEventName, [In] bool bButtonDown, [In] bool bMotionDetected, [In] double dblX, [In] double dblY, [In] double dblZ);
	}

	/// <summary>
	/// Mirrors ButtonEvent's six parameters exactly, including the BStr marshaling on the name.
	/// </summary>
	[ComVisible(false)]
	public delegate void ILGGMButtonEvent_ButtonEventEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrEventName, [In] bool bButtonDown, [In] bool bMotionDetected, [In] double dblX, [In] double dblY, [In] double dblZ);
}
