/*
 * Lets the user pick an ImageLoadPref value with radio buttons and returns it through
 * LoadPreference. The constructor and the LoadPreference setter push a value into the buttons
 * through Set, and each button's CheckedChanged handler writes its matching value into m_pref. OK
 * re-reads the buttons into m_pref, while Cancel restores the constructor's value. Both buttons
 * hide the form rather than close it, so the caller can still read LoadPreference afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelviZa.ViewPlexLib.SettingsDlg;

namespace SelviZa.ViewPlexLib
{
	public class ImageLoadPrefDlg : Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton LoadDefaultRB;
		private System.Windows.Forms.Label MainLabel;
		private System.Windows.Forms.RadioButton LoadCurrentRB;
		private System.Windows.Forms.RadioButton LoadCurrIfRB;
		private System.Windows.Forms.RadioButton IfInOverlapRB;
		private System.Windows.Forms.RadioButton IfInLRRB;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel LoadIfPanel;
		private System.Windows.Forms.Panel LoadPanel;
		/// <summary>
		/// Value passed to the constructor; the LoadPreference setter never changes it, so Cancel
		/// reverts to the constructor's value even after the setter was used.
		/// </summary>
		private ImageLoadPref m_origPref;
		private ImageLoadPref m_pref;
		private HelpButton hlpBtn;

		public ImageLoadPrefDlg(ImageLoadPref pref)
		{
			InitializeComponent();
			
			m_pref = m_origPref = pref;
			Set();
		}

		public ImageLoadPref LoadPreference
		{
			get { return m_pref; }
			set
			{
				m_pref = value;
				Set();
			}
		}

		/// <summary>
		/// LoadPanel and LoadIfPanel hold separate radio groups, so one top-level choice and one
		/// sub-choice can both be checked; a value matching no case leaves every button as it was.
		/// </summary>
		private void Set()
		{
			switch (m_pref)
			{
				case ImageLoadPref.LoadDefaultAlways:
					LoadDefaultRB.Checked = true;
					break;

				case ImageLoadPref.LoadCurrentAlways:
					LoadCurrentRB.Checked = true;
					break;

				case ImageLoadPref.LoadCurrentIfInOverlap:
					LoadCurrIfRB.Checked = true;
					IfInOverlapRB.Checked = true;
					break;

				// Checking LoadCurrIfRB runs its handler first, which may set m_pref to the
				// overlap value; checking IfInLRRB next overwrites that with LoadCurrentIfInLR.
				case ImageLoadPref.LoadCurrentIfInLR:
					LoadCurrIfRB.Checked = true;
					IfInLRRB.Checked = true;
					break;

				default:
					break;
			}
		}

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
			this.LoadDefaultRB = new System.Windows.Forms.RadioButton();
			this.MainLabel = new System.Windows.Forms.Label();
			this.LoadCurrentRB = new System.Windows.Forms.RadioButton();
			this.LoadCurrIfRB = new System.Windows.Forms.RadioButton();
			this.IfInOverlapRB = new System.Windows.Forms.RadioButton();
			this.IfInLRRB = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.hlpBtn = new HelpButton();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.LoadIfPanel = new System.Windows.Forms.Panel();
			this.LoadPanel = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.LoadIfPanel.SuspendLayout();
			this.LoadPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LoadDefaultRB
			// 
			this.LoadDefaultRB.Dock = System.Windows.Forms.DockStyle.Top;
			this.LoadDefaultRB.Location = new System.Drawing.Point(12, 0);
			this.LoadDefaultRB.Name = "LoadDefaultRB";
			this.LoadDefaultRB.Size = new System.Drawing.Size(332, 22);
			this.LoadDefaultRB.TabIndex = 0;
			this.LoadDefaultRB.Text = "Always load at default ground position";
			this.LoadDefaultRB.CheckedChanged += new System.EventHandler(this.LoadDefaultRB_CheckedChanged);
			// 
			// MainLabel
			// 
			this.MainLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.MainLabel.Name = "MainLabel";
			this.MainLabel.Size = new System.Drawing.Size(344, 24);
			this.MainLabel.TabIndex = 2;
			this.MainLabel.Text = "When new image pairs are loaded:";
			this.MainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LoadCurrentRB
			// 
			this.LoadCurrentRB.Dock = System.Windows.Forms.DockStyle.Top;
			this.LoadCurrentRB.Location = new System.Drawing.Point(12, 22);
			this.LoadCurrentRB.Name = "LoadCurrentRB";
			this.LoadCurrentRB.Size = new System.Drawing.Size(332, 22);
			this.LoadCurrentRB.TabIndex = 1;
			this.LoadCurrentRB.TabStop = true;
			this.LoadCurrentRB.Text = "Always load at current ground position";
			this.LoadCurrentRB.CheckedChanged += new System.EventHandler(this.LoadCurrentRB_CheckedChanged);
			// 
			// LoadCurrIfRB
			// 
			this.LoadCurrIfRB.Dock = System.Windows.Forms.DockStyle.Top;
			this.LoadCurrIfRB.Location = new System.Drawing.Point(12, 44);
			this.LoadCurrIfRB.Name = "LoadCurrIfRB";
			this.LoadCurrIfRB.Size = new System.Drawing.Size(332, 22);
			this.LoadCurrIfRB.TabIndex = 2;
			this.LoadCurrIfRB.TabStop = true;
			this.LoadCurrIfRB.Text = "Load at current ground position if:";
			this.LoadCurrIfRB.CheckedChanged += new System.EventHandler(this.LoadCurrIfRB_CheckedChanged);
			// 
			// IfInOverlapRB
			// 
			this.IfInOverlapRB.Dock = System.Windows.Forms.DockStyle.Top;
			this.IfInOverlapRB.Location = new System.Drawing.Point(36, 0);
			this.IfInOverlapRB.Name = "IfInOverlapRB";
			this.IfInOverlapRB.Size = new System.Drawing.Size(308, 22);
			this.IfInOverlapRB.TabIndex = 0;
			this.IfInOverlapRB.TabStop = true;
			this.IfInOverlapRB.Text = "inside overlap area of image pair";
			this.IfInOverlapRB.CheckedChanged += new System.EventHandler(this.IfInOverlapRB_CheckedChanged);
			// 
			// IfInLRRB
			// 
			this.IfInLRRB.Dock = System.Windows.Forms.DockStyle.Top;
			this.IfInLRRB.Location = new System.Drawing.Point(36, 22);
			this.IfInLRRB.Name = "IfInLRRB";
			this.IfInLRRB.Size = new System.Drawing.Size(308, 22);
			this.IfInLRRB.TabIndex = 1;
			this.IfInLRRB.TabStop = true;
			this.IfInLRRB.Text = "inside either left or right image";
			this.IfInLRRB.CheckedChanged += new System.EventHandler(this.IfInLRRB_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Location = new System.Drawing.Point(36, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(308, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "otherwise load at default position.";
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.hlpBtn,
			this.CancelBtn,
			this.OKBtn});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(12, 179);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(344, 24);
			this.panel1.TabIndex = 2;
			// 
			// hlpBtn
			// 
			this.hlpBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.hlpBtn.HelpFile = "image_loading.htm";
			this.hlpBtn.HelpFolder = "viewplex";
			this.hlpBtn.Location = new System.Drawing.Point(271, 1);
			this.hlpBtn.Name = "hlpBtn";
			this.hlpBtn.Size = new System.Drawing.Size(70, 23);
			this.hlpBtn.TabIndex = 2;
			this.hlpBtn.Text = "&Help";
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(80, 1);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(70, 23);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "&Cancel";
			this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.Location = new System.Drawing.Point(0, 1);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(70, 23);
			this.OKBtn.TabIndex = 0;
			this.OKBtn.Text = "&OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.LoadIfPanel,
			this.LoadPanel,
			this.MainLabel});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(12, 12);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(344, 167);
			this.panel2.TabIndex = 11;
			// 
			// LoadIfPanel
			// 
			this.LoadIfPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.label2,
			this.IfInLRRB,
			this.IfInOverlapRB});
			this.LoadIfPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.LoadIfPanel.DockPadding.Left = 36;
			this.LoadIfPanel.Location = new System.Drawing.Point(0, 92);
			this.LoadIfPanel.Name = "LoadIfPanel";
			this.LoadIfPanel.Size = new System.Drawing.Size(344, 72);
			this.LoadIfPanel.TabIndex = 1;
			// 
			// LoadPanel
			// 
			this.LoadPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.LoadCurrIfRB,
			this.LoadCurrentRB,
			this.LoadDefaultRB});
			this.LoadPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.LoadPanel.DockPadding.Left = 12;
			this.LoadPanel.Location = new System.Drawing.Point(0, 24);
			this.LoadPanel.Name = "LoadPanel";
			this.LoadPanel.Size = new System.Drawing.Size(344, 68);
			this.LoadPanel.TabIndex = 0;
			// 
			// ImageLoadPrefDlg
			// 
			this.AcceptButton = this.OKBtn;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(368, 215);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.panel2,
			this.panel1});
			this.DockPadding.All = 12;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageLoadPrefDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Image Loading Preference";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.LoadIfPanel.ResumeLayout(false);
			this.LoadPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// If none of the first three buttons is checked, including the case where nothing is
		/// checked at all, the final else yields LoadCurrentIfInLR.
		/// </summary>
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			if (LoadDefaultRB.Checked)
				m_pref = ImageLoadPref.LoadDefaultAlways;
			else if (LoadCurrentRB.Checked)
				m_pref = ImageLoadPref.LoadCurrentAlways;
			else if (IfInOverlapRB.Checked)
				m_pref = ImageLoadPref.LoadCurrentIfInOverlap;
			else
				m_pref = ImageLoadPref.LoadCurrentIfInLR;

			this.Hide();
		}

		private void LoadDefaultRB_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pref = ImageLoadPref.LoadDefaultAlways;
			IfInOverlapRB.Enabled = false;
			IfInLRRB.Enabled = false;
		}

		private void LoadCurrentRB_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pref = ImageLoadPref.LoadCurrentAlways;
			IfInOverlapRB.Enabled = false;
			IfInLRRB.Enabled = false;
		}

		private void LoadCurrIfRB_CheckedChanged(object sender, System.EventArgs e)
		{
			IfInOverlapRB.Enabled = true;
			IfInLRRB.Enabled = true;

			// if neither of the two buttons is checked, select the overlap one
			//
			if (!IfInOverlapRB.Checked && !IfInLRRB.Checked)
			{
				IfInOverlapRB.Select();
				m_pref = ImageLoadPref.LoadCurrentIfInOverlap;
			}
		}

		private void IfInOverlapRB_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pref = ImageLoadPref.LoadCurrentIfInOverlap;
		}

		private void IfInLRRB_CheckedChanged(object sender, System.EventArgs e)
		{
			m_pref = ImageLoadPref.LoadCurrentIfInLR;
		}

		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
			m_pref = m_origPref;
			this.Hide();
		}
	}
}
