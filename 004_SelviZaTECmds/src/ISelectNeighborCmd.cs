/*
 * Declares one write-only property through which an IPostEditorCmd is handed in.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	[Guid("AB84A267-1596-4605-90A2-ADACA2536CC6")]
		public interface ISelectNeighborCmd
	{
		IPostEditorCmd PostEditorCmd { set; }
	}
}
