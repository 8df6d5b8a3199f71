/*
 * Declares managed COM interop interfaces and event delegates so .NET code can reach a native
 * component through runtime-generated wrappers. None of the members has a managed body: each is
 * marked InternalCall, and the runtime forwards the call to the COM object, marshalling strings as
 * BSTR and object parameters as VARIANT. Interfaces with InterfaceType(1) are called through the
 * IUnknown vtable, so their member order must match the native layout exactly. The display-control
 * event interface and its delegates form the callback path: the native control calls the sink
 * methods, and the delegates give matching signatures for .NET event handlers.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace SelviZa.TALMETRA.Interop;

	/// <summary>
	/// Dual, dispatchable interface (TypeLibType 0x1040); DefaultMember plus DispId(0) make Title
	/// the default value when a late-bound caller reads the object without naming a member.
	/// </summary>
	[ComImport, DefaultMember("Title"), Guid("3E927177-307A-11D2-94C9-080009EEBECB"), TypeLibType(0x1040)]
	public interface IDocument
	{
		[DispId(1)]
		IApplication Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1)]
			get;
		}

		/// <summary>
		/// DispId 0 is the COM default member, which matches the DefaultMember attribute on the
		/// interface.
		/// </summary>
		[DispId(0)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0)]
			get;
		}

		[DispId(2)]
		ICommandBars CommandBars
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2)]
			get;
		}

		[DispId(4)]
		IAcceleratorTable Accelerators
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		[DispId(5)]
		IUID ID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// ComAliasName keeps the type library's enum alias, so tools can map the value back to
		/// esriDocumentType.
		/// </summary>
		[ComAliasName("SelviZa.TALMETRA.Interop.esriDocumentType")]
		[DispId(6)]
		esriDocumentType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriDocumentType")]
			[DispId(6)]
			get;
		}

		/// <summary>
		/// Marshalled as IDispatch, so callers get a late-bound object and must use reflection or
		/// dynamic to work with it.
		/// </summary>
		[DispId(7)]
		object VBProject
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(7)]
			get;
		}
	}

	/// <summary>
	/// IUnknown-based (InterfaceType 1): calls go by vtable slot, so reordering or inserting
	/// members would call the wrong native function.
	/// </summary>
	[ComImport, InterfaceType(1), Guid("DF18FE0A-84BA-11D2-AB61-000000000000"), TypeLibType(0x100)]
	public interface IDomain
	{
		/// <summary>
		/// The DispIds here rise in steps of two from one property to the next, and the getter and
		/// setter of each property share one id.
		/// </summary>
		[DispId(1610678272)]
		int DomainID
		{
			// TypeLibFunc(0x40) marks the accessor hidden in the type library; it is still
			// callable from .NET.
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
			[param: In]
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

		[DispId(1610678276)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriFieldType")]
		esriFieldType FieldType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriFieldType")]
			get;
			// Only the setter is hidden; the getter of FieldType stays visible.
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriFieldType")]
			set;
		}

		[ComAliasName("SelviZa.TALMETRA.Interop.esriMergePolicyType")]
		[DispId(1610678278)]
		esriMergePolicyType MergePolicy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriMergePolicyType")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriMergePolicyType")]
			set;
		}

		[ComAliasName("SelviZa.TALMETRA.Interop.esriSplitPolicyType")]
		[DispId(1610678280)]
		esriSplitPolicyType SplitPolicy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriSplitPolicyType")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriSplitPolicyType")]
			set;
		}

		[DispId(1610678282)]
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

		[DispId(1610678284)]
		string Owner
		{
			[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[TypeLibFunc(0x40)]
			set;
		}

		/// <summary>
		/// Read-only: no setter is declared, so the domain type can only be read.
		/// </summary>
		[ComAliasName("SelviZa.TALMETRA.Interop.esriDomainType")]
		[DispId(1610678286)]
		esriDomainType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriDomainType")]
			get;
		}

		/// <summary>
		/// Value is passed as a VARIANT (UnmanagedType.Struct on object), so any boxed primitive or
		/// string can be tested; the bool result uses the COM default marshalling for interop
		/// interfaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool MemberOf([In][MarshalAs(UnmanagedType.Struct)] object Value);
	}

	/// <summary>
	/// One-method callback interface: the native side passes a TALMETRAController to the
	/// implementer after processing a domain.
	/// </summary>
	[ComImport, Guid("FAAD69D5-DDC4-4F84-93B0-8286D14E52A6"), InterfaceType(1)]
	public interface IDomainPostProcessor
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DomainPostProcess([In][MarshalAs(UnmanagedType.Interface)] TALMETRAController pDomainController);
	}

	/// <summary>
	/// Ordered list of doubles addressed by integer index; Count, Remove, Insert and the indexer
	/// all share that index space.
	/// </summary>
	[ComImport, InterfaceType(1), Guid("60C06CA6-E09E-11D2-9F7B-00C04F8ECE27"), TypeLibType(0x100)]
	public interface IDoubleArray
	{
		[DispId(1610678272)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAll();

		/// <summary>
		/// IndexerName exposes the C# indexer to COM as the property Element instead of the default
		/// Item.
		/// </summary>
		[IndexerName("Element")]
		[DispId(1610678275)]
		double this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] double Element);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Insert([In] int Index, [In] double Element);
	}

	/// <summary>
	/// Declares only one member, which returns an IProjectedCoordinateSystem2 through the IUnknown
	/// vtable.
	/// </summary>
	[ComImport, InterfaceType(1), Guid("7AC813F4-03BD-4F5D-B1B8-48EFC0DD0C25"), TypeLibType(0x100)]
	public interface IDummy
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IProjectedCoordinateSystem2 NeverUsedMethod();
	}

	/// <summary>
	/// Reads and writes one image point as an X/Y pair; the getter returns both values through out
	/// parameters in a single call.
	/// </summary>
	[ComImport, Guid("B2AE0F2A-9DD8-4DAE-9E8B-59F69E4960DC"), TypeLibType(0x10C0)]
	public interface IDvoContainer2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void GetImagePoint(out double dblX, out double dblY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void PutImagePoint([In] double dblX, [In] double dblY);
	}

	/// <summary>
	/// ComConversionLoss records that some type information could not be carried into managed
	/// signatures, which shows in the FilterKernel accessors below.
	/// </summary>
	[ComImport, Guid("429DA34B-ABD1-4759-B745-231979469D4A"), TypeLibType(0x10C0)]
	[ComConversionLoss]
	public interface IDvoContinousRenderer2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SetRasterStretch([In][MarshalAs(UnmanagedType.Interface)] IDvoRasterStretch pStretch);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDvoRasterStretch GetRasterStretch();

		/// <summary>
		/// Declared as a get_/set_ method pair instead of a property because the getter returns a
		/// raw IntPtr while the setter takes a VARIANT by ref; the caller must interpret the
		/// returned pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[DispId(3)]
		IntPtr get_FilterKernel();

		/// <summary>
		/// The kernel is passed by ref as a VARIANT, so the native side may change the object the
		/// caller holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[DispId(3)]
		void set_FilterKernel([In][MarshalAs(UnmanagedType.Struct)] ref object ppKernel);

		[DispId(4)]
		bool Filtering
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(4)]
			set;
		}

		[DispId(5)]
		bool HardwareAcceleration
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(5)]
			set;
		}

		[DispId(6)]
		bool DRA
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(6)]
			set;
		}

		/// <summary>
		/// Sets the two DRA flags in one call; GetDRAMode returns the same pair through out
		/// parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void SetDRAMode([In] bool Enabled, [In] bool continous);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void GetDRAMode(out bool Enabled, out bool continous);
	}

	/// <summary>
	/// Repeats every member of IDvoContinousRenderer2 in the same order and DispIds, because
	/// managed COM interfaces do not inherit vtable slots; only DRAPause is new.
	/// </summary>
	[ComImport, Guid("964957F5-6AC6-41A3-94A8-3EE363F76402"), TypeLibType(0x10C0)]
	[ComConversionLoss]
	public interface IDvoContinousRenderer3
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void SetRasterStretch([In][MarshalAs(UnmanagedType.Interface)] IDvoRasterStretch pStretch);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDvoRasterStretch GetRasterStretch();

		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[DispId(3)]
		IntPtr get_FilterKernel();

		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[DispId(3)]
		void set_FilterKernel([In][MarshalAs(UnmanagedType.Struct)] ref object ppKernel);

		[DispId(4)]
		bool Filtering
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(4)]
			set;
		}

		[DispId(5)]
		bool HardwareAcceleration
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(5)]
			set;
		}

		[DispId(6)]
		bool DRA
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(6)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void SetDRAMode([In] bool Enabled, [In] bool continous);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void GetDRAMode(out bool Enabled, out bool continous);

		/// <summary>
		/// The one member added over the previous renderer interface, at the next free DispId, 9.
		/// </summary>
		[DispId(9)]
		bool DRAPause
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(9)]
			set;
		}
	}

	/// <summary>
	/// Dispatch-only interface (InterfaceType 2): the native control raises GroundCoordChanged by
	/// DispId 1 through IDispatch::Invoke, so the handler is matched by id, not by vtable position.
	/// </summary>
	[ComImport, Guid("E88E1E72-12BA-493E-9849-D7CE0251AEA6"), InterfaceType(2), TypeLibType(0x1000)]
	public interface IDvoDisplayCtlEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void GroundCoordChanged([In] double dblX, [In] double dblY, [In] double dblZ);
	}

	/// <summary>
	/// Vtable-based event interface; each callback carries the DvoDisplayCtl that raised it, so one
	/// sink can serve several controls and tell them apart.
	/// </summary>
	[ComImport, Guid("37C189C9-4194-4EB1-ABEF-EBFDF041054E"), InterfaceType(1)]
	public interface IDvoDisplayCtlEvents2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GroundCoordChanged([In] double dblX, [In] double dblY, [In] double dblZ, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnLButtonDown([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnLButtonUp([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMouseMove([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		/// <summary>
		/// Unlike the button callbacks, the wheel and key events pass raw message wParam/lParam
		/// values rather than X/Y coordinates, and the handler must decode them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMouseWheel([In] int lWParam, [In] int lLParam, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRButtonDown([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRButtonUp([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnLDblClk([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnRDblClk([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMDblClk([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMButtonDown([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMButtonUp([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		/// <summary>
		/// Carries no coordinates, only the control the pointer left.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnMouseLeave([In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnKeyUp([In] int lWParam, [In] int lLParam, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnKeyDown([In] int lWParam, [In] int lLParam, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCaptureChanged([In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

		/// <summary>
		/// Reports the control's new client width and height.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnSizeChanged([In] int newwidth, [In] int newheight, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);
	}

	/// <summary>
	/// ComVisible(false) keeps these delegates out of the exported type library; their parameter
	/// lists copy the matching IDvoDisplayCtlEvents2 methods so .NET handlers can be attached to
	/// those callbacks.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDvoDisplayCtlEvents2_GroundCoordChangedEventHandler([In] double dblX, [In] double dblY, [In] double dblZ, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

	/// <summary>
	/// Handler shape for OnCaptureChanged, which passes only the source control.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDvoDisplayCtlEvents2_OnCaptureChangedEventHandler([In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);

	/// <summary>
	/// Handler shape for OnKeyDown, where the raw message parameters come before the source
	/// control.
	/// </summary>
	[ComVisible(false)]
	public delegate void IDvoDisplayCtlEvents2_OnKeyDownEventHandler([In] int lWParam, [In] int lLParam, [In][MarshalAs(UnmanagedType.Interface)] DvoDisplayCtl pContext);
