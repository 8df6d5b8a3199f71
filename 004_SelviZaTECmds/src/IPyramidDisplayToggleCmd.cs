/*
 * Declares a contract holding a menu item, a model, a reference model and a view, plus a
 * write-only Enable flag and two SetBudgeting overloads, one of which takes a model.
 */
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TECmds
{
	[Guid("96DF7D3D-6577-4e24-825F-9589A87D9F0D")]
	public interface IPyramidDisplayToggleCmd
	{
		IExternalMenuItem	MenuItem	{ get; set; }
		bool				 Enable		{ set; }
		void				SetBudgeting();
		void				SetBudgeting(ITerrainModel amodel);
		ITerrainModel		Model		{ get; set; }
		ITerrainModel		RefModel	{ get; set; }
		IViewPlex			VPlex		{ get; set; }
	}
}
