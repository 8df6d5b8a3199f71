/*
 * Fixed-GUID interface for a display control holding a command manager, display and save commands,
 * a view, the active terrain model and dataset, and three settings objects, all read-write.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("F8774407-098C-4ed8-91F4-8FF66B454C99")]
	public interface ITEDisplayCtrl
	{
		ILGGMCommandManager CommandManager 
		{
			get;set;
		}

		ILGGMCommand DisplayRenderingSettings 
		{
			get;set;
		}

		ILGGMCommand TogglePoints 
		{
			get;set;
		}

		ILGGMCommand ToggleMesh 
		{
			get;set;
		}

		ILGGMCommand ToggleBreaklines 
		{
			get;set;
		}

		ILGGMCommand ToggleContours 
		{
			get;set;
		}
		
		ILGGMCommand SaveCmd 
		{
			get;set;
		}

		/// <summary>
		/// Takes a block file and a preferred DTM name; the returned bool is the only outcome it
		/// reports.
		/// </summary>
		bool ProcessBlockfile(string blockfile, string preferredDtm);
			
		IViewPlex VPlex 
		{
			get;set;
		}

		ITerrainModel ActiveModel 
		{
			get;set;
		}

		ITerrainDataset ActiveDataset 
		{
			get;set;
		}

		IRenderingSettings RenderingSettings 
		{
			get;set;
		}

		ISelectionSettings SelectionSettings 
		{
			get;set;
		}

		IEditSettings EditSettings 
		{
			get;set;
		}
	}
}
