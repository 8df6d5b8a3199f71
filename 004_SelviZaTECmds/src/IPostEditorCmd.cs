/*
 * Declares a two-value edit mode and a command contract holding a model, dataset, view and mode,
 * with one method taking an integer offset pair and one taking none.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	/// <summary>
	/// SnapCursorToPost is 0 and SnapPostToCursor is 1 by declaration order, so reordering them
	/// changes the values passed across interop.
	/// </summary>
	public enum PostEditMode
	{
		SnapCursorToPost,
		SnapPostToCursor
	}

	[Guid("17A9B0EA-B88C-4993-B150-044E7F0C1C0E")]
	public interface IPostEditorCmd
	{
		ITerrainModel		Model		{ get; set; }
		ITerrainDataset		Dataset		{ get; set; }
		IViewPlex			VPlex		{ get; set; }
		PostEditMode		EditMode	{ get; set; }

		void SelectNeighbor(int dx, int dy);
		void CloseCurrentPost();
	}
}
