/*
 * Fixed-GUID interface with all members of ITEDisplayCtrl3 plus DTMBackupCmd, declared on its own
 * rather than by inheritance. DTMBackupCmd sits before ProcessBlockfile, so from that member on,
 * the COM vtable slots differ from ITEDisplayCtrl3.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("0680B45E-719B-4957-A7F0-2CCCD01F956A")]
	public interface ITEDisplayCtrl4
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

		/// <summary>
		/// Moving or inserting members here shifts every later slot, so clients built against this
		/// layout need the order kept.
		/// </summary>
		ILGGMCommand DTMBackupCmd
		{
			get; set;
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

		void SaveSettings();
	}
}
