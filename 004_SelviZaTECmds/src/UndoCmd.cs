/*
 * Undoes the last edit. OnClick raises BeforeUndo first. If the current tool is a BreaklineTool
 * that is mid-edit, the undo happens inside that tool; otherwise it goes through the injected
 * IEditUndo when that can undo. Finally the ViewPlex display is refreshed. ITEUndoRedoEvents is
 * named as the COM source interface for its events.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
    /// <summary>
    /// Summary description for UndoCmd.
    /// </summary>
    [GuidAttribute("23906F72-0B18-4526-86A1-DC9E6B64384B")]
    [ComSourceInterfaces(typeof(ITEUndoRedoEvents) )]
    public class UndoCmd : TECmdBase, SelviZa.TALMETRA.Interop.ILGGMCommand, IUndoCmd
    {
        public delegate void BeforeUndoHandler(object sender);
        public event BeforeUndoHandler BeforeUndo;

        SelviZa.TALMETRA.Interop.IEditUndo undoer;

        public override void OnClick(string token)
        {
            if (BeforeUndo != null)
                BeforeUndo(this);
			// A breakline tool that is mid-edit keeps its own undo steps, so those take priority
			// over the model's undo manager.
			if( VPlex.CommandManager.CurrentTool is BreaklineTool)
			{
				BreaklineTool tool = (BreaklineTool) VPlex.CommandManager.CurrentTool;
				if( tool.InEdit ) 
				{
					tool.Undo();
				} 
				else if (undoer.CanUndo())
					undoer.Undo();
			}
			else if (undoer.CanUndo())
                undoer.Undo();
            if (VPlex != null)
                VPlex.UpdateDisplay();

        }
        //---------------- TECmdBase Cmd-Interface ---------------
        public override string Caption
        {
            get{return("Undo");}
        }
        public override string Name
		{
            get{return("Undo");}
		}
		public SelviZa.TALMETRA.Interop.IEditUndo EditUndo
		{ 
			set { undoer = value;}
            get{ return undoer;}
		}
    }
}
