/*
 * Base for commands whose on/off state is shown by a WinForms CheckBox. Redraw copies the base
 * Enabled and Checked state onto the checkbox, choosing the image index and back color. SetChecked
 * changes the base state and updates the checkbox at once. Derived classes get rendering and
 * selection settings through properties and decide when to call either method.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.TECmds
{
	[System.Runtime.InteropServices.Guid("55E427FD-567F-4f79-9503-19BF8A7F91B4")]
	public abstract class ToggleLayerCmdBase : TECmdBase,	IToggleLayerCmdBase, TEDialogs.ITECmdUIUpdates
	{
		Color	hilight = Color.Black;
		/// <summary>
		/// -1 is the WinForms ImageIndex for no image, so nothing is drawn until an index is
		/// assigned.
		/// </summary>
		int		inactiveImgIndex = -1;
		int		activeImgIndex   = -1;

		System.Windows.Forms.CheckBox gui;
		
		SelviZa.TerrainEditorSettings.Interop.IRenderingSettings renderingSettings = null;
		SelviZa.TerrainEditorSettings.Interop.ISelectionSettings selectionSettings = null;

		// Changes display of UI to either checked or unchecked state...
		public void Redraw()
		{
			// A disabled command is shown unchecked, with the inactive image and the default back
			// color, whatever its Checked state; Redraw needs a CheckBox set through UIElement
			// first.
			if( !Enabled )
			{
				gui.Enabled = false;
				gui.Checked = false;
				gui.ImageIndex = inactiveImgIndex;
				gui.BackColor = System.Drawing.SystemColors.Control;
				return; 
			}
			gui.Enabled = true;
			gui.ImageIndex = activeImgIndex;
			gui.Checked = Checked;
			if( gui.Checked ) 
				gui.BackColor = this.HighlightColor;
			else
				gui.BackColor = System.Drawing.SystemColors.Control;


		}

		// ------------------------------------------------------------
		public Color HighlightColor 
		{
			set { hilight = value;}
			get { return hilight;}
		}

		// ------------------------------------------------------------
		public object UIElement   
		{
			// Anything that is not a CheckBox becomes null here, and SetChecked then changes only
			// the base state.
			set { gui = value as System.Windows.Forms.CheckBox;}
			get { return gui; }
		} // Pointer to the UI object (a CheckBox).

		// ------------------------------------------------------------
		// Set and get the Active and Inactive Image indexes.
		public int ActiveImgIndex 
		{
			set { activeImgIndex = value;}
			get { return activeImgIndex;}
		}  

		// ------------------------------------------------------------
		public int InactiveImgIndex 
		{
			set { inactiveImgIndex = value;}
			get { return inactiveImgIndex;}
		} 

		/// <summary>
		/// Gives the derived tool control over the overall checked state.
		/// </summary>
		/// <param name="val">The value to be set</param>
		public virtual void SetChecked(bool val)
		{
			base.Checked = val;
			if (this.gui != null)
			{
				this.gui.Checked = val;
				// The highlight color is used only when the box is both checked and enabled.
				if ( (!val) || (!this.gui.Enabled) )
					this.gui.BackColor = System.Drawing.SystemColors.Control;
				else
					this.gui.BackColor = HighlightColor;
			}
		}

		public SelviZa.TerrainEditorSettings.Interop.IRenderingSettings RenderingSettings
		{
			set
			{
				renderingSettings = value;
			}
			get
			{
				return renderingSettings;
			}
		}
		public SelviZa.TerrainEditorSettings.Interop.ISelectionSettings SelectionSettings
		{
			set
			{
				selectionSettings = value;
			}
			get
			{
				return selectionSettings;
			}
		}
	}
}
