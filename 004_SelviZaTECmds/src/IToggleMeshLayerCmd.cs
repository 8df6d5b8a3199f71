/*
 * Declares rendering settings, a terrain model and a view as read-write properties;
 * IToggleContoursLayerCmd has the identical member set.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("A23A7E7B-2E70-4b63-872C-4EF4D116C1BF")]
	public interface IToggleMeshLayerCmd
	{
		IRenderingSettings	RenderingSettings	{ get; set; }
		ITerrainModel		Model				{ get; set; }
		IViewPlex			VPlex				{ get; set; }
	}
}
