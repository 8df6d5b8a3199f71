/*
 * A WinForms control that lists terrain operator commands, shows a parameter editor for the chosen
 * one, and runs it through an apply command. Commands enter the list through
 * AddTerrainOperatorCmd. Selecting an enabled entry picks an editor control by operator type,
 * docks it in the parameter panel, and loads the operator's values into it. It then hands the
 * command and editor to the command kept in the Apply button's Tag. Clicking Apply asks the
 * command manager to run that command by name and disables the button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;
using TOPEAInfo = SelviZa.TerrainEditorSettings.Interop.TOPEAInfo;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for AreaOperatorCtrl.
	/// </summary>
	public partial class AreaOperatorCtrl : System.Windows.Forms.UserControl, ITEAreaOperatorCtrl
	{
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.ComboBox m_EditOpComboBox;
		protected System.Windows.Forms.GroupBox groupBox2;
		protected System.Windows.Forms.Panel m_EditOpGroupBoxParamPanel;
		protected System.Windows.Forms.Button m_ApplyButton;
		protected System.Windows.Forms.GroupBox groupBox1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		ITerrainModel m_TerrainModel;

        /// <summary>
        /// Set only through DatasetIsGridded and read by SetOperatorEnabledState to disable
        /// operators whose AllowGridded is false.
        /// </summary>
        bool m_isgrid = false;
        private string m_Title;
		ILGGMCommandManager cmdMgr;


		/// <summary>
		/// Replaced on each enabled selection; null when the operator type has no matching editor.
		/// </summary>
		System.Windows.Forms.UserControl m_currentTerrainOpCtrl;

		public AreaOperatorCtrl()
		{
			// This call is required by the Windows.Form Designer.
			InitializeComponent();
		}

        public bool DatasetIsGridded
        {
            set { m_isgrid = value; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaOperatorCtrl));
			this.label1 = new System.Windows.Forms.Label();
			this.m_EditOpComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_EditOpGroupBoxParamPanel = new System.Windows.Forms.Panel();
			this.m_ApplyButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// m_EditOpComboBox
			// 
			this.m_EditOpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			resources.ApplyResources(this.m_EditOpComboBox, "m_EditOpComboBox");
			this.m_EditOpComboBox.FormattingEnabled = true;
			this.m_EditOpComboBox.Name = "m_EditOpComboBox";
			this.m_EditOpComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_EditOpComboBox_DrawItem);
			this.m_EditOpComboBox.SelectedIndexChanged += new System.EventHandler(this.m_EditOpComboBox_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_EditOpGroupBoxParamPanel);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// m_EditOpGroupBoxParamPanel
			// 
			resources.ApplyResources(this.m_EditOpGroupBoxParamPanel, "m_EditOpGroupBoxParamPanel");
			this.m_EditOpGroupBoxParamPanel.Name = "m_EditOpGroupBoxParamPanel";
			// 
			// m_ApplyButton
			// 
			resources.ApplyResources(this.m_ApplyButton, "m_ApplyButton");
			this.m_ApplyButton.Name = "m_ApplyButton";
			this.m_ApplyButton.UseVisualStyleBackColor = true;
			this.m_ApplyButton.Click += new System.EventHandler(this.m_ApplyButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_ApplyButton);
			this.groupBox1.Controls.Add(this.m_EditOpComboBox);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// AreaOperatorCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "AreaOperatorCtrl";
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

		public ILGGMCommandManager CommandManager
		{
			get { return cmdMgr; }
			set { cmdMgr = value; }
		}
	
		public ILGGMCommand Apply
		{
			// The command lives in the button's Tag, so the getter returns null when the Tag is
			// empty or holds something that is not an ILGGMCommand.
			set {m_ApplyButton.Tag = value;}
			get {return m_ApplyButton.Tag as ILGGMCommand; }
		}

		/// <summary>
		/// HasSelection and SetApplyCmd change the button's Enabled state only while it is visible.
		/// </summary>
		public bool ApplyState 
		{
			set 
			{
				m_ApplyButton.Visible = value;
			}
		}

		public bool ApplyEnabled 
		{
			set 
			{
				m_ApplyButton.Enabled = value;
				m_ApplyButton.Refresh();
			}

			get 
			{
				return m_ApplyButton.Enabled;
			}
		}

		public ILGGMCommand SelectedOperatorCmd
		{ 
			get 
			{
				// Null when nothing is selected; throws InvalidCastException if the selected item
				// is not an ILGGMCommand.
				ILGGMCommand cmd = (ILGGMCommand)m_EditOpComboBox.SelectedItem;
				
				return cmd; 
			}

			set 
			{
				// A null value throws NullReferenceException when its Caption is read.
				ILGGMCommand cmd = value;
				// FindStringExact returns the first item whose display text equals the string,
				// ignoring case. It returns -1 when nothing matches, which clears the selection.
				m_EditOpComboBox.SelectedIndex = m_EditOpComboBox.FindStringExact(cmd.Caption);
			}
		}
	
		/// <summary>
		/// Starts true, so SetApplyCmd can act before HasSelection is ever assigned.
		/// </summary>
		bool m_bHasSelection = true;

		public bool HasSelection
		{
			set { 
				m_bHasSelection = value;
				// While the button is hidden its Enabled state is left as it was.
				if (m_ApplyButton.Visible)
				{
					if (m_bHasSelection != m_ApplyButton.Enabled)
						m_ApplyButton.Enabled = value;
				}
			}
		}

		public void SetApplyCmd(bool bEnabled)
		{
			// All three conditions must hold. Otherwise nothing changes and no repaint is forced.
			if (m_bHasSelection && m_ApplyButton.Visible && m_ApplyButton.Enabled != bEnabled)
			{
				m_ApplyButton.Enabled = bEnabled;
				m_ApplyButton.Refresh();
			}
		}

		public void AddTerrainOperatorCmd(ILGGMCommand cmd)
		{
			ITerrainOperatorCmd opCmd = cmd as ITerrainOperatorCmd;
			if (opCmd != null)
			{ 
				m_EditOpComboBox.Items.Add(opCmd);
				// Makes the list show each command's Caption. It is reassigned on every add.
				m_EditOpComboBox.DisplayMember = "Caption";
			}
		}

        #region Helper methods
        void DataAddedHandler(bool fullres)
        {
            foreach (object item in m_EditOpComboBox.Items)
            {
                SetOperatorEnabledState(item as ITerrainOperatorCmd, fullres);
            }
        }

        void DataUnloadedHandler()
        {
            foreach (object item in m_EditOpComboBox.Items)
            {
                // Assumes every listed item also implements ITerrainOperatorCmd2; any other item
                // throws InvalidCastException.
                ITerrainOperatorCmd2 opcmd = (ITerrainOperatorCmd2)item;  // 2 versions of groovy interface
                opcmd.Enabled = true;
            }
        }


		
		/// <summary>
		/// Types are tested in order and the first match wins. Smooth-and-thin reuses the
		/// thin-points editor, and null means the operator has no editor.
		/// </summary>
		UserControl GetTerrainOperatorUI(ITerrainOperator op)
		{
			ITerrainOpBiasZ biasZ = op as ITerrainOpBiasZ;
			if (biasZ != null) return(new TerrainOpBiasZCtrl());

			ITerrainOpSetFOM fom = op as ITerrainOpSetFOM;
			if (fom != null) return(new TerrainOpSetFOMCtrl());

			ITerrainAreaOpSurfaceFit surfaceFit = op as ITerrainAreaOpSurfaceFit;
			if (surfaceFit != null) return( new TerrainOpSurfaceFitCtrl());

			ITerrainOpSetConstantZ constantZ = op as ITerrainOpSetConstantZ;
			if (constantZ != null) return new TerrainOpSetConstantZCtrl();

			ITerrainOpThinPts thinpts = op as ITerrainOpThinPts;
			if (thinpts != null) return new TerrainOpThinPtsCtrl();

			ITerrainOpSpikeRemoval spikeemove = op as ITerrainOpSpikeRemoval;
			if (spikeemove != null) return new TerrainOpSpikeRemovalCtrl();

            ITerrainOpDeleteBufferPts delpts = op as ITerrainOpDeleteBufferPts;
            if (delpts != null) return new TerrainOpDeleteBufferPtsCtrl();
		

			ITerrainOpSmoothAndThinPts smoothnthinpts = op as ITerrainOpSmoothAndThinPts;
			if (smoothnthinpts != null) return new TerrainOpThinPtsCtrl();

			ITerrainOpDensifyPts densify = op as ITerrainOpDensifyPts;
			if (densify != null) return new TerrainOpDensifyCtrl();

			return null;
		}

	
        public void NewSelectionGeometry(IPolygon3D poly)
		{
		}

        #endregion

         /// <summary>
         /// Gridded data with AllowGridded false disables the command. Ungridded data with fullres
         /// true enables it. Any other case leaves it unchanged. Example: m_isgrid true and
         /// AllowGridded false gives Enabled false and a disabled panel.
         /// </summary>
         void SetOperatorEnabledState(ITerrainOperatorCmd cmd, bool fullres)
        {
            if (!cmd.AllowGridded && m_isgrid)
                ((ITerrainOperatorCmd2)cmd).Enabled = false;

            if (!m_isgrid && fullres)
                ((ITerrainOperatorCmd2)cmd).Enabled = true;

            //
            // Enabled controls in group box
            //
            m_EditOpGroupBoxParamPanel.Enabled = ((ILGGMCommand)cmd).Enabled;
        }




		#region UI Event Handlers

		private void m_EditOpComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Cleared first so the old editor disappears even when the new selection is null or
			// disabled.
			m_EditOpGroupBoxParamPanel.Controls.Clear();
	
			ComboBox cmb = (ComboBox)sender;
			ITerrainOperatorCmd opCmd = cmb.SelectedItem as ITerrainOperatorCmd;
			if (opCmd == null)
				return;
			ITerrainOperator op = opCmd.TerrainOperator;
			ILGGMCommand cmd = opCmd as ILGGMCommand;

			if (cmd.Enabled)
			{
				SetOperatorEnabledState(opCmd, true);

				m_currentTerrainOpCtrl = GetTerrainOperatorUI(op);
				if (m_currentTerrainOpCtrl != null)
				{
					m_currentTerrainOpCtrl.Parent = m_EditOpGroupBoxParamPanel;
					m_currentTerrainOpCtrl.Dock = DockStyle.Fill;
				}

				ITerrainOpUICtrl terrainOperatorUI = m_currentTerrainOpCtrl as ITerrainOpUICtrl;
				if (terrainOperatorUI != null)
				{
					try
					{
						// Exceptions are swallowed so the editor still shows and the Apply command
						// is still wired.
						terrainOperatorUI.SetTerrainOpParameters(opCmd);
					}
					catch
					{
					}
				}

				if (Apply != null)
				{
					// An Apply command that is not an IApplyCmd leaves applyCmd null and throws on
					// the next line.
					IApplyCmd applyCmd = Apply as IApplyCmd;
					applyCmd.OpCmd = opCmd;
					applyCmd.OpUiCtrl = terrainOperatorUI;
				}

				if (m_ApplyButton.Enabled == false)
					m_ApplyButton.Enabled = true;
			}
		}

		private void m_EditOpComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			
			// Index is -1 when there is no item to draw; the background is still painted.
			if (e.Index < 0 || e.Index > m_EditOpComboBox.Items.Count-1)
				return;
	
			ILGGMCommand cmd = m_EditOpComboBox.Items[e.Index] as ILGGMCommand;

			// Disabled entries use the channel-wise midpoint of text and background. Example:
			// black (0,0,0) on white (255,255,255) gives (127,127,127) through integer division.
			Color fntColor = cmd.Enabled?e.ForeColor:
									     Color.FromArgb((e.ForeColor.R+e.BackColor.R)/2, 
														(e.ForeColor.G+e.BackColor.G)/2, 
														(e.ForeColor.B+e.BackColor.B)/2);

			e.Graphics.DrawString(cmd.Caption, this.Font, new SolidBrush(fntColor), e.Bounds);
			e.DrawFocusRectangle();
		}


		private void m_ApplyButton_Click(object sender, System.EventArgs e)
		{
			if (Apply == null)
				return;

			// Requires CommandManager to have been set; a null manager throws here.
			cmdMgr.DoCommand("Terrain Editor", Apply.Name);
			// Stays disabled until a new enabled selection or a SetApplyCmd, HasSelection or
			// ApplyEnabled call turns it back on.
			m_ApplyButton.Enabled = false;
		}
		
		#endregion


        #region ITerrain4DViewEventHandler

		public void DTMLoaded()
		{
		}

		public void DTMClosed()
		{
		}
		#endregion


	}
}
