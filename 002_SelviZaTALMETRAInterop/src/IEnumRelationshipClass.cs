/*
 * Declares a COM enumerator of relationship classes with Next and Reset. Next returns one
 * interface wrapper per call, and failing HRESULTs are raised as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("22B00697-8895-11D2-8A0D-006097AFF44E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumRelationshipClass
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRelationshipClass Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
