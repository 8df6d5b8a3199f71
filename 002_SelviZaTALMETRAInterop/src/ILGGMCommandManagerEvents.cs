/*
 * Declares callbacks around two kinds of change on a command manager: switching the current tool
 * and executing a command. Each callback receives the LGGMCommandManager and the ILGGMTool or
 * ILGGMCommand concerned, as COM interface pointers. When these callbacks fire, and in what order,
 * is decided by the COM object that raises them, not by this declaration.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("03B327DB-273A-4800-BC0D-BFB90BF40659")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComImport]
	public interface ILGGMCommandManagerEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void BeforeCurrentToolChange([MarshalAs(UnmanagedType.Interface)][In] LGGMCommandManager cm, [MarshalAs(UnmanagedType.Interface)][In] ILGGMTool CurrentTool);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AfterCurrentToolChange([MarshalAs(UnmanagedType.Interface)][In] LGGMCommandManager cm, [MarshalAs(UnmanagedType.Interface)][In] ILGGMTool CurrentTool);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void BeforeCommandExecute([MarshalAs(UnmanagedType.Interface)][In] LGGMCommandManager cm, [MarshalAs(UnmanagedType.Interface)][In] ILGGMCommand cmd);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AfterCommandExecute([MarshalAs(UnmanagedType.Interface)][In] LGGMCommandManager cm, [MarshalAs(UnmanagedType.Interface)][In] ILGGMCommand cmd);
	}
}
