/*
 * Declares edit settings, a terrain model, a view and a read-write double named ElevationBias,
 * under a fixed interop GUID.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("F118EB74-26C8-47c9-9B6F-95EEFB8C7649")]
	public interface ITerrainFollowCmd
	{
		IEditSettings	EditSettings			{ get; set; }
		ITerrainModel	Model					{ get; set; }
		IViewPlex		VPlex					{ get; set; }
		double			ElevationBias			{ get; set; }
	}
}
