/*
 * Collects operator parameters from a dialog control into a terrain operator command, then runs
 * that command. The command and control are handed in through the write-only OpCmd and OpUiCtrl
 * properties before a click. If reading the parameters throws, an error box is shown and the
 * command is not run.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.TEDialogs;

namespace SelviZa.TECmds
{
	[Guid("784B6650-BE2B-49f9-9A93-D103BC986920")]
	public class ApplyCmd : TECmdBase, ILGGMCommand, IApplyCmd
	{
		private SelviZa.TEDialogs.ITerrainOperatorCmd m_OpCmd = null;
		private SelviZa.TEDialogs.ITerrainOpUICtrl m_OpUiCtrl = null;

		public override void OnClick(string token)
		{
			//Set the attributes from the data used to build the GUI...
			if (m_OpUiCtrl != null)
			{
				try
				{
					// Fills m_OpCmd from the dialog's current values. Null and format errors get
					// the numeric-value message, and any other error gets a generic one.
					this.m_OpUiCtrl.GetTerrainOpParameters(this.m_OpCmd);
				}
				catch(ArgumentNullException exc)
				{
					exc.GetType();
					System.Windows.Forms.MessageBox.Show("Must provide a numeric value.", "Error");
					return;
				}
				catch(FormatException exc)
				{
					exc.GetType();
					System.Windows.Forms.MessageBox.Show("Must provide a numeric value.", "Error");
					return;
				}
				catch(Exception exc)
				{
					exc.GetType();
					System.Windows.Forms.MessageBox.Show("Error getting operator parameters", "Error");
					return;
				}
			}

			// This is also reached when no UI control was set, and the operator then runs with the
			// parameters it already holds.
			ILGGMCommand cmd = this.m_OpCmd as ILGGMCommand;
			cmd.OnClick("Terrain Editor");
		}

		public override string Caption { get { return "Apply";} }
		public override string Name { get { return "ApplyCmd";} }

		//properties for dialogs
		public SelviZa.TEDialogs.ITerrainOperatorCmd OpCmd { set { this.m_OpCmd = value;} }
		public SelviZa.TEDialogs.ITerrainOpUICtrl OpUiCtrl { set { this.m_OpUiCtrl = value; } }
	}
}
