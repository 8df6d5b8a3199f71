/*
 * Debug panel that drives a ViewPlex from buttons and check boxes. Each handler fetches the active
 * viewport from m_viewplex when it runs, so a press affects whichever viewport is active at that
 * moment. Most mode buttons set a measure mode and then move updateHandler from one of the
 * viewport's two point managers to the other, so point-moved events arrive from one manager at a
 * time. The preference check boxes pass their state to m_viewplex, and the auto-pan button walks
 * the left image's footprint in a zigzag. The two file pickers fill text boxes that are read back
 * through the accessors.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Summary description for DebugLoaderPanel.
	/// </summary>
	public class DebugLoaderPanel : System.Windows.Forms.UserControl
	{

        public System.Windows.Forms.Button LoadImagesButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LeftLbl;
        private System.Windows.Forms.TextBox LeftImageText;
        private System.Windows.Forms.Button LeftImage_Button;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RightImage_Button;
        private System.Windows.Forms.TextBox RightImageText;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button GroundModeButton;
        private System.Windows.Forms.Button LeftModeButton;
        private System.Windows.Forms.Button RightModeButton;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox xtext;
		private System.Windows.Forms.TextBox ytext;

		private ViewPlex m_viewplex;
        private System.Windows.Forms.CheckBox showgroundcheck;
        private System.Windows.Forms.CheckBox showleftcheck;
        private System.Windows.Forms.CheckBox showrightcheck;
		private System.Windows.Forms.Button RightSyncModeButton;
		private System.Windows.Forms.Button LeftSyncModeButton;
		private System.Windows.Forms.Button NoneModeButton;
		private System.Windows.Forms.Button LeftToOriginButton;
        private System.Windows.Forms.Button RightGroundButton;
        private System.Windows.Forms.Button LeftGroundButton;
        private System.Windows.Forms.GroupBox prefsGroupBox;
        private System.Windows.Forms.CheckBox AllowCreateBox;
        private System.Windows.Forms.CheckBox m_allowDDBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button AutoPanButton;
        private System.Windows.Forms.TextBox PanIncrementText;
        /// <summary>
        /// Reads and writes the check box rather than a field. Setting a different value raises
        /// CheckedChanged, which passes the new state to m_viewplex.AllowNewViewports, so the
        /// setter reaches the viewplex as well as the UI.
        /// </summary>
        public bool AllowNewViewports
        {
            get
            {
                return AllowCreateBox.Checked;
            }
            set
            {
                AllowCreateBox.Checked = value;
            }
        }

        /// <summary>
        /// One delegate shared by all the mode buttons. They detach it from one point manager and
        /// attach it to the other, and removal matches by delegate, so this same instance must be
        /// used for both the attach and the detach.
        /// </summary>
        private TALMETRA.Interop.ILGGMPointMovedEvent_PointMovedEventEventHandler updateHandler;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugLoaderPanel));
            this.LoadImagesButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.RightImageText = new System.Windows.Forms.TextBox();
            this.RightImage_Button = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LeftLbl = new System.Windows.Forms.Label();
            this.LeftImageText = new System.Windows.Forms.TextBox();
            this.LeftImage_Button = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PanIncrementText = new System.Windows.Forms.TextBox();
            this.AutoPanButton = new System.Windows.Forms.Button();
            this.LeftGroundButton = new System.Windows.Forms.Button();
            this.RightGroundButton = new System.Windows.Forms.Button();
            this.LeftToOriginButton = new System.Windows.Forms.Button();
            this.RightSyncModeButton = new System.Windows.Forms.Button();
            this.LeftSyncModeButton = new System.Windows.Forms.Button();
            this.NoneModeButton = new System.Windows.Forms.Button();
            this.showrightcheck = new System.Windows.Forms.CheckBox();
            this.showleftcheck = new System.Windows.Forms.CheckBox();
            this.showgroundcheck = new System.Windows.Forms.CheckBox();
            this.ytext = new System.Windows.Forms.TextBox();
            this.xtext = new System.Windows.Forms.TextBox();
            this.RightModeButton = new System.Windows.Forms.Button();
            this.LeftModeButton = new System.Windows.Forms.Button();
            this.GroundModeButton = new System.Windows.Forms.Button();
            this.prefsGroupBox = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_allowDDBox = new System.Windows.Forms.CheckBox();
            this.AllowCreateBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.prefsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoadImagesButton
            // 
            resources.ApplyResources(this.LoadImagesButton, "LoadImagesButton");
            this.LoadImagesButton.Name = "LoadImagesButton";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.LoadImagesButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.RightImageText);
            this.panel2.Controls.Add(this.RightImage_Button);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // RightImageText
            // 
            resources.ApplyResources(this.RightImageText, "RightImageText");
            this.RightImageText.Name = "RightImageText";
            // 
            // RightImage_Button
            // 
            resources.ApplyResources(this.RightImage_Button, "RightImage_Button");
            this.RightImage_Button.Name = "RightImage_Button";
            this.RightImage_Button.Click += new System.EventHandler(this.RightImage_Button_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LeftLbl);
            this.panel1.Controls.Add(this.LeftImageText);
            this.panel1.Controls.Add(this.LeftImage_Button);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // LeftLbl
            // 
            resources.ApplyResources(this.LeftLbl, "LeftLbl");
            this.LeftLbl.Name = "LeftLbl";
            // 
            // LeftImageText
            // 
            resources.ApplyResources(this.LeftImageText, "LeftImageText");
            this.LeftImageText.Name = "LeftImageText";
            // 
            // LeftImage_Button
            // 
            resources.ApplyResources(this.LeftImage_Button, "LeftImage_Button");
            this.LeftImage_Button.Name = "LeftImage_Button";
            this.LeftImage_Button.Click += new System.EventHandler(this.LeftImage_Button_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PanIncrementText);
            this.groupBox2.Controls.Add(this.AutoPanButton);
            this.groupBox2.Controls.Add(this.LeftGroundButton);
            this.groupBox2.Controls.Add(this.RightGroundButton);
            this.groupBox2.Controls.Add(this.LeftToOriginButton);
            this.groupBox2.Controls.Add(this.RightSyncModeButton);
            this.groupBox2.Controls.Add(this.LeftSyncModeButton);
            this.groupBox2.Controls.Add(this.NoneModeButton);
            this.groupBox2.Controls.Add(this.showrightcheck);
            this.groupBox2.Controls.Add(this.showleftcheck);
            this.groupBox2.Controls.Add(this.showgroundcheck);
            this.groupBox2.Controls.Add(this.ytext);
            this.groupBox2.Controls.Add(this.xtext);
            this.groupBox2.Controls.Add(this.RightModeButton);
            this.groupBox2.Controls.Add(this.LeftModeButton);
            this.groupBox2.Controls.Add(this.GroundModeButton);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // PanIncrementText
            // 
            resources.ApplyResources(this.PanIncrementText, "PanIncrementText");
            this.PanIncrementText.Name = "PanIncrementText";
            this.PanIncrementText.TextChanged += new System.EventHandler(this.PanIncrementText_TextChanged);
            // 
            // AutoPanButton
            // 
            resources.ApplyResources(this.AutoPanButton, "AutoPanButton");
            this.AutoPanButton.Name = "AutoPanButton";
            this.AutoPanButton.Click += new System.EventHandler(this.AutoPanButton_Click);
            // 
            // LeftGroundButton
            // 
            resources.ApplyResources(this.LeftGroundButton, "LeftGroundButton");
            this.LeftGroundButton.Name = "LeftGroundButton";
            this.LeftGroundButton.Click += new System.EventHandler(this.LeftGroundButton_Click);
            // 
            // RightGroundButton
            // 
            resources.ApplyResources(this.RightGroundButton, "RightGroundButton");
            this.RightGroundButton.Name = "RightGroundButton";
            this.RightGroundButton.Click += new System.EventHandler(this.RightGroundButton_Click);
            // 
            // LeftToOriginButton
            // 
            resources.ApplyResources(this.LeftToOriginButton, "LeftToOriginButton");
            this.LeftToOriginButton.Name = "LeftToOriginButton";
            this.LeftToOriginButton.Click += new System.EventHandler(this.LeftToOriginButton_Click);
            // 
            // RightSyncModeButton
            // 
            resources.ApplyResources(this.RightSyncModeButton, "RightSyncModeButton");
            this.RightSyncModeButton.Name = "RightSyncModeButton";
            this.RightSyncModeButton.Click += new System.EventHandler(this.RightSyncModeButton_Click);
            // 
            // LeftSyncModeButton
            // 
            resources.ApplyResources(this.LeftSyncModeButton, "LeftSyncModeButton");
            this.LeftSyncModeButton.Name = "LeftSyncModeButton";
            this.LeftSyncModeButton.Click += new System.EventHandler(this.LeftSyncModeButton_Click);
            // 
            // NoneModeButton
            // 
            resources.ApplyResources(this.NoneModeButton, "NoneModeButton");
            this.NoneModeButton.Name = "NoneModeButton";
            this.NoneModeButton.Click += new System.EventHandler(this.NoneModeButton_Click);
            // 
            // showrightcheck
            // 
            resources.ApplyResources(this.showrightcheck, "showrightcheck");
            this.showrightcheck.Name = "showrightcheck";
            this.showrightcheck.CheckedChanged += new System.EventHandler(this.showrightcheck_CheckedChanged);
            // 
            // showleftcheck
            // 
            resources.ApplyResources(this.showleftcheck, "showleftcheck");
            this.showleftcheck.Name = "showleftcheck";
            this.showleftcheck.CheckedChanged += new System.EventHandler(this.showleftcheck_CheckedChanged);
            // 
            // showgroundcheck
            // 
            resources.ApplyResources(this.showgroundcheck, "showgroundcheck");
            this.showgroundcheck.Name = "showgroundcheck";
            this.showgroundcheck.CheckedChanged += new System.EventHandler(this.showgroundcheck_CheckedChanged);
            // 
            // ytext
            // 
            resources.ApplyResources(this.ytext, "ytext");
            this.ytext.Name = "ytext";
            // 
            // xtext
            // 
            resources.ApplyResources(this.xtext, "xtext");
            this.xtext.Name = "xtext";
            // 
            // RightModeButton
            // 
            resources.ApplyResources(this.RightModeButton, "RightModeButton");
            this.RightModeButton.Name = "RightModeButton";
            this.RightModeButton.Click += new System.EventHandler(this.RightModeButton_Click);
            // 
            // LeftModeButton
            // 
            resources.ApplyResources(this.LeftModeButton, "LeftModeButton");
            this.LeftModeButton.Name = "LeftModeButton";
            this.LeftModeButton.Click += new System.EventHandler(this.LeftModeButton_Click);
            // 
            // GroundModeButton
            // 
            resources.ApplyResources(this.GroundModeButton, "GroundModeButton");
            this.GroundModeButton.Name = "GroundModeButton";
            this.GroundModeButton.Click += new System.EventHandler(this.GroundModeButton_Click);
            // 
            // prefsGroupBox
            // 
            this.prefsGroupBox.Controls.Add(this.checkBox1);
            this.prefsGroupBox.Controls.Add(this.m_allowDDBox);
            this.prefsGroupBox.Controls.Add(this.AllowCreateBox);
            resources.ApplyResources(this.prefsGroupBox, "prefsGroupBox");
            this.prefsGroupBox.Name = "prefsGroupBox";
            this.prefsGroupBox.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // m_allowDDBox
            // 
            this.m_allowDDBox.Checked = true;
            this.m_allowDDBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_allowDDBox, "m_allowDDBox");
            this.m_allowDDBox.Name = "m_allowDDBox";
            this.m_allowDDBox.CheckedChanged += new System.EventHandler(this.m_allowDDBox_CheckedChanged);
            // 
            // AllowCreateBox
            // 
            this.AllowCreateBox.Checked = true;
            this.AllowCreateBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.AllowCreateBox, "AllowCreateBox");
            this.AllowCreateBox.Name = "AllowCreateBox";
            this.AllowCreateBox.CheckedChanged += new System.EventHandler(this.AllowCreateBox_CheckedChanged);
            // 
            // DebugLoaderPanel
            // 
            this.Controls.Add(this.prefsGroupBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "DebugLoaderPanel";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.prefsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The dialog result is not checked, so whatever FileName holds afterwards is copied into
        /// the box. The load button is enabled once both boxes have text; these handlers only ever
        /// enable it and never disable it.
        /// </summary>
        private void LeftImage_Button_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.ShowDialog();
            LeftImageText.Text = openFileDialog1.FileName;
            if(RightImageText.Text.Length > 0 && LeftImageText.Text.Length > 0)
            {
                LoadImagesButton.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors LeftImage_Button_Click for the right box, with the same rule for enabling the
        /// load button.
        /// </summary>
        private void RightImage_Button_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.ShowDialog();
            RightImageText.Text = openFileDialog1.FileName;
            if(RightImageText.Text.Length > 0 && LeftImageText.Text.Length > 0)
            {
                LoadImagesButton.Enabled = true;
            }
        }

        /// <summary>
        /// Only changes the measure mode; unlike the other mode buttons it leaves updateHandler on
        /// whichever point manager last received it.
        /// </summary>
        private void GroundModeButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                 SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeGround);
            
        }

        /// <summary>
        /// The detach from the right manager sits inside an empty catch, so a failure there is
        /// ignored and the left manager still gets the handler.
        /// </summary>
        private void LeftModeButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeLeft);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetRightPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetLeftPointMgr();
            // Removing from this manager first keeps a repeated press from attaching the handler
            // twice.
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;
			

            
        }

        /// <summary>
        /// Same steps as LeftModeButton with the managers swapped: the handler leaves the left
        /// manager and ends on the right one.
        /// </summary>
        private void RightModeButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                 SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeRight);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetLeftPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetRightPointMgr();
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;
			
        }

		/// <summary>
		/// Shows only x and y, formatted with the current culture; z and adjusted are ignored.
		/// </summary>
		public void UpdatePointDisplay(double x, double y, double z, bool adjusted)
		{

			xtext.Text = x.ToString();			
			ytext.Text = y.ToString();
		}

        /// <summary>
        /// The feedback toggles go to whichever viewport is active when a box changes, so making
        /// another viewport active does not reapply the current check states to it.
        /// </summary>
        private void showgroundcheck_CheckedChanged(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            v_vport.ShowGroundFeedback(showgroundcheck.Checked);           
        }

        private void showleftcheck_CheckedChanged(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            v_vport.ShowLeftFeedback(showleftcheck.Checked);          
        }

        private void showrightcheck_CheckedChanged(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            v_vport.ShowRightFeedback(showrightcheck.Checked);
        }

        /// <summary>
        /// Ends with the handler on the left manager, the same wiring as Left mode, so point
        /// updates keep arriving after measuring is set to none.
        /// </summary>
        private void NoneModeButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                 SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeNone);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetRightPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetLeftPointMgr();
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;
        }

        /// <summary>
        /// Same wiring as LeftModeButton; only the mode value differs.
        /// </summary>
        private void LeftSyncModeButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                 SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeSyncLeft);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetRightPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetLeftPointMgr();
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;					
        }

        /// <summary>
        /// Same wiring as RightModeButton; only the mode value differs.
        /// </summary>
        private void RightSyncModeButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeSyncRight);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetLeftPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetRightPointMgr();
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;			
        }

        /// <summary>
        /// Moves the left point to 0,0,0 without changing the mode or the event wiring.
        /// </summary>
        private void LeftToOriginButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetLeftPointMgr();
            ptmgr.SetPoint(0.0,0.0,0.0);
            
        }

        /// <summary>
        /// The handler comes off the left manager and ends on the right one, exactly as in
        /// RightGroundButton; only the mode value differs.
        /// </summary>
        private void LeftGroundButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeGroundLeft);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetLeftPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetRightPointMgr();
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;		
        }

        private void RightGroundButton_Click(object sender, System.EventArgs e)
        {
            IViewPort v_vport = m_viewplex.GetActiveViewPort();
            m_viewplex.SetViewportMeasureMode(v_vport,
                SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeGroundRight);

            TALMETRA.Interop.PointMgr ptmgr = v_vport.GetLeftPointMgr();
            try
            {
                ptmgr.PointMovedEvent -= updateHandler;
            }
            catch
            {
            }
            ptmgr = v_vport.GetRightPointMgr();
            ptmgr.PointMovedEvent -= updateHandler;
            ptmgr.PointMovedEvent += updateHandler;					
        }

        /// <summary>
        /// Also fired by the AllowNewViewports setter when the value changes.
        /// </summary>
        private void AllowCreateBox_CheckedChanged(object sender, System.EventArgs e)
        {
            m_viewplex.AllowNewViewports(AllowCreateBox.Checked);
        }

        /// <summary>
        /// InitializeComponent sets Checked before it attaches this handler, so the default checked
        /// state is not sent to the viewplex by this panel until the box is toggled; the same holds
        /// for the other two preference boxes.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            m_viewplex.AllowTopLevelExit(checkBox1.Checked);
        }

        private void m_allowDDBox_CheckedChanged(object sender, System.EventArgs e)
        {
            m_viewplex.AllowDragAndDrop(m_allowDDBox.Checked);
        }

        /// <summary>
        /// Sets Left mode without moving updateHandler, then builds a zigzag path over the left
        /// image's footprint envelope, inset by half the viewport width and height. It then steps
        /// the active point along that path at the densification increment. The path is built from
        /// vport.Width and vport.Height as given, while the step is scaled by Zoom.
        /// </summary>
        private void AutoPanButton_Click(object sender, System.EventArgs e)
        {
            ViewPort vport = m_viewplex.GetActiveViewPort() as ViewPort;
            m_viewplex.SetViewportMeasureMode(vport,
                SelviZa.TALMETRA.Interop.PentaviewMeasureMode.pentaviewMeasureModeLeft);

            TALMETRA.Interop.PointMgr activePointMgr = vport.GetActivePoint();

            // Activate the context in order to utilize COM interfaces
            using (OBRALIA.Win32.TALMETRAContextActivator activator = new OBRALIA.Win32.TALMETRAContextActivator())
            {
                TALMETRA.Interop.IPolyline2D densifyPolyline = new TALMETRA.Interop.Polyline2DClass();
                TALMETRA.Interop.IEnvelope env = vport.LeftOrientedImage.OrientedRasterSpace.ImageFootprint.Envelope;
                double halfWidth = vport.Width * 0.5;
                double halfHeight = vport.Height * 0.5;
                double firstX = env.XMin + halfWidth;
                double lastX = env.XMax - halfWidth;
                double currentY = env.YMin + halfHeight;
                // The do-while appends at least one row even when the envelope is shorter than the
                // viewport. Each pass adds a left-to-right row and, if still below YMax, a
                // right-to-left row, raising Y by one viewport height per row. Example: an
                // envelope 0..1000 by 0..500 with a 200 by 100 viewport gives rows at y 50, 150,
                // 250, 350 and 450, running 100 to 900 and 900 to 100 alternately, and exits at
                // 550.
                do
                {
                    densifyPolyline.AppendXY(firstX, currentY);
                    densifyPolyline.AppendXY(lastX, currentY);

                    currentY += vport.Height;

                    if (currentY < env.YMax)
                    {
                        densifyPolyline.AppendXY(lastX, currentY);
                        densifyPolyline.AppendXY(firstX, currentY);

                        currentY += vport.Height;
                    }
                }
                while (currentY < env.YMax);

                //// Densify the points
                TALMETRA.Interop.IVirtualDensifiedPointCollection2D points = new TALMETRA.Interop.VirtualDensifiedPointCollection2DClass();
                points.originalCollection = densifyPolyline;
                // The step is given in screen units and divided by Zoom to get image units.
                // Example: text 10 at zoom 2 gives 5. Empty or non-numeric text ends the pan.
                double increment;
                // This return is inside the using block, so the activator is still disposed.
                if (!System.Double.TryParse(this.PanIncrementText.Text, out increment))
                    return;
                points.densificationIncrement = increment / vport.Zoom;
                bool end = false;
                // The current point is set before Next is called, so the first point is used
                // before advancing. The loop ends when Next returns true, and z is always written
                // as 0.
                while (!end)
                {
                    TALMETRA.Interop.IPoint2D pt = points.currentPoint;
                    activePointMgr.SetPoint(pt.X, pt.Y, 0.0);
                    end = points.Next();
                }
            }
        }

        private void PanIncrementText_TextChanged(object sender, System.EventArgs e)
        {
        
        }

        #region Accessors

        /// <summary>
        /// Both accessors return the raw box text, which can be empty or a path typed by hand
        /// rather than picked.
        /// </summary>
        public string LeftImageName
        {
            get { return LeftImageText.Text; }
        }

        public string RightImageName
        {
            get{return RightImageText.Text;}
        }
        #endregion
    } // End debugloaderpanel
} // End ViewPlexLib
