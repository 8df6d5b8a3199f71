/*
 * Edits a selection settings object in place through one reused form. The constructor fills the
 * two lists in a fixed order, so an item's index is the number that is stored in the settings.
 * LoadSettings runs on Load, or directly from put_Settings once the window exists, and copies the
 * settings into the controls. OK first checks the tolerance, then writes the controls back and
 * asks the view plex, if one was given, to redraw. Cancel writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Edits the selection settings: which elements a pick or an area selects, how a selection
	/// combines with the current one, what happens to breaklines crossing an area, the pick
	/// tolerance and the selection colour. One dialog is shared (Instance); OK writes the values
	/// into the settings and redraws the views.
	/// </summary>
	public class TESelectionSettingsDlg : System.Windows.Forms.Form, ITESelectionSettingsDlg, ITESelectionSettingsDlg2
	{
		/// <summary>
		/// Kept between showings, so the same form is reused until it is disposed.
		/// </summary>
		private static TESelectionSettingsDlg s_Instance;

		private ISelectionSettings m_Settings;
		/// <summary>
		/// Only stored and returned by the EditSettings property in this class.
		/// </summary>
		private IEditSettings m_EditSettings;
		/// <summary>
		/// May be null, in which case OK skips the redraw.
		/// </summary>
		private IViewPlex m_ViewPlex;

		private System.Windows.Forms.GroupBox m_ElementGroupBox;
		private System.Windows.Forms.RadioButton m_PointsRadioButton;
		private System.Windows.Forms.RadioButton m_BreaklinesRadioButton;
		private System.Windows.Forms.RadioButton m_BothRadioButton;
		private System.Windows.Forms.Label m_SelectionMethodLabel;
		private System.Windows.Forms.ComboBox comboBoxSelectionMethod;
		private System.Windows.Forms.Label m_IntersectionLabel;
		private System.Windows.Forms.ComboBox comboBoxIntersection;
		private System.Windows.Forms.Label m_ToleranceLabel;
		private System.Windows.Forms.TextBox m_ToleranceTextBox;
		private System.Windows.Forms.Label m_ColorLabel;
		private SelviZa.ViewPlexLib.ColorPicker m_ColorPicker;
		private System.Windows.Forms.Button m_ButtonOK;
		private System.Windows.Forms.Button m_ButtonCancel;

		/// <summary>The shared dialog; a new one once the last was closed.</summary>
		public static TESelectionSettingsDlg Instance()
		{
			// A disposed form cannot be shown again, so a new one replaces it.
			if (s_Instance == null || s_Instance.IsDisposed)
				s_Instance = new TESelectionSettingsDlg();
			return s_Instance;
		}

		public TESelectionSettingsDlg()
		{
			InitializeComponent();

			// The order fixes the stored numbers: create new is 0, add to current is 1 and remove
			// from current is 2; below, include is 0 and exclude is 1.
			comboBoxSelectionMethod.Items.Add(TerrainEditorDialogsResources.comboBoxSelectionMethod_CreateNew);
			comboBoxSelectionMethod.Items.Add(TerrainEditorDialogsResources.comboBoxSelectionMethod_AddToCurrent);
			comboBoxSelectionMethod.Items.Add(TerrainEditorDialogsResources.comboBoxSelectionMethod_RemoveFromCurrent);
			comboBoxIntersection.Items.Add(TerrainEditorDialogsResources.comboBoxIntersection_IncludeSelection);
			comboBoxIntersection.Items.Add(TerrainEditorDialogsResources.comboBoxIntersection_ExcludeSelection);
		}

		private void InitializeComponent()
		{
			this.m_ElementGroupBox = new System.Windows.Forms.GroupBox();
			this.m_PointsRadioButton = new System.Windows.Forms.RadioButton();
			this.m_BreaklinesRadioButton = new System.Windows.Forms.RadioButton();
			this.m_BothRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SelectionMethodLabel = new System.Windows.Forms.Label();
			this.comboBoxSelectionMethod = new System.Windows.Forms.ComboBox();
			this.m_IntersectionLabel = new System.Windows.Forms.Label();
			this.comboBoxIntersection = new System.Windows.Forms.ComboBox();
			this.m_ToleranceLabel = new System.Windows.Forms.Label();
			this.m_ToleranceTextBox = new System.Windows.Forms.TextBox();
			this.m_ColorLabel = new System.Windows.Forms.Label();
			this.m_ColorPicker = new SelviZa.ViewPlexLib.ColorPicker();
			this.m_ButtonOK = new System.Windows.Forms.Button();
			this.m_ButtonCancel = new System.Windows.Forms.Button();
			this.m_ElementGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ElementGroupBox
			// 
			this.m_ElementGroupBox.Controls.Add(this.m_PointsRadioButton);
			this.m_ElementGroupBox.Controls.Add(this.m_BreaklinesRadioButton);
			this.m_ElementGroupBox.Controls.Add(this.m_BothRadioButton);
			this.m_ElementGroupBox.Location = new System.Drawing.Point(12, 8);
			this.m_ElementGroupBox.Name = "m_ElementGroupBox";
			this.m_ElementGroupBox.Size = new System.Drawing.Size(300, 92);
			this.m_ElementGroupBox.TabIndex = 0;
			this.m_ElementGroupBox.TabStop = false;
			this.m_ElementGroupBox.Text = "Select";
			// 
			// m_PointsRadioButton
			// 
			this.m_PointsRadioButton.Location = new System.Drawing.Point(12, 20);
			this.m_PointsRadioButton.Name = "m_PointsRadioButton";
			this.m_PointsRadioButton.Size = new System.Drawing.Size(280, 20);
			this.m_PointsRadioButton.TabIndex = 0;
			this.m_PointsRadioButton.Text = "Points";
			// 
			// m_BreaklinesRadioButton
			// 
			this.m_BreaklinesRadioButton.Location = new System.Drawing.Point(12, 42);
			this.m_BreaklinesRadioButton.Name = "m_BreaklinesRadioButton";
			this.m_BreaklinesRadioButton.Size = new System.Drawing.Size(280, 20);
			this.m_BreaklinesRadioButton.TabIndex = 1;
			this.m_BreaklinesRadioButton.Text = "Breaklines";
			// 
			// m_BothRadioButton
			// 
			this.m_BothRadioButton.Location = new System.Drawing.Point(12, 64);
			this.m_BothRadioButton.Name = "m_BothRadioButton";
			this.m_BothRadioButton.Size = new System.Drawing.Size(280, 20);
			this.m_BothRadioButton.TabIndex = 2;
			this.m_BothRadioButton.Text = "Points and breaklines";
			// 
			// m_SelectionMethodLabel
			// 
			this.m_SelectionMethodLabel.Location = new System.Drawing.Point(12, 110);
			this.m_SelectionMethodLabel.Name = "m_SelectionMethodLabel";
			this.m_SelectionMethodLabel.Size = new System.Drawing.Size(120, 21);
			this.m_SelectionMethodLabel.TabIndex = 1;
			this.m_SelectionMethodLabel.Text = "Selection method:";
			this.m_SelectionMethodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxSelectionMethod
			// 
			this.comboBoxSelectionMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSelectionMethod.Location = new System.Drawing.Point(136, 110);
			this.comboBoxSelectionMethod.Name = "comboBoxSelectionMethod";
			this.comboBoxSelectionMethod.Size = new System.Drawing.Size(176, 21);
			this.comboBoxSelectionMethod.TabIndex = 2;
			// 
			// m_IntersectionLabel
			// 
			this.m_IntersectionLabel.Location = new System.Drawing.Point(12, 140);
			this.m_IntersectionLabel.Name = "m_IntersectionLabel";
			this.m_IntersectionLabel.Size = new System.Drawing.Size(120, 21);
			this.m_IntersectionLabel.TabIndex = 3;
			this.m_IntersectionLabel.Text = "Crossing breaklines:";
			this.m_IntersectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxIntersection
			// 
			this.comboBoxIntersection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxIntersection.Location = new System.Drawing.Point(136, 140);
			this.comboBoxIntersection.Name = "comboBoxIntersection";
			this.comboBoxIntersection.Size = new System.Drawing.Size(176, 21);
			this.comboBoxIntersection.TabIndex = 4;
			// 
			// m_ToleranceLabel
			// 
			this.m_ToleranceLabel.Location = new System.Drawing.Point(12, 170);
			this.m_ToleranceLabel.Name = "m_ToleranceLabel";
			this.m_ToleranceLabel.Size = new System.Drawing.Size(120, 21);
			this.m_ToleranceLabel.TabIndex = 5;
			this.m_ToleranceLabel.Text = "Pick tolerance:";
			this.m_ToleranceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ToleranceTextBox
			// 
			this.m_ToleranceTextBox.Location = new System.Drawing.Point(136, 170);
			this.m_ToleranceTextBox.Name = "m_ToleranceTextBox";
			this.m_ToleranceTextBox.Size = new System.Drawing.Size(96, 20);
			this.m_ToleranceTextBox.TabIndex = 6;
			// 
			// m_ColorLabel
			// 
			this.m_ColorLabel.Location = new System.Drawing.Point(12, 200);
			this.m_ColorLabel.Name = "m_ColorLabel";
			this.m_ColorLabel.Size = new System.Drawing.Size(120, 24);
			this.m_ColorLabel.TabIndex = 7;
			this.m_ColorLabel.Text = "Selection color:";
			this.m_ColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ColorPicker
			// 
			this.m_ColorPicker.AllowTransparency = false;
			this.m_ColorPicker.Location = new System.Drawing.Point(136, 200);
			this.m_ColorPicker.Name = "m_ColorPicker";
			this.m_ColorPicker.Size = new System.Drawing.Size(96, 24);
			this.m_ColorPicker.TabIndex = 8;
			// 
			// m_ButtonOK
			// 
			this.m_ButtonOK.Location = new System.Drawing.Point(156, 240);
			this.m_ButtonOK.Name = "m_ButtonOK";
			this.m_ButtonOK.Size = new System.Drawing.Size(75, 24);
			this.m_ButtonOK.TabIndex = 9;
			this.m_ButtonOK.Text = "OK";
			this.m_ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// m_ButtonCancel
			// 
			this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_ButtonCancel.Location = new System.Drawing.Point(237, 240);
			this.m_ButtonCancel.Name = "m_ButtonCancel";
			this.m_ButtonCancel.Size = new System.Drawing.Size(75, 24);
			this.m_ButtonCancel.TabIndex = 10;
			this.m_ButtonCancel.Text = "Cancel";
			this.m_ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// TESelectionSettingsDlg
			// 
			this.AcceptButton = this.m_ButtonOK;
			this.CancelButton = this.m_ButtonCancel;
			this.ClientSize = new System.Drawing.Size(324, 276);
			this.Controls.Add(this.m_ElementGroupBox);
			this.Controls.Add(this.m_SelectionMethodLabel);
			this.Controls.Add(this.comboBoxSelectionMethod);
			this.Controls.Add(this.m_IntersectionLabel);
			this.Controls.Add(this.comboBoxIntersection);
			this.Controls.Add(this.m_ToleranceLabel);
			this.Controls.Add(this.m_ToleranceTextBox);
			this.Controls.Add(this.m_ColorLabel);
			this.Controls.Add(this.m_ColorPicker);
			this.Controls.Add(this.m_ButtonOK);
			this.Controls.Add(this.m_ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TESelectionSettingsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Selection Settings";
			this.Load += new System.EventHandler(this.TESelectionSettingsDlg_Load);
			this.m_ElementGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region ITESelectionSettingsDlg, ITESelectionSettingsDlg2

		public void put_Settings(ISelectionSettings newVal)
		{
			m_Settings = newVal;
			// Before the window exists, Load reads the settings; after that, the new object is
			// shown at once.
			if (IsHandleCreated)
				LoadSettings();
		}

		public void get_Settings(ref ISelectionSettings pVal)
		{
			pVal = m_Settings;
		}

		public void put_ViewPlex(IViewPlex ViewPlex)
		{
			m_ViewPlex = ViewPlex;
		}

		public IEditSettings EditSettings
		{
			get { return m_EditSettings; }
			set { m_EditSettings = value; }
		}

		#endregion

		private void TESelectionSettingsDlg_Load(object sender, System.EventArgs e)
		{
			LoadSettings();
		}

		private void LoadSettings()
		{
			if (m_Settings == null)
				return;

			// An element type other than these three leaves every button unchecked, and OK then
			// takes none of its branches, so ElementType stays as it was.
			m_PointsRadioButton.Checked = m_Settings.ElementType == (int)tdoTerrainElementType.tdoTerrainElementPoint;
			m_BreaklinesRadioButton.Checked = m_Settings.ElementType == (int)tdoTerrainElementType.tdoTerrainElementBreakline;
			m_BothRadioButton.Checked = m_Settings.ElementType == (int)tdoTerrainElementType.tdoTerrainElementAny;

			// Values the lists do not offer leave the box without a choice, and OK keeps them.
			comboBoxSelectionMethod.SelectedIndex = m_Settings.SelectionType < comboBoxSelectionMethod.Items.Count ? m_Settings.SelectionType : -1;
			// For example, an IntersectingSelectionType of 2 with two items gives -1.
			comboBoxIntersection.SelectedIndex = m_Settings.IntersectingSelectionType < comboBoxIntersection.Items.Count ? m_Settings.IntersectingSelectionType : -1;

			// ToString and the Double.TryParse used on OK both use the current culture, so the
			// shown text parses back to the same number.
			m_ToleranceTextBox.Text = m_Settings.Tolerance.ToString();
			m_ColorPicker.SelectedColor = AlphaColorTranslator.FromWin32(m_Settings.SelectionColor);
		}

		/// <summary>The tolerance must be a number above 0.</summary>
		private bool ValidateTolerance(out double tolerance)
		{
			// Empty or non-numeric text fails to parse, and 0, negative numbers and NaN fail the
			// check against 0.0.
			if (Double.TryParse(m_ToleranceTextBox.Text, out tolerance) && tolerance > 0.0)
				return true;

			MessageBox.Show(this, TerrainEditorDialogsResources.TESelectionSettingsDlg_TextBox_Validate,
				TerrainEditorDialogsResources.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			m_ToleranceTextBox.Focus();
			m_ToleranceTextBox.SelectAll();
			// Returning false keeps the dialog open; no setting has been changed at this point.
			return false;
		}

		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			if (m_Settings != null)
			{
				double tolerance;
				// The check comes before any write, so a bad tolerance leaves every setting
				// unchanged.
				if (!ValidateTolerance(out tolerance))
					return;

				if (m_PointsRadioButton.Checked)
					m_Settings.ElementType = (int)tdoTerrainElementType.tdoTerrainElementPoint;
				else if (m_BreaklinesRadioButton.Checked)
					m_Settings.ElementType = (int)tdoTerrainElementType.tdoTerrainElementBreakline;
				else if (m_BothRadioButton.Checked)
					m_Settings.ElementType = (int)tdoTerrainElementType.tdoTerrainElementAny;

				// An index of -1 skips the write, keeping the stored value that the list could not
				// show.
				if (comboBoxSelectionMethod.SelectedIndex >= 0)
					m_Settings.SelectionType = comboBoxSelectionMethod.SelectedIndex;
				if (comboBoxIntersection.SelectedIndex >= 0)
					m_Settings.IntersectingSelectionType = comboBoxIntersection.SelectedIndex;

				m_Settings.Tolerance = tolerance;
				m_Settings.SelectionColor = AlphaColorTranslator.ToWin32(m_ColorPicker.SelectedColor);

				// The selection colour shows at once.
				if (m_ViewPlex != null)
					m_ViewPlex.UpdateDisplay();
			}

			// With no settings object, OK still closes the dialog with DialogResult.OK and writes
			// nothing.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written back, so the settings keep their earlier values.
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
