/*
 * Declares a COM enumerator of coordinate system transformations with Next and Reset. Next returns
 * one interface wrapper per call, through the vtable in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("234F2D92-A025-4A60-8A92-051E5EB1607D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumCSTransformation
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ICSTransformation Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
