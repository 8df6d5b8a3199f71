/*
 * Declares a COM enumerator of rasters with Next and Reset. Next returns one interface wrapper per
 * call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("3945E393-0C70-4E59-B450-A7482CE5B6C6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumRaster
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRaster Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
