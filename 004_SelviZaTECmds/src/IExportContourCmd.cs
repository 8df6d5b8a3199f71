/*
 * COM interface with a readable and writable terrain model plus write-only edit control and
 * rendering settings properties.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	
	[Guid("44B472F3-7DDC-4be9-BE4D-AFF535F76295")]
	public interface IExportContourCmd
	{	
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.TEDialogs.ITEEditCtrl TEEditCtrl 
		{
			set;
		}
		SelviZa.TerrainEditorSettings.Interop.IRenderingSettings RenderingSettings 
		{
  			set;
		}

	}
}
