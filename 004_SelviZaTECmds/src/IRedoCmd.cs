/*
 * Declares an IEditUndo object and a view as read-write properties; IUndoCmd has the same two
 * members under another GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("800E4BB3-926E-4cf5-B1B3-A9C7FE7FAB50")]
	public interface IRedoCmd
	{
		IEditUndo EditUndo { get; set; }
		IViewPlex VPlex { get; set; }
	}
}
