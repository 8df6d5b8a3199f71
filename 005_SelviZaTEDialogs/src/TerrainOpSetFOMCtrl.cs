using System;
using System.ComponentModel;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for TerrainOpSetFOMCtrl.
	/// </summary>
	public class TerrainOpSetFOMCtrl : System.Windows.Forms.UserControl, ITerrainOpUICtrl
	{
		protected System.Windows.Forms.Label m_FomLabel;
		protected System.Windows.Forms.ComboBox m_FomComboBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Null until SetTerrainOpParameters runs.
		/// </summary>
		ITerrainOperatorCmd m_OpCmd;

		public TerrainOpSetFOMCtrl()
		{
			// This call is required by the Windows.Form Designer.
			InitializeComponent();

			// One entry per enum value, in the order Enum.GetValues returns; a value spelled
			// several ways is listed once.
			foreach (tdoFigureOfMeritType eFOM in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<tdoFigureOfMeritType>(Enum.GetValues(typeof(tdoFigureOfMeritType)))))
			{
				m_FomComboBox.Items.Add(eFOM);
			}

			m_FomComboBox.SelectedItem = (tdoFigureOfMeritType)(-1);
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


		/// <summary>
		/// Operators other than ITerrainOpSetFOM are ignored. With nothing selected, the unboxing
		/// cast throws.
		/// </summary>
		public void GetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{
			ITerrainOperator op = opCmd.TerrainOperator;
			ITerrainOpSetFOM opSetFOM = op as ITerrainOpSetFOM;
			if (opSetFOM != null)
			{
				tdoFigureOfMeritType fom = (tdoFigureOfMeritType) this.m_FomComboBox.SelectedItem;
				opSetFOM.FigureOfMerit = fom;
			}
		}

		public void SetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{
			m_OpCmd = opCmd;
			ITerrainOperator op = opCmd.TerrainOperator;
			ITerrainOpSetFOM opSetFOM = op as ITerrainOpSetFOM;
			if (opSetFOM != null)
			{
				// A changed selection raises SelectedIndexChanged, which writes the same value
				// back to the operator.
				m_FomComboBox.SelectedItem = opSetFOM.FigureOfMerit;
			}
		}

		private void m_FomComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Swallows failures, including a selection change while m_OpCmd is still null.
			try
			{
				GetTerrainOpParameters(m_OpCmd);
			}
			catch
			{
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrainOpSetFOMCtrl));
			this.m_FomLabel = new System.Windows.Forms.Label();
			this.m_FomComboBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// m_FomLabel
			// 
			resources.ApplyResources(this.m_FomLabel, "m_FomLabel");
			this.m_FomLabel.Name = "m_FomLabel";
			// 
			// m_FomComboBox
			// 
			resources.ApplyResources(this.m_FomComboBox, "m_FomComboBox");
			this.m_FomComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_FomComboBox.Name = "m_FomComboBox";
			this.m_FomComboBox.SelectedIndexChanged += new System.EventHandler(this.m_FomComboBox_SelectedIndexChanged);
			// 
			// TerrainOpSetFOMCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_FomComboBox);
			this.Controls.Add(this.m_FomLabel);
			this.Name = "TerrainOpSetFOMCtrl";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
