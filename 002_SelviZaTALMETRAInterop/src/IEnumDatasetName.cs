/*
 * Declares a COM enumerator of dataset names with Next and Reset. Next returns one interface
 * wrapper per call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("89E75919-C287-11D1-AA77-00C04FA33A15")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumDatasetName
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDatasetName Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
