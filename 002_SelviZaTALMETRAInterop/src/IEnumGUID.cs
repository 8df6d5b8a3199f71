/*
 * Declares a COM enumerator of GUIDs with Next, Skip, Reset and Clone, called through vtable slots
 * in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("0002E000-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumGUID
	{
		/// <summary>
		/// celt is the count requested, rgelt is a single Guid out parameter, and pceltFetched
		/// receives how many were returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next([In] uint celt, out Guid rgelt, out uint pceltFetched);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] uint celt);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumGUID ppEnum);
	}
}
