/*
 * Shows a settings page for image pairing and image hiding options, backed by a preference store.
 * The constructor reads eight values from the preference category m_PrefCat into a
 * CriterionParameters snapshot, copies that snapshot to m_Original, and then pushes the values
 * into the controls. After that, control event handlers update m_Current only, and IsDirty
 * compares the two snapshots. Apply writes m_Current back to preferences, calls Load on the
 * IPersistFile given at construction, saves the preference buffer, and takes a fresh copy as
 * m_Original so the page reads as clean again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;
using IPersistFile = System.Runtime.InteropServices.ComTypes.IPersistFile;

namespace SelviZa.ViewPlexLib.SettingsDlg
{
        /// <summary>
        /// Settings dialog page implementing IViewPlexSettingsTabPage; it is built with a
        /// preference category and an IPersistFile, and every edit is held in memory until Apply or
        /// OK.
        /// </summary>
        public class ImagePairCriteriaTabPage : System.Windows.Forms.UserControl, IViewPlexSettingsTabPage
        {
                /// <summary>
                /// Master switch for pairing; its handler enables or disables the threshold
                /// controls and the three ignore boxes together with it.
                /// </summary>
                private System.Windows.Forms.CheckBox BuildPairs;
                /// <summary>
                /// IgDis, IgOff and IgUnsolved share Ignore_CheckedChanged, which tells them apart
                /// by comparing the sender with each field.
                /// </summary>
                private System.Windows.Forms.CheckBox IgDis;

                private System.Windows.Forms.Panel panel2;
                private System.Windows.Forms.Label labelOverlapUnit;
                /// <summary>
                /// Holds the overlap percent; its text must parse as a whole number, and a value
                /// outside 0 to 100 is refused on validation.
                /// </summary>
                private System.Windows.Forms.NumericUpDown Thresh;
                private System.Windows.Forms.Label labelOverlap;
                private System.Windows.Forms.CheckBox IgOff;
                private System.Windows.Forms.GroupBox groupBox1;
                private System.Windows.Forms.CheckBox IgUnsolved;
                private System.Windows.Forms.GroupBox groupBox2;
                /// <summary>
                /// The three hide boxes share hide_CheckedChanged and are stored under preference
                /// keys ending in "_images", apart from the pairing keys.
                /// </summary>
                private System.Windows.Forms.CheckBox hideInactiveImages;
                private System.Windows.Forms.CheckBox hideUnsolvedImages;
                private System.Windows.Forms.CheckBox hideOfflineImages;
                private System.ComponentModel.IContainer components;

                /// <summary>
                /// Assigned once in the constructor; Apply calls its Load after the preferences are
                /// written.
                /// </summary>
                private IPersistFile m_OIL = null;

                /// <summary>
                /// Disposes the designer container only when disposing is true, then lets the base
                /// class dispose the child controls.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                        if (disposing && (components != null))
                        {
                                components.Dispose();
                        }
                        base.Dispose(disposing);
                }

                /// <summary>
                /// Creates the controls, applies their text, size and position from the resource
                /// file, and wires their events; panel2 holds the threshold row, groupBox1 the
                /// pairing options and groupBox2 the hide options. The constructor must call it
                /// before any control field is used.
                /// </summary>
                private void InitializeComponent()
                {
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagePairCriteriaTabPage));
                        this.BuildPairs = new System.Windows.Forms.CheckBox();
                        this.IgDis = new System.Windows.Forms.CheckBox();
                        this.panel2 = new System.Windows.Forms.Panel();
                        this.labelOverlapUnit = new System.Windows.Forms.Label();
                        this.Thresh = new System.Windows.Forms.NumericUpDown();
                        this.labelOverlap = new System.Windows.Forms.Label();
                        this.IgOff = new System.Windows.Forms.CheckBox();
                        this.groupBox1 = new System.Windows.Forms.GroupBox();
                        this.IgUnsolved = new System.Windows.Forms.CheckBox();
                        this.groupBox2 = new System.Windows.Forms.GroupBox();
                        this.hideInactiveImages = new System.Windows.Forms.CheckBox();
                        this.hideUnsolvedImages = new System.Windows.Forms.CheckBox();
                        this.hideOfflineImages = new System.Windows.Forms.CheckBox();
                        this.panel2.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.Thresh)).BeginInit();
                        this.groupBox1.SuspendLayout();
                        this.groupBox2.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // BuildPairs
                        // 
                        resources.ApplyResources(this.BuildPairs, "BuildPairs");
                        this.BuildPairs.Name = "BuildPairs";
                        this.BuildPairs.CheckedChanged += new System.EventHandler(this.BuildPairs_CheckedChanged);
                        // 
                        // IgDis
                        // 
                        resources.ApplyResources(this.IgDis, "IgDis");
                        this.IgDis.Name = "IgDis";
                        this.IgDis.CheckedChanged += new System.EventHandler(this.Ignore_CheckedChanged);
                        // 
                        // panel2
                        // 
                        this.panel2.Controls.Add(this.labelOverlapUnit);
                        this.panel2.Controls.Add(this.Thresh);
                        this.panel2.Controls.Add(this.labelOverlap);
                        resources.ApplyResources(this.panel2, "panel2");
                        this.panel2.Name = "panel2";
                        // 
                        // labelOverlapUnit
                        // 
                        resources.ApplyResources(this.labelOverlapUnit, "labelOverlapUnit");
                        this.labelOverlapUnit.Name = "labelOverlapUnit";
                        // 
                        // Thresh
                        // 
                        resources.ApplyResources(this.Thresh, "Thresh");
                        this.Thresh.Name = "Thresh";
                        this.Thresh.TabStop = false;
                        this.Thresh.TextChanged += new System.EventHandler(this.Thresh_TextChanged);
                        this.Thresh.Validating += new System.ComponentModel.CancelEventHandler(this.Thresh_Validating);
                        // 
                        // labelOverlap
                        // 
                        resources.ApplyResources(this.labelOverlap, "labelOverlap");
                        this.labelOverlap.Name = "labelOverlap";
                        // 
                        // IgOff
                        // 
                        resources.ApplyResources(this.IgOff, "IgOff");
                        this.IgOff.Name = "IgOff";
                        this.IgOff.CheckedChanged += new System.EventHandler(this.Ignore_CheckedChanged);
                        // 
                        // groupBox1
                        // 
                        this.groupBox1.Controls.Add(this.panel2);
                        this.groupBox1.Controls.Add(this.BuildPairs);
                        this.groupBox1.Controls.Add(this.IgDis);
                        this.groupBox1.Controls.Add(this.IgUnsolved);
                        this.groupBox1.Controls.Add(this.IgOff);
                        resources.ApplyResources(this.groupBox1, "groupBox1");
                        this.groupBox1.Name = "groupBox1";
                        this.groupBox1.TabStop = false;
                        // 
                        // IgUnsolved
                        // 
                        resources.ApplyResources(this.IgUnsolved, "IgUnsolved");
                        this.IgUnsolved.Name = "IgUnsolved";
                        this.IgUnsolved.CheckedChanged += new System.EventHandler(this.Ignore_CheckedChanged);
                        // 
                        // groupBox2
                        // 
                        this.groupBox2.Controls.Add(this.hideInactiveImages);
                        this.groupBox2.Controls.Add(this.hideUnsolvedImages);
                        this.groupBox2.Controls.Add(this.hideOfflineImages);
                        resources.ApplyResources(this.groupBox2, "groupBox2");
                        this.groupBox2.Name = "groupBox2";
                        this.groupBox2.TabStop = false;
                        // 
                        // hideInactiveImages
                        // 
                        resources.ApplyResources(this.hideInactiveImages, "hideInactiveImages");
                        this.hideInactiveImages.Name = "hideInactiveImages";
                        this.hideInactiveImages.CheckedChanged += new System.EventHandler(this.hide_CheckedChanged);
                        // 
                        // hideUnsolvedImages
                        // 
                        resources.ApplyResources(this.hideUnsolvedImages, "hideUnsolvedImages");
                        this.hideUnsolvedImages.Name = "hideUnsolvedImages";
                        this.hideUnsolvedImages.CheckedChanged += new System.EventHandler(this.hide_CheckedChanged);
                        // 
                        // hideOfflineImages
                        // 
                        resources.ApplyResources(this.hideOfflineImages, "hideOfflineImages");
                        this.hideOfflineImages.Name = "hideOfflineImages";
                        this.hideOfflineImages.CheckedChanged += new System.EventHandler(this.hide_CheckedChanged);
                        // 
                        // ImagePairCriteriaTabPage
                        // 
                        resources.ApplyResources(this, "$this");
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Controls.Add(this.groupBox2);
                        this.Controls.Add(this.groupBox1);
                        this.Name = "ImagePairCriteriaTabPage";
                        this.panel2.ResumeLayout(false);
                        this.panel2.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.Thresh)).EndInit();
                        this.groupBox1.ResumeLayout(false);
                        this.groupBox2.ResumeLayout(false);
                        this.ResumeLayout(false);
                }
                #region Constructors
                /// <summary>
                /// Category name passed as the first argument to every preference get and set in
                /// ReadFromPrefs and WriteToPrefs.
                /// </summary>
                private string m_PrefCat = "";
                public ImagePairCriteriaTabPage(string pref_cat, IPersistFile pf)
                {
                        m_PrefCat = pref_cat;
                        m_OIL = pf;
                        InitializeComponent();
                        // m_Current must exist before ReadFromPrefs fills it and before the
                        // controls are set below, because setting Text or Checked raises handlers
                        // that write into m_Current.
                        m_Current = new CriterionParameters(this);
                        ReadFromPrefs();
                        // The baseline is taken before the controls are set; the handlers raised
                        // below write the same values back, so IsDirty starts out false.
                        m_Original = m_Current.Clone();
                        // For the default 50.0 this sets the text to "50", which raises
                        // Thresh_TextChanged and parses cleanly as a whole number.
                        Thresh.Text = m_Current.OverlapPercent.ToString();
                        IgDis.Checked = m_Current.IgnoreDisabledImages;
                        IgOff.Checked = m_Current.IgnoreOfflineImages;
                        IgUnsolved.Checked = m_Current.IgnoreUnsolvedImages;
                        BuildPairs.Checked = m_Current.BuildPairs;
                        // Setting Checked raises CheckedChanged only when the value changes, and a
                        // new CheckBox starts unchecked, so no event fires when BuildPairs is
                        // false; calling the handler directly makes the enabled state right in
                        // both cases.
                        BuildPairs_CheckedChanged(this, System.EventArgs.Empty);

                        // The hide options are set after the pairing options; they are not
                        // affected by the BuildPairs enable logic.
                        hideInactiveImages.Checked = m_Current.HideDisabledImages;
                        hideOfflineImages.Checked = m_Current.HideOfflineImages;
                        hideUnsolvedImages.Checked = m_Current.HideUnsolvedImages;
                }
                #endregion
                #region Properties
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
                                // Localized title taken from the library's resource class.
                                return ViewPlexResources.ImagePairCriteriaTabPage_Title;
                        }
                }

                public System.Drawing.Image TabImage
                {
                        get
                        {
                                // The page supplies no tab image.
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
                                // True as soon as any of the eight settings differs from the last
                                // loaded or applied values; for example, ticking IgDis makes this
                                // true until Apply runs or the box is unticked again.
                                return !m_Original.IsEqual(m_Current);
                        }
                }
                #endregion
                #region Methods
                /// <summary>
                /// The lifecycle hooks take no action, and none of them sets cancel, so this page
                /// never blocks closing or switching tabs.
                /// </summary>
                public void OnLoad()
                {
                }

                public void Closing(ref bool cancel)
                {
                }

                public void Selecting(ref bool cancel)
                {
                }

                public void Selected()
                {
                }

                public void Deselecting(ref bool cancel)
                {
                }

                public void Deselected()
                {
                }

                /// <summary>
                /// OK does exactly what Apply does.
                /// </summary>
                public void OK()
                {
                        Apply();
                }

                /// <summary>
                /// Order matters here: preferences are written first, then Load is called, then the
                /// preference buffer is saved, and only then is the baseline reset.
                /// </summary>
                public void Apply()
                {
                        WriteToPrefs();
                        // Because this runs after WriteToPrefs, the new values are already in the
                        // preference store when Load is called.
                        m_OIL.Load(null, 0);
                        // A new preference manager is created inside this activator scope, in the
                        // same way as in ReadFromPrefs and WriteToPrefs.
                        using (new OBRALIA.Win32.TALMETRAContextActivator())
                        {
                                IPreferenceManager pmgr = new ERasterStatusClass();
                                // The administrator object is cast to IStructuredPersistenceBuffer
                                // so that Save can be called on the same object that received the
                                // writes.
                                IAdministerPreferences ap = pmgr.get_Administrator(true, false, "") as IAdministerPreferences;
                                IStructuredPersistenceBuffer ps = ap as IStructuredPersistenceBuffer;
                                ps.Save(true, false);
                        }
                        // Makes the applied values the new baseline, so IsDirty returns false
                        // until the next edit.
                        m_Original = m_Current.Clone();
                }

                /// <summary>
                /// Leaves both m_Current and m_Original as they are.
                /// </summary>
                public void Cancel()
                {
                }
                public void Help()
                {
                        IHelpBrowser browser = new HelpBrowserClass();
                        browser.Browse("viewplex", "pair_crit.html");
                }
                #endregion
                #region Implementation
                /// <summary>
                /// Reads each key in its own try block, so one missing or failing key does not stop
                /// the others. A boolean that fails to read keeps the CriterionParameters default,
                /// which is true for the ignore and build options and false for the hide options.
                /// </summary>
                private void ReadFromPrefs()
                {
                        using (new OBRALIA.Win32.TALMETRAContextActivator())
                        {
                                IPreferenceManager pmgr = new ERasterStatusClass();
                                IAdministerPreferences ap = pmgr.get_Administrator(true, false, "");
                                try
                                {
                                        // The preference holds a fraction and the page shows a
                                        // percent. The product is rounded to the nearest whole
                                        // number, so 0.29 reads back as 29. The result is always
                                        // a whole number, so the int.Parse in Thresh_TextChanged
                                        // accepts its text.
                                        m_Current.OverlapPercent = (int)Math.Round(ap.get_Number(m_PrefCat, "image_pair_overlap")*100.0);
                                }
                                catch
                                {
                                        // Falls back to the same 50 percent that the
                                        // CriterionParameters constructor uses.
                                        m_Current.OverlapPercent = 50.0;
                                }
                                try
                                {
                                        // "ignore_disabled" is the pairing option; the separate
                                        // key "ignore_disabled_images" further down holds the hide
                                        // option.
                                        m_Current.IgnoreDisabledImages = ap.get_Boolean(m_PrefCat, "ignore_disabled");
                                }
                                catch
                                {
                                }
                                try
                                {
                                        m_Current.IgnoreOfflineImages = ap.get_Boolean(m_PrefCat, "ignore_offline");
                                }
                                catch
                                {
                                }
                                try
                                {
                                        m_Current.IgnoreUnsolvedImages = ap.get_Boolean(m_PrefCat, "ignore_unsolved");
                                }
                                catch
                                {
                                }
                                try
                                {
                                        m_Current.BuildPairs = ap.get_Boolean(m_PrefCat, "build_pair_refs");
                                }
                                catch
                                {
                                }
                                try
                                {
                                        // This key holds the hide option shown as
                                        // hideInactiveImages, not the pairing option read from
                                        // "ignore_disabled" above.
                                        m_Current.HideDisabledImages = ap.get_Boolean(m_PrefCat, "ignore_disabled_images");
                                }
                                catch
                                {
                                }
                                try
                                {
                                        m_Current.HideOfflineImages = ap.get_Boolean(m_PrefCat, "ignore_offline_images");
                                }
                                catch
                                {
                                }
                                try
                                {
                                        m_Current.HideUnsolvedImages = ap.get_Boolean(m_PrefCat, "ignore_unsolved_images");
                                }
                                catch
                                {
                                }

                        }
                }
                /// <summary>
                /// Mirrors ReadFromPrefs key for key. Each write has its own try block, so a failed
                /// write is dropped silently and the writes after it still run.
                /// </summary>
                private void WriteToPrefs()
                {
                        using (new OBRALIA.Win32.TALMETRAContextActivator())
                        {
                                IPreferenceManager pmgr = new ERasterStatusClass();
                                IAdministerPreferences ap = pmgr.get_Administrator(true, false, "");
                                try
                                {
                                        // Converts the percent back to a fraction, the inverse of
                                        // the read: 29 is stored as 0.29.
                                        ap.set_Number(m_PrefCat, "image_pair_overlap", (double)m_Current.OverlapPercent/100.0);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "ignore_disabled", m_Current.IgnoreDisabledImages);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "ignore_offline", m_Current.IgnoreOfflineImages);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "ignore_unsolved", m_Current.IgnoreUnsolvedImages);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "build_pair_refs", m_Current.BuildPairs);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "ignore_disabled_images", m_Current.HideDisabledImages);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "ignore_offline_images", m_Current.HideOfflineImages);
                                }
                                catch
                                {
                                }
                                try
                                {
                                        ap.set_Boolean(m_PrefCat, "ignore_unsolved_images", m_Current.HideUnsolvedImages);
                                }
                                catch
                                {
                                }
                        }
                }
                /// <summary>
                /// Keeps m_Current.OverlapPercent in step with the typed text. Text that int.Parse
                /// rejects, such as "", "12.5" or a number too large for an int, puts the previous
                /// value back in both the field and the box.
                /// </summary>
                private void Thresh_TextChanged(object sender, System.EventArgs e)
                {
                        double old = m_Current.OverlapPercent;
                        try
                        {
                                m_Current.OverlapPercent = int.Parse(Thresh.Text);
                        }
                        catch
                        {
                                m_Current.OverlapPercent = old;
                                // Setting Text raises this handler again; the restored value is a
                                // whole number, so that second parse succeeds and the handler does
                                // not loop.
                                Thresh.Text = old.ToString();
                        }
                }

                private void Thresh_Validating(object sender, System.ComponentModel.CancelEventArgs e)
                {
                        // Cancelling keeps focus in Thresh until its Value is within 0 to 100
                        // inclusive, so 100 passes and 101 is held.
                        if ((Thresh.Value < 0M) || (Thresh.Value > 100M))
                        {
                                e.Cancel = true;
                        }
                }

                /// <summary>
                /// Used both as the event handler and directly by the constructor; the hide boxes
                /// in groupBox2 stay enabled whatever BuildPairs holds.
                /// </summary>
                private void BuildPairs_CheckedChanged(object sender, System.EventArgs e)
                {
                        Thresh.Enabled = BuildPairs.Checked;
                        IgDis.Enabled = BuildPairs.Checked;
                        IgOff.Enabled = BuildPairs.Checked;
                        IgUnsolved.Enabled = BuildPairs.Checked;
                        labelOverlap.Enabled = BuildPairs.Checked;
                        labelOverlapUnit.Enabled = BuildPairs.Checked;
                        m_Current.BuildPairs = BuildPairs.Checked;
                }

                /// <summary>
                /// Shared by the three ignore boxes; a sender that matches none of them changes
                /// nothing.
                /// </summary>
                private void Ignore_CheckedChanged(object sender, System.EventArgs e)
                {
                        CheckBox cb = sender as CheckBox;
                        if (cb == IgDis)
                        {
                                m_Current.IgnoreDisabledImages = cb.Checked;
                        }
                        else if (cb == IgOff)
                        {
                                m_Current.IgnoreOfflineImages = cb.Checked;
                        }
                        else if (cb == IgUnsolved)
                        {
                                m_Current.IgnoreUnsolvedImages = cb.Checked;
                        }
                }

                /// <summary>
                /// Shared by the three hide boxes; hideInactiveImages maps to HideDisabledImages,
                /// and a sender that matches none of them changes nothing.
                /// </summary>
                private void hide_CheckedChanged(object sender, System.EventArgs e)
                {
                        CheckBox cb = sender as CheckBox;
                        if (cb == hideInactiveImages)
                        {
                                m_Current.HideDisabledImages = cb.Checked;
                        }
                        else if (cb == hideOfflineImages)
                        {
                                m_Current.HideOfflineImages = cb.Checked;
                        }
                        else if (cb == hideUnsolvedImages)
                        {
                                m_Current.HideUnsolvedImages = cb.Checked;
                        }
                }

                #endregion
                #region Nested structures
                /// <summary>
                /// Holds the eight page settings as plain fields so that a working copy and a
                /// baseline can be cloned and compared.
                /// </summary>
                internal class CriterionParameters
                {
                        double m_Ovrlp;
                        bool m_IgnoreDis;
                        bool m_IgnoreOffline;
                        bool m_IgnoreUnsolved;
                        bool m_BuildPairs;
                        bool m_HideDis;
                        bool m_HideOffline;
                        bool m_HideUnsolved;

                        ImagePairCriteriaTabPage m_Owner;

                        #region Constructors
                        /// <summary>
                        /// Defaults for a new set: pairing on, all three ignore options on, overlap
                        /// 50, and all hide options off.
                        /// </summary>
                        public CriterionParameters(ImagePairCriteriaTabPage ownr)
                        {
                                m_Owner = ownr;
                                m_IgnoreDis = true;
                                m_IgnoreOffline = true;
                                m_IgnoreUnsolved = true;
                                m_BuildPairs = true;
                                m_Ovrlp = 50.0;

                                m_HideDis = false;
                                m_HideOffline = false;
                                m_HideUnsolved = false;
                        }
                        #endregion
                        #region Methods
                        /// <summary>
                        /// Compares all eight settings but not m_Owner. Overlap is compared as an
                        /// exact double, which holds up here because the value always comes from
                        /// int.Parse or a rounded read.
                        /// </summary>
                        public bool IsEqual(CriterionParameters src)
                        {
                                return ((m_IgnoreDis == src.m_IgnoreDis) &&
                                                (m_IgnoreOffline == src.m_IgnoreOffline) &&
                                                (m_IgnoreUnsolved == src.m_IgnoreUnsolved) &&
                                                (m_BuildPairs == src.m_BuildPairs) &&
                                                (m_Ovrlp == src.m_Ovrlp) &&
                                                (m_HideDis == src.m_HideDis) &&
                                                (m_HideOffline == src.m_HideOffline) &&
                                                (m_HideUnsolved == src.m_HideUnsolved));
                        }

                        public CriterionParameters Clone()
                        {
                                // MemberwiseClone copies every field; the settings are value
                                // types, so the copy changes independently, while the m_Owner
                                // reference is shared between the two.
                                return (CriterionParameters)this.MemberwiseClone();
                        }
                        #endregion
                        #region Properties
                        /// <summary>
                        /// Percent from 0 to 100 on the page; the preference store keeps this value
                        /// divided by 100.
                        /// </summary>
                        [Description("Percent overlap required before images are paired.")]
                        public double OverlapPercent
                        {
                                get
                                {
                                        return m_Ovrlp;
                                }
                                set
                                {
                                        m_Ovrlp = value;
                                }
                        }

                        [Description("Prevent disabled images from forming pairs.")]
                        public bool IgnoreDisabledImages
                        {
                                get
                                {
                                        return m_IgnoreDis;
                                }
                                set
                                {
                                        m_IgnoreDis = value;
                                }
                        }

                        [Description("Prevent offline images from forming pairs.")]
                        public bool IgnoreOfflineImages
                        {
                                get
                                {
                                        return m_IgnoreOffline;
                                }
                                set
                                {
                                        m_IgnoreOffline = value;
                                }
                        }

                        [Description("Prevent unsolved images from forming pairs.")]
                        public bool IgnoreUnsolvedImages
                        {
                                get
                                {
                                        return m_IgnoreUnsolved;
                                }
                                set
                                {
                                        m_IgnoreUnsolved = value;
                                }
                        }

                        [Description("Enable forming image pairs.")]
                        public bool BuildPairs
                        {
                                get
                                {
                                        return m_BuildPairs;
                                }
                                set
                                {
                                        m_BuildPairs = value;
                                }
                        }

                        [Description("Hide inactive images in explorer.")]
                        public bool HideDisabledImages
                        {
                                get
                                {
                                        return m_HideDis;
                                }
                                set
                                {
                                        m_HideDis = value;
                                }
                        }

                        [Description("Hide offline images in explorer.")]
                        public bool HideOfflineImages
                        {
                                get
                                {
                                        return m_HideOffline;
                                }
                                set
                                {
                                        m_HideOffline = value;
                                }
                        }

                        [Description("Hide unsolved images in explorer.")]
                        public bool HideUnsolvedImages
                        {
                                get
                                {
                                        return m_HideUnsolved;
                                }
                                set
                                {
                                        m_HideUnsolved = value;
                                }
                        }

                        #endregion
                }
                #endregion
                #region Data members
                /// <summary>
                /// m_Current receives every edit from the controls, and m_Original holds the values
                /// last read or applied; IsDirty compares the two.
                /// </summary>
                CriterionParameters m_Current = null;
                CriterionParameters m_Original = null;
                #endregion
        }
}
