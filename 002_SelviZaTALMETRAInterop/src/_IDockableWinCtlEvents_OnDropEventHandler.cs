/*
 * Delegate with the same parameters as OnDrop, hidden from COM by ComVisible(false).
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.InteropServices;
	
	
	[ComVisibleAttribute(false)]
	public delegate void IDockableWinCtlEvents_OnDropEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] DockableWinCtl pDock, [In()] int lX, [In()] int lY);
}
