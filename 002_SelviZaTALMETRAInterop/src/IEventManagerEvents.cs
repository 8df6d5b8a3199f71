/*
 * Imports a callback interface through which an ICommandEvent arrives with three coordinates. The
 * coordinates are flagged by bHasXYZ, which is marshaled as a VARIANT_BOOL.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[Guid("D8806EA0-51E0-4770-9D40-647C8F119EE8")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEventManagerEvents {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void eventOccured([In] [MarshalAs(UnmanagedType.Interface)] ICommandEvent pEvent, [In] bool bHasXYZ, [In] double dblX, [In] double dblY, [In] double dblZ);
	}
}
