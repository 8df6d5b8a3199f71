using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SelviZa.TEDialogs
{
	public class AboutDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl m_AboutTabControl;
		private System.Windows.Forms.PictureBox m_AboutBitmap;
		private System.Windows.Forms.Label m_CopyrightLabel;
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
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel4;
		private string m_DefaultVersion;
		private string m_DefaultReleaseDate;
		private string m_VersionFile;
		private string m_ReleaseDateFile;
		private string m_CreditsFile;
		private string m_AcknowledgeDir;
		/// <summary>
		/// The setter disposes any previously held image before storing the new one, so the form
		/// takes ownership of each image it is given.
		/// </summary>
		private Image m_CreditsImage = null;
		public Image CreditsImage
		{
			set
			{
				if (m_CreditsImage != null)
					m_CreditsImage.Dispose();
				m_CreditsImage = value;
			}
		}

		public string Title
		{
			set
			{
				this.Text = value;
			}
		}

		/// <summary>
		/// Used as the version text when the version file cannot be opened, or when it is empty.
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
		/// Every file directly inside this directory is read; a missing or invalid directory leaves
		/// the Acknowledgements tab blank.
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
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDlg));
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
			this.m_CopyrightLabel = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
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
			this.panel7.SuspendLayout();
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
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Controls.Add(this.m_VersionLabel);
			this.panel4.Controls.Add(this.m_ReleaseLabel);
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
			this.m_CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CloseButton.Name = "m_CloseButton";
			this.m_CloseButton.Click += new System.EventHandler(this.ButtonClose_Click);
			// 
			// m_CopyrightLabel
			// 
			resources.ApplyResources(this.m_CopyrightLabel, "m_CopyrightLabel");
			this.m_CopyrightLabel.Name = "m_CopyrightLabel";
			// 
			// panel2
			//
			this.panel2.Controls.Add(this.panel9);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.m_AboutBitmap);
			this.panel9.Controls.Add(this.panel5);
			this.panel9.Controls.Add(this.panel3);
			resources.ApplyResources(this.panel9, "panel9");
			this.panel9.Name = "panel9";
			// 
			// panel5
			//
			resources.ApplyResources(this.panel5, "panel5");
		    this.panel5.Controls.Add(this.m_AboutTabControl);
			this.panel5.Name = "panel5";
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Controls.Add(this.panel8);
			this.panel3.Controls.Add(this.panel7);
			this.panel3.Name = "panel3";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.m_CloseButton);
			resources.ApplyResources(this.panel8, "panel8");
			this.panel8.Name = "panel8";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.m_CopyrightLabel);
			resources.ApplyResources(this.panel7, "panel7");
			this.panel7.Name = "panel7";
			// 
			// AboutDlg
			// 
			this.AcceptButton = this.m_CloseButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_CloseButton;
			this.Controls.Add(this.panel2);
			this.Name = "AboutDlg";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AboutDlg_Load);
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
			this.panel7.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs once when the form is first shown, so the file properties set after construction
		/// are already in place here.
		/// </summary>
		private void AboutDlg_Load(object sender, System.EventArgs e)
		{
			InitTabPageGeneral();
			InitTabPageCredits();
			InitTabPageAck();
			// The picture is stretched to the box's designer size only when an image was supplied;
			// otherwise the resource image stays.
			if (m_CreditsImage != null)
			{
				m_AboutBitmap.SizeMode = PictureBoxSizeMode.StretchImage;
				m_AboutBitmap.Image = m_CreditsImage;
			}
			m_CopyrightLabel.Text = string.Format(TerrainEditorDialogsResources.AboutDlg_CopyrightLabel_Text, "Copyright © 2010 Example Mapping Corp.", "Example Mapping Corp.");
		}

		private void ButtonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Fills each label from the first line of its file with every double quote removed, so a
		/// line "2.1" becomes 2.1. An empty file falls back to the default, and then to an empty
		/// string.
		/// </summary>
		private void InitTabPageGeneral()
		{
			// set the version number from file
			StreamReader reader;
			try
			{
				reader = new StreamReader(m_VersionFile);
			}
			catch
			{
				m_VersionLabel.Text = m_DefaultVersion;
				reader = null;
			}
			if (reader!=null)
			{
				// version string is located in the first line of the file
				string version_str = reader.ReadLine() ?? m_DefaultVersion ?? "";
				// remove the quotes
				version_str = version_str.Replace("\"", "");
				m_VersionLabel.Text = version_str;
				// close the file such that it is not permanently locked
				reader.Close();
			}

			// set the release date from file
			try
			{
				reader = new StreamReader(m_ReleaseDateFile);
			}
			catch
			{
				m_ReleaseLabel.Text = m_DefaultReleaseDate;
				// Returning early skips nothing, since the release date is the last value set.
				return;
			}
			if (reader!=null)
			{
				// release date string is located in the first line of the file
				string date_str = reader.ReadLine() ?? m_DefaultReleaseDate ?? "";
				// remove the quotes
				m_ReleaseLabel.Text = date_str.Replace("\"", "");
				// close the file such that it is not permanently locked
				reader.Close();
			}
		}

		/// <summary>
		/// If the credits file cannot be opened, the helper returns an empty collection and the
		/// text box ends up with no lines.
		/// </summary>
		private void InitTabPageCredits()
		{
			StringCollection creditsStrings = ReadAsciiFileToStringCollection(m_CreditsFile);
			
			m_CreditsTextBox.Multiline = true;	// non-multiline textboxes only contain one line

			string[] lines = new string[creditsStrings.Count];
			creditsStrings.CopyTo(lines, 0);
			m_CreditsTextBox.Lines = lines;
		}


		private void InitTabPageAck()
		{
			DirectoryInfo dir;
			try
			{
				dir = new DirectoryInfo(m_AcknowledgeDir);
			}
			catch
			{
				return;	// An empty tab page is better than an exception when opening the dialog
			}
			if (!dir.Exists)
				return;
			StringCollection stringsCollection = new StringCollection();
			// Each file's lines are followed by one blank line. For example, two files of three
			// lines give eight lines in all.
			foreach(FileInfo fileInfo in dir.GetFiles())
			{
				StringCollection strings = ReadAsciiFileToStringCollection(fileInfo.FullName);
				foreach (string s in strings)
				{
					stringsCollection.Add(s);
				}
				stringsCollection.Add("");
			}
			string[] lines = new string[stringsCollection.Count];
			stringsCollection.CopyTo(lines, 0);
			m_AcknowledgeTextBox.Lines = lines;
		}

		/// <summary>
		/// Returns the file's lines, or an empty collection if it cannot be opened. Reading stops
		/// once the running character count, not counting line breaks, passes 65536, and the line
		/// that crosses the limit is dropped. For example, with lines of 60000 and 6000 characters
		/// the total reaches 66000, so only the first line is kept.
		/// </summary>
		private StringCollection ReadAsciiFileToStringCollection(string Filename)
		{
			StringCollection creditsStrings = new StringCollection();
			StreamReader shfHandle;
			try
			{
				shfHandle = new StreamReader(Filename);
			}
			catch
			{
				return creditsStrings;
			}

			int readChars = 0;
			while (true)
			{
				string str = shfHandle.ReadLine();
				if (str == null) break;
				readChars += str.Length;
				if (readChars > 65536) break;
				creditsStrings.Add(str);
			}
			shfHandle.Close();

			return creditsStrings;
		}
	}
}
