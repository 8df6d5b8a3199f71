/*
 * COM interfaces for an area selection tool. The first carries selection settings, terrain model,
 * viewplex, an MBR tolerance and DTMClosed. The second is an IUnknown event interface that raises
 * NewGeometry with a 3D polygon.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;	
	
	[Guid("63ACE717-AE2F-42ff-9375-92F58AC8BCB7")]
	public interface IAreaSelectTool
	{	
		SelviZa.TerrainEditorSettings.Interop.ISelectionSettings Settings 
		{
  			get; set;
		}
		SelviZa.TALMETRA.Interop.ITerrainModel Model 
		{
			get; set;
		}
		SelviZa.ViewPlexLib.IViewPlex VPlex 
		{
			get; set;
		}
		int MBRTolerance 
		{
			get; set;
		}

		void DTMClosed();
	}

	[Guid("51937e1e-93f0-473f-bc61-61647fb162f9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAreaSelectToolEvents
	{
		[DispId(1)]
		void NewGeometry(SelviZa.TALMETRA.Interop.IPolygon3D geom);
	}
}
