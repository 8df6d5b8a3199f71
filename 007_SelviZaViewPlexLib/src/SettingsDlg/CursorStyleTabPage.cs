/*
 * Settings tab that edits the viewport cursor: shape, open and centered-dot variants, size,
 * thickness and RGB color. The constructor copies the current preferences into working fields,
 * then Set pushes them to the controls and calls UpdateViewports. UpdateViewports writes the
 * working values back to the preferences and to every viewport of every ViewPortManager. Control
 * event handlers only update the working fields, so the changes reach the viewports when Apply or
 * OK runs, or when a property setter calls Set. The hosting dialog drives the page through the
 * IViewPlexSettingsTabPage members.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib.SettingsDlg
{
	/// <summary>
	/// Cursor Style Dialog Box
	/// </summary>
	public class CursorStyleTabPage : System.Windows.Forms.UserControl, IViewPlexSettingsTabPage
	{
		/// <summary>
		/// Set only by Selected; nothing shown clears it.
		/// </summary>
		private bool                               m_bDirty       = false;
		private ViewPlex                           m_vplx         = null;
		private dvoCursorTypes                     m_type;
		private dvoCursorTypes                     m_origType;
		private double                             m_size         = 0;
		private double                             m_origSize     = 0;
		private int                                m_thickness    = 0;
		private int                                m_origThickness= 0;
		private double                             m_red          = 0;
		private double                             m_origRed      = 0;
		private double                             m_green        = 0;
		private double                             m_origGreen    = 0;
		private double                             m_blue         = 0;
		private double                             m_origBlue     = 0;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.GroupBox ShapeGroupBox;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton CrossRadioButton;
		private System.Windows.Forms.RadioButton XRadioButton;
		private System.Windows.Forms.CheckBox CenterdDotCheckBox;
		private System.Windows.Forms.CheckBox OpenCheckBox;
		private System.Windows.Forms.RadioButton DotRadioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private SelviZa.ViewPlexLib.ColorPicker colorPicker;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel SizePanel;
		private System.Windows.Forms.NumericUpDown sizeUpDn;
		private System.Windows.Forms.Label SizeLabel;
		private System.Windows.Forms.Panel ThicknessPanel;
		private System.Windows.Forms.NumericUpDown thicknessUpDn;
		private System.Windows.Forms.Label ThicknessLabel;

		public CursorStyleTabPage(ViewPlex vplx)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_vplx = vplx;
			// Each chained assignment copies a preference into both the working field and its orig
			// counterpart.
			m_type       = m_origType        = vplx.m_preferences.cursorType       ;
			m_size       = m_origSize        = vplx.m_preferences.cursorSize       ;
			m_thickness  = m_origThickness   = vplx.m_preferences.cursorThickness  ;
			m_red        = m_origRed         = vplx.m_preferences.cursorColorRed   ;
			m_green      = m_origGreen       = vplx.m_preferences.cursorColorGreen ;
			m_blue       = m_origBlue        = vplx.m_preferences.cursorColorBlue  ;

			// The picker is seeded before the handler is attached, so this first assignment does
			// not run OnColorChanged.
			colorPicker.SelectedColor = System.Drawing.Color.FromArgb((int)m_red, (int)m_green, (int)m_blue);
			colorPicker.ColorChanged += new ColorChangedEventHandler(OnColorChanged);

			// Besides filling the controls, this call also pushes the current preferences to all
			// viewports once.
			Set();
		}

		/// <summary>
		/// Each property setter calls Set, which refreshes the controls and immediately updates the
		/// preferences and viewports.
		/// </summary>
		public dvoCursorTypes Type
		{
			get {return m_type;}
			set 
			{
				m_type = value;
				Set();
			}
		}

		public double CursorSize
		{
			get {return m_size;}
			set 
			{
				m_size = value;
				Set();
			}
		}

		public int Thickness
		{
			get {return m_thickness;}
			set 
			{
				m_thickness = value;
				Set();
			}
		}

		public double Red
		{
			get {return m_red;}
			set 
			{
				m_red = value;
				Set();
			}
		}

		public double Green
		{
			get {return m_green;}
			set 
			{
				m_green = value;
				Set();
			}
		}

		public double Blue
		{
			get {return m_blue;}
			set 
			{
				m_blue = value;
				Set();
			}
		}

		/// <summary>
		/// Setting Checked raises CheckedChanged, which runs ShapeChanged and rebuilds m_type from
		/// the controls. This table and ConstructCursorType must therefore stay exact inverses.
		/// </summary>
		private void Set()
		{
			switch (m_type)
			{
				case dvoCursorTypes.dvoCursorCross:
					CrossRadioButton.Checked  = true;
					OpenCheckBox.Checked      = false;      
					CenterdDotCheckBox.Checked= false; 
					break;
				case dvoCursorTypes.dvoCursorCursorX:
					CrossRadioButton.Checked  = true;
					OpenCheckBox.Checked      = true;      
					CenterdDotCheckBox.Checked= false; 
					break;
				case dvoCursorTypes.dvoCursorCursorXX:
					CrossRadioButton.Checked  = true;
					OpenCheckBox.Checked      = true;      
					CenterdDotCheckBox.Checked= true; 
					break;
				case dvoCursorTypes.dvoCursorVCross:
					XRadioButton.Checked      = true;
					OpenCheckBox.Checked      = false;      
					CenterdDotCheckBox.Checked= false; 
					break;
				case dvoCursorTypes.dvoCursorVCursorX:
					XRadioButton.Checked      = true;
					OpenCheckBox.Checked      = true;      
					CenterdDotCheckBox.Checked= false; 
					break;
				case dvoCursorTypes.dvoCursorVCursorXX:
					XRadioButton.Checked      = true;
					OpenCheckBox.Checked      = true;      
					CenterdDotCheckBox.Checked= true; 
					break;
				// The dot shape leaves Open and Centered Dot as they were; SetEnabled disables
				// them.
				case dvoCursorTypes.dvoCursorDot:
					DotRadioButton.Checked    = true;
					break;
					
			}
			// Size is truncated to an int. NumericUpDown rejects values outside its Minimum and
			// Maximum (1..51 for size, 1..9 for thickness).
			sizeUpDn.Value = (decimal)(int)m_size;
			thicknessUpDn.Value = (decimal)m_thickness;

			SetEnabled ();
			UpdateViewports();
		}

		/// <summary>
		/// Dot is checked first, then X, then Cross. For example, X with Open on and Centered Dot
		/// off gives dvoCursorVCursorX. If no radio button is checked, m_type is left unchanged.
		/// </summary>
		private void ConstructCursorType()
		{
			if (DotRadioButton.Checked)
			{
				m_type = dvoCursorTypes.dvoCursorDot;
				return;
			}

			if (XRadioButton.Checked)
			{
				if (OpenCheckBox.Checked)
				{
					if (CenterdDotCheckBox.Checked)
						m_type = dvoCursorTypes.dvoCursorVCursorXX;
					else
						m_type = dvoCursorTypes.dvoCursorVCursorX;
				}
				else
					m_type = dvoCursorTypes.dvoCursorVCross;
				return;
			}

			if (CrossRadioButton.Checked)
			{
				if (OpenCheckBox.Checked)
				{
					if (CenterdDotCheckBox.Checked)
						m_type = dvoCursorTypes.dvoCursorCursorXX;
					else
						m_type = dvoCursorTypes.dvoCursorCursorX;
				}
				else
					m_type = dvoCursorTypes.dvoCursorCross;
			}
		}


		/// <summary>
		/// Dot disables size and Open; Centered Dot is usable only with a non-dot shape and Open
		/// checked. Thickness stays enabled for every shape.
		/// </summary>
		private void SetEnabled()
		{
			SizePanel.Enabled = ! (m_type == dvoCursorTypes.dvoCursorDot);
			OpenCheckBox.Enabled = ! (m_type == dvoCursorTypes.dvoCursorDot);
			CenterdDotCheckBox.Enabled = (m_type != dvoCursorTypes.dvoCursorDot)
				&& OpenCheckBox.Checked;
		}

		/// <summary>
		/// Preferences store whole channel values, while viewports get fractions from 0 to 1. For
		/// example, red 128 becomes 128/255, about 0.502; the division is floating because m_red is
		/// a double.
		/// </summary>
		void UpdateViewports()
		{
			m_vplx.m_preferences.cursorType       = m_type     ;
			m_vplx.m_preferences.cursorSize       = m_size     ;
			m_vplx.m_preferences.cursorThickness  = m_thickness;
			m_vplx.m_preferences.cursorColorRed   = (int)m_red;
			m_vplx.m_preferences.cursorColorGreen = (int)m_green;
			m_vplx.m_preferences.cursorColorBlue  = (int)m_blue;

			foreach (SelviZa.ViewPlexLib.ViewPortManager viewPortMgr in m_vplx.m_ViewPortManagers)
			{
				IEnumerator viewPortEnum = viewPortMgr.GetViewPortEnum();
				while (viewPortEnum.MoveNext())
				{
					SelviZa.ViewPlexLib.ViewPort viewPort = (SelviZa.ViewPlexLib.ViewPort) viewPortEnum.Current;

					viewPort.SetCursorParams(m_type, m_size, m_thickness, 
						m_red / 255, m_green / 255, m_blue / 255);

					// Each viewport is redrawn right after its parameters change.
					viewPort.UpdateDisplay();
				}
			}
		}

		/// <summary>
		/// Only stores the channels; the viewports see the new color at the next Set or Apply.
		/// </summary>
		private void OnColorChanged(object sender, ColorChangedEventArgs args)
		{
			Color c = colorPicker.SelectedColor;
			m_red   = c.R;
			m_green = c.G;
			m_blue  = c.B;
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
				return ViewPlexResources.CursorStyleTabPage_Title;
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
		}

		public void Closing(ref bool cancel)
		{
		}

		public void Selecting(ref bool cancel)
		{
		}

		/// <summary>
		/// Selecting the tab is enough to mark the page dirty.
		/// </summary>
		public void Selected()
		{
			m_bDirty = true;
		}

		public void Deselecting(ref bool cancel)
		{
		}

		public void Deselected()
		{
		}

		/// <summary>
		/// OK applies the working values exactly as Apply does.
		/// </summary>
		public void OK()
		{
			Apply();
		}

		public void Apply()
		{
			UpdateViewports();
		}

		public void Cancel()
		{
		}

		/// <summary>
		/// Opens the cursor style help page through the help browser COM class.
		/// </summary>
		public void Help()
		{
			IHelpBrowser os = (IHelpBrowser) new HelpBrowserClass();
			os.Browse("viewplex", "cursor_style.html");
		}
		#endregion

		/// <summary>
		/// Like the size handler, this stores the value without updating the viewports.
		/// </summary>
		private void thicknessUpDn_ValueChanged(object sender, System.EventArgs e)
		{
			m_thickness = (int) thicknessUpDn.Value;
		}

		private void sizeUpDn_ValueChanged(object sender, System.EventArgs e)
		{
			m_size = (double) sizeUpDn.Value;
		}

		/// <summary>
		/// Recomputes the shape and control enabling from the current check states, without
		/// updating the viewports.
		/// </summary>
		private void ShapeChanged(object sender, System.EventArgs e)
		{
			ConstructCursorType();
			SetEnabled ();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CursorStyleTabPage));
			this.panelMain = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.colorPicker = new SelviZa.ViewPlexLib.ColorPicker();
			this.label2 = new System.Windows.Forms.Label();
			this.SizePanel = new System.Windows.Forms.Panel();
			this.sizeUpDn = new System.Windows.Forms.NumericUpDown();
			this.SizeLabel = new System.Windows.Forms.Label();
			this.ThicknessPanel = new System.Windows.Forms.Panel();
			this.thicknessUpDn = new System.Windows.Forms.NumericUpDown();
			this.ThicknessLabel = new System.Windows.Forms.Label();
			this.ShapeGroupBox = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.CrossRadioButton = new System.Windows.Forms.RadioButton();
			this.XRadioButton = new System.Windows.Forms.RadioButton();
			this.CenterdDotCheckBox = new System.Windows.Forms.CheckBox();
			this.OpenCheckBox = new System.Windows.Forms.CheckBox();
			this.DotRadioButton = new System.Windows.Forms.RadioButton();
			this.panelMain.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SizePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sizeUpDn)).BeginInit();
			this.ThicknessPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.thicknessUpDn)).BeginInit();
			this.ShapeGroupBox.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.groupBox1);
			this.panelMain.Controls.Add(this.ShapeGroupBox);
			resources.ApplyResources(this.panelMain, "panelMain");
			this.panelMain.Name = "panelMain";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel5);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Controls.Add(this.SizePanel);
			this.panel5.Controls.Add(this.ThicknessPanel);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.colorPicker);
			this.panel4.Controls.Add(this.label2);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// colorPicker
			// 
			resources.ApplyResources(this.colorPicker, "colorPicker");
			this.colorPicker.Name = "colorPicker";
			this.colorPicker.SelectedColor = System.Drawing.Color.FromArgb(0, 0, 0);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// SizePanel
			// 
			this.SizePanel.Controls.Add(this.sizeUpDn);
			this.SizePanel.Controls.Add(this.SizeLabel);
			resources.ApplyResources(this.SizePanel, "SizePanel");
			this.SizePanel.Name = "SizePanel";
			// 
			// sizeUpDn
			// 
			resources.ApplyResources(this.sizeUpDn, "sizeUpDn");
			this.sizeUpDn.Maximum = new decimal(new int[] {
				51,
				0,
				0,
				0});
			this.sizeUpDn.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.sizeUpDn.Name = "sizeUpDn";
			this.sizeUpDn.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.sizeUpDn.ValueChanged += new System.EventHandler(this.sizeUpDn_ValueChanged);
			// 
			// SizeLabel
			// 
			resources.ApplyResources(this.SizeLabel, "SizeLabel");
			this.SizeLabel.Name = "SizeLabel";
			// 
			// ThicknessPanel
			// 
			this.ThicknessPanel.Controls.Add(this.thicknessUpDn);
			this.ThicknessPanel.Controls.Add(this.ThicknessLabel);
			resources.ApplyResources(this.ThicknessPanel, "ThicknessPanel");
			this.ThicknessPanel.Name = "ThicknessPanel";
			// 
			// thicknessUpDn
			// 
			resources.ApplyResources(this.thicknessUpDn, "thicknessUpDn");
			this.thicknessUpDn.Maximum = new decimal(new int[] {
				9,
				0,
				0,
				0});
			this.thicknessUpDn.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.thicknessUpDn.Name = "thicknessUpDn";
			this.thicknessUpDn.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.thicknessUpDn.ValueChanged += new System.EventHandler(this.thicknessUpDn_ValueChanged);
			// 
			// ThicknessLabel
			// 
			resources.ApplyResources(this.ThicknessLabel, "ThicknessLabel");
			this.ThicknessLabel.Name = "ThicknessLabel";
			// 
			// ShapeGroupBox
			// 
			this.ShapeGroupBox.Controls.Add(this.panel2);
			resources.ApplyResources(this.ShapeGroupBox, "ShapeGroupBox");
			this.ShapeGroupBox.Name = "ShapeGroupBox";
			this.ShapeGroupBox.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.CrossRadioButton);
			this.panel2.Controls.Add(this.XRadioButton);
			this.panel2.Controls.Add(this.CenterdDotCheckBox);
			this.panel2.Controls.Add(this.OpenCheckBox);
			this.panel2.Controls.Add(this.DotRadioButton);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// CrossRadioButton
			// 
			resources.ApplyResources(this.CrossRadioButton, "CrossRadioButton");
			this.CrossRadioButton.Name = "CrossRadioButton";
			this.CrossRadioButton.CheckedChanged += new System.EventHandler(this.ShapeChanged);
			// 
			// XRadioButton
			// 
			resources.ApplyResources(this.XRadioButton, "XRadioButton");
			this.XRadioButton.Name = "XRadioButton";
			this.XRadioButton.CheckedChanged += new System.EventHandler(this.ShapeChanged);
			// 
			// CenterdDotCheckBox
			// 
			resources.ApplyResources(this.CenterdDotCheckBox, "CenterdDotCheckBox");
			this.CenterdDotCheckBox.Name = "CenterdDotCheckBox";
			this.CenterdDotCheckBox.CheckedChanged += new System.EventHandler(this.ShapeChanged);
			// 
			// OpenCheckBox
			// 
			resources.ApplyResources(this.OpenCheckBox, "OpenCheckBox");
			this.OpenCheckBox.Name = "OpenCheckBox";
			this.OpenCheckBox.CheckedChanged += new System.EventHandler(this.ShapeChanged);
			// 
			// DotRadioButton
			// 
			resources.ApplyResources(this.DotRadioButton, "DotRadioButton");
			this.DotRadioButton.Name = "DotRadioButton";
			this.DotRadioButton.CheckedChanged += new System.EventHandler(this.ShapeChanged);
			// 
			// CursorStyleTabPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelMain);
			this.Name = "CursorStyleTabPage";
			this.panelMain.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.SizePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sizeUpDn)).EndInit();
			this.ThicknessPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.thicknessUpDn)).EndInit();
			this.ShapeGroupBox.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
