/*
 * Asks the user to save edits when the terrain model raises its DTMBackupEvent, which the Model
 * setter subscribes to. OnClick is skipped while a breakline import is running or a prompt is
 * already open. Otherwise it suspends the mouse trapper and offers to save. If the user agrees, it
 * can first copy the current dataset to a file chosen in a save dialog, then runs the save command
 * through the ViewPlex command manager and clears the model's undo manager. The mouse trapper is
 * turned back on only if OnClick turned it off. ViewPlex, SaveCmd, BLImportCmd and Dataset are
 * injected before the event can fire.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	/// <summary>
	/// Summary description for DTMBackupCmd.
	/// </summary>
	/// Need a unique Iterface identifier for each Class identifier.
	[System.Runtime.InteropServices.Guid("370214AE-1C83-45b2-8E68-BD9E9D68DC9E")]
	public class DTMBackupCmd : TECmdBase, SelviZa.TALMETRA.Interop.ILGGMCommand, IDTMBackupCmd
	{
		/// <summary>
		/// Set while a prompt is in progress so a second call returns at once; the exits of OnClick
		/// clear it again.
		/// </summary>
		private bool bShowingWarning = false;
		private SelviZa.TALMETRA.Interop.ITerrainDataset pTerrainDataset;    
		private System.Windows.Forms.Cursor oldCursor;
		private SelviZa.ViewPlexLib.IViewPlex VVPlex;

		private SelviZa.TALMETRA.Interop.ILGGMCommand savecmd;
		private SelviZa.TALMETRA.Interop.ILGGMCommand blimportcmd;

		public override void OnClick(string token)  
		{
			if( bShowingWarning == true )
				return;
			bShowingWarning = true;

			if( Model == null )
			{
				bShowingWarning = false;
				return;
			}

			DialogResult result;
			bool activated = false;
			bool importingBLs = false;
			
			// BLImportCmd is read through the breakline import/export interface; while it reports
			// Importing no prompt is shown, so an import never stops for the save question.
			if( BLImportCmd != null )
				importingBLs = ((TEDialogs.IBreaklineImpExpCmd)BLImportCmd).Importing;

			if( importingBLs == false )
			{
				if( ViewPlex.MouseTrapper.isActivated == true )
				{
					ViewPlex.ToggleMouseTrapper();
					activated = true;
				}
				result = MessageBox.Show("You have reached the Undo/Redo limit for new edits;you must save edits before continuing. Do you want to save new edits to file now?\nYou may not be able to undo some of your new edits if you choose to continue without saving." ,
					"Terrain Editor",MessageBoxButtons.YesNo,
					System.Windows.Forms.MessageBoxIcon.Question,MessageBoxDefaultButton.Button2	);

				// The dataset's extension builds the dialog filter: an Extension of ".abc" gives
				// "DTM file(*.abc)|*.abc".
				string ext = ((TALMETRA.Interop.IFileSystemFormatData)pTerrainDataset).Extension;

				SaveFileDialog saveFileDialog = new SaveFileDialog();

				ext = "*" + ext;
				saveFileDialog.Filter = "DTM file(" + ext + ")|" + ext;

				if( result == DialogResult.Yes  )
				{
					DialogResult result2 = MessageBox.Show("Do you want to backup the dataset before saving new edits? "  ,
						"Terrain Editor",MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question,MessageBoxDefaultButton.Button2	);

					if( result2 == DialogResult.Yes  )
					{
						saveFileDialog.Title = "Backing up current DTM without edits";
						if( saveFileDialog.ShowDialog() == DialogResult.OK ) 
						{
							string newFilePath = saveFileDialog.FileName;
							if(newFilePath != null && newFilePath.Length > 0 )
							{ 
								// The copy is made before the save command runs, so the chosen
								// file holds the dataset without the new edits.
								BeginWaitCursor();
								((TALMETRA.Interop.IDataset)Dataset).Copy( newFilePath, null);
								EndWaitCursor();
							}
						}
					}

					try 
					{
						// This early return restores the mouse trapper and clears
						// bShowingWarning, so later prompts can still appear.
						if(Model == null || SaveCmd == null)
						{
							if(activated == true )
								ViewPlex.ToggleMouseTrapper();
							bShowingWarning = false;
							return;
						}
						BeginWaitCursor();
						// The save command is found by its Name in the "Terrain Editor" category;
						// clearing the undo manager afterwards empties the undo history.
						ViewPlex.CommandManager.DoCommand("Terrain Editor",SaveCmd.Name);
						TALMETRA.Interop.IEditUndo eUndo = Model as TALMETRA.Interop.IEditUndo;
						if(eUndo != null )
							eUndo.ClearUndoMgr();
						EndWaitCursor();
					}
					catch(System.Exception ex)
					{
						// Exceptions from the save are shown as a stack trace, and the mouse
						// trapper is still restored below.
						MessageBox.Show(ex.StackTrace);
					}
					if(activated == true )
						ViewPlex.ToggleMouseTrapper();
				}
				else
				{
					if(activated == true )	
						ViewPlex.ToggleMouseTrapper();
				}
			}
			bShowingWarning = false;
		}

		//---------------- TECmdBase Cmd-Interface ---------------
		public override string Caption	
		{
			get{return ("");}
		}
		public override string Name
		{
			get{return ("DTMBackupCmd");}
		}



		/// <summary>
		/// The edit count from the event is not used; every event runs the same prompt.
		/// </summary>
		protected void DTMBackupEventHandler(int numedits) 
		{
			OnClick("");
		}
		/// <summary>
		/// The previous cursor is kept in oldCursor so EndWaitCursor can put it back; both do
		/// nothing without a ViewPlex.
		/// </summary>
		private void BeginWaitCursor()
		{
			if(ViewPlex == null ) 
				return;
			oldCursor = ((SelviZa.ViewPlexLib.ViewPlex) ViewPlex).Cursor;
			((SelviZa.ViewPlexLib.ViewPlex) ViewPlex).Cursor = Cursors.WaitCursor;
		}

		private void EndWaitCursor() 
		{
			if(ViewPlex == null ) 
				return;
			((SelviZa.ViewPlexLib.ViewPlex) ViewPlex).Cursor = this.oldCursor;
		}

		public SelviZa.ViewPlexLib.IViewPlex ViewPlex 
		{ 
			set { VVPlex = value;}
			get{ return VVPlex;}
		}


		public SelviZa.TALMETRA.Interop.ILGGMCommand SaveCmd 
		{ 
			set { savecmd = value;}
			get{ return savecmd;}
		}

		public SelviZa.TALMETRA.Interop.ILGGMCommand BLImportCmd 
		{ 
			set { blimportcmd = value;}
			get{ return blimportcmd;}
		}

		public SelviZa.TALMETRA.Interop.ITerrainDataset Dataset
		{ 
			set 
			{ 
				pTerrainDataset = null;
				pTerrainDataset = value;
			}
			get{ return pTerrainDataset;}
		}

		public override SelviZa.TALMETRA.Interop.ITerrainModel Model
		{ 
			// returns the active terrain...
			get {return model;}
			// The model's undo limit event asks for the save.
			set
			{
				// The handler is removed from the old model before the field changes and added to
				// the new one, so only the current model's event reaches this command; a null or
				// non-event model leaves it unsubscribed.
				SelviZa.TALMETRA.Interop.ITinEvents_Event tinEvents = model as SelviZa.TALMETRA.Interop.ITinEvents_Event;
				if (tinEvents != null)
					tinEvents.DTMBackupEvent -= new SelviZa.TALMETRA.Interop.ITinEvents_DTMBackupEventEventHandler(DTMBackupEventHandler);
				model = value;
				tinEvents = model as SelviZa.TALMETRA.Interop.ITinEvents_Event;
				if (tinEvents != null)
					tinEvents.DTMBackupEvent += new SelviZa.TALMETRA.Interop.ITinEvents_DTMBackupEventEventHandler(DTMBackupEventHandler);
			}
		} 


	}
}
