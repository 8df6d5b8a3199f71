/*
 * Declares one read-write boolean named isRef; none of the toggle interfaces beside it inherit it.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	[Guid("0937531F-D38E-421e-87C9-A5049DE21247")]
	public interface IToggleLayerCmdBase
	{
		bool		isRef		{ get; set; }
	}
}
