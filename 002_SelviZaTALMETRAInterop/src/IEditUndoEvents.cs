/*
 * Two parameterless void delegates named for redo and undo, kept out of COM export by
 * ComVisible(false).
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    [ComVisible(false)]
    public delegate void IEditUndoEvents_EditRedoEventHandler();

    [ComVisible(false)]
    public delegate void IEditUndoEvents_EditUndoEventHandler();

}
