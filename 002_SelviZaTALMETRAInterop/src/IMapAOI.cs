/*
 * Represents a native area of interest: a point test, a rectangular extent that can be read and
 * replaced, and a raster map model reached through two separate one-way properties. Unlike most
 * neighbouring interfaces, it carries no FOleAutomation flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("8EEF4B4D-7CBA-430F-A3BF-7EE51A4D2F0F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMapAOI
	{
		/// <summary>
		/// The bool result is taken from the native [out, retval] slot and marshaled as
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsInteresting([In][MarshalAs(UnmanagedType.Interface)] IPnt pPtX);

		[DispId(1610678273)]
		IRect Extent
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678275)]
		IRasterMapModel get_MapModel
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678276)]
		IRasterMapModel put_MapModel
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}
}
