/*
 * Gives managed code the native map object: its name and description, its ordered layers, map
 * surrounds, units, spatial reference, scales, clipping, feature selection, page size and drawing
 * and event controls. Calls go straight through the COM vtable in the order the members are
 * declared, and a failing HRESULT becomes an exception. Interface arguments and results pass as
 * COM pointers that the runtime wraps. Layers are reached either by position through the Layer
 * indexer, alongside LayerCount, or as an enumeration from get_Layers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// Slot order follows member order here, including the setter-only and SpecialName members, so
	/// inserting or moving any member shifts every later native call.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("E6BDAA75-4D35-11D0-98BE-00805F7CED21")]
	public interface IMap
	{
		[DispId(1610678272)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610678274)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Only a setter is declared, so managed code can assign the area of interest but cannot
		/// read it back through this interface.
		/// </summary>
		[DispId(1610678276)]
		IEnvelope AreaOfInterest
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678277)]
		int LayerCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// IndexerName turns the accessor into get_Layer to match the native property, while C#
		/// callers index the map directly as map[i].
		/// </summary>
		[DispId(1610678278)]
		[IndexerName("Layer")]
		ILayer this[[In] int Index]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// This is a SpecialName method rather than a property because the getter takes arguments.
		/// Both arguments are marked Optional, so C# callers may leave them out.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		IEnumLayer get_Layers([In][Optional][MarshalAs(UnmanagedType.Interface)] IUID UID, [In][Optional] bool recursive);

		[DispId(1610678280)]
		int MapSurroundCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Like get_Layers, this parameterized getter is exposed as a plain method, here taking an
		/// integer position.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		IMapSurround get_MapSurround([In] int Index);

		/// <summary>
		/// ComAliasName records that the type library declared this type as the esriUnits alias.
		/// The value crosses as the underlying integer of that enum.
		/// </summary>
		[DispId(1610678282)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
		esriUnits MapUnits
		{
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
			set;
		}

		[DispId(1610678284)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
		esriUnits DistanceUnits
		{
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriUnits")]
			set;
		}

		[DispId(1610678286)]
		ISpatialReference SpatialReference
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678288)]
		double MapScale
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678290)]
		double ReferenceScale
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// A plain bool in a COM interface marshals by default as VARIANT_BOOL, so true and false
		/// cross as -1 and 0.
		/// </summary>
		[DispId(1610678292)]
		bool IsFramed
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678294)]
		IGeometry ClipGeometry
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// The layer-editing calls below take the layer objects themselves rather than positions,
		/// except MoveLayer, whose toIndex gives the target position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLayer([In][MarshalAs(UnmanagedType.Interface)] ILayer Layer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddLayers([In][MarshalAs(UnmanagedType.Interface)] IEnumLayer Layers, [In] bool autoArrange);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteLayer([In][MarshalAs(UnmanagedType.Interface)] ILayer Layer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void MoveLayer([In][MarshalAs(UnmanagedType.Interface)] ILayer Layer, [In] int toIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearLayers();

		/// <summary>
		/// The class identifier is passed as an IUID interface object, not as a managed Guid.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		IMapSurround CreateMapSurround([In][MarshalAs(UnmanagedType.Interface)] IUID CLSID, [In][MarshalAs(UnmanagedType.Interface)] IMapSurround optionalStyle);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddMapSurround([In][MarshalAs(UnmanagedType.Interface)] IMapSurround MapSurround);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteMapSurround([In][MarshalAs(UnmanagedType.Interface)] IMapSurround MapSurround);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearMapSurrounds();

		/// <summary>
		/// The distance comes back as the method's return value, mapped from the native [out,
		/// retval] parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		double ComputeDistance([In][MarshalAs(UnmanagedType.Interface)] IPoint p1, [In][MarshalAs(UnmanagedType.Interface)] IPoint p2);

		/// <summary>
		/// This property is read-only, so the basic graphics layer can be fetched but not replaced,
		/// unlike ActiveGraphicsLayer, which has a setter.
		/// </summary>
		[DispId(1610678306)]
		IGraphicsLayer BasicGraphicsLayer
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678307)]
		ILayer ActiveGraphicsLayer
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678309)]
		IBorder ClipBorder
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SelectFeature([In][MarshalAs(UnmanagedType.Interface)] ILayer Layer, [In][MarshalAs(UnmanagedType.Interface)] IFeature Feature);

		[DispId(1610678312)]
		int SelectionCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void ClearSelection();

		[DispId(1610678314)]
		ISelection FeatureSelection
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// Shape and env cross as interface pointers, and justOne marshals as VARIANT_BOOL like the
		/// other bool parameters here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SelectByShape([In][MarshalAs(UnmanagedType.Interface)] IGeometry Shape, [In][MarshalAs(UnmanagedType.Interface)] ISelectionEnvironment env, [In] bool justOne);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DelayEvents([In] bool delay);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPageSize([In] double widthInches, [In] double heightInches);

		/// <summary>
		/// Both dimensions come back through out parameters, because a COM method yields only one
		/// retval. The parameter names give the unit as inches, matching SetPageSize.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetPageSize(out double widthInches, out double heightInches);

		/// <summary>
		/// This is another parameterized getter exposed as a SpecialName method. pExtent has no
		/// [In] but is still marshaled as an interface pointer.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		IBarrierCollection get_Barriers([MarshalAs(UnmanagedType.Interface)] IEnvelope pExtent);

		[DispId(1610678321)]
		bool UseSymbolLevels
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678323)]
		bool Expanded
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1610678325)]
		IAnnotateMap AnnotationEngine
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RecalcFullExtent();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DelayDrawing([In] bool delay);

		[DispId(1610678329)]
		bool SpatialReferenceLocked
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
