/*
 * Declares the same four properties as IPointTool plus a fifth for a terrain dataset. It does not
 * inherit IPointTool, so each interface carries its own GUID and member set.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("CA1F69F6-B068-4803-A8D9-F4EC65ABA167")]
	public interface IPointTool2
	{
		ITerrainModel Model { get; set; }
		ISelectionSettings SelectionSettings { get; set; }
		IEditSettings EditSettings { get; set; }
		SelviZa.ViewPlexLib.IViewPlex VPlex { get; set; }
		ITerrainDataset Dataset { get; set; }
	}
}
