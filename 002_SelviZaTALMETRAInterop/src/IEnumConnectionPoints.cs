/*
 * Declares a COM enumerator over connection points with RemoteNext, Skip, Reset and Clone, called
 * through vtable slots in the order shown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("B196B285-BAB4-101A-B69C-00AA00341D07")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumConnectionPoints
	{
		/// <summary>
		/// cConnections is the count requested, pcFetched receives how many were returned, and ppCP
		/// is a single interface out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoteNext([In] uint cConnections, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP, out uint pcFetched);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] uint cConnections);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
	}
}
