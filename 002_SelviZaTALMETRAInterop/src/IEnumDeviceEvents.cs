/*
 * Declares a COM enumerator of device events. Reset is declared before Next, unlike the other
 * enumerators here, and reordering them would shift their vtable slots.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("7E92B866-97EB-4C03-A373-FBACF9E086A6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumDeviceEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDeviceEvent Next();
	}
}
