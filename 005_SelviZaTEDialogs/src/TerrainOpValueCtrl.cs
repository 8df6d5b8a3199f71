using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// The common part of the operator panels that take one number: a label and a text box. The
	/// value is checked as it is typed (through the edit panel's check when it sits in a
	/// TEEditCtrl), written to the operator when the box loses focus, and read back from the
	/// operator when the value is not valid.
	/// </summary>
	public abstract class TerrainOpValueCtrl : System.Windows.Forms.UserControl, ITerrainOpUICtrl
	{
		private ITerrainOperatorCmd m_OpCmd;

		protected System.Windows.Forms.Panel m_ValuePanel;
		protected System.Windows.Forms.Label m_ValueLabel;
		protected System.Windows.Forms.TextBox m_ValueTextBox;

		private double m_Minimum;
		private double m_Maximum;

		/// <param name="label">The caption before the box.</param>
		/// <param name="minimum">Values must lie above this...</param>
		/// <param name="maximum">...and below this.</param>
		protected TerrainOpValueCtrl(string label, double minimum, double maximum)
		{
			m_Minimum = minimum;
			m_Maximum = maximum;
			InitializeComponent();
			m_ValueLabel.Text = label;
		}

		private void InitializeComponent()
		{
			this.m_ValuePanel = new System.Windows.Forms.Panel();
			this.m_ValueLabel = new System.Windows.Forms.Label();
			this.m_ValueTextBox = new System.Windows.Forms.TextBox();
			this.m_ValuePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ValuePanel
			// 
			// The panel has the control's size before the box is placed in it, so the box keeps
			// its right margin when the panel is stretched.
			this.m_ValuePanel.Size = new System.Drawing.Size(240, 48);
			this.m_ValuePanel.Controls.Add(this.m_ValueTextBox);
			this.m_ValuePanel.Controls.Add(this.m_ValueLabel);
			this.m_ValuePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ValuePanel.Name = "m_ValuePanel";
			this.m_ValuePanel.TabIndex = 0;
			// 
			// m_ValueLabel
			// 
			this.m_ValueLabel.Location = new System.Drawing.Point(8, 10);
			this.m_ValueLabel.Name = "m_ValueLabel";
			this.m_ValueLabel.Size = new System.Drawing.Size(100, 20);
			this.m_ValueLabel.TabIndex = 0;
			this.m_ValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_ValueTextBox
			// 
			this.m_ValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.m_ValueTextBox.Location = new System.Drawing.Point(112, 10);
			this.m_ValueTextBox.Name = "m_ValueTextBox";
			this.m_ValueTextBox.Size = new System.Drawing.Size(100, 20);
			this.m_ValueTextBox.TabIndex = 1;
			this.m_ValueTextBox.TextChanged += new System.EventHandler(this.m_ValueTextBox_TextChanged);
			this.m_ValueTextBox.LostFocus += new System.EventHandler(this.m_ValueTextBox_Validated);
			// 
			// TerrainOpValueCtrl
			// 
			this.Controls.Add(this.m_ValuePanel);
			this.Name = "TerrainOpValueCtrl";
			this.Size = new System.Drawing.Size(240, 48);
			this.Load += new System.EventHandler(this.TerrainOpValueCtrl_Load);
			this.m_ValuePanel.ResumeLayout(false);
			this.m_ValuePanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>Whether the operator takes this panel's value.</summary>
		protected abstract bool TakesValue(ITerrainOperator op);
		protected abstract double GetValue(ITerrainOperator op);
		protected abstract void SetValue(ITerrainOperator op, double value);

		#region ITerrainOpUICtrl Members
		/// <summary>
		/// Empty text throws ArgumentNullException and non-numeric text throws from Double.Parse.
		/// The range is not checked here.
		/// </summary>
		public void GetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{
			ITerrainOperator op = opCmd.TerrainOperator;
			if (TakesValue(op))
			{
				if (m_ValueTextBox.Text == "")
					throw new ArgumentNullException();
				SetValue(op, Double.Parse(m_ValueTextBox.Text));
			}
		}

		public void SetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{
			m_OpCmd = opCmd;
			ITerrainOperator op = opCmd.TerrainOperator;
			if (TakesValue(op))
				m_ValueTextBox.Text = GetValue(op).ToString();
		}
		#endregion

		private void TerrainOpValueCtrl_Load(object sender, System.EventArgs e)
		{
			m_ValueTextBox.SelectAll();
		}

		private AreaOperatorCtrl AreaOperatorPanel
		{
			get
			{
				Control c = Parent;
				while (c != null && !(c is AreaOperatorCtrl))
					c = c.Parent;
				return c as AreaOperatorCtrl;
			}
		}

		/// <summary>
		/// Accepts a number between the limits. In a TEEditCtrl the panel's check marks the box
		/// and the Apply button; in an AreaOperatorCtrl the Apply button follows the result.
		/// </summary>
		private bool CheckValue()
		{
			if (m_OpCmd == null)
				return false;

			TEEditCtrl teEdit = TEEditCtrl.FindPanel(this);
			if (teEdit != null)
				return teEdit.CheckTextBox(m_ValueTextBox, m_Minimum, m_Maximum);

			double value;
			bool valid = Double.TryParse(m_ValueTextBox.Text, out value) && value > m_Minimum && value < m_Maximum;
			AreaOperatorCtrl aoCtrl = AreaOperatorPanel;
			if (aoCtrl != null)
				aoCtrl.SetApplyCmd(valid);
			return valid;
		}

		private void m_ValueTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (m_ValueTextBox.Text != "")
				CheckValue();
		}

		/// <summary>
		/// On LostFocus an invalid value is replaced with the operator's value and a valid one is
		/// committed.
		/// </summary>
		private void m_ValueTextBox_Validated(object sender, System.EventArgs e)
		{
			if (m_OpCmd == null)
				return;
			if (!CheckValue())
				SetTerrainOpParameters(m_OpCmd);
			else
				GetTerrainOpParameters(m_OpCmd);
		}
	}
}
