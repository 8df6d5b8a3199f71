/*
 * Fixed-GUID interface with all ITEEditCtrl members plus a geomorphic tool command, a geomorphic
 * import command and an IEditSettings object, declared separately rather than derived.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("D09633C3-D1B5-4529-A374-7AA672ACCAC3")]
	public interface ITEEditCtrl2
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

		/// <summary>
		/// Inserted before Apply, so Apply and every later member sit one vtable slot further on
		/// than in ITEEditCtrl.
		/// </summary>
		ILGGMCommand GeomorphicTool 
		{
			get;set;
		}

		ILGGMCommand Apply 
		{
			get;set;
		}

		bool DatasetIsGridded 
		{
			set;
		}
		void AddTerrainOperatorCmd(ILGGMCommand OperatorCmd);

		void InitTerrainOperators(ITerrainModel modl);

		void NewSelectionGeometry(IPolygon3D poly);

		void DTMLoaded();
		void DTMClosed();

		/// <summary>
		/// Not the same as EditSettings above: that one is a command, this one is the IEditSettings
		/// object itself.
		/// </summary>
		IEditSettings TEEditSettings
		{
			get;set;
		}

		ILGGMCommand GeomorphicImpCmd
		{
			get;set;
		}

	}
}
