/*
 * Declares a COM enumerator of features with Next and Reset. Next returns one interface wrapper
 * per call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("E373DB08-56FF-11D1-AE55-0000F80372B4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumFeature
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IFeature Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
