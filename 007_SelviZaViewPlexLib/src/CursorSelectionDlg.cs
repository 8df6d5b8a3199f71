/*
 * Lets the user edit the cursor shape, size, line weight and color, and applies every change
 * immediately to the ViewPlex preferences and to all of its viewports. The constructor copies the
 * current preferences into working fields and into matching m_orig copies, then Set pushes the
 * working values into the controls. Control events rebuild the working state (ConstructCursorType
 * for the shape, the up-down and color handlers for the rest), refresh which controls are enabled,
 * and call UpdateViewports. OK only hides the dialog because changes are already applied; Cancel
 * restores the copies and applies them again before hiding.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	public class CursorSelectionDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox OpenCheckBox;
		private System.Windows.Forms.GroupBox ShapeGroupBox;
		private System.Windows.Forms.RadioButton DotRadioButton;
		private System.Windows.Forms.RadioButton CrossRadioButton;
		private System.Windows.Forms.RadioButton XRadioButton;
		private System.Windows.Forms.CheckBox CenterdDotCheckBox;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label SizeLabel;
		private System.Windows.Forms.Label ThicknessLabel;
		private System.Windows.Forms.Panel ThicknessPanel;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.NumericUpDown sizeUpDn;
		private System.Windows.Forms.NumericUpDown thicknessUpDn;

		/// <summary>
		/// Owner whose m_preferences and m_ViewPortManagers are edited live by UpdateViewports.
		/// </summary>
		private ViewPlex m_vplx;
		private SelviZa.TALMETRA.Interop.dvoCursorTypes m_type;
		/// <summary>
		/// The m_orig fields hold the values captured at construction; cancelBtn_Click copies them
		/// back into the working fields.
		/// </summary>
		private SelviZa.TALMETRA.Interop.dvoCursorTypes m_origType;
		private double m_size;
		private double m_origSize;
		private int m_thickness;
		private int m_origThickness;

		/// <summary>
		/// Color components on a 0 to 255 scale, kept as doubles; UpdateViewports casts them to int
		/// for the preferences and divides them by 255 for the viewports.
		/// </summary>
		private double m_red;
		private double m_origRed;
		private double m_green;
		private double m_origGreen;
		private double m_blue;
		private double m_origBlue;
		private System.Windows.Forms.Panel SizePanel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel5;

		private ColorPicker colorPicker;
		private HelpButton helpButton1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;


		public CursorSelectionDlg(ViewPlex vplx)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_vplx = vplx;
			m_type = m_origType = vplx.m_preferences.cursorType;
			m_size = m_origSize = vplx.m_preferences.cursorSize;
			m_thickness = m_origThickness = vplx.m_preferences.cursorThickness;

			m_red = m_origRed = vplx.m_preferences.cursorColorRed;
			m_green = m_origGreen = vplx.m_preferences.cursorColorGreen;
			m_blue = m_origBlue = vplx.m_preferences.cursorColorBlue;
			// Color.FromArgb needs each component within 0 to 255, and the cast drops any
			// fraction, e.g. 200.9 becomes 200.
			colorPicker.SelectedColor = Color.FromArgb((int)m_red, (int)m_green, (int)m_blue);	
			// The handler is attached after SelectedColor is assigned, so the assignment above
			// does not reach OnColorChanged.
			colorPicker.ColorChanged += new ColorChangedEventHandler(OnColorChanged);
			// Besides syncing the controls, Set writes the unchanged preferences back and redraws
			// every viewport.
			Set();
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
            this.OpenCheckBox = new System.Windows.Forms.CheckBox();
            this.ShapeGroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CrossRadioButton = new System.Windows.Forms.RadioButton();
            this.XRadioButton = new System.Windows.Forms.RadioButton();
            this.CenterdDotCheckBox = new System.Windows.Forms.CheckBox();
            this.DotRadioButton = new System.Windows.Forms.RadioButton();
            this.sizeUpDn = new System.Windows.Forms.NumericUpDown();
            this.SizeLabel = new System.Windows.Forms.Label();
            this.SizePanel = new System.Windows.Forms.Panel();
            this.OKBtn = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.helpButton1 = new SelviZa.ViewPlexLib.HelpButton();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.ThicknessPanel = new System.Windows.Forms.Panel();
            this.thicknessUpDn = new System.Windows.Forms.NumericUpDown();
            this.ThicknessLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.colorPicker = new SelviZa.ViewPlexLib.ColorPicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ShapeGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeUpDn)).BeginInit();
            this.SizePanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.ThicknessPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thicknessUpDn)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenCheckBox
            // 
            this.OpenCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenCheckBox.Location = new System.Drawing.Point(15, 68);
            this.OpenCheckBox.Name = "OpenCheckBox";
            this.OpenCheckBox.Size = new System.Drawing.Size(78, 27);
            this.OpenCheckBox.TabIndex = 3;
            this.OpenCheckBox.Text = "Open";
            this.OpenCheckBox.CheckedChanged += new System.EventHandler(this.OpenCheckBox_CheckedChanged);
            // 
            // ShapeGroupBox
            // 
            this.ShapeGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.panel2});
            this.ShapeGroupBox.Location = new System.Drawing.Point(8, 0);
            this.ShapeGroupBox.Name = "ShapeGroupBox";
            this.ShapeGroupBox.Size = new System.Drawing.Size(193, 144);
            this.ShapeGroupBox.TabIndex = 0;
            this.ShapeGroupBox.TabStop = false;
            this.ShapeGroupBox.Text = "Shape";
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.CrossRadioButton,
                                                                                 this.XRadioButton,
                                                                                 this.CenterdDotCheckBox,
                                                                                 this.OpenCheckBox,
                                                                                 this.DotRadioButton});
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.DockPadding.Bottom = 5;
            this.panel2.DockPadding.Left = 1;
            this.panel2.DockPadding.Right = 5;
            this.panel2.DockPadding.Top = 1;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(187, 125);
            this.panel2.TabIndex = 0;
            // 
            // CrossRadioButton
            // 
            this.CrossRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.CrossRadioButton.Location = new System.Drawing.Point(1, 45);
            this.CrossRadioButton.Name = "CrossRadioButton";
            this.CrossRadioButton.Size = new System.Drawing.Size(181, 23);
            this.CrossRadioButton.TabIndex = 2;
            this.CrossRadioButton.Text = "Cross";
            this.CrossRadioButton.CheckedChanged += new System.EventHandler(this.CrossRadioButton_CheckedChanged);
            // 
            // XRadioButton
            // 
            this.XRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.XRadioButton.Location = new System.Drawing.Point(1, 24);
            this.XRadioButton.Name = "XRadioButton";
            this.XRadioButton.Size = new System.Drawing.Size(181, 21);
            this.XRadioButton.TabIndex = 1;
            this.XRadioButton.Text = "X";
            this.XRadioButton.CheckedChanged += new System.EventHandler(this.XRadioButton_CheckedChanged);
            // 
            // CenterdDotCheckBox
            // 
            this.CenterdDotCheckBox.Location = new System.Drawing.Point(15, 98);
            this.CenterdDotCheckBox.Name = "CenterdDotCheckBox";
            this.CenterdDotCheckBox.Size = new System.Drawing.Size(137, 18);
            this.CenterdDotCheckBox.TabIndex = 4;
            this.CenterdDotCheckBox.Text = "Draw center dot";
            this.CenterdDotCheckBox.CheckedChanged += new System.EventHandler(this.CenterdDotCheckBox_CheckedChanged);
            // 
            // DotRadioButton
            // 
            this.DotRadioButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.DotRadioButton.Location = new System.Drawing.Point(1, 1);
            this.DotRadioButton.Name = "DotRadioButton";
            this.DotRadioButton.Size = new System.Drawing.Size(181, 23);
            this.DotRadioButton.TabIndex = 0;
            this.DotRadioButton.Text = "Dot";
            this.DotRadioButton.CheckedChanged += new System.EventHandler(this.DotRadioButton_CheckedChanged);
            // 
            // sizeUpDn
            // 
            this.sizeUpDn.Location = new System.Drawing.Point(120, 5);
            this.sizeUpDn.Maximum = new System.Decimal(new int[] {
                                                                     51,
                                                                     0,
                                                                     0,
                                                                     0});
            this.sizeUpDn.Minimum = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
            this.sizeUpDn.Name = "sizeUpDn";
            this.sizeUpDn.Size = new System.Drawing.Size(59, 20);
            this.sizeUpDn.TabIndex = 1;
            this.sizeUpDn.Value = new System.Decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0});
            this.sizeUpDn.Validated += new System.EventHandler(this.sizeUpDn_ValueChanged);
            this.sizeUpDn.ValueChanged += new System.EventHandler(this.sizeUpDn_ValueChanged);
            // 
            // SizeLabel
            // 
            this.SizeLabel.Location = new System.Drawing.Point(11, 6);
            this.SizeLabel.Name = "SizeLabel";
            this.SizeLabel.Size = new System.Drawing.Size(100, 22);
            this.SizeLabel.TabIndex = 0;
            this.SizeLabel.Text = "Cursor Size:";
            // 
            // SizePanel
            // 
            this.SizePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.sizeUpDn,
                                                                                    this.SizeLabel});
            this.SizePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SizePanel.Location = new System.Drawing.Point(0, 33);
            this.SizePanel.Name = "SizePanel";
            this.SizePanel.Size = new System.Drawing.Size(190, 33);
            this.SizePanel.TabIndex = 1;
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(7, 5);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(64, 22);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "&OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.helpButton1,
                                                                                 this.cancelBtn,
                                                                                 this.OKBtn});
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(5, 147);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(393, 30);
            this.panel3.TabIndex = 2;
            // 
            // helpButton1
            // 
            this.helpButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton1.HelpFile = "cursor_style.htm";
            this.helpButton1.HelpFolder = "viewplex";
            this.helpButton1.Location = new System.Drawing.Point(317, 5);
            this.helpButton1.Name = "helpButton1";
            this.helpButton1.Size = new System.Drawing.Size(64, 22);
            this.helpButton1.TabIndex = 2;
            this.helpButton1.Text = "&Help";
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(80, 5);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(64, 22);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "&Cancel";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // ThicknessPanel
            // 
            this.ThicknessPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                          this.thicknessUpDn,
                                                                                          this.ThicknessLabel});
            this.ThicknessPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ThicknessPanel.Name = "ThicknessPanel";
            this.ThicknessPanel.Size = new System.Drawing.Size(190, 33);
            this.ThicknessPanel.TabIndex = 0;
            // 
            // thicknessUpDn
            // 
            this.thicknessUpDn.Location = new System.Drawing.Point(120, 5);
            this.thicknessUpDn.Maximum = new System.Decimal(new int[] {
                                                                          9,
                                                                          0,
                                                                          0,
                                                                          0});
            this.thicknessUpDn.Minimum = new System.Decimal(new int[] {
                                                                          1,
                                                                          0,
                                                                          0,
                                                                          0});
            this.thicknessUpDn.Name = "thicknessUpDn";
            this.thicknessUpDn.Size = new System.Drawing.Size(59, 20);
            this.thicknessUpDn.TabIndex = 1;
            this.thicknessUpDn.Value = new System.Decimal(new int[] {
                                                                        1,
                                                                        0,
                                                                        0,
                                                                        0});
            this.thicknessUpDn.Validated += new System.EventHandler(this.thicknessUpDn_ValueChanged);
            this.thicknessUpDn.ValueChanged += new System.EventHandler(this.thicknessUpDn_ValueChanged);
            // 
            // ThicknessLabel
            // 
            this.ThicknessLabel.Location = new System.Drawing.Point(11, 6);
            this.ThicknessLabel.Name = "ThicknessLabel";
            this.ThicknessLabel.Size = new System.Drawing.Size(100, 22);
            this.ThicknessLabel.TabIndex = 0;
            this.ThicknessLabel.Text = "Line Weight:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "Color:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.colorPicker,
                                                                                 this.label2});
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 66);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(190, 33);
            this.panel4.TabIndex = 2;
            // 
            // colorPicker
            // 
            this.colorPicker.Location = new System.Drawing.Point(118, 5);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.SelectedColor = System.Drawing.Color.Empty;
            this.colorPicker.Size = new System.Drawing.Size(61, 22);
            this.colorPicker.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.panel5});
            this.groupBox1.Location = new System.Drawing.Point(205, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(196, 144);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attributes";
            // 
            // panel5
            // 
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.panel4,
                                                                                 this.SizePanel,
                                                                                 this.ThicknessPanel});
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(190, 125);
            this.panel5.TabIndex = 0;
            // 
            // CursorSelectionDlg
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(403, 182);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.groupBox1,
                                                                          this.panel3,
                                                                          this.ShapeGroupBox});
            this.DockPadding.All = 5;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CursorSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cursor Style";
            this.Load += new System.EventHandler(this.CursorSelectionDlg_Load);
            this.ShapeGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sizeUpDn)).EndInit();
            this.SizePanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ThicknessPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thicknessUpDn)).EndInit();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Each setter in the properties below stores its value and calls Set, so the controls,
		/// preferences and viewports are refreshed at once.
		/// </summary>
		public SelviZa.TALMETRA.Interop.dvoCursorTypes Type
		{
			get{
				return m_type;
			}
			set{
				m_type = value;
				Set();
			}
		}

		public double Size
		{
			get{
				return m_size;
			}
			set{
				m_size = value;
				Set();
			}
		}

		public int Thickness
		{
			get{
				return m_thickness;
			}
			set{
				m_thickness = value;
				Set();
			}
		}

		public double Red
		{
			get{
				return m_red;
			}
			set{
				m_red = value;
				Set();
			}
		}

		public double Green
		{
			get{
				return m_green;
			}
			set{
				m_green = value;
				Set();
			}
		}

		public double Blue
		{
			get{
				return m_blue;
			}
			set{
				m_blue = value;
				Set();
			}
		}

		/// <summary>
		/// Maps m_type onto the shape controls; Dvo_SmallDot only checks the Dot button and leaves
		/// the Open and center-dot boxes as they were. Each assignment that changes a control's
		/// state raises its CheckedChanged handler, which rebuilds m_type from the controls as they
		/// are at that moment and updates the viewports.
		/// </summary>
		private void Set()
		{
		
			switch (m_type)
			{
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_Cross:
					CrossRadioButton.Checked = true;
					OpenCheckBox.Checked = false;
					CenterdDotCheckBox.Checked = false;
					break;
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenCross:
					CrossRadioButton.Checked = true;
					OpenCheckBox.Checked = true;
					CenterdDotCheckBox.Checked = false;
					break;
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenCrossWithDot:
					CrossRadioButton.Checked = true;
					OpenCheckBox.Checked = true;
					CenterdDotCheckBox.Checked = true;
					break;
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_X:
					XRadioButton.Checked = true;
					OpenCheckBox.Checked = false;
					CenterdDotCheckBox.Checked = false;
					break;
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenX:
					XRadioButton.Checked = true;
					OpenCheckBox.Checked = true;
					CenterdDotCheckBox.Checked = false;
					break;
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenXWithDot:
					XRadioButton.Checked = true;
					OpenCheckBox.Checked = true;
					CenterdDotCheckBox.Checked = true;
					break;
				case SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_SmallDot:
					DotRadioButton.Checked = true;
					break;
			}

			// The size is truncated before display, e.g. 7.8 shows as 7. NumericUpDown throws if
			// the value lies outside 1 to 51 (1 to 9 for thickness), and a changed value raises
			// ValueChanged, which stores the truncated number back into m_size.
			sizeUpDn.Value = (Decimal)((int)m_size);
			thicknessUpDn.Value = (Decimal) m_thickness;

			SetEnabled();
			UpdateViewports();
		}

		/// <summary>
		/// Inverse of the switch in Set: derives m_type from the checked radio button plus the Open
		/// and center-dot boxes. The center-dot box only counts when Open is checked, and if no
		/// radio button is checked m_type keeps its value.
		/// </summary>
		private void ConstructCursorType()
		{
			if(DotRadioButton.Checked)
				m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_SmallDot;
			else if(XRadioButton.Checked)
			{
				if(OpenCheckBox.Checked)
				{
					if(CenterdDotCheckBox.Checked)
						m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenXWithDot;
					else
						m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenX;
				}
				else
					m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_X;
			}
			else if(CrossRadioButton.Checked)
			{
				if(OpenCheckBox.Checked)
				{
					if(CenterdDotCheckBox.Checked)
						m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenCrossWithDot;
					else
						m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_OpenCross;
				}
				else
					m_type = SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_Cross;
			}
		}

		/// <summary>
		/// The Dot shape has no size or open style, so those controls are disabled for it; the
		/// center-dot box also needs Open checked.
		/// </summary>
		private void SetEnabled()
		{
			SizePanel.Enabled = (m_type != SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_SmallDot);
			OpenCheckBox.Enabled = (m_type != SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_SmallDot);
			CenterdDotCheckBox.Enabled = ((m_type != SelviZa.TALMETRA.Interop.dvoCursorTypes.Dvo_SmallDot) && (OpenCheckBox.Checked));
		}

		/// <summary>
		/// Writes the working values to the shared preferences, then pushes them to every viewport
		/// of every ViewPortManager and redraws each one.
		/// </summary>
		private void UpdateViewports()
		{
			//update preferences
			m_vplx.m_preferences.cursorType = m_type;
			m_vplx.m_preferences.cursorSize = m_size;
			m_vplx.m_preferences.cursorThickness = m_thickness;
			m_vplx.m_preferences.cursorColorRed = (int) m_red;
			m_vplx.m_preferences.cursorColorGreen = (int) m_green;
			m_vplx.m_preferences.cursorColorBlue = (int) m_blue;
			
			//Set new cursor in each viewport in each view
			IEnumerator vpenum;
			ViewPort vp;
			
			foreach(ViewPortManager viewPortMgr in m_vplx.m_ViewPortManagers)
			{
				vpenum = viewPortMgr.GetViewPortEnum();

				while(vpenum.MoveNext())
				{
					vp = (ViewPort) vpenum.Current;
			
					// Viewports take color as fractions, e.g. 255 gives 1.0 and 128 about 0.502;
					// the division is floating point because the fields are doubles.
					vp.SetCursorParams(m_type, 
						m_size, 
						m_thickness, 
						(m_red/255),
						(m_green/255),
						(m_blue/255));
					vp.UpdateDisplay();
				}
			}
		}

		private void CenterdDotCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ConstructCursorType();
			SetEnabled();
			UpdateViewports();
		}

		private void CursorSelectionDlg_Load(object sender, System.EventArgs e)
		{
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// Only hides the dialog: the event handlers have already applied the settings, so
			// nothing remains to commit.
			Hide();
		}

		private void cancelBtn_Click(object sender, System.EventArgs e)
		{
			// Restores the captured values and reapplies them to the preferences and viewports;
			// the controls themselves are not reset here.
			m_type = m_origType;
			m_size = m_origSize;
			m_thickness = m_origThickness;
			m_red = m_origRed;
			m_green = m_origGreen;
			m_blue = m_origBlue;
			UpdateViewports();			
			Hide();
		}

		private void DotRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ConstructCursorType();
			SetEnabled();
			UpdateViewports();
		}

		private void CrossRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ConstructCursorType();
			SetEnabled();
			UpdateViewports();
		}

		private void XRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ConstructCursorType();
			SetEnabled();
			UpdateViewports();
		}

		private void OpenCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ConstructCursorType();
			SetEnabled();
			UpdateViewports();
		}

		/// <summary>
		/// Also wired to Validated, so leaving the control applies its current value again.
		/// </summary>
		private void sizeUpDn_ValueChanged(object sender, System.EventArgs e)
		{
			m_size = (double)(sizeUpDn.Value);
			UpdateViewports();
		}

		private void thicknessUpDn_ValueChanged(object sender, System.EventArgs e)
		{
			m_thickness = (int)thicknessUpDn.Value;
			UpdateViewports();
		}
	
		private void OnColorChanged(object sender, ColorChangedEventArgs args)
		{
			// Reads the picker's SelectedColor rather than anything from the event args.
			Color color = colorPicker.SelectedColor; 
			m_red = color.R;
			m_green = color.G;
			m_blue = color.B;
			UpdateViewports();
		}

		private void HelpBtn_Click(object sender, System.EventArgs e)
		{

		}


	}
}
