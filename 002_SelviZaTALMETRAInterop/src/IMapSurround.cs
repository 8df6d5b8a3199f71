/*
 * Describes a native element drawn with a map. It is tied to an IMap and carries a name and an
 * icon handle. It can report and adjust its bounds for a display, and it draws itself into given
 * bounds while taking a cancel tracker. Calls go through the COM vtable in declaration order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("FE3115E9-ED6C-11D0-8683-0000F8751720")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMapSurround
	{
		[DispId(1610678272)]
		IMap Map
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678274)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// ComAliasName keeps the OLE_HANDLE alias. The handle arrives as a plain 32-bit int, which
		/// callers should treat as a handle rather than a number.
		/// </summary>
		[DispId(1610678276)]
		[ComAliasName("stdole.OLE_HANDLE")]
		int Icon
		{
			[return: ComAliasName("stdole.OLE_HANDLE")]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryBounds([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In][MarshalAs(UnmanagedType.Interface)] IEnvelope oldBounds, [MarshalAs(UnmanagedType.Interface)] IEnvelope newBounds);

		/// <summary>
		/// The out bool Changed reports back whether the surround altered itself to fit the given
		/// bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FitToBounds([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In][MarshalAs(UnmanagedType.Interface)] IEnvelope Bounds, out bool Changed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DelayEvents([In] bool delay);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Draw([In][MarshalAs(UnmanagedType.Interface)] IDisplay Display, [In][MarshalAs(UnmanagedType.Interface)] ITrackCancel trackCancel, [In][MarshalAs(UnmanagedType.Interface)] IEnvelope Bounds);
	}
}
