/*
 * Declares rendering and selection settings, a terrain model and a view as read-write properties,
 * the same set that IToggleBreaklinesLayerCmd declares.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("0EA96246-5651-418f-BB28-47D29D7C8E75")]
	public interface ITogglePointsLayerCmd
	{
		IRenderingSettings	RenderingSettings	{ get; set; }
		ISelectionSettings	SelectionSettings	{ get; set; }
		ITerrainModel		Model				{ get; set; }
		IViewPlex			VPlex				{ get; set; }
	}
}
