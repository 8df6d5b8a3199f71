/*
 * Imports a configuration interface: ProductName and Description are read-only BSTR properties,
 * and State can be both read and written.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComImport]
	[Guid("12A4C258-CC9D-4CA7-9F29-79DED88DD45F")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IExtensionConfig {
		[DispId(1610678272)]
		string ProductName {
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610678273)]
		string Description {
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// ComAliasName keeps the native typedef name for the enum. The getter and then the setter
		/// occupy consecutive vtable slots, and the setter's value is marshaled inbound only.
		/// </summary>
		[DispId(1610678274)]
		[ComAliasName("SelviZa.TALMETRA.Interop.esriExtensionState")]
		esriExtensionState State {
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("SelviZa.TALMETRA.Interop.esriExtensionState")]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: ComAliasName("SelviZa.TALMETRA.Interop.esriExtensionState")]
			set;
		}
	}
}
