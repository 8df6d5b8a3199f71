/*
 * COM interface supplying a terrain selection, selection settings and a viewplex, all as
 * read-write properties.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	using SelviZa.LansaVel;

	[Guid("DBF01ED8-CB84-4ac5-8039-B9CF74565929")]
	public interface IFlipSelectionCmd
	{	
		SelviZa.TALMETRA.Interop.ITerrainSelection TerrainSelection 
		{
			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.ISelectionSettings Settings 
		{
  			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex ViewPlex 
		{
			get; set;
		}

	}
}
