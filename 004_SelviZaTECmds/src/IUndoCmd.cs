/*
 * Declares an IEditUndo object and a view as read-write properties, mirroring IRedoCmd.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("64A05AD1-C3FA-4af3-8268-F0901799AF59")]
	public interface IUndoCmd
	{
		IEditUndo EditUndo { get; set; }
		IViewPlex VPlex { get; set; }
	}
}
