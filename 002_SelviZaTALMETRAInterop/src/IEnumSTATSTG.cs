/*
 * Declares the standard COM enumerator over storage-element descriptions so managed code can call
 * an existing native object through its vtable. The methods must stay in this order, after the
 * three IUnknown slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[Guid("0000000D-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumSTATSTG {
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteNext([In] uint celt, out tagSTATSTG rgelt, out uint pceltFetched);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] uint celt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumSTATSTG ppEnum);
	}
}
