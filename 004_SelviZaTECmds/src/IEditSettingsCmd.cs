/*
 * COM interface holding a terrain model and edit settings, both read-write properties.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	
	[Guid("EEC8BF87-BE67-471a-9CD8-85EB00F67172")]
	public interface IEditSettingsCmd
	{	
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.IEditSettings Settings
		{
	  		get; set;
		}

	}
}
