/*
 * Declares a COM enumerator of intersections, where each result pairs a distance with a point.
 * Items are read singly through Next or as a batch through QueryNext, and Clone and Reset are also
 * provided.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("0CD38CBB-1C89-11D4-9F5C-00C04F6BDF0D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumIntersection
	{
		/// <summary>
		/// The distance and the point both come back through out parameters, since the method
		/// returns void.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next(out double Distance, [MarshalAs(UnmanagedType.Interface)] out IPoint Point);

		/// <summary>
		/// numWanted is the count requested and numGotten receives how many were returned, while
		/// distances and Points are ref, so values pass both in and out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void QueryNext(int numWanted, out int numGotten, ref double distances, [MarshalAs(UnmanagedType.Interface)] ref IPoint Points);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEnumIntersection Clone();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
