/*
 * Declares a COM enumerator of elements with Next and Reset. Next returns one interface wrapper
 * per call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("DD94D769-836D-11D0-87EC-080009EC732A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumElement
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IElement Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
