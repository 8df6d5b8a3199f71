/*
 * Declares an event interface with one method that reports a rectangle by four doubles. With no
 * InterfaceType attribute it defaults to dual, and DispId 1 lets IDispatch event sources call it
 * by id.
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
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("12E7F40A-81E5-45A9-B7D9-82BB06D1AF04")]
	public interface IGraphicPipeEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void addGraphicsInsideMbr([In] double dblULX, [In] double dblULY, [In] double dblLRX, [In] double dblLRY);
	}
}
