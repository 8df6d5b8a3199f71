/*
 * Declares a dual COM interface: callers can bind by vtable or through IDispatch using the
 * explicit DispIds 1 to 3. It holds a read-write point, a read-only time value returned as a
 * VARIANT, and a parameterless Recalc method.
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
	[Guid("2954AA95-FFF9-4043-A162-DF30E8664AF1")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDual)]
	public interface IGlobalOpResult
	{
		[DispId(1)]
		IPnt EvalRes
		{
			// The getter and setter repeat DispId 1, so late-bound callers reach both accessors
			// through the same id.
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(1)]
			[param: MarshalAs(UnmanagedType.Interface)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(2)]
		object TimeOfLastRecalc
		{
			[DispId(2)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Recalc();
	}
}
