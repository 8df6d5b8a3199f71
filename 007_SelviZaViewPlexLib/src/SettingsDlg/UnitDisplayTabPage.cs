/*
 * A settings tab with three radio buttons that choose how angles are displayed: DMS, decimal
 * degrees or radians. The constructor checks the button that matches the stored preference. OK and
 * Apply write the checked button's choice back into the preferences object. Until then the choice
 * lives only in the buttons, so Cancel has nothing to undo.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SelviZa.ViewPlexLib.SettingsDlg
{
	public class UnitDisplayTabPage : System.Windows.Forms.UserControl, IViewPlexSettingsTabPage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radRadio;
		private System.Windows.Forms.RadioButton DDRadio;
		private System.Windows.Forms.RadioButton DMSRadio;

		#region Clean up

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
		#endregion
		
		#region Windows Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelviZa.ViewPlexLib.SettingsDlg.UnitDisplayTabPage));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radRadio = new System.Windows.Forms.RadioButton();
            this.DDRadio = new System.Windows.Forms.RadioButton();
            this.DMSRadio = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radRadio);
            this.groupBox1.Controls.Add(this.DDRadio);
            this.groupBox1.Controls.Add(this.DMSRadio);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radRadio
            // 
            resources.ApplyResources(this.radRadio, "radRadio");
            this.radRadio.Name = "radRadio";
            // 
            // DDRadio
            // 
            resources.ApplyResources(this.DDRadio, "DDRadio");
            this.DDRadio.Name = "DDRadio";
            // 
            // DMSRadio
            // 
            resources.ApplyResources(this.DMSRadio, "DMSRadio");
            this.DMSRadio.Name = "DMSRadio";
            // 
            // UnitDisplayTabPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UnitDisplayTabPage";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set when the page is first selected and never cleared here, so IsDirty stays true from
		/// then on.
		/// </summary>
		private bool m_bDirty = false;
		private VPPreferences m_Preferences = null;

		/// <summary>
		/// pref must be non-null, because Set reads it at once; Set has to follow
		/// InitializeComponent, which creates the buttons it checks.
		/// </summary>
		public UnitDisplayTabPage(VPPreferences pref)
		{
			// Call the designer generated code
			InitializeComponent();

			this.m_Preferences = pref;
            this.Set();

		}	// UnitDisplayTabPage


		#region IViewPlexSettingsTabPage Members

		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}	// Control

		public string Title
		{
			get
			{
				return ViewPlexResources.UnitDisplayTabPage_Title;
			}
		}	// Title

		public System.Drawing.Image TabImage
		{
			get
			{
				return null;
			}
		}	// TabImage

		public bool HasHelpButton
		{
			get
			{
				return true;
			}
		}	// HasHelpButton

		public bool HasApplyButton
		{
			get
			{
				return true;
			}
		}	// HasApplyButton

		public bool IsDirty
		{
			get
			{
                return this.m_bDirty;
            }
		}	// IsDirty

		public void OnLoad()
		{
		
		}	// OnLoad

		public void Closing(ref bool cancel)
		{

		}	// Closing

		public void OK()
		{
			// OK commits exactly as Apply does.
			Apply();
		}	// OK

		public void Apply()
		{
            // Buttons are tested in this order, and if none is checked the stored preference is
            // left unchanged.
            if (this.DMSRadio.Checked)
            {
                this.m_Preferences.angularDisplayUnits = AngularUnitPref.DMS;
            }
            else if (this.DDRadio.Checked)
            {
                this.m_Preferences.angularDisplayUnits = AngularUnitPref.DecimalDegrees;
            }
            else if (this.radRadio.Checked)
            {
                this.m_Preferences.angularDisplayUnits = AngularUnitPref.Radians;
            }
		}	// Apply

		public void Cancel()
		{

		}	// Cancel

		public void Help()
		{
			// show the help browser
			SelviZa.TALMETRA.Interop.IHelpBrowser helpBrowser = new
				SelviZa.TALMETRA.Interop.HelpBrowser();
			helpBrowser.Browse("viewplex", "unit_display.html");
		}	// Help

		public void Selecting(ref bool cancel)
		{

		}	// Selecting

		public void Selected()
		{
            this.m_bDirty = true;
		}	// Selected

		public void Deselecting(ref bool cancel)
		{

		}	// Deselecting

		public void Deselected()
		{

		}	// Deselected

        /// <summary>
        /// A preference outside these three cases checks no button here, and Apply then keeps that
        /// value.
        /// </summary>
        private void Set()
        {
            // set the state of the radio buttons according to current preference
            switch (this.m_Preferences.angularDisplayUnits)
            {
                case AngularUnitPref.DMS:
                    this.DMSRadio.Checked = true;
                    break;
                case AngularUnitPref.DecimalDegrees:
                    this.DDRadio.Checked = true;
                    break;
                case AngularUnitPref.Radians:
                    this.radRadio.Checked = true;
                    break;
            }
        }   // Set

        #endregion
    }   // UnitDisplayTabPage
}   // SelviZa.ViewPlexLib.SettingsDlg
