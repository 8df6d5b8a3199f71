/*
 * Declares a COM enumerator of raster bands with Next and Reset. Next returns one interface
 * wrapper per call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("4C0B7FF1-A8E4-11D4-814E-005004AD30A6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumRasterBand2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRasterBand2 Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
