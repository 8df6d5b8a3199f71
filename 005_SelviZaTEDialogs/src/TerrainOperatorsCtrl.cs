/*
 * Lists terrain operator commands in an owner-drawn drop-down, shows a parameter editor for the
 * chosen operator, and runs an apply command through a command manager. Commands arrive through
 * AddTerrainOperatorCmd, and selecting one builds its editor, loads the command's settings into
 * it, and links both to the apply command kept in the Apply button's Tag. Clicking Apply asks
 * CommandManager to run that apply command by name. The gridded flag and a full-resolution flag
 * decide which operators and the Apply button are enabled, and disabled items are drawn dimmed.
 */
using SelviZa.TALMETRA.Interop;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SelviZa.TEDialogs
{
	public partial class TerrainOperatorsCtrl : System.Windows.Forms.UserControl, ITETerrainOperatorsCtrl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox m_EditOpGroupBox;
		private System.Windows.Forms.Panel m_ApplyBtnPanel;
		private System.Windows.Forms.Button m_ApplyButton;
		private System.Windows.Forms.GroupBox m_EditOpParamGroupBox;
		private System.Windows.Forms.Panel m_EditTaskListPanel;
		private System.Windows.Forms.Label m_EditOpLabel;
		private System.Windows.Forms.ComboBox m_EditOpComboBox;
		private System.Windows.Forms.Panel m_EditTaskParamPanel;
		private System.Windows.Forms.Panel m_EditOpGroupBoxParamPanel;
		private string m_Title;
		private System.Windows.Forms.ToolTip terrainOpCtrlTooltip;
		private ILGGMCommandManager cmdMgr;
		/// <summary>
		/// Editor for the selected operator, replaced on each selection; null when the operator has
		/// no matching editor.
		/// </summary>
		private System.Windows.Forms.UserControl m_currentTerrainOpCtrl;
		/// <summary>
		/// When true, operators whose AllowGridded is false are disabled.
		/// </summary>
		private bool m_isgrid;

		private ITerrainModel m_TerrainModel;

		public TerrainOperatorsCtrl()
		{
			this.InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrainOperatorsCtrl));
			this.m_EditOpGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ApplyBtnPanel = new System.Windows.Forms.Panel();
			this.m_ApplyButton = new System.Windows.Forms.Button();
			this.m_EditTaskParamPanel = new System.Windows.Forms.Panel();
			this.m_EditOpParamGroupBox = new System.Windows.Forms.GroupBox();
			this.m_EditOpGroupBoxParamPanel = new System.Windows.Forms.Panel();
			this.m_EditTaskListPanel = new System.Windows.Forms.Panel();
			this.m_EditOpLabel = new System.Windows.Forms.Label();
			this.m_EditOpComboBox = new System.Windows.Forms.ComboBox();
			this.terrainOpCtrlTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.m_EditOpGroupBox.SuspendLayout();
			this.m_ApplyBtnPanel.SuspendLayout();
			this.m_EditTaskParamPanel.SuspendLayout();
			this.m_EditOpParamGroupBox.SuspendLayout();
			this.m_EditTaskListPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_EditOpGroupBox
			// 
			this.m_EditOpGroupBox.Controls.Add(this.m_ApplyBtnPanel);
			this.m_EditOpGroupBox.Controls.Add(this.m_EditTaskParamPanel);
			this.m_EditOpGroupBox.Controls.Add(this.m_EditTaskListPanel);
			resources.ApplyResources(this.m_EditOpGroupBox, "m_EditOpGroupBox");
			this.m_EditOpGroupBox.Name = "m_EditOpGroupBox";
			this.m_EditOpGroupBox.TabStop = false;
			// 
			// m_ApplyBtnPanel
			// 
			resources.ApplyResources(this.m_ApplyBtnPanel, "m_ApplyBtnPanel");
			this.m_ApplyBtnPanel.Controls.Add(this.m_ApplyButton);
			this.m_ApplyBtnPanel.Name = "m_ApplyBtnPanel";
			// 
			// m_ApplyButton
			// 
			resources.ApplyResources(this.m_ApplyButton, "m_ApplyButton");
			this.m_ApplyButton.Name = "m_ApplyButton";
			this.terrainOpCtrlTooltip.SetToolTip(this.m_ApplyButton, resources.GetString("m_ApplyButton.ToolTip"));
			this.m_ApplyButton.Click += new System.EventHandler(this.m_ApplyButton_Click);
			// 
			// m_EditTaskParamPanel
			// 
			resources.ApplyResources(this.m_EditTaskParamPanel, "m_EditTaskParamPanel");
			this.m_EditTaskParamPanel.Controls.Add(this.m_EditOpParamGroupBox);
			this.m_EditTaskParamPanel.Name = "m_EditTaskParamPanel";
			// 
			// m_EditOpParamGroupBox
			// 
			this.m_EditOpParamGroupBox.Controls.Add(this.m_EditOpGroupBoxParamPanel);
			resources.ApplyResources(this.m_EditOpParamGroupBox, "m_EditOpParamGroupBox");
			this.m_EditOpParamGroupBox.Name = "m_EditOpParamGroupBox";
			this.m_EditOpParamGroupBox.TabStop = false;
			// 
			// m_EditOpGroupBoxParamPanel
			// 
			resources.ApplyResources(this.m_EditOpGroupBoxParamPanel, "m_EditOpGroupBoxParamPanel");
			this.m_EditOpGroupBoxParamPanel.Name = "m_EditOpGroupBoxParamPanel";
			// 
			// m_EditTaskListPanel
			// 
			resources.ApplyResources(this.m_EditTaskListPanel, "m_EditTaskListPanel");
			this.m_EditTaskListPanel.Controls.Add(this.m_EditOpLabel);
			this.m_EditTaskListPanel.Controls.Add(this.m_EditOpComboBox);
			this.m_EditTaskListPanel.Name = "m_EditTaskListPanel";
			// 
			// m_EditOpLabel
			// 
			resources.ApplyResources(this.m_EditOpLabel, "m_EditOpLabel");
			this.m_EditOpLabel.Name = "m_EditOpLabel";
			// 
			// m_EditOpComboBox
			// 
			resources.ApplyResources(this.m_EditOpComboBox, "m_EditOpComboBox");
			this.m_EditOpComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_EditOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_EditOpComboBox.Name = "m_EditOpComboBox";
			this.m_EditOpComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_EditOpComboBox_DrawItem);
			this.m_EditOpComboBox.SelectedIndexChanged += new System.EventHandler(this.m_EditOpComboBox_SelectedIndexChanged);
			// 
			// TerrainOperatorsCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_EditOpGroupBox);
			this.Name = "TerrainOperatorsCtrl";
			this.m_EditOpGroupBox.ResumeLayout(false);
			this.m_ApplyBtnPanel.ResumeLayout(false);
			this.m_EditTaskParamPanel.ResumeLayout(false);
			this.m_EditOpParamGroupBox.ResumeLayout(false);
			this.m_EditTaskListPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//Properties
		#region PROPERTIES
		public bool DatasetIsGridded
		{
			// Write-only: it only stores the flag, so items already listed keep their state until
			// SetOperatorEnabledState runs again.
			set
			{
				this.m_isgrid = value;
			}
		}
		public string Title
		{
			get
			{
				return m_Title;
			}
			set
			{
				m_Title = value;
			}
		}

		public ILGGMCommandManager CommandManager
		{
			get
			{
				return this.cmdMgr;
			}
			set
			{
				this.cmdMgr = value;
			}
		}

		/// <summary>
		/// The apply command lives in the button's Tag; the getter yields null when Tag holds no
		/// ILGGMCommand, and the setter also copies the command's Tooltip onto the button.
		/// </summary>
		public ILGGMCommand Apply
		{ 
			get
			{ 
				return this.m_ApplyButton.Tag as ILGGMCommand; 
			}
			set
			{ 
				terrainOpCtrlTooltip.SetToolTip(this.m_ApplyButton,value.Tooltip);
				this.m_ApplyButton.Tag = value;
			}
		}
		#endregion


		//Functions
		#region FUNCTIONS
		public void AddTerrainOperatorCmd(ILGGMCommand cmd)
		{
			// Commands that are not terrain operators are not listed.
			ITerrainOperatorCmd tocmd = cmd as ITerrainOperatorCmd;
			if (tocmd != null)
			{
				this.m_EditOpComboBox.Items.Add(tocmd);
				this.m_EditOpComboBox.DisplayMember = "Caption";
			}
			// Setting the index raises SelectedIndexChanged, so the first editor is built at once;
			// if Apply is set only afterwards, it is not linked until the next selection change.
			if (this.m_EditOpComboBox.Items.Count == 1)	// auto-select first item
				this.m_EditOpComboBox.SelectedIndex = 0;
		}

		//For Gridded Terrain - these operators are disabled
		private void DataAddedHandler(bool fullres)
		{
			// Each call also overwrites the Apply button state, so after the loop it reflects the
			// last item; the selected command is reapplied below so the button matches it.
			foreach (object item in this.m_EditOpComboBox.Items)
			{
				SetOperatorEnabledState(item as ITerrainOperatorCmd, fullres);
			}
			ITerrainOperatorCmd selcmd = this.m_EditOpComboBox.SelectedItem as ITerrainOperatorCmd;
			if (selcmd != null)
				SetOperatorEnabledState(selcmd, fullres);
		}

		private void DataUnloadedHandler()
		{
			// Every listed item must implement ITerrainOperatorCmd2 for this cast to succeed.
			foreach (ITerrainOperatorCmd2 cmd in this.m_EditOpComboBox.Items)
			{
				cmd.Enabled = true;
			}
			this.m_ApplyButton.Enabled = true;
		}

		public void NewSelectionGeometry(IPolygon3D poly)
		{
		}


		/// <summary>
		/// Interfaces are tested in this order and the first match wins; an unknown operator gets
		/// null and the parameter panel stays empty.
		/// </summary>
		private UserControl GetTerrainOperatorUI(ITerrainOperator op)
		{
			ITerrainOpBiasZ tob = op as ITerrainOpBiasZ;
			if (tob != null) return new TerrainOpBiasZCtrl();

			ITerrainOpSetFOM tofom = op as ITerrainOpSetFOM;
			if (tofom != null)	return new TerrainOpSetFOMCtrl();

			ITerrainAreaOpSurfaceFit taosFit = op as ITerrainAreaOpSurfaceFit;
			if ( taosFit != null) return new TerrainOpSurfaceFitCtrl();

			ITerrainOpSetConstantZ tosczfit = op as ITerrainOpSetConstantZ;
			if (tosczfit != null) return new TerrainOpSetConstantZCtrl();

			ITerrainOpThinPts totp = op as ITerrainOpThinPts;
			if (totp != null) return new TerrainOpThinPtsCtrl();

			ITerrainOpSpikeRemoval tossr = op as ITerrainOpSpikeRemoval;
			if (tossr != null) return new TerrainOpSpikeRemovalCtrl();

			ITerrainOpDeleteBufferPts tobp = op as ITerrainOpDeleteBufferPts;
			if (tobp != null) return new TerrainOpDeleteBufferPtsCtrl();

			return null;
		}


		/// <summary>
		/// Ungridded with fullres true forces both Apply and the command on; gridded with an
		/// operator that disallows grids turns both off; otherwise Apply follows the command's own
		/// Enabled. The parameter panel always follows the command's final Enabled.
		/// </summary>
		private void SetOperatorEnabledState(ITerrainOperatorCmd cmd, bool fullres)
		{
			if ( (!cmd.AllowGridded) && (m_isgrid) )
			{
				this.m_ApplyButton.Enabled = false;
				((ITerrainOperatorCmd2)cmd).Enabled = false;
			}
			else
			{
				this.m_ApplyButton.Enabled = ((ILGGMCommand)cmd).Enabled;
			}
			
			if (!m_isgrid)
			{
				if (fullres)
				{
					this.m_ApplyButton.Enabled = true;
					((ITerrainOperatorCmd2)cmd).Enabled = true;
				}
			}

			this.m_EditOpGroupBoxParamPanel.Enabled = ((ILGGMCommand)cmd).Enabled;
		}

		private void m_EditOpComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Removes the previous editor before the new one is added.
			this.m_EditOpGroupBoxParamPanel.Controls.Clear();

			ComboBox cb = (ComboBox)sender;
			ITerrainOperatorCmd tocmd = cb.SelectedItem as ITerrainOperatorCmd;
			ITerrainOperator op = tocmd.TerrainOperator;
			ILGGMCommand cmd = tocmd as ILGGMCommand;
			this.m_ApplyButton.Enabled = ((ILGGMCommand)tocmd).Enabled;

			// A disabled command leaves the panel empty and the apply command unlinked.
			if (cmd.Enabled)
			{
				// Passing true means an enabled command on an ungridded dataset always gets Apply
				// enabled.
				this.SetOperatorEnabledState(tocmd, true);
				this.m_currentTerrainOpCtrl = this.GetTerrainOperatorUI(op);
				if ( this.m_currentTerrainOpCtrl != null)
				{
					this.m_currentTerrainOpCtrl.Parent = m_EditOpGroupBoxParamPanel;
					this.m_currentTerrainOpCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
				}
				ITerrainOpUICtrl top = this.m_currentTerrainOpCtrl as ITerrainOpUICtrl;
				if (top != null)
				{
					// A failure while loading parameters is ignored and the editor stays in place.
					try
					{
						top.SetTerrainOpParameters(tocmd);
					}
					catch
					{
					}
				}
				if (this.Apply != null)
				{
					// The apply command must implement IApplyCmd; it receives the command and the
					// editor, which may be null.
					IApplyCmd apply = this.Apply as IApplyCmd;
					apply.OpCmd = tocmd;
					apply.OpUiCtrl = top;
				}
			}
		}

		private void m_EditOpComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index is -1 when there is no item to draw, so only the background is painted.
			if (e.Index < 0 || e.Index > m_EditOpComboBox.Items.Count - 1) return;

			ILGGMCommand cmd = this.m_EditOpComboBox.Items[e.Index] as ILGGMCommand;
			Color tc;
			// Disabled captions use the average of fore and back colours, e.g. black on white
			// gives (127,127,127) after integer division.
			if (cmd.Enabled)
				tc = e.ForeColor;
			else
				tc = Color.FromArgb((e.ForeColor.R+e.BackColor.R)/2, (e.ForeColor.G+e.BackColor.G)/2, (e.ForeColor.B+e.BackColor.B)/2);
			e.Graphics.DrawString(cmd.Caption, this.Font, new SolidBrush(tc), e.Bounds);
			e.DrawFocusRectangle();
		}

		private void m_ApplyButton_Click(object sender, System.EventArgs e)
		{
			if (this.Apply == null) return;
			// CommandManager must be set before this runs; the apply command is found by the
			// "Terrain Editor" group and its Name.
			this.cmdMgr.DoCommand("Terrain Editor", this.Apply.Name);
		}

		public void DTMLoaded()
		{
		}

		public void DTMClosed()
		{
		}
		#endregion
	}
}
