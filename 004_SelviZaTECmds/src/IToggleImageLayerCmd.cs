/*
 * Declares a single read-write view property, with no model or settings.
 */
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("3874F4D1-0BD5-4aaf-A16A-06F910F2886C")]
	public interface IToggleImageLayerCmd
	{
		IViewPlex	VPlex		{ get; set; }
	}
}
