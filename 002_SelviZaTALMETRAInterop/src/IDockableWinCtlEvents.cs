/*
 * Declares the IUnknown-based callback pair that receives a DockableWinCtl and integer X and Y.
 * OnDrag must stay before OnDrop.
 */
namespace SelviZa.TALMETRA.Interop
{
	using System.Runtime.InteropServices;
	
	
	[ComImport()]
	[GuidAttribute("0AD8C8B2-B184-4334-9513-3407C8CDB933")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDockableWinCtlEvents
	{
		void OnDrag([In()] [MarshalAs(UnmanagedType.Interface)] DockableWinCtl pDock, [In()] int lX, [In()] int lY);
		
		void OnDrop([In()] [MarshalAs(UnmanagedType.Interface)] DockableWinCtl pDock, [In()] int lX, [In()] int lY);
	}
}
