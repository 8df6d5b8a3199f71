/*
 * COM interface holding a terrain model, edit settings and a terrain dataset, all three readable
 * and writable properties.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	using SelviZa.LansaVel; // MathLib

	[Guid("3D085D88-C8FD-4158-8E3E-295A49E3919C")]
	public interface IEditSettingsCmd2
	{	
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.TerrainEditorSettings.Interop.IEditSettings Settings 
		{
  			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainDataset Dataset 
		{
			get; set;
		}

	}
}
