/*
 * Declares a write-only IPostEditorCmd property, the same shape as ISelectNeighborCmd.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	[Guid("2FE2858E-E7B1-4928-A37A-341BDF557CC8")]
	public interface ITogglePostEditModeCmd
	{
		IPostEditorCmd PostEditorCmd { set; }
	}
}
