/*
 * Declares a terrain selection, selection settings and a view; its view property is named ViewPlex
 * where the sibling interfaces use VPlex.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;

namespace SelviZa.TECmds
{
	[Guid("7B8682E6-7B78-418d-A9F6-F9AC7A7FFFA1")]
	public interface ISelectAllCmd
	{
		ITerrainSelection	TerrainSelection    { get; set; }
		ISelectionSettings	Settings			{ get; set; }
		IViewPlex			ViewPlex			{ get; set; }
	}
}
