/*
 * Declares a COM enumerator of rules with Next and Reset. Next returns one interface wrapper per
 * call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("76F9849E-84C3-11D2-AB61-000000000000")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumRule
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRule Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
