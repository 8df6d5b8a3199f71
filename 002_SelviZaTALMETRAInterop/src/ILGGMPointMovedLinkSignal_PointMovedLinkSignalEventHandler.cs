/*
 * Managed handler signature that receives a PointMgr passed as a COM interface pointer.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComVisible(false)]
	public delegate void ILGGMPointMovedLinkSignal_PointMovedLinkSignalEventHandler([MarshalAs(UnmanagedType.Interface)][In] PointMgr pnt);
}
