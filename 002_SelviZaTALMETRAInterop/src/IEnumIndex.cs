/*
 * Declares a COM enumerator of indexes with Next and Reset. Next returns one interface wrapper per
 * call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("23BD2B49-BF8B-11D2-AADD-00C04FA37849")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumIndex
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IIndex Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
