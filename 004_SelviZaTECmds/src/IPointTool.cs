/*
 * Declares, under a fixed interop GUID, four read-write properties: a terrain model, selection
 * settings, edit settings and a view.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("4C1F3991-1CE0-4390-9AEC-11FD7D8577BA")]
	public interface IPointTool
	{
		ITerrainModel Model { get; set; }
		ISelectionSettings SelectionSettings { get; set; }
		IEditSettings EditSettings { get; set; }
		SelviZa.ViewPlexLib.IViewPlex VPlex { get; set; }
	}
}
