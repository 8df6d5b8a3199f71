/*
 * Imports an automation-compatible enumerator of Vector objects. Next returns its out-retval as
 * the method result, and any failing HRESULT surfaces as a COMException.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("32DECA1A-06CB-4F18-ACAF-676EE3DB1040")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumVector {
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Vector Next();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
	}
}
