/*
 * Declares selection settings, a terrain model and a view as read-write properties, under its own
 * interop GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("8AB84EF0-2464-47e3-A847-9B1053D64885")]
	public interface ISelectTool
	{
		ISelectionSettings Settings { get; set; }
		ITerrainModel Model         { get; set; }
		IViewPlex VPlex				{ get; set; }
	}
}
