/*
 * Declares an IUnknown-based COM interface with two read-write settings: an output workspace and
 * an output spatial reference. Both are passed across COM as interface pointers, and each setter
 * marks its value as in-only, so nothing is copied back to the caller.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using stdole;
namespace SelviZa.TALMETRA.Interop
{
	[ComImport]
	[Guid("3297E9C8-93A1-11D2-9F33-00C04F8ED1D7")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGeoAnalysisEnvironment
	{
		[DispId(1610678272)]
		IWorkspace OutWorkspace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678274)]
		ISpatialReference OutSpatialReference
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}
}
