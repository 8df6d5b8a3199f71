/*
 * COM interface pairing rendering settings with a viewplex, both read-write properties.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	
	[Guid("AC9C8BA7-A90B-460d-AE96-F5052AD8405D")]
	public interface IDisplayRenderingSettingsCmd
	{	
		SelviZa.TerrainEditorSettings.Interop.IRenderingSettings Settings
		{
  			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex VPlex 
		{
			get; set;
		}

	}
}
