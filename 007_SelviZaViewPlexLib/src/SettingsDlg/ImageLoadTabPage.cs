/*
 * Lets the user choose how images are loaded and whether to restart warm from the previous state,
 * moving those choices between a VPPreferences object and the controls. The constructor builds the
 * controls, then Set copies the stored preference into them; Apply, also run by OK, writes the
 * control states back. LoadCurrIfRB_CheckedChanged enables the two sub-options only while the
 * conditional-load button is checked, and picks the overlap sub-option if neither is chosen.
 */
#region Using Directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;
#endregion

namespace SelviZa.ViewPlexLib.SettingsDlg
{
    /// <summary>
    /// Settings tab page for choosing how images are loaded.
    /// </summary>
    public class ImageLoadTabPage : System.Windows.Forms.UserControl,
                                    IViewPlexSettingsTabPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel LoadIfPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton IfInLRRB;
        private System.Windows.Forms.RadioButton IfInOverlapRB;
        private System.Windows.Forms.Panel LoadPanel;
        private System.Windows.Forms.RadioButton LoadCurrIfRB;
        private System.Windows.Forms.RadioButton LoadCurrentRB;
        private System.Windows.Forms.RadioButton LoadDefaultRB;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxReloadFromPrevState;
        
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container holds imageList1, which was created with it, so disposing it releases
            // the image list as well.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageLoadTabPage));
            this.panel2 = new System.Windows.Forms.Panel();
            this.LoadIfPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.IfInLRRB = new System.Windows.Forms.RadioButton();
            this.IfInOverlapRB = new System.Windows.Forms.RadioButton();
            this.LoadPanel = new System.Windows.Forms.Panel();
            this.LoadCurrIfRB = new System.Windows.Forms.RadioButton();
            this.LoadCurrentRB = new System.Windows.Forms.RadioButton();
            this.LoadDefaultRB = new System.Windows.Forms.RadioButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxReloadFromPrevState = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.LoadIfPanel.SuspendLayout();
            this.LoadPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LoadIfPanel);
            this.panel2.Controls.Add(this.LoadPanel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // LoadIfPanel
            // 
            this.LoadIfPanel.Controls.Add(this.label2);
            this.LoadIfPanel.Controls.Add(this.IfInLRRB);
            this.LoadIfPanel.Controls.Add(this.IfInOverlapRB);
            resources.ApplyResources(this.LoadIfPanel, "LoadIfPanel");
            this.LoadIfPanel.Name = "LoadIfPanel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // IfInLRRB
            // 
            resources.ApplyResources(this.IfInLRRB, "IfInLRRB");
            this.IfInLRRB.Name = "IfInLRRB";
            this.IfInLRRB.TabStop = true;
            // 
            // IfInOverlapRB
            // 
            resources.ApplyResources(this.IfInOverlapRB, "IfInOverlapRB");
            this.IfInOverlapRB.Name = "IfInOverlapRB";
            this.IfInOverlapRB.TabStop = true;
            // 
            // LoadPanel
            // 
            this.LoadPanel.Controls.Add(this.LoadCurrIfRB);
            this.LoadPanel.Controls.Add(this.LoadCurrentRB);
            this.LoadPanel.Controls.Add(this.LoadDefaultRB);
            resources.ApplyResources(this.LoadPanel, "LoadPanel");
            this.LoadPanel.Name = "LoadPanel";
            // 
            // LoadCurrIfRB
            // 
            resources.ApplyResources(this.LoadCurrIfRB, "LoadCurrIfRB");
            this.LoadCurrIfRB.Name = "LoadCurrIfRB";
            this.LoadCurrIfRB.TabStop = true;
            this.LoadCurrIfRB.CheckedChanged += new System.EventHandler(this.LoadCurrIfRB_CheckedChanged);
            // 
            // LoadCurrentRB
            // 
            resources.ApplyResources(this.LoadCurrentRB, "LoadCurrentRB");
            this.LoadCurrentRB.Name = "LoadCurrentRB";
            this.LoadCurrentRB.TabStop = true;
            // 
            // LoadDefaultRB
            // 
            resources.ApplyResources(this.LoadDefaultRB, "LoadDefaultRB");
            this.LoadDefaultRB.Name = "LoadDefaultRB";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Stereo.bmp");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxReloadFromPrevState);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxReloadFromPrevState
            // 
            resources.ApplyResources(this.checkBoxReloadFromPrevState, "checkBoxReloadFromPrevState");
            this.checkBoxReloadFromPrevState.Name = "checkBoxReloadFromPrevState";
            this.checkBoxReloadFromPrevState.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ImageLoadTabPage";
            this.panel2.ResumeLayout(false);
            this.LoadIfPanel.ResumeLayout(false);
            this.LoadPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Other Member Variables
        /// <summary>
        /// Shared with the caller, so Apply writes straight into the caller's preferences object.
        /// </summary>
        private VPPreferences m_Preferences;
        /// <summary>
        /// Set by Selected and never cleared, so IsDirty is true once the page has been shown at
        /// least once.
        /// </summary>
        private bool m_bDirty;
        #endregion

        #region ImageLoadTabPage()
        /// <summary>
        /// Create an ImageLoadTabPage with the specified preferences
        /// </summary>
        public ImageLoadTabPage(VPPreferences pref)
        {
            InitializeComponent();

			// Must be assigned before Set, which reads it.
			m_Preferences = pref;
            Set();
        }
        #endregion

        #region IViewPlexSettingsTabPage Members
        public Control Control                    { get { return this; } }
        public string  Title                      { get { return ViewPlexResources.ImageLoadTabPage_Title; }}
        public Image   TabImage                   { get { return null; } }
        public bool    HasHelpButton              { get { return true; } }
        public bool	   HasApplyButton             { get { return true; } }
        public bool	   IsDirty                    { get { return m_bDirty; } }

        public void OnLoad() { }
        public void Closing(ref bool cancel) {}
        public void OK() { Apply(); }

        public void Apply()
        {
            // The top-level buttons are tested first because a sub-option stays checked, though
            // disabled, after the user switches to another top-level choice. For example, choosing
            // conditional with overlap and then Default leaves IfInOverlapRB checked, yet the
            // result is LoadDefaultAlways.
            if( LoadDefaultRB.Checked )
            {
                m_Preferences.imageLoad = ImageLoadPref.LoadDefaultAlways;
            }
            else if( LoadCurrentRB.Checked )
            {
                m_Preferences.imageLoad = ImageLoadPref.LoadCurrentAlways;
            }
            else if( IfInOverlapRB.Checked )
            {
                m_Preferences.imageLoad = ImageLoadPref.LoadCurrentIfInOverlap;
            }
            else
            {
                // Reached for the in-LR sub-option, and also whenever none of the three tested
                // buttons is checked.
                m_Preferences.imageLoad = ImageLoadPref.LoadCurrentIfInLR;
            }
            // The box is read even while AllowWarmStart has disabled it.
            m_Preferences.doWarmRestart = checkBoxReloadFromPrevState.Checked;
        }
        
        public void Cancel() { }
        public void Help()
        {
            IHelpBrowser helpBrowser = new HelpBrowserClass();
            helpBrowser.Browse("viewplex","image_loading.html");
        }

        public void Selecting(ref bool cancel){}
        public void Selected() { m_bDirty = true; }
        public void Deselecting(ref bool cancel){}
        public void Deselected(){}
        #endregion

        #region AllowWarmStart
        /// <summary>
        /// True if the image loading method warm restart is allowed. 
        /// </summary>
        /// 
        public bool AllowWarmStart
        {
            // Only the enabled state is switched; the checked value is left alone.
            get { return checkBoxReloadFromPrevState.Enabled; }
            set { checkBoxReloadFromPrevState.Enabled = value; }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Sets button states based on user settings
        /// </summary>
        /// 
        private void Set()
        {
            // If the value matches none of the four cases, no radio button is checked.
            switch( m_Preferences.imageLoad )
            {
                case ImageLoadPref.LoadDefaultAlways :
                    LoadDefaultRB.Checked = true;
                    break;
                case ImageLoadPref.LoadCurrentAlways :
                    LoadCurrentRB.Checked = true;
                    break;
                case ImageLoadPref.LoadCurrentIfInOverlap :
                    LoadCurrIfRB.Checked = true;
                    IfInOverlapRB.Checked = true;
                    break;
                case ImageLoadPref.LoadCurrentIfInLR :
                    LoadCurrIfRB.Checked = true;
                    IfInLRRB.Checked = true;
                    break;
            }
            checkBoxReloadFromPrevState.Checked = m_Preferences.doWarmRestart;
            // This is called directly because the event fires only when LoadCurrIfRB actually
            // changes. Without it, the sub-options would stay enabled whenever the stored
            // preference is not a conditional one.
            LoadCurrIfRB_CheckedChanged( this, EventArgs.Empty );
        }

        
        #endregion

        /// <summary>
        /// Radio buttons in the same panel form one group, so this also runs when LoadCurrIfRB is
        /// cleared by selecting a sibling, and then the sub-options are disabled.
        /// </summary>
        private void LoadCurrIfRB_CheckedChanged(object sender, EventArgs e)
        {
            IfInOverlapRB.Enabled = LoadCurrIfRB.Checked;
            IfInLRRB.Enabled = LoadCurrIfRB.Checked;
            if( LoadCurrIfRB.Checked &&
                !IfInOverlapRB.Checked &&
                !IfInLRRB.Checked )
            {
                // Makes sure a conditional choice always has a sub-option, so Apply does not fall
                // through to the in-LR branch without one being chosen.
                IfInOverlapRB.Checked = true;
            }
        }

    }
}
