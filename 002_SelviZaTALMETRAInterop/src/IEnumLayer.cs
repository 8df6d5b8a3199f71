/*
 * Declares a COM enumerator of layers with Next and Reset. Next returns one interface wrapper per
 * call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("95D967B0-4EEA-11D0-98BE-00805F7CED21")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumLayer
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ILayer Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
