using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Collections.Specialized;
using System.IO;


namespace SelviZa.ViewPlexLib
{
	public class AboutDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// Write-only; it sets the form caption directly.
        /// </summary>
        public string Title
        {
            set
            {
                this.Text = value;
            }
        }
        /// <summary>
        /// Shown only when the version file cannot be opened.
        /// </summary>
        public string DefaultVersion
        {
            set
            {
                m_DefaultVersion = value;
            }
        }
        public string DefaultReleaseDate
        {
            set
            {
                m_DefaultReleaseDate = value;
            }
        }

        /// <summary>
        /// Only the first line of this file is used, with all double quotes removed.
        /// </summary>
        public string VersionFile
        {
            get
            {
                return m_VersionFile;
            }
            set
            {
                m_VersionFile = value;
            }
        }

        public string ReleaseDateFile
        {
            get
            {
                return m_ReleaseDateFile;
            }
            set
            {
                m_ReleaseDateFile = value;
            }
        }
        public string CreditsFile
        {
            get
            {
                return m_CreditsFile;
            }
            set
            {
                m_CreditsFile = value;
            }
        }
        /// <summary>
        /// Only files directly inside this directory are read, not its subdirectories.
        /// </summary>
        public string AcknowledgementDir
        {
            get
            {
                return m_AcknowledgeDir;
            }
            set
            {
                m_AcknowledgeDir = value;
            }
        }

        /// <summary>
        /// Enforced by AboutDlg_Resize rather than by the form's own minimum-size setting.
        /// </summary>
        private const int m_MIN_WIDTH = 600;
        private const int m_MIN_HEIGHT = 410;

        #region members
        private System.Windows.Forms.TabControl m_AboutTabControl;
        private System.Windows.Forms.PictureBox m_AboutBitmap;
        private System.Windows.Forms.Button m_CloseButton;
        private System.Windows.Forms.TabPage m_GeneralTabPage;
        private System.Windows.Forms.Label m_ReleaseLabel;
        private System.Windows.Forms.Label m_VersionLabel;
        private System.Windows.Forms.TabPage m_CreditsTabPage;
        private System.Windows.Forms.TextBox m_CreditsTextBox;
        private System.Windows.Forms.TabPage m_AcknowledgeTabPage;
        private System.Windows.Forms.TextBox m_AcknowledgeTextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// These fields are read only in the Load handler, so they must be set before the dialog is
        /// first shown.
        /// </summary>
        private string m_DefaultVersion;
        private string m_DefaultReleaseDate;
        private string m_VersionFile;
        private string m_ReleaseDateFile;
        private string m_CreditsFile;
        private string m_AcknowledgeDir;
        private System.Windows.Forms.Label label1;

        #endregion
        private System.ComponentModel.Container components;

