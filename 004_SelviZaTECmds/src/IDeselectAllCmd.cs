/*
 * COM interface supplying a terrain selection, selection settings and a viewplex, all as
 * read-write properties.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	using SelviZa.LansaVel;

	[Guid("07B9BE78-D037-4d92-94A3-7F995D6DCCCB")]
	public interface IDeselectAllCmd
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
