using System;

namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// Specifies the docking side of a tool, view or panel.
    /// </summary>
	[Serializable]
	public enum DockingSide
	{
        /// <summary>
        /// The values are explicit and the enum is serializable, so renumbering or reordering
        /// changes how stored or passed values are read back.
        /// </summary>
        DockLeft=0,     /// Tool is being docked on the left side of the workbench window.
        DockRight=1,    /// Tool is being docked on the right side of the workbench window.
        DockTop=2,      /// Tool is being docked on the top side of the workbench window.
        DockBottom=3,   /// Tool is being docked on the bottom side of the workbench window.
        DockDefault=4   /// Tool is being docked to a locally convenient default location, such as StatusLine.
	}
}