		public AboutDlg()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
            this.m_AboutTabControl = new System.Windows.Forms.TabControl();
            this.m_GeneralTabPage = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_VersionLabel = new System.Windows.Forms.Label();
            this.m_ReleaseLabel = new System.Windows.Forms.Label();
            this.m_CreditsTabPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_CreditsTextBox = new System.Windows.Forms.TextBox();
            this.m_AcknowledgeTabPage = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_AcknowledgeTextBox = new System.Windows.Forms.TextBox();
            this.m_AboutBitmap = new System.Windows.Forms.PictureBox();
            this.m_CloseButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_AboutTabControl.SuspendLayout();
            this.m_GeneralTabPage.SuspendLayout();
            this.panel4.SuspendLayout();
            this.m_CreditsTabPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_AcknowledgeTabPage.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_AboutBitmap)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_AboutTabControl
            // 
            this.m_AboutTabControl.Controls.Add(this.m_GeneralTabPage);
            this.m_AboutTabControl.Controls.Add(this.m_CreditsTabPage);
            this.m_AboutTabControl.Controls.Add(this.m_AcknowledgeTabPage);
            resources.ApplyResources(this.m_AboutTabControl, "m_AboutTabControl");
            this.m_AboutTabControl.Name = "m_AboutTabControl";
            this.m_AboutTabControl.SelectedIndex = 0;
            // 
            // m_GeneralTabPage
            // 
            this.m_GeneralTabPage.Controls.Add(this.panel4);
            resources.ApplyResources(this.m_GeneralTabPage, "m_GeneralTabPage");
            this.m_GeneralTabPage.Name = "m_GeneralTabPage";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_VersionLabel);
            this.panel4.Controls.Add(this.m_ReleaseLabel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // m_VersionLabel
            // 
            resources.ApplyResources(this.m_VersionLabel, "m_VersionLabel");
            this.m_VersionLabel.Name = "m_VersionLabel";
            // 
            // m_ReleaseLabel
            // 
            resources.ApplyResources(this.m_ReleaseLabel, "m_ReleaseLabel");
            this.m_ReleaseLabel.Name = "m_ReleaseLabel";
            // 
            // m_CreditsTabPage
            // 
            this.m_CreditsTabPage.Controls.Add(this.panel1);
            resources.ApplyResources(this.m_CreditsTabPage, "m_CreditsTabPage");
            this.m_CreditsTabPage.Name = "m_CreditsTabPage";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_CreditsTextBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // m_CreditsTextBox
            // 
            resources.ApplyResources(this.m_CreditsTextBox, "m_CreditsTextBox");
            this.m_CreditsTextBox.Name = "m_CreditsTextBox";
            this.m_CreditsTextBox.ReadOnly = true;
            // 
            // m_AcknowledgeTabPage
            // 
            this.m_AcknowledgeTabPage.Controls.Add(this.panel6);
            resources.ApplyResources(this.m_AcknowledgeTabPage, "m_AcknowledgeTabPage");
            this.m_AcknowledgeTabPage.Name = "m_AcknowledgeTabPage";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_AcknowledgeTextBox);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // m_AcknowledgeTextBox
            // 
            resources.ApplyResources(this.m_AcknowledgeTextBox, "m_AcknowledgeTextBox");
            this.m_AcknowledgeTextBox.Name = "m_AcknowledgeTextBox";
            this.m_AcknowledgeTextBox.ReadOnly = true;
            // 
            // m_AboutBitmap
            // 
            resources.ApplyResources(this.m_AboutBitmap, "m_AboutBitmap");
            this.m_AboutBitmap.Name = "m_AboutBitmap";
            this.m_AboutBitmap.TabStop = false;
            // 
            // m_CloseButton
            // 
            resources.ApplyResources(this.m_CloseButton, "m_CloseButton");
            this.m_CloseButton.Name = "m_CloseButton";
            this.m_CloseButton.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel9);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel5);
            this.panel9.Controls.Add(this.m_AboutBitmap);
            this.panel9.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_AboutTabControl);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel8);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.m_CloseButton);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // AboutDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel2);
            this.Name = "AboutDlg";
            this.Load += new System.EventHandler(this.AboutDlg_Load);
            this.Resize += new System.EventHandler(this.AboutDlg_Resize);
            this.m_AboutTabControl.ResumeLayout(false);
            this.m_GeneralTabPage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.m_CreditsTabPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_AcknowledgeTabPage.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_AboutBitmap)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each init method handles its own open failures, so one missing file leaves the other
        /// tabs filled.
        /// </summary>
        private void AboutDlg_Load(object sender, System.EventArgs e)
        {
            this.label1.Text = String.Format(ViewPlexResources.AboutDlg_Copyright, "Copyright © 2010 Example Imaging Corp.", "Example Imaging Corp.");
            InitTabPageGeneral();
            InitTabPageCredits();
            InitTabPageAck();
		}

        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A version file whose first line is null leaves the label with its designer text rather
        /// than the default.
        /// </summary>
        private void InitTabPageGeneral()
        {
            // read version from file
            StreamReader sr;
            try
            {
                sr = new StreamReader(m_VersionFile);
            }
            catch (Exception)
            {
                // Clearing sr makes the read block below skip the version file.
                m_VersionLabel.Text = m_DefaultVersion;
                sr = null;
            }
            if (sr != null)
            {
                string line = sr.ReadLine();
                if (line != null)
                {
                    // For example, a first line of "2.0" in quotes shows as 2.0.
                    line = line.Replace("\"", "");
                    m_VersionLabel.Text = line;
                }
                sr.Close();
            }
            // read release date from file
            try
            {
                sr = new StreamReader(m_ReleaseDateFile);
            }
            catch (Exception)
            {
                m_ReleaseLabel.Text = m_DefaultReleaseDate;
                // Returning here matters: sr may still hold the already closed version reader, and
                // the null check below would pass it through.
                return;
            }
            if (sr != null)
            {
                string line = sr.ReadLine();
                if (line != null)
                {
                    line = line.Replace("\"", "");
                    m_ReleaseLabel.Text = line;
                }
                sr.Close();
            }
        }

        /// <summary>
        /// A missing credits file yields an empty collection, so the text box ends up empty rather
        /// than an error being shown.
        /// </summary>
        private void InitTabPageCredits()
        {
            StringCollection strCol = ReadAsciiFileToStringCollection(m_CreditsFile);
            // Without Multiline, the assigned lines would not show one per row.
            m_CreditsTextBox.Multiline = true;
            string[] arr = new string[strCol.Count];
            strCol.CopyTo(arr, 0);
            m_CreditsTextBox.Lines = arr;
        }

        /// <summary>
        /// An empty or invalid path makes the DirectoryInfo constructor throw, and the tab then
        /// keeps its designer text.
        /// </summary>
        private void InitTabPageAck()
        {
            DirectoryInfo dir;
            try
            {
                dir = new DirectoryInfo(m_AcknowledgeDir);
            }
            catch (Exception)
            {
                return;
            }
            if (!dir.Exists)
            {
                return;
            }
            StringCollection strColAll = new StringCollection();
            foreach (FileInfo f in dir.GetFiles())
            {
                StringCollection strCol = ReadAsciiFileToStringCollection(f.FullName);
                foreach (string str in strCol)
                {
                    strColAll.Add(str);
                }
                // A blank line follows each file; two files of 2 and 3 lines give 7 lines in the
                // box.
                strColAll.Add("");
            }
            string[] arr = new string[strColAll.Count];
            strColAll.CopyTo(arr, 0);
            m_AcknowledgeTextBox.Lines = arr;
        }

        /// <summary>
        /// Lines are kept while the running character count, excluding line breaks, stays within
        /// 65536. For example, lines of 40000 and 30000 characters total 70000, so the second line
        /// is dropped and reading stops.
        /// </summary>
        private StringCollection ReadAsciiFileToStringCollection(string Filename)
        {
            StringCollection strCol = new StringCollection();
            StreamReader sr;
            try
            {
                sr = new StreamReader(Filename);
            }
            catch (Exception)
            {
                // ignore it!
                return strCol;
            }
            int iSize = 0;
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                iSize += line.Length;
                if (iSize > 64 * 1024)
                {
                    break;
                }
                strCol.Add(line);
            }
            sr.Close();
            return strCol;
        }

        /// <summary>
        /// Assigning Width or Height here raises Resize again, but the nested call finds the size
        /// already at the minimum and changes nothing.
        /// </summary>
        private void AboutDlg_Resize(object sender, System.EventArgs e)
        {
            if (this.Width < m_MIN_WIDTH)
            {
                this.Width = m_MIN_WIDTH;
            }
            if (this.Height < m_MIN_HEIGHT)
            {
                this.Height = m_MIN_HEIGHT;
            }
        }
    }
}
