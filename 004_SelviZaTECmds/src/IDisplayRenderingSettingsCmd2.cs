/*
 * COM interface holding rendering settings, a viewplex and a terrain model, all three readable and
 * writable.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	

	[Guid("59633C2C-4401-42a1-8C0F-9B369F5C36F5")]
	public interface IDisplayRenderingSettingsCmd2
	{	
		SelviZa.TerrainEditorSettings.Interop.IRenderingSettings Settings 
		{
  			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex VPlex 
		{
			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainModel TerrainModel 
		{
			get; set;
		}

	}
}
