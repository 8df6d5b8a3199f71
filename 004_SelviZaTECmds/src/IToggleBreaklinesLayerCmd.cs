/*
 * Declares rendering and selection settings, a terrain model and a view; it matches
 * ITogglePointsLayerCmd member for member but has a different GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("038857DF-CAA4-4962-ACE0-D10CB3376F9B")]
	public interface IToggleBreaklinesLayerCmd
	{
		IRenderingSettings	RenderingSettings	{ get; set; }
		ISelectionSettings	SelectionSettings	{ get; set; }
		ITerrainModel		Model				{ get; set; }
		IViewPlex			VPlex				{ get; set; }
	}
}
