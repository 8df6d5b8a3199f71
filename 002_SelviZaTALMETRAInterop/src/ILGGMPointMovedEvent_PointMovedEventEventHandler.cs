/*
 * Managed handler signature matching PointMovedEvent, hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
	[ComVisible(false)]
	public delegate void ILGGMPointMovedEvent_PointMovedEventEventHandler([In] double X, [In] double Y, [In] double Z, [In] bool adjusted);
}
