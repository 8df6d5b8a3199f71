/*
 * Edits a settings object in place through one form that callers reuse. A caller gets the form
 * from Instance and hands it the settings with put_Settings. LoadSettings copies the values into
 * the controls, either when the form loads or at once if its window already exists, and
 * CheckBox_CheckedChanged then enables each value box that its check box switches on. OK checks
 * the undo limit, writes every control back into the same object and closes with DialogResult.OK.
 * Cancel writes nothing, so the object keeps the values it had.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelviZa.TerrainEditorSettings.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Edits the edit settings: the undo limit, the feature codes of new points and breaklines,
	/// and how new breaklines are digitized (shape, closed, densified, points deleted beside
	/// them, stream mode). On a gridded DTM the breakline settings do not apply. One dialog is
	/// shared (Instance); OK writes the values into the settings.
	/// </summary>
	public class TEEditSettingsDlg : System.Windows.Forms.Form, ITEEditSettingsDlg, ITEEditSettingsDlg2
	{
		/// <summary>
		/// Kept between showings, so the same form and its controls are reused until the form is
		/// disposed.
		/// </summary>
		private static TEEditSettingsDlg s_Instance;

		/// <summary>
		/// The object that OK writes into; the dialog keeps no copy of its values, so a cancelled
		/// dialog leaves it unchanged.
		/// </summary>
		private IEditSettings m_Settings;
		private bool m_IsGridded;

		private System.Windows.Forms.GroupBox m_GeneralGroupBox;
		private System.Windows.Forms.TextBox m_UndoLimitTextBox;
		private System.Windows.Forms.GroupBox m_PointsGroupBox;
		private System.Windows.Forms.NumericUpDown m_PointFeatureCode;
		private System.Windows.Forms.GroupBox m_BreaklinesGroupBox;
		private System.Windows.Forms.NumericUpDown m_BreaklineFeatureCode;
		private System.Windows.Forms.RadioButton m_HardRadioButton;
		private System.Windows.Forms.RadioButton m_SoftRadioButton;
		private System.Windows.Forms.CheckBox m_ClosedCheckBox;
		private System.Windows.Forms.CheckBox m_DensifyCheckBox;
		private System.Windows.Forms.NumericUpDown m_DensifySpacing;
		private System.Windows.Forms.CheckBox m_DeleteAdjacentCheckBox;
		private System.Windows.Forms.NumericUpDown m_DeleteAdjacentDistance;
		private System.Windows.Forms.CheckBox m_StreamCheckBox;
		private System.Windows.Forms.NumericUpDown m_StreamMinDistance;
		private System.Windows.Forms.NumericUpDown m_StreamMaxDistance;
		private System.Windows.Forms.NumericUpDown m_StreamAngle;
		private System.Windows.Forms.Button m_ButtonOK;
		private System.Windows.Forms.Button m_ButtonCancel;

		/// <summary>The shared dialog; a new one once the last was closed.</summary>
		public static TEEditSettingsDlg Instance()
		{
			// A disposed form cannot be shown again, so a new one takes its place.
			if (s_Instance == null || s_Instance.IsDisposed)
				s_Instance = new TEEditSettingsDlg();
			return s_Instance;
		}

		public TEEditSettingsDlg()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_GeneralGroupBox = new System.Windows.Forms.GroupBox();
			this.m_UndoLimitTextBox = new System.Windows.Forms.TextBox();
			this.m_PointsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_PointFeatureCode = new System.Windows.Forms.NumericUpDown();
			this.m_BreaklinesGroupBox = new System.Windows.Forms.GroupBox();
			this.m_BreaklineFeatureCode = new System.Windows.Forms.NumericUpDown();
			this.m_HardRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SoftRadioButton = new System.Windows.Forms.RadioButton();
			this.m_ClosedCheckBox = new System.Windows.Forms.CheckBox();
			this.m_DensifyCheckBox = new System.Windows.Forms.CheckBox();
			this.m_DensifySpacing = new System.Windows.Forms.NumericUpDown();
			this.m_DeleteAdjacentCheckBox = new System.Windows.Forms.CheckBox();
			this.m_DeleteAdjacentDistance = new System.Windows.Forms.NumericUpDown();
			this.m_StreamCheckBox = new System.Windows.Forms.CheckBox();
			this.m_StreamMinDistance = new System.Windows.Forms.NumericUpDown();
			this.m_StreamMaxDistance = new System.Windows.Forms.NumericUpDown();
			this.m_StreamAngle = new System.Windows.Forms.NumericUpDown();
			this.m_ButtonOK = new System.Windows.Forms.Button();
			this.m_ButtonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_GeneralGroupBox
			// 
			this.m_GeneralGroupBox.Location = new System.Drawing.Point(12, 8);
			this.m_GeneralGroupBox.Name = "m_GeneralGroupBox";
			this.m_GeneralGroupBox.Size = new System.Drawing.Size(320, 52);
			this.m_GeneralGroupBox.TabIndex = 0;
			this.m_GeneralGroupBox.TabStop = false;
			this.m_GeneralGroupBox.Text = "General";
			AddRow(this.m_GeneralGroupBox, "Undo limit (edited points):", this.m_UndoLimitTextBox, 20);
			// 
			// m_PointsGroupBox
			// 
			this.m_PointsGroupBox.Location = new System.Drawing.Point(12, 66);
			this.m_PointsGroupBox.Name = "m_PointsGroupBox";
			this.m_PointsGroupBox.Size = new System.Drawing.Size(320, 52);
			this.m_PointsGroupBox.TabIndex = 1;
			this.m_PointsGroupBox.TabStop = false;
			this.m_PointsGroupBox.Text = "Points";
			AddRow(this.m_PointsGroupBox, "Feature code:", this.m_PointFeatureCode, 20);
			this.m_PointFeatureCode.Maximum = new decimal(short.MaxValue);
			// 
			// m_BreaklinesGroupBox
			// 
			this.m_BreaklinesGroupBox.Location = new System.Drawing.Point(12, 124);
			this.m_BreaklinesGroupBox.Name = "m_BreaklinesGroupBox";
			this.m_BreaklinesGroupBox.Size = new System.Drawing.Size(320, 262);
			this.m_BreaklinesGroupBox.TabIndex = 2;
			this.m_BreaklinesGroupBox.TabStop = false;
			this.m_BreaklinesGroupBox.Text = "Breaklines";
			AddRow(this.m_BreaklinesGroupBox, "Feature code:", this.m_BreaklineFeatureCode, 20);
			this.m_BreaklineFeatureCode.Maximum = new decimal(short.MaxValue);
			this.m_HardRadioButton.Location = new System.Drawing.Point(12, 46);
			this.m_HardRadioButton.Name = "m_HardRadioButton";
			this.m_HardRadioButton.Size = new System.Drawing.Size(140, 20);
			this.m_HardRadioButton.Text = "Hard";
			this.m_SoftRadioButton.Location = new System.Drawing.Point(160, 46);
			this.m_SoftRadioButton.Name = "m_SoftRadioButton";
			this.m_SoftRadioButton.Size = new System.Drawing.Size(140, 20);
			this.m_SoftRadioButton.Text = "Soft";
			this.m_ClosedCheckBox.Location = new System.Drawing.Point(12, 72);
			this.m_ClosedCheckBox.Name = "m_ClosedCheckBox";
			this.m_ClosedCheckBox.Size = new System.Drawing.Size(296, 20);
			this.m_ClosedCheckBox.Text = "Add as closed breaklines";
			this.m_BreaklinesGroupBox.Controls.Add(this.m_HardRadioButton);
			this.m_BreaklinesGroupBox.Controls.Add(this.m_SoftRadioButton);
			this.m_BreaklinesGroupBox.Controls.Add(this.m_ClosedCheckBox);
			AddRow(this.m_BreaklinesGroupBox, this.m_DensifyCheckBox, "Densify, vertex spacing:", this.m_DensifySpacing, 98);
			AddRow(this.m_BreaklinesGroupBox, this.m_DeleteAdjacentCheckBox, "Delete points within:", this.m_DeleteAdjacentDistance, 124);
			this.m_StreamCheckBox.Location = new System.Drawing.Point(12, 150);
			this.m_StreamCheckBox.Name = "m_StreamCheckBox";
			this.m_StreamCheckBox.Size = new System.Drawing.Size(296, 20);
			this.m_StreamCheckBox.Text = "Digitize in stream mode";
			this.m_StreamCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			this.m_BreaklinesGroupBox.Controls.Add(this.m_StreamCheckBox);
			AddRow(this.m_BreaklinesGroupBox, "    Minimum distance:", this.m_StreamMinDistance, 176);
			AddRow(this.m_BreaklinesGroupBox, "    Maximum distance:", this.m_StreamMaxDistance, 202);
			AddRow(this.m_BreaklinesGroupBox, "    Turn angle (degrees):", this.m_StreamAngle, 228);
			this.m_StreamAngle.Maximum = new decimal(180);
			this.m_StreamAngle.DecimalPlaces = 1;
			// Distances in ground units.
			foreach (NumericUpDown distance in new NumericUpDown[] { this.m_DensifySpacing, this.m_DeleteAdjacentDistance, this.m_StreamMinDistance, this.m_StreamMaxDistance })
			{
				distance.DecimalPlaces = 2;
				distance.Maximum = new decimal(1000000);
			}
			// 
			// m_ButtonOK
			// 
			this.m_ButtonOK.Location = new System.Drawing.Point(176, 398);
			this.m_ButtonOK.Name = "m_ButtonOK";
			this.m_ButtonOK.Size = new System.Drawing.Size(75, 24);
			this.m_ButtonOK.TabIndex = 3;
			this.m_ButtonOK.Text = "OK";
			this.m_ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// m_ButtonCancel
			// 
			this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_ButtonCancel.Location = new System.Drawing.Point(257, 398);
			this.m_ButtonCancel.Name = "m_ButtonCancel";
			this.m_ButtonCancel.Size = new System.Drawing.Size(75, 24);
			this.m_ButtonCancel.TabIndex = 4;
			this.m_ButtonCancel.Text = "Cancel";
			this.m_ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// TEEditSettingsDlg
			// 
			this.AcceptButton = this.m_ButtonOK;
			this.CancelButton = this.m_ButtonCancel;
			this.ClientSize = new System.Drawing.Size(344, 434);
			this.Controls.Add(this.m_GeneralGroupBox);
			this.Controls.Add(this.m_PointsGroupBox);
			this.Controls.Add(this.m_BreaklinesGroupBox);
			this.Controls.Add(this.m_ButtonOK);
			this.Controls.Add(this.m_ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TEEditSettingsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Settings";
			this.Load += new System.EventHandler(this.TEEditSettingsDlg_Load);
			this.ResumeLayout(false);
		}

		/// <summary>A caption and its box, on one row of a group.</summary>
		private static void AddRow(GroupBox group, string caption, Control box, int y)
		{
			// The label sits at x 12 and is 188 wide, and AddBox puts the box at x 204, so caption
			// and box share the row at height y; for example, y 20 is the first row of a group.
			Label label = new Label();
			label.Location = new Point(12, y);
			label.Size = new Size(188, 20);
			label.Text = caption;
			label.TextAlign = ContentAlignment.MiddleLeft;
			AddBox(group, box, y);
			group.Controls.Add(label);
		}

		/// <summary>A check box that switches the box on its row.</summary>
		private void AddRow(GroupBox group, CheckBox check, string caption, NumericUpDown box, int y)
		{
			// The check box takes the place of the label and carries the caption, and its handler
			// enables or disables the box beside it.
			check.Location = new Point(12, y);
			check.Size = new Size(188, 20);
			check.Text = caption;
			check.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			group.Controls.Add(check);
			AddBox(group, box, y);
		}

		private static void AddBox(GroupBox group, Control box, int y)
		{
			// Every box sits in one column at x 204 and is 100 wide, inside the 320-wide groups.
			box.Location = new Point(204, y);
			box.Size = new Size(100, 20);
			group.Controls.Add(box);
		}

		#region ITEEditSettingsDlg, ITEEditSettingsDlg2

		public void put_Settings(IEditSettings pSet)
		{
			// Before the window exists, the Load event will read the settings; after that, they
			// are loaded now so that an open dialog shows the new object.
			m_Settings = pSet;
			if (IsHandleCreated)
				LoadSettings();
		}

		public void get_Settings(ref IEditSettings ppSet)
		{
			// Returns the same object that was handed in, with any changes from OK made to it
			// directly.
			ppSet = m_Settings;
		}

		/// <summary>A gridded DTM has no breaklines, so their settings are not offered.</summary>
		public bool IsGridded
		{
			get { return m_IsGridded; }
			set
			{
				m_IsGridded = value;
				// Disabling the group disables every control in it, but their values are still
				// loaded, and OK still writes them.
				m_BreaklinesGroupBox.Enabled = !value;
			}
		}

		#endregion

		private void TEEditSettingsDlg_Load(object sender, System.EventArgs e)
		{
			LoadSettings();
		}

		private static void SetValue(NumericUpDown upDown, double value)
		{
			// NumericUpDown rejects values outside Minimum and Maximum, so the value is clamped
			// first; for example, a feature code of 40000 becomes 32767, and a negative one
			// becomes the default minimum of 0.
			upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, (decimal)value));
		}

		private void LoadSettings()
		{
			// With no settings, the controls keep whatever they showed before.
			if (m_Settings == null)
				return;

			m_UndoLimitTextBox.Text = m_Settings.undoLimitPref.ToString();
			SetValue(m_PointFeatureCode, m_Settings.FeatureCodeNewPts);
			SetValue(m_BreaklineFeatureCode, m_Settings.FeatureCodeNewBkLines);
			// A shape that is neither HARD nor SOFT leaves both buttons unchecked, and OK then
			// writes HARD.
			m_HardRadioButton.Checked = m_Settings.SHAPE == SHAPE.HARD;
			m_SoftRadioButton.Checked = m_Settings.SHAPE == SHAPE.SOFT;
			m_ClosedCheckBox.Checked = m_Settings.AddAsClosedBreaklines;
			m_DensifyCheckBox.Checked = m_Settings.DensifyBreaklines;
			SetValue(m_DensifySpacing, m_Settings.DensifyMaxVertexSpacing);
			m_DeleteAdjacentCheckBox.Checked = m_Settings.DeleteAdjacentVertices;
			SetValue(m_DeleteAdjacentDistance, m_Settings.DeleteAdjBufferDistance);
			m_StreamCheckBox.Checked = m_Settings.DigitizeBreaklineInStream;
			SetValue(m_StreamMinDistance, m_Settings.StreamMinDistance);
			SetValue(m_StreamMaxDistance, m_Settings.StreamMaxDistance);
			SetValue(m_StreamAngle, m_Settings.StreamAngle);
			// Setting Checked to the value it already has raises no CheckedChanged event, so the
			// enabled state is refreshed here by a direct call.
			CheckBox_CheckedChanged(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Shared by the three check boxes; it ignores the sender and recomputes every box from the
		/// current check states.
		/// </summary>
		private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			m_DensifySpacing.Enabled = m_DensifyCheckBox.Checked;
			m_DeleteAdjacentDistance.Enabled = m_DeleteAdjacentCheckBox.Checked;
			m_StreamMinDistance.Enabled = m_StreamCheckBox.Checked;
			m_StreamMaxDistance.Enabled = m_StreamCheckBox.Checked;
			m_StreamAngle.Enabled = m_StreamCheckBox.Checked;
		}

		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			if (m_Settings != null)
			{
				// The undo limit is a count of edited points, 0 for no limit.
				int undoLimit;
				// A blank box, text that is not a number, a value beyond the int range and a
				// negative number all fail here, and the dialog stays open with nothing written.
				if (!Int32.TryParse(m_UndoLimitTextBox.Text, out undoLimit) || undoLimit < 0)
				{
					MessageBox.Show(this, TerrainEditorDialogsResources.TEEditSettingsDlg_UndoLimit,
						TerrainEditorDialogsResources.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					m_UndoLimitTextBox.Focus();
					m_UndoLimitTextBox.SelectAll();
					return;
				}

				m_Settings.undoLimitPref = undoLimit;
				// The cast cannot overflow, because Maximum is short.MaxValue and the box shows no
				// decimal places.
				m_Settings.FeatureCodeNewPts = (short)m_PointFeatureCode.Value;
				m_Settings.FeatureCodeNewBkLines = (short)m_BreaklineFeatureCode.Value;
				// SOFT only when Soft is checked; any other state writes HARD.
				m_Settings.SHAPE = m_SoftRadioButton.Checked ? SHAPE.SOFT : SHAPE.HARD;
				m_Settings.AddAsClosedBreaklines = m_ClosedCheckBox.Checked;
				m_Settings.DensifyBreaklines = m_DensifyCheckBox.Checked;
				// The spacing and distances are written even when their check box is off, so the
				// numbers are kept for the next time.
				m_Settings.DensifyMaxVertexSpacing = (double)m_DensifySpacing.Value;
				m_Settings.DeleteAdjacentVertices = m_DeleteAdjacentCheckBox.Checked;
				m_Settings.DeleteAdjBufferDistance = (double)m_DeleteAdjacentDistance.Value;
				m_Settings.DigitizeBreaklineInStream = m_StreamCheckBox.Checked;
				m_Settings.StreamMinDistance = (double)m_StreamMinDistance.Value;
				m_Settings.StreamMaxDistance = (double)m_StreamMaxDistance.Value;
				m_Settings.StreamAngle = (double)m_StreamAngle.Value;
			}

			// With no settings object, OK still closes the dialog with DialogResult.OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
