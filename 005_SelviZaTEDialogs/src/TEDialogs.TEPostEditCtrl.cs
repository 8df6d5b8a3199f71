/*
 * Side panel for direct post editing, with eight direction buttons, a check box that toggles
 * editing, and two radio buttons for the snap mode. The host assigns command objects through
 * properties; each command is kept in its button's Tag, and a click runs it by name through the
 * command manager under "Terrain Editor". The Dataset setter decides whether the direction group
 * is usable: only a dataset that is a gridded terrain format enables it. Clearing the dataset
 * while the check box is checked runs the toggle command once. CommandManager must be set before
 * any click, and PostEditorModeCmd before the radio buttons are used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for TEPostEditCtrl.
	/// </summary>
	[GuidAttribute("C3677C47-6F24-42eb-B682-E59EAFC5EA11")]
	[ClassInterface(ClassInterfaceType.None)]	
	public class TEPostEditCtrl : System.Windows.Forms.UserControl, IDynamicPanel, ITEPostEditCtrl
	{
		#region member variable
		private Button buttonLeft;
		private Button buttonRight;
		private Button buttonUp;
		private Button buttonDown;
		private Button buttonLeftUp;
		private Button buttonRightUp;
		private Button buttonRightDown;
		private Button buttonLeftDown;
		private System.Windows.Forms.ImageList imageListButtonIcons;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Used by the click handlers without a null check, so it must be set before the buttons
		/// can be clicked.
		/// </summary>
		private ILGGMCommandManager		cmdMgr;
		/// <summary>
		/// The setter uses an "as" cast, so an IViewPlex that is not a ViewPlex is stored as null.
		/// </summary>
		private ViewPlex m_ViewPlex;
		private String m_Title;
		private ITerrainDataset m_Dataset;
		/// <summary>
		/// Only meaningful while m_dtmLoaded is true; both must be true for the direction group to
		/// be enabled.
		/// </summary>
		private bool m_IsGridded;
		private System.Drawing.Color m_HighlightButtonColor = Color.AliceBlue;
		private System.Windows.Forms.ToolTip postEditorToolTip;
		private System.Windows.Forms.CheckBox buttonPostEditorCmd;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonCursorToPost;
		private System.Windows.Forms.RadioButton radioButtonPostToCursor;
		private bool m_dtmLoaded;
		private System.Windows.Forms.Label label1;
		private SelviZa.TALMETRA.Interop.ILGGMCommand m_postEditorModeCmd;
		private SelviZa.Forms.Controls.HelpButton buttonHelp;
		private System.ComponentModel.IContainer components;
		#endregion
		//------------------------------------------------------------------------
		#region constructor

		public TEPostEditCtrl()
		{
			InitializeComponent();

			m_Title = TerrainEditorDialogsResources.TEPostEditCtrl_Title;
			// The direction group stays disabled until a gridded dataset is assigned.
			groupBox1.Enabled = false;
		}
		#endregion
		//------------------------------------------------------------------------
		#region IDynamicPanel members
		/// <summary>
		///  get/set title for panel (IDynamicPanel::Title).
		/// </summary>
		public string Title
		{
			get { return m_Title; }
			set { m_Title = value; }
		}

		/// <summary>
		///  get/set the Command Manager  (IDynamicPanel::CommandManager).
		/// </summary>
		public ILGGMCommandManager CommandManager
		{
			get
			{
				return cmdMgr;
			}
			set
			{
				cmdMgr = value;
			}
		}

		/// <summary>
		///  get/set the ViewPlex object.
		/// </summary>
		public IViewPlex VPlex
		{
			get
			{
				return m_ViewPlex;
			}
			set
			{
				m_ViewPlex = value as ViewPlex;
			}
		}
		#endregion
		//------------------------------------------------------------------------
		#region Direct Post Editing part
		public ILGGMCommand PostEditorCmd
		{
			set
			{
                // The value must be non-null and must implement ITECmdUIUpdates, because both are
                // used here without checks.
                postEditorToolTip.SetToolTip(buttonPostEditorCmd, value.Tooltip);
				buttonPostEditorCmd.Tag = value;
				ITECmdUIUpdates cmdUI = value as ITECmdUIUpdates;
				// Indices 8 and 9 are the same images UpdateButtons uses for the checked and
				// unchecked states.
				cmdUI.ActiveImgIndex = 8;
				cmdUI.InactiveImgIndex = 9;
				cmdUI.HighlightColor = m_HighlightButtonColor;
				cmdUI.UIElement = buttonPostEditorCmd;
			}
			get
			{
				return buttonPostEditorCmd.Tag as ILGGMCommand;
			}
		}
	
		public ILGGMCommand PostEditorModeCmd
		{
			set
			{
				m_postEditorModeCmd = value;
				// change UI accordingly, this is an initialization operation, update UI
				this.radioButtonPostToCursor.Checked = true;
				// Setting Checked in code raises no Click event, so the handler is called directly
				// to send "SnapPostToCursor" to the mode command.
				radioEditMode_Clicked(radioButtonPostToCursor, System.EventArgs.Empty);  // will set the command accordingly
			}
			get
			{
				return m_postEditorModeCmd;
			}
		}

		/// <summary>
		/// Each of the eight neighbour properties keeps its command in the Tag of its button
		/// through LinkButtonCommand; the getter reads it back, giving null before it is set.
		/// </summary>
		public ILGGMCommand SelectLeftNeighborCmd
		{
			get
			{
				return buttonLeft.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonLeft, value);
			}
		}

		public ILGGMCommand SelectRightNeighborCmd
		{
			get
			{
				return buttonRight.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonRight, value);
			}
		}

		public ILGGMCommand SelectUpNeighborCmd
		{
			get
			{
				return buttonUp.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonUp, value);
			}
		}

		public ILGGMCommand SelectDownNeighborCmd
		{
			get
			{
				return buttonDown.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonDown, value);
			}
		}

		public ILGGMCommand SelectLeftUpNeighborCmd
		{
			get
			{
				return buttonLeftUp.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonLeftUp, value);
			}
		}

		public ILGGMCommand SelectRightUpNeighborCmd
		{
			get
			{
				return buttonRightUp.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonRightUp, value);
			}
		}

		public ILGGMCommand SelectRightDownNeighborCmd
		{
			get
			{
				return buttonRightDown.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonRightDown, value);
			}
		}

		public ILGGMCommand SelectLeftDownNeighborCmd
		{
			get
			{
				return buttonLeftDown.Tag as ILGGMCommand;
			}
			set
			{
				LinkButtonCommand(buttonLeftDown, value);
			}
		}

		private void LinkButtonCommand(Button btn, ILGGMCommand cmd)
		{
			// cmd must be non-null. Unlike PostEditorCmd, a command without ITECmdUIUpdates is
			// accepted here; it is just not linked to the button.
			postEditorToolTip.SetToolTip(btn, cmd.Tooltip);
			btn.Tag = cmd;
			ITECmdUIUpdates cmdUI = cmd as ITECmdUIUpdates;
			if (cmdUI != null)
			{
				cmdUI.UIElement = btn;
			}
		}


		public ITerrainDataset Dataset
		{
			get
			{
				return m_Dataset;
			}
			set
			{
				m_Dataset = null;
				m_Dataset = value;

				if (m_Dataset != null)
				{
					// A dataset that is not an ITerrainFormat counts as not loaded. m_IsGridded
					// then keeps its old value, but the group stays disabled because m_dtmLoaded
					// is false.
					ITerrainFormat df = m_Dataset as ITerrainFormat;
					if (df != null)
					{
						m_IsGridded = df.IsGridded;
						m_dtmLoaded = true;
					}
					else
					{
						m_dtmLoaded = false;
					}
				}
				else
				{
					// If editing is active when the dataset is cleared, the toggle command runs
					// once more through the click handler, which also refreshes the buttons.
					if(this.buttonPostEditorCmd.Checked) 
						this.buttonPostEditorCmd_Click(this, System.EventArgs.Empty);
					m_dtmLoaded = false;
				}

				UpdateControls();
			}
		}

		private void UpdateControls()
		{
			this.groupBox1.Enabled = this.m_IsGridded && this.m_dtmLoaded;
			// The buttons are refreshed only while the group is enabled; a disabled group keeps
			// their last states but blocks input to them.
			if (this.groupBox1.Enabled)
				UpdateButtons();
		}

		private void buttonPostEditorCmd_Click(object sender, System.EventArgs e)
		{
			if (PostEditorCmd == null) return;
			// By the time Click fires, the check box has already flipped Checked, so UpdateButtons
			// sees the new state.
			cmdMgr.DoCommand("Terrain Editor", PostEditorCmd.Name);
			UpdateButtons();
		}

		private void buttonSelectNeighborCmd_Click(object sender, System.EventArgs e)
		{
			Button btn = sender as Button;
			// Shared by all eight direction buttons; the sender's Tag chooses the command, and a
			// button with no command does nothing.
			if (btn == null) return;

			ILGGMCommand cmd = btn.Tag as ILGGMCommand;
			if (cmd == null) return;

			cmdMgr.DoCommand("Terrain Editor", cmd.Name);
		}


		private void UpdateButtons()
		{
			// Each direction button follows the check box. For example, Checked true enables all
			// eight and shows image 8; false disables them and shows image 9.
			this.buttonLeft.Enabled = buttonPostEditorCmd.Checked;
			buttonLeftUp.Enabled = buttonPostEditorCmd.Checked;
			buttonUp.Enabled = buttonPostEditorCmd.Checked;
			buttonRightUp.Enabled = buttonPostEditorCmd.Checked;
			buttonRight.Enabled = buttonPostEditorCmd.Checked;
			buttonRightDown.Enabled = buttonPostEditorCmd.Checked;
			buttonDown.Enabled = buttonPostEditorCmd.Checked;
			buttonLeftDown.Enabled = buttonPostEditorCmd.Checked;
			buttonPostEditorCmd.ImageIndex = buttonPostEditorCmd.Checked ? 8 : 9;
		}

		private void radioEditMode_Clicked(object sender, System.EventArgs e)
		{
			// The mode command gets a string argument chosen from the radio state, so exactly one
			// of the two snap modes is sent per click.
			if(radioButtonCursorToPost.Checked)
				m_postEditorModeCmd.OnClick("SnapCursorToPost");
			else
				m_postEditorModeCmd.OnClick("SnapPostToCursor");
		}

		#endregion
		//------------------------------------------------------------------------
		#region Dispose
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TEPostEditCtrl));
			this.buttonLeft = new System.Windows.Forms.Button();
			this.imageListButtonIcons = new System.Windows.Forms.ImageList(this.components);
			this.buttonRight = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonLeftUp = new System.Windows.Forms.Button();
			this.buttonRightUp = new System.Windows.Forms.Button();
			this.buttonRightDown = new System.Windows.Forms.Button();
			this.buttonLeftDown = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonPostEditorCmd = new System.Windows.Forms.CheckBox();
			this.postEditorToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonCursorToPost = new System.Windows.Forms.RadioButton();
			this.radioButtonPostToCursor = new System.Windows.Forms.RadioButton();
			this.buttonHelp = new SelviZa.Forms.Controls.HelpButton();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonLeft
			// 
			resources.ApplyResources(this.buttonLeft, "buttonLeft");
			this.buttonLeft.ImageList = this.imageListButtonIcons;
			this.buttonLeft.Name = "buttonLeft";
			this.buttonLeft.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// imageListButtonIcons
			// 
			this.imageListButtonIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListButtonIcons.ImageStream")));
			this.imageListButtonIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListButtonIcons.Images.SetKeyName(0, "");
			this.imageListButtonIcons.Images.SetKeyName(1, "");
			this.imageListButtonIcons.Images.SetKeyName(2, "");
			this.imageListButtonIcons.Images.SetKeyName(3, "");
			this.imageListButtonIcons.Images.SetKeyName(4, "");
			this.imageListButtonIcons.Images.SetKeyName(5, "");
			this.imageListButtonIcons.Images.SetKeyName(6, "");
			this.imageListButtonIcons.Images.SetKeyName(7, "");
			this.imageListButtonIcons.Images.SetKeyName(8, "");
			this.imageListButtonIcons.Images.SetKeyName(9, "");
			// 
			// buttonRight
			// 
			resources.ApplyResources(this.buttonRight, "buttonRight");
			this.buttonRight.ImageList = this.imageListButtonIcons;
			this.buttonRight.Name = "buttonRight";
			this.buttonRight.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// buttonUp
			// 
			resources.ApplyResources(this.buttonUp, "buttonUp");
			this.buttonUp.ImageList = this.imageListButtonIcons;
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// buttonDown
			// 
			resources.ApplyResources(this.buttonDown, "buttonDown");
			this.buttonDown.ImageList = this.imageListButtonIcons;
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// buttonLeftUp
			// 
			resources.ApplyResources(this.buttonLeftUp, "buttonLeftUp");
			this.buttonLeftUp.ImageList = this.imageListButtonIcons;
			this.buttonLeftUp.Name = "buttonLeftUp";
			this.buttonLeftUp.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// buttonRightUp
			// 
			resources.ApplyResources(this.buttonRightUp, "buttonRightUp");
			this.buttonRightUp.ImageList = this.imageListButtonIcons;
			this.buttonRightUp.Name = "buttonRightUp";
			this.buttonRightUp.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// buttonRightDown
			// 
			resources.ApplyResources(this.buttonRightDown, "buttonRightDown");
			this.buttonRightDown.ImageList = this.imageListButtonIcons;
			this.buttonRightDown.Name = "buttonRightDown";
			this.buttonRightDown.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// buttonLeftDown
			// 
			resources.ApplyResources(this.buttonLeftDown, "buttonLeftDown");
			this.buttonLeftDown.ImageList = this.imageListButtonIcons;
			this.buttonLeftDown.Name = "buttonLeftDown";
			this.buttonLeftDown.Click += new System.EventHandler(this.buttonSelectNeighborCmd_Click);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.buttonLeftUp);
			this.panel1.Controls.Add(this.buttonPostEditorCmd);
			this.panel1.Controls.Add(this.buttonDown);
			this.panel1.Controls.Add(this.buttonRightUp);
			this.panel1.Controls.Add(this.buttonLeft);
			this.panel1.Controls.Add(this.buttonUp);
			this.panel1.Controls.Add(this.buttonLeftDown);
			this.panel1.Controls.Add(this.buttonRightDown);
			this.panel1.Controls.Add(this.buttonRight);
			this.panel1.Name = "panel1";
			// 
			// buttonPostEditorCmd
			// 
			resources.ApplyResources(this.buttonPostEditorCmd, "buttonPostEditorCmd");
			this.buttonPostEditorCmd.ImageList = this.imageListButtonIcons;
			this.buttonPostEditorCmd.Name = "buttonPostEditorCmd";
			this.buttonPostEditorCmd.Click += new System.EventHandler(this.buttonPostEditorCmd_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.radioButtonCursorToPost);
			this.groupBox2.Controls.Add(this.radioButtonPostToCursor);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// radioButtonCursorToPost
			// 
			resources.ApplyResources(this.radioButtonCursorToPost, "radioButtonCursorToPost");
			this.radioButtonCursorToPost.Name = "radioButtonCursorToPost";
			this.radioButtonCursorToPost.Click += new System.EventHandler(this.radioEditMode_Clicked);
			// 
			// radioButtonPostToCursor
			// 
			resources.ApplyResources(this.radioButtonPostToCursor, "radioButtonPostToCursor");
			this.radioButtonPostToCursor.Name = "radioButtonPostToCursor";
			this.radioButtonPostToCursor.Click += new System.EventHandler(this.radioEditMode_Clicked);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.HelpFile = "terraineditor_direct_post_editing.html";
			this.buttonHelp.HelpFolder = "terraineditor";
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			// 
			// TEPostEditCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MinimumSize = new System.Drawing.Size(162, 341);
			this.Name = "TEPostEditCtrl";
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
