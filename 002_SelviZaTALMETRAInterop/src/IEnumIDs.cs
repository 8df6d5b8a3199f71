/*
 * Declares a COM enumerator of integer IDs with Next and Reset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("7D84B001-1521-11D2-89ED-006097AFF44E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumIDs
	{
		/// <summary>
		/// Next returns a plain int directly, with no interface wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
