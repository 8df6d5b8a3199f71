/*
 * Declares a COM enumerator that returns strings through Next and restarts through Reset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("670EFBFF-4E32-4079-AC7A-7825E892FD58")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumFactoryCode
	{
		/// <summary>
		/// The returned BSTR is copied into a managed string, and the marshaler then frees it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
