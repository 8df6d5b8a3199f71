/*
 * Declares a COM enumerator of areas of interest with Next and Reset. Each Next call returns one
 * wrapped interface, and a failing HRESULT becomes an exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("FD98BF2C-5B94-4EE0-965F-B6743820A321")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumAreaOfInterest
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAreaOfInterest Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
