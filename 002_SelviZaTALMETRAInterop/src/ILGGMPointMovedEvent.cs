/*
 * Declares a dispatchable callback that reports a point's X, Y and Z coordinates as doubles,
 * together with an adjusted flag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SelviZa.TALMETRA.Interop
{
	[Guid("1D41A540-A5F7-4703-AB83-B9DEA72072AE")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ILGGMPointMovedEvent
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void PointMovedEvent([In] double X, [In] double Y, [In] double Z, [In] bool adjusted);
	}
}
