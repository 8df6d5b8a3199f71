/*
 * Moves breaklines between the terrain model and a file through a breakline processor from the
 * interop library. OnClick starts the processor with Path and Importing. On import it feeds the
 * processor the model once per breakline the processor counts, inside an edit and with throttled
 * progress; on export it hands the processor to the model to walk the selected or all breaklines.
 * Either way it then ends the progress, ends the processor and asks it to report errors. Path,
 * Importing, OnlySelected, Prog and EditSettings are set from outside and read only in OnClick.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	/// <summary>
	/// Summary description for BreaklineImpExpCmd.
	/// </summary>
	/// Need a unique Iterface identifier for each Class identifier.
	[System.Runtime.InteropServices.Guid("2D2FFF79-6358-491f-8D78-EE04D47A7C05")]
		public class BreaklineImpExpCmd : TECmdBase,
											SelviZa.TALMETRA.Interop.ILGGMCommand,
											TEDialogs.IBreaklineImpExpCmd,
											TEDialogs.IImportExportCmd
	{
		protected string						m_Path;
		protected bool							m_OnlySelected;
		protected bool							m_Importing;
		protected NORTEZA.Progress.IProgressCallback	m_Prog;
		protected TerrainEditorSettings.Interop.IEditSettings m_EditSettings;

		public BreaklineImpExpCmd()
		{
			m_OnlySelected = false;
			m_Importing = false;
		}

		//--------------- TECmdBase Cmd-Interface ---------------
		public override string Caption	
		{
			get {return("Import/Export Breaklines");}
		}
		public override string Name		
		{
			get {return("BreaklineImportExport");}
		}
		// ILGGMCommand Category must be "Hidden" since it is not a toolbar button...
		
		public override string Category	
		{
			get { return "Hidden";}
		}
		public override void OnClick(string bstrToken)
		{
			TALMETRA.Interop.ITerrainProcessing terrainModel = Model as TALMETRA.Interop.ITerrainProcessing;
			if( terrainModel == null )
				return;
			VPlex.UpdateDisplay();
			// One object serves both roles: as the processor it is passed to the model or to
			// ProcessBreakline, and as the import/export interface it owns Start, Count, the
			// densify and delete settings and End.
			TALMETRA.Interop.ITerrainBreaklineProcessor processor = new TALMETRA.Interop.BreaklineImpExpProcClass();
			TALMETRA.Interop.IBreaklineImpExpProc iProc = processor as TALMETRA.Interop.IBreaklineImpExpProc;
			iProc.Start(Path, Importing);
			m_Prog.Begin();
			if( Importing ) 
			{
				TALMETRA.Interop.IEdit iedit = Model as TALMETRA.Interop.IEdit;
				if( iedit != null)
					iedit.BeginEdit("Importing Breaklines");
				// Densify spacing and delete buffer distance are written only when the matching
				// setting is on; with no settings object, neither is touched.
				if( m_EditSettings != null )
				{
					if( m_EditSettings.DensifyBreaklines)
					{
						iProc.DensifySpacing = (m_EditSettings.DensifyMaxVertexSpacing );
					}

					if(m_EditSettings.DeleteAdjacentVertices)
					{
						iProc.DeleteBufferDistance = m_EditSettings.DeleteAdjBufferDistance;
					}
				}
				
				int numblines = iProc.Count;
				int curIndex = 0;
				int blDisplayStep = 1;

				// The step sets how often progress is shown. With 800 breaklines stepSize is 7, so
				// text and bar update at 7, 14, ..., 798 and at 800; with 100 or fewer they update
				// on every breakline.
				int stepSize = 1;
				if(numblines > 2500) // very heavy imports 
				{
					stepSize = 27;
				}
				else if(numblines > 1500) // heavy imports
				{
					stepSize = 17;
				}
				else if(numblines > 500) // pretty heavy imports
				{
					stepSize = 7;
				}
				else if(numblines > 100) // average imports
				{
					stepSize = 3;
				}
				// Don't need to update progress bar every time...
				m_Prog.SetRange(curIndex, numblines);
				while( curIndex != numblines )
				{
					curIndex++;
					// blDisplayStep counts from 1 up to stepSize and resets after each update, and
					// the last breakline always forces one. An abort is seen only at an update;
					// the break skips that breakline but still reaches EndEdit, End and
					// CheckAndReportError.
					if((blDisplayStep == stepSize) || (curIndex == numblines)) 
					{
						blDisplayStep = 1;
						m_Prog.SetText(String.Format("Processing Breakline {0} of {1}.", curIndex, numblines));
						m_Prog.StepTo(curIndex);
						if(m_Prog.IsAborting) 
							break;
					} else {
						blDisplayStep++;
					}
					// No index is passed, so which breakline is read next is left to the
					// processor.
					processor.ProcessBreakline(Model,null);
				}
				if( iedit != null )
					iedit.EndEdit();
			}
			else
			{
				if( m_OnlySelected )
					terrainModel.ProcessSelectedBreaklines(processor);
				else
					terrainModel.ProcessAllBreaklines(processor);
			} 
			m_Prog.End();
			iProc.End();
			iProc.CheckAndReportError();
			VPlex.UpdateDisplay();
		}

		//---------------- IBreaklineImpExpCmd ------------------
		public string Path		
		{
			set { m_Path = value;}
			get { return m_Path;}
		}
		public string Format
		{
			// Format always reports "Shape" and any value written is discarded.
			set { }
			get { return "Shape";}
		}

		public bool OnlySelected
		{
			set { m_OnlySelected = value;}
			get { return m_OnlySelected;}
		}

		public bool Importing
		{
			set { m_Importing = value;}
			get { return m_Importing;}
		}
		public NORTEZA.Progress.IProgressCallback Prog
		{
			set {m_Prog = value;}
		}
		public TerrainEditorSettings.Interop.IEditSettings EditSettings
		{
			set {m_EditSettings = value;}
			get { return m_EditSettings;}
		}
	}
}
