/*
 * Delegate whose parameters mirror eventOccured one for one; ComVisible(false) keeps it out of
 * COM-exposed type information.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop {
	[ComVisible(false)]
	public delegate void IEventManagerEvents_eventOccuredEventHandler([In] [MarshalAs(UnmanagedType.Interface)] ICommandEvent pEvent, [In] bool bHasXYZ, [In] double dblX, [In] double dblY, [In] double dblZ);
}
