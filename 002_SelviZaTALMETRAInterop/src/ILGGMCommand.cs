/*
 * Declares the managed view of a COM command object that a host can query for display and help
 * data and invoke through OnClick. The runtime implements every member as a call into the COM
 * object, so the interface holds no state and each read fetches the value again. Because the
 * interface is dual, the order of declaration fixes the vtable slots, and reordering members would
 * send calls to the wrong method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComImport]
	[Guid("2FA58EBF-30CF-4375-B5A2-E0E0A6762128")]
	public interface ILGGMCommand
	{
		/// <summary>
		/// Bitmap comes back as a handle held in a 32-bit int, not as a managed image object.
		/// </summary>
		[DispId(1)]
		[ComAliasName("stdole.OLE_HANDLE")]
		int Bitmap { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_HANDLE")] get; }

		[DispId(2)]
		string Caption { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(3)]
		string Category { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(4)]
		bool Checked { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(5)]
		bool Enabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(6)]
		int HelpContextID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		[DispId(7)]
		string HelpFile { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(8)]
		string Message { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(9)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(10)]
		int Frequency { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

		/// <summary>
		/// OnClick, unlike the other members, carries no DispId; it keeps its vtable slot between
		/// Frequency and Tooltip by its place in the declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void OnClick([MarshalAs(UnmanagedType.BStr)][In] string bstrToken);

		[DispId(12)]
		string Tooltip { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}
}
