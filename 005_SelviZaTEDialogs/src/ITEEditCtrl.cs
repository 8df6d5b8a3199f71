/*
 * Fixed-GUID interface for an edit control holding a command manager and many read-write commands
 * for selection, undo, editing and tools. It also has calls to add and initialise terrain
 * operators, to take a new selection polygon, and to hear of DTM load and close.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("AE725A33-9DF6-451c-9276-81DC43C06510")]
	public interface ITEEditCtrl
	{
		ILGGMCommandManager CommandManager 
		{
			get;set;
		}

		ILGGMCommand SelectAll 
		{
			get;set;
		}

		ILGGMCommand DeselectAll 
		{
			get;set;
		}

		ILGGMCommand FlipAll 
		{
			get;set;
		}

		ILGGMCommand SelectionSettings 
		{
			get;set;
		}

		ILGGMCommand EditSettings 
		{
			get;set;
		}

		ILGGMCommand Undo 
		{
			get;set;
		}

		ILGGMCommand Redo 
		{
			get;set;
		}

		ILGGMCommand EditPoint 
		{
			get;set;
		}

		ILGGMCommand Delete 
		{
			get;set;
		}

		ILGGMCommand SelectCmd 
		{
			get;set;
		}

		ILGGMCommand TerrainFollowCmd 
		{
			get;set;
		}

		ILGGMCommand AreaSelectTool 
		{
			get;set;
		}

		ILGGMCommand BreaklineTool 
		{
			get;set;
		}

		ILGGMCommand Apply 
		{
			get;set;
		}

		/// <summary>
		/// Write-only: the control is told whether the dataset is gridded but cannot be asked.
		/// </summary>
		bool DatasetIsGridded 
		{
			set;
		}

		void AddTerrainOperatorCmd(ILGGMCommand OperatorCmd);

		void InitTerrainOperators(ITerrainModel modl);

		void NewSelectionGeometry(IPolygon3D poly);

		void DTMLoaded();
		void DTMClosed();
	}
}
