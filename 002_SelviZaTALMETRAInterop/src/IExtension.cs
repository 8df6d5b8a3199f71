/*
 * Imports an automation-compatible interface that exposes a read-only BSTR Name plus Startup and
 * Shutdown calls, with failing HRESULTs surfacing as COMException.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[Guid("7F657EC9-DBF1-11D2-9F2F-00C04F6BC69E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IExtension {
		[DispId(1610678272)]
		string Name {
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// [In] with ref limits marshaling to the inbound direction, so the object goes across as a
		/// VARIANT pointer and anything the callee writes is not copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Startup([In] [MarshalAs(UnmanagedType.Struct)] ref object initializationData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Shutdown();
	}
}
