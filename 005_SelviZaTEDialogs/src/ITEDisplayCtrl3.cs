/*
 * Fixed-GUID interface with the same members as ITEDisplayCtrl2 plus SaveSettings. It does not
 * derive from ITEDisplayCtrl2, so an implementer lists both to serve callers of either, and one
 * public member can satisfy both.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("3A1306FF-D5F5-475b-B706-B54459C55F6A")]
	public interface ITEDisplayCtrl3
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

		ILGGMCommand ToggleImages 
		{
			get;set;
		}

		ILGGMCommand ToggleRefPoints 
		{
			get;set;
		}

		ILGGMCommand ToggleRefMesh 
		{
			get;set;
		}

		ILGGMCommand ToggleRefBreaklines 
		{
			get;set;
		}

		ILGGMCommand ToggleRefContours 
		{
			get;set;
		}

		ILGGMCommand SaveCmd 
		{
			get;set;
		}

		bool ProcessBlockfile(string blockfile, string preferredDtm);
			
		IViewPlex VPlex 
		{
			get;set;
		}

		ITerrainModel ActiveModel 
		{
			get;set;
		}

		ITerrainModel ReferenceModel 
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

		/// <summary>
		/// SaveSettings takes no arguments and returns nothing, so anything it needs must already
		/// be held by the implementer, for example through the settings properties.
		/// </summary>
		void SaveSettings();
	}
}
