/*
 * Lets the user draw a terrain layer at all scales or only between two scale denominators, and
 * records whether the user changed any choice. Code that sets a value raises m_Setting around the
 * change, so the change events it fires do not set IsDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Chooses the scales at which a terrain layer is drawn: at all scales, or only between the
	/// zoom-in and zoom-out scale limits (as 1:n denominators). IsDirty turns true when the user
	/// changes any of them.
	/// </summary>
	public class ScaleRangeCtl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.CheckBox m_AllScalesCheckBox;
		private System.Windows.Forms.Label m_InBeyondLabel;
		private System.Windows.Forms.NumericUpDown m_InBeyondUpDown;
		private System.Windows.Forms.Label m_OutBeyondLabel;
		private System.Windows.Forms.NumericUpDown m_OutBeyondUpDown;

		private bool m_IsDirty;
		/// <summary>
		/// True while code rather than the user changes a control, so Value_Changed leaves IsDirty
		/// alone.
		/// </summary>
		private bool m_Setting;

		public ScaleRangeCtl()
		{
			InitializeComponent();
			// The check box starts checked, so both limits start disabled.
			UpdateEnabledState();
		}

		private void InitializeComponent()
		{
			this.m_AllScalesCheckBox = new System.Windows.Forms.CheckBox();
			this.m_InBeyondLabel = new System.Windows.Forms.Label();
			this.m_InBeyondUpDown = new System.Windows.Forms.NumericUpDown();
			this.m_OutBeyondLabel = new System.Windows.Forms.Label();
			this.m_OutBeyondUpDown = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.m_InBeyondUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_OutBeyondUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// m_AllScalesCheckBox
			// 
			this.m_AllScalesCheckBox.Checked = true;
			this.m_AllScalesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_AllScalesCheckBox.Location = new System.Drawing.Point(0, 0);
			this.m_AllScalesCheckBox.Name = "m_AllScalesCheckBox";
			this.m_AllScalesCheckBox.Size = new System.Drawing.Size(240, 20);
			this.m_AllScalesCheckBox.TabIndex = 0;
			this.m_AllScalesCheckBox.Text = "Draw at all scales";
			this.m_AllScalesCheckBox.CheckedChanged += new System.EventHandler(this.m_AllScalesCheckBox_CheckedChanged);
			// 
			// m_InBeyondLabel
			// 
			this.m_InBeyondLabel.Location = new System.Drawing.Point(16, 26);
			this.m_InBeyondLabel.Name = "m_InBeyondLabel";
			this.m_InBeyondLabel.Size = new System.Drawing.Size(142, 20);
			this.m_InBeyondLabel.TabIndex = 1;
			this.m_InBeyondLabel.Text = "Hide zoomed in beyond 1:";
			this.m_InBeyondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_InBeyondUpDown
			// 
			this.m_InBeyondUpDown.Location = new System.Drawing.Point(160, 26);
			this.m_InBeyondUpDown.Maximum = new decimal(1000000000);
			this.m_InBeyondUpDown.Name = "m_InBeyondUpDown";
			this.m_InBeyondUpDown.Size = new System.Drawing.Size(84, 20);
			this.m_InBeyondUpDown.TabIndex = 2;
			this.m_InBeyondUpDown.ThousandsSeparator = true;
			this.m_InBeyondUpDown.ValueChanged += new System.EventHandler(this.Value_Changed);
			// 
			// m_OutBeyondLabel
			// 
			this.m_OutBeyondLabel.Location = new System.Drawing.Point(16, 52);
			this.m_OutBeyondLabel.Name = "m_OutBeyondLabel";
			this.m_OutBeyondLabel.Size = new System.Drawing.Size(142, 20);
			this.m_OutBeyondLabel.TabIndex = 3;
			this.m_OutBeyondLabel.Text = "Hide zoomed out beyond 1:";
			this.m_OutBeyondLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_OutBeyondUpDown
			// 
			this.m_OutBeyondUpDown.Location = new System.Drawing.Point(160, 52);
			this.m_OutBeyondUpDown.Maximum = new decimal(1000000000);
			this.m_OutBeyondUpDown.Name = "m_OutBeyondUpDown";
			this.m_OutBeyondUpDown.Size = new System.Drawing.Size(84, 20);
			this.m_OutBeyondUpDown.TabIndex = 4;
			this.m_OutBeyondUpDown.ThousandsSeparator = true;
			this.m_OutBeyondUpDown.ValueChanged += new System.EventHandler(this.Value_Changed);
			// 
			// ScaleRangeCtl
			// 
			this.Controls.Add(this.m_AllScalesCheckBox);
			this.Controls.Add(this.m_InBeyondLabel);
			this.Controls.Add(this.m_InBeyondUpDown);
			this.Controls.Add(this.m_OutBeyondLabel);
			this.Controls.Add(this.m_OutBeyondUpDown);
			this.Name = "ScaleRangeCtl";
			this.Size = new System.Drawing.Size(244, 76);
			((System.ComponentModel.ISupportInitialize)(this.m_InBeyondUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_OutBeyondUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		public bool DrawAtAllScales
		{
			get { return m_AllScalesCheckBox.Checked; }
			set
			{
				m_Setting = true;
				m_AllScalesCheckBox.Checked = value;
				m_Setting = false;
				// CheckedChanged fires only when the value changes, so the enabled state is
				// updated here as well.
				UpdateEnabledState();
			}
		}

		/// <summary>Scale denominator past which zooming in hides the layer.</summary>
		public double InBeyond
		{
			get { return (double)m_InBeyondUpDown.Value; }
			set { SetValue(m_InBeyondUpDown, value); }
		}

		/// <summary>Scale denominator past which zooming out hides the layer.</summary>
		public double OutBeyond
		{
			get { return (double)m_OutBeyondUpDown.Value; }
			set { SetValue(m_OutBeyondUpDown, value); }
		}

		public bool IsDirty
		{
			get { return m_IsDirty; }
			set { m_IsDirty = value; }
		}

		private void SetValue(NumericUpDown upDown, double value)
		{
			m_Setting = true;
			// NumericUpDown rejects an out-of-range Value, so the value is clamped to 0 to
			// 1,000,000,000; for example, 2e9 becomes 1e9.
			upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, (decimal)value));
			m_Setting = false;
		}

		private void UpdateEnabledState()
		{
			bool limited = !m_AllScalesCheckBox.Checked;
			m_InBeyondLabel.Enabled = limited;
			m_InBeyondUpDown.Enabled = limited;
			m_OutBeyondLabel.Enabled = limited;
			m_OutBeyondUpDown.Enabled = limited;
		}

		private void m_AllScalesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateEnabledState();
			// Toggling the check box counts as a change, subject to the same m_Setting check.
			Value_Changed(sender, e);
		}

		private void Value_Changed(object sender, EventArgs e)
		{
			if (!m_Setting)
				m_IsDirty = true;
		}
	}
}
