/*
 * Fixed-GUID interface for a control that collects operator commands and tracks the selected one
 * and the apply state. It is also told of new selection polygons and of DTM load and close.
 * DatasetIsGridded, ApplyState and HasSelection are write-only: the control is told these but
 * cannot be asked.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
namespace SelviZa.TEDialogs
{
	[Guid("B73B9DFA-CE7C-4324-AB17-9D0464BA71F9")]
	public interface ITEAreaOperatorCtrl
	{
		ILGGMCommandManager CommandManager {
			get; set;
		}

		ILGGMCommand Apply {
			get; set;
		}

		bool DatasetIsGridded {
			set;
		}

		bool ApplyState {
			set;
		}

		bool ApplyEnabled {
			get;set;
		}

		bool HasSelection {
			set;
		}

		void AddTerrainOperatorCmd(ILGGMCommand OperatorCmd);

		void InitTerrainOperators(ITerrainModel modl);

		ILGGMCommand SelectedOperatorCmd {
			get;set;
		}

		void NewSelectionGeometry(IPolygon3D poly);
				
		void DTMLoaded();
		void DTMClosed();
	}
}
