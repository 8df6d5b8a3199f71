/*
 * A settings page with three pairs of radio buttons, covering resampling, stereo mode and anaglyph
 * colours, each backed by one boolean preference in the "dvo" section. OnLoad reads the three
 * preferences and checks one button of each pair. Apply writes the checked state back, and OK just
 * calls Apply. Each load or save creates a new interop object and asks it for a preference
 * administrator. Calling Selected marks the page dirty.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib.SettingsDlg
{
	public class RenderingSettingsTabPage : System.Windows.Forms.UserControl, IViewPlexSettingsTabPage
	{
        /// <summary>
        /// Set only by Selected and never cleared, so IsDirty stays true for the rest of the
        /// control's life once the page has been selected.
        /// </summary>
        private bool m_bDirty;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButtonBilinear;
		private System.Windows.Forms.RadioButton radioButtonNearestNeighbor;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioButtonRedGreen;
		private System.Windows.Forms.RadioButton radioButtonRedBlue;
        private System.Windows.Forms.RadioButton radioButtonForceAnaglyph;
        private System.Windows.Forms.RadioButton radioButtonStereo;
		private System.Windows.Forms.Label label1;

        public RenderingSettingsTabPage()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        #region IViewPlexSettingsTabPage Members

        public Control Control
        {
            get
            {
                return this;
            }
        }

        public string Title
        {
            get
            {
                return ViewPlexResources.RenderingSettingsTabPage_Title;
            }
        }

        public System.Drawing.Image TabImage
        {
            get
            {
                return null;
            }
        }

        public bool HasHelpButton
        {
            get
            {
                return true;
            }
        }

        public bool HasApplyButton
        {
            get
            {
                return true;
            }
        }

        public bool IsDirty
        {
            get
            {
                return m_bDirty;
            }
        }

        public void OnLoad()
        {
            SelviZa.TALMETRA.Interop.IPreferenceManager iQueryPreferences = new SelviZa.TALMETRA.Interop.ERasterStatusClass();
            SelviZa.TALMETRA.Interop.IAdministerPreferences iAdministratePreferences = iQueryPreferences.get_Administrator(true, false, "");

            // Only the reads are guarded. An exception from creating the interop object or getting
            // the administrator reaches the caller.
            try
            {
                bool bForceNearestNeighbor = iAdministratePreferences.get_Boolean("dvo", "forcenearestneighborresampling");
                bool bForceAnaglyph = iAdministratePreferences.get_Boolean("dvo", "forceanaglyphstereo");
                bool bUseBritishAnaglyph = iAdministratePreferences.get_Boolean("dvo", "usebritishanaglyph");
                // Each pair is driven by one value, so exactly one button per group ends up
                // checked. For example, forcenearestneighborresampling = false checks Bilinear and
                // clears NearestNeighbor.
                radioButtonBilinear.Checked = !bForceNearestNeighbor;
                radioButtonNearestNeighbor.Checked = bForceNearestNeighbor;
                radioButtonStereo.Checked = !bForceAnaglyph;
                radioButtonForceAnaglyph.Checked = bForceAnaglyph;
                // usebritishanaglyph = true selects RedGreen, and false selects RedBlue.
                radioButtonRedGreen.Checked = bUseBritishAnaglyph;
                radioButtonRedBlue.Checked = !bUseBritishAnaglyph;
            }
            catch
            {
                // A failed read disables the whole page. Buttons already set before the failure
                // keep their state.
                this.Enabled = false;
            }
        }

        public void Closing(ref bool cancel)
        {
        }

        public void OK()
        {
            // OK saves through the same path as Apply, with nothing extra.
            Apply();
        }

        public void Apply()
        {
            SelviZa.TALMETRA.Interop.IPreferenceManager iQueryPreferences = new SelviZa.TALMETRA.Interop.ERasterStatusClass();
            SelviZa.TALMETRA.Interop.IAdministerPreferences iAdministratePreferences = iQueryPreferences.get_Administrator(true, false, "");
            
            // Only one button of each pair is read. Its partner sits in the same group box, so its
            // state is the inverse. These writes are not wrapped in a try, so errors propagate.
            iAdministratePreferences.set_Boolean("dvo", "forcenearestneighborresampling", radioButtonNearestNeighbor.Checked);
            iAdministratePreferences.set_Boolean("dvo", "forceanaglyphstereo", radioButtonForceAnaglyph.Checked);
            iAdministratePreferences.set_Boolean("dvo", "usebritishanaglyph", radioButtonRedGreen.Checked);
        }

        public void Cancel()
        {
        }

        public void Help()
        {
            SelviZa.TALMETRA.Interop.IHelpBrowser iBrowser = new SelviZa.TALMETRA.Interop.HelpBrowserClass();
            // Opens a help page by module name and file name.
            iBrowser.Browse("viewplex", "settings_viewing.html");
        }

        public void Selecting(ref bool cancel)
        {
        }

        public void Selected()
        {
            // Selecting the page is treated as a change, whether or not any button is later
            // altered.
            m_bDirty = true;
        }

        public void Deselecting(ref bool cancel)
        {
        }

        public void Deselected()
        {
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderingSettingsTabPage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonBilinear = new System.Windows.Forms.RadioButton();
            this.radioButtonNearestNeighbor = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonRedGreen = new System.Windows.Forms.RadioButton();
            this.radioButtonRedBlue = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonForceAnaglyph = new System.Windows.Forms.RadioButton();
            this.radioButtonStereo = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonBilinear);
            this.groupBox1.Controls.Add(this.radioButtonNearestNeighbor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonBilinear
            // 
            resources.ApplyResources(this.radioButtonBilinear, "radioButtonBilinear");
            this.radioButtonBilinear.Name = "radioButtonBilinear";
            this.radioButtonBilinear.TabStop = true;
            this.radioButtonBilinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonNearestNeighbor
            // 
            resources.ApplyResources(this.radioButtonNearestNeighbor, "radioButtonNearestNeighbor");
            this.radioButtonNearestNeighbor.Name = "radioButtonNearestNeighbor";
            this.radioButtonNearestNeighbor.TabStop = true;
            this.radioButtonNearestNeighbor.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonRedGreen);
            this.groupBox2.Controls.Add(this.radioButtonRedBlue);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioButtonRedGreen
            // 
            resources.ApplyResources(this.radioButtonRedGreen, "radioButtonRedGreen");
            this.radioButtonRedGreen.Name = "radioButtonRedGreen";
            this.radioButtonRedGreen.TabStop = true;
            this.radioButtonRedGreen.UseVisualStyleBackColor = true;
            // 
            // radioButtonRedBlue
            // 
            resources.ApplyResources(this.radioButtonRedBlue, "radioButtonRedBlue");
            this.radioButtonRedBlue.Name = "radioButtonRedBlue";
            this.radioButtonRedBlue.TabStop = true;
            this.radioButtonRedBlue.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonForceAnaglyph);
            this.groupBox3.Controls.Add(this.radioButtonStereo);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButtonForceAnaglyph
            // 
            resources.ApplyResources(this.radioButtonForceAnaglyph, "radioButtonForceAnaglyph");
            this.radioButtonForceAnaglyph.Name = "radioButtonForceAnaglyph";
            this.radioButtonForceAnaglyph.TabStop = true;
            this.radioButtonForceAnaglyph.UseVisualStyleBackColor = true;
            // 
            // radioButtonStereo
            // 
            resources.ApplyResources(this.radioButtonStereo, "radioButtonStereo");
            this.radioButtonStereo.Name = "radioButtonStereo";
            this.radioButtonStereo.TabStop = true;
            this.radioButtonStereo.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // RenderingSettingsTabPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "RenderingSettingsTabPage";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
