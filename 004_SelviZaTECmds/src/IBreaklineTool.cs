/*
 * COM interface through which a host gives BreaklineTool its selection and edit settings, terrain
 * model, dataset and viewplex. It also exposes DTMClosed, which BreaklineTool handles by ending
 * the tool.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	
	[Guid("1363127B-7770-4623-9BD5-CD533EA51EA9")]
	public interface IBreaklineTool
	{	
		SelviZa.TerrainEditorSettings.Interop.ISelectionSettings SelectionSettings
		{
  			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.IEditSettings EditSettings
		{
  			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainDataset Dataset 
		{
			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex VPlex 
		{
			get; set;
		}

		void DTMClosed();
	}
}
