/*
 * COM interface giving a delete tool its terrain model, dataset, selection settings and viewplex,
 * each readable and writable.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	using SelviZa.LansaVel; // MathLib

	[
		Guid("0CFDAD89-2D96-43f3-82EC-785FD5CCBA10")
	]
	public interface IDeleteTool
	{	
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainDataset Dataset 
		{
			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.ISelectionSettings Settings
		{
  			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex VPlex 
		{
			get; set;
		}

	}
}
