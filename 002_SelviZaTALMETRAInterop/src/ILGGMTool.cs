/*
 * Declares a COM tool that the host feeds with pointer, keyboard and context-menu input. Each of
 * these calls reports through bDone whether the tool handled the input. Coordinates arrive as
 * three doubles, and CoordinateType gives the LGGMToolCoordinateType they belong to. EventsStart,
 * which takes a token string, and EventsEnd form a start and end pair, and Refresh takes no
 * arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("4958E49A-E70B-49E7-A92C-1E1708A8ACA0")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComImport]
	public interface ILGGMTool
	{
		[DispId(1)]
		LGGMToolCoordinateType CoordinateType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(2)]
		[ComAliasName("stdole.OLE_HANDLE")]
		int Cursor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_HANDLE")] get; }

		/// <summary>
		/// bDone is returned by the COM object as an out value, so the caller must supply a
		/// variable to receive it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnContextMenu([In] double dblX, [In] double dblY, [In] double dblZ, out bool bDone);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnKeyDown([In] int lKeyCode, [In] int lShift, out bool bDone);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnKeyUp([In] int lKeyCode, [In] int lShift, out bool bDone);

		/// <summary>
		/// OnMouseDown and OnMouseUp take a tag and a command string, both marshalled as BSTRs,
		/// ahead of the coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnMouseDown([MarshalAs(UnmanagedType.BStr)][In] string bstrTag, [MarshalAs(UnmanagedType.BStr)][In] string bstrCmdString, [In] double dblX, [In] double dblY, [In] double dblZ, out bool bDone);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnMouseMove([In] double dblX, [In] double dblY, [In] double dblZ, out bool bDone);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnMouseUp([MarshalAs(UnmanagedType.BStr)][In] string Tag, [MarshalAs(UnmanagedType.BStr)][In] string bstrCmdString, [In] double dblX, [In] double dblY, [In] double dblZ, out bool bDone);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Refresh();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void EventsStart([MarshalAs(UnmanagedType.BStr)][In] string bstrToken);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void EventsEnd();
	}
}
