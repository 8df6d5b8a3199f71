/*
 * Redoes the last undone edit. OnClick raises BeforeRedo first. If the current tool is a
 * BreaklineTool that is mid-edit, the redo happens inside that tool; otherwise it goes through the
 * injected IEditUndo when that can redo. Finally the active viewport is refreshed.
 * ITEUndoRedoEvents is named as the COM source interface for its events.
 */
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
    /// <summary>
    /// Summary description for RedoCmd.
    /// </summary>
    [GuidAttribute("6B879BFD-E450-445d-892F-52EE7F0F725B")]
    [ComSourceInterfaces(typeof(ITEUndoRedoEvents) )]
    public class RedoCmd : TECmdBase, SelviZa.TALMETRA.Interop.ILGGMCommand, IRedoCmd
    {
        public delegate void BeforeRedoHandler(object sender);
        public event BeforeRedoHandler BeforeRedo;

        SelviZa.TALMETRA.Interop.IEditUndo redoer;
        public override void OnClick(string token)
        {
            if (BeforeRedo != null)
                BeforeRedo(this);
			// A breakline tool that is mid-edit keeps its own redo steps, so those take priority
			// over the model's undo manager.
			if( VPlex.CommandManager.CurrentTool is BreaklineTool)
			{
				BreaklineTool tool = (BreaklineTool) VPlex.CommandManager.CurrentTool;
				if( tool.InEdit ) 
				{
					tool.Redo();
				} 
				else if (redoer.CanRedo())
					redoer.Redo();
			}
			else if (redoer.CanRedo())
				redoer.Redo();
            if (VPlex != null)
                VPlex.GetActiveViewPort().UpdateDisplay();
        }
        //---------------- TECmdBase Cmd-Interface ---------------
        public override string Caption
        {
            get{return("Redo");}
        }
        public override string Name
		{
            get{return("Redo");}
		}
		public SelviZa.TALMETRA.Interop.IEditUndo EditUndo
		{
            set{ redoer = value;}
            get{ return redoer;}
		}
    }
}
