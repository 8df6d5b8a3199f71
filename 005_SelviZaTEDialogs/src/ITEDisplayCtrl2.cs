/*
 * Fixed-GUID interface that repeats every member of ITEDisplayCtrl and adds image and reference
 * toggle commands plus a ReferenceModel property. It does not inherit from ITEDisplayCtrl, so a
 * class serving callers of both must list both interfaces, and COM callers reach each through its
 * own interface ID.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("2186B975-933B-4937-8E68-8BBB0F8024F6")]
	public interface ITEDisplayCtrl2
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

		/// <summary>
		/// The four Ref toggles mirror the four live toggles above, one for each display kind.
		/// </summary>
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

		/// <summary>
		/// A second terrain model held beside ActiveModel.
		/// </summary>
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
	}
}
