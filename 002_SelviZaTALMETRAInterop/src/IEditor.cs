/*
 * Declares a COM interface that managed code uses to drive an existing editor object. Through it,
 * callers read the edit state, map, display and workspaces, start and stop editing, and group
 * changes into operations that can be undone and redone. They can also query the selection, tasks
 * and search shapes. Nothing is implemented here: the runtime forwards each call to the COM object
 * through a vtable slot, so members must stay in declaration order. Because no member uses
 * PreserveSig, a failing HRESULT is thrown as an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	/// <summary>
	/// ComImport with InterfaceIsIUnknown makes this an early-bound vtable interface, so the DispId
	/// attributes below are metadata only and do not route these calls.
	/// </summary>
	[ComImport]
	[Guid("2866E6B0-C00B-11D0-802B-0000F8037368")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEditor
	{
		/// <summary>
		/// Each getter and setter takes its own slot, and MarshalAs Interface wraps the returned
		/// pointer in a runtime callable wrapper.
		/// </summary>
		[DispId(1610678272)]
		IApplication Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// ComAliasName only records the type library alias, so the enum crosses as its underlying
		/// integer.
		/// </summary>
		[DispId(1610678273)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriEditState")]
		esriEditState EditState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriEditState")]
			get;
		}

		[DispId(1610678274)]
		IMap Map
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678275)]
		IScreenDisplay Display
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678276)]
		IWorkspace EditWorkspace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678277)]
		IWorkspace ScratchWorkspace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// These methods only forward to the COM object; nothing on the managed side tracks whether
		/// editing or an operation has begun.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StartEditing([MarshalAs(UnmanagedType.Interface)] IWorkspace Workspace);

		/// <summary>
		/// The bool crosses as a VARIANT_BOOL, which is the default for bool in COM interop, and
		/// the other bool parameters and results here cross the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StopEditing([In] bool saveChanges);

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool HasEdits();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void StartOperation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AbortOperation();

		/// <summary>
		/// For the call, the marshaler copies menuText into a BSTR that it allocates and frees
		/// afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void StopOperation([In][MarshalAs(UnmanagedType.BStr)] string menuText);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void UndoOperation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RedoOperation();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void EnableUndoRedo([In] bool Enabled);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DelayEvents([In] bool delay);

		[DispId(1610678288)]
		IEnumFeature EditSelection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678289)]
		int SelectionCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IExtension FindExtension([In][MarshalAs(UnmanagedType.Interface)] IUID extensionID);

		[DispId(1610678291)]
		int TaskCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// IndexerName keeps the underlying property named Task, so C# callers write editor[i];
		/// Index gets no range check on the managed side.
		/// </summary>
		[IndexerName("Task")]
		[DispId(1610678292)]
		IEditTask this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The getter and the setter take two consecutive slots, with the getter first.
		/// </summary>
		[DispId(1610678293)]
		IEditTask CurrentTask
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IGeometry CreateSearchShape([In][MarshalAs(UnmanagedType.Interface)] IPoint Point);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumFeature SearchSelection([In][MarshalAs(UnmanagedType.Interface)] IPoint Point);

		/// <summary>
		/// The ComAliasName marks hDC as an OLE_HANDLE, and it is passed as a 32-bit int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InvertAgent([In][MarshalAs(UnmanagedType.Interface)] IPoint loc, [In][ComAliasName("stdole.OLE_HANDLE")] int hDC);

		[DispId(1610678298)]
		IAnchorPoint SelectionAnchor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678299)]
		IPoint Location
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
