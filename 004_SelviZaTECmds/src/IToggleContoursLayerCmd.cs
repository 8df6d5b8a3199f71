/*
 * Declares rendering settings, a terrain model and a view; IToggleMeshLayerCmd has the same three
 * members under another GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("BEC1B2AE-9B74-47e9-A75A-F590E8159DB4")]
	public interface IToggleContoursLayerCmd
	{
		IRenderingSettings	RenderingSettings	{ get; set; }
		ITerrainModel		Model				{ get; set; }
		IViewPlex			VPlex				{ get; set; }
	}
}
