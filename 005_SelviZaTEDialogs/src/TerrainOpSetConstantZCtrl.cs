/*
 * A user control that edits a set-constant-elevation terrain operator through two radio groups and
 * a text box. The source group offers selection, boundary, cursor or custom. The value group
 * offers maximum, minimum or average. SetTerrainOpParameters stores the command and copies the
 * operator's ZSource and UserZ into the controls. GetTerrainOpParameters turns the checked pair
 * back into one source value, and sets UserZ from the active point or the typed text. Every radio
 * change pushes the state to the operator and enables Apply on the enclosing panels. Text edits
 * are checked by CheckConstant, and losing focus writes the typed value to UserZ. Until
 * SetTerrainOpParameters has run, m_OpCmd is null and the handlers stop early.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
//Add links to TerrainEditor 
using SelviZa.TerrainEditorSettings.Interop;
namespace SelviZa.TEDialogs
{
	public class TerrainOpSetConstantZCtrl : System.Windows.Forms.UserControl, ITerrainOpUICtrl
	{
		protected System.Windows.Forms.GroupBox m_ElevSrcGroupBox;
		protected System.Windows.Forms.RadioButton m_SelectionRadioButton;
		protected System.Windows.Forms.RadioButton m_BoundaryRadioButton;
		protected System.Windows.Forms.RadioButton m_CursorRadioButton;
		protected System.Windows.Forms.RadioButton m_CustomRadioButton;
		protected System.Windows.Forms.TextBox m_CustomTextBox;
		protected System.Windows.Forms.RadioButton m_MaxRadioButton;
		protected System.Windows.Forms.RadioButton m_MinRadioButton;
		protected System.Windows.Forms.GroupBox m_ElevValueGroupBox;
		protected System.Windows.Forms.RadioButton m_AveRadioButton;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Z of the view's active point, refreshed on each GetTerrainOpParameters call and copied
		/// to UserZ when the cursor source is checked.
		/// </summary>
		private double m_ActiveGroundZ ;
		/// <summary>
		/// Command stored by SetTerrainOpParameters; while it is null, the radio handler and
		/// CheckConstant do nothing more than update enabled states.
		/// </summary>
		private ITerrainOperatorCmd        m_OpCmd;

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

		#region Member Methods
		
		#region Windows Generated Methods
		
		/// <summary>
		/// All seven radio buttons share ElevationSourceRadioButton_CheckedChanged. The text box's
		/// LostFocus event, not Validated, runs m_CustomTextBox_Validated.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrainOpSetConstantZCtrl));
			this.m_ElevSrcGroupBox = new System.Windows.Forms.GroupBox();
			this.m_CustomTextBox = new System.Windows.Forms.TextBox();
			this.m_CustomRadioButton = new System.Windows.Forms.RadioButton();
			this.m_CursorRadioButton = new System.Windows.Forms.RadioButton();
			this.m_BoundaryRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SelectionRadioButton = new System.Windows.Forms.RadioButton();
			this.m_ElevValueGroupBox = new System.Windows.Forms.GroupBox();
			this.m_AveRadioButton = new System.Windows.Forms.RadioButton();
			this.m_MinRadioButton = new System.Windows.Forms.RadioButton();
			this.m_MaxRadioButton = new System.Windows.Forms.RadioButton();
			this.m_ElevSrcGroupBox.SuspendLayout();
			this.m_ElevValueGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ElevSrcGroupBox
			// 
			resources.ApplyResources(this.m_ElevSrcGroupBox, "m_ElevSrcGroupBox");
			this.m_ElevSrcGroupBox.Controls.Add(this.m_CustomTextBox);
			this.m_ElevSrcGroupBox.Controls.Add(this.m_CustomRadioButton);
			this.m_ElevSrcGroupBox.Controls.Add(this.m_CursorRadioButton);
			this.m_ElevSrcGroupBox.Controls.Add(this.m_BoundaryRadioButton);
			this.m_ElevSrcGroupBox.Controls.Add(this.m_SelectionRadioButton);
			this.m_ElevSrcGroupBox.Name = "m_ElevSrcGroupBox";
			this.m_ElevSrcGroupBox.TabStop = false;
			// 
			// m_CustomTextBox
			// 
			resources.ApplyResources(this.m_CustomTextBox, "m_CustomTextBox");
			this.m_CustomTextBox.Name = "m_CustomTextBox";
			this.m_CustomTextBox.TextChanged += new System.EventHandler(this.m_CustomTextBox_TextChanged);
			this.m_CustomTextBox.LostFocus += new System.EventHandler(this.m_CustomTextBox_Validated);
			// 
			// m_CustomRadioButton
			// 
			resources.ApplyResources(this.m_CustomRadioButton, "m_CustomRadioButton");
			this.m_CustomRadioButton.Name = "m_CustomRadioButton";
			this.m_CustomRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// m_CursorRadioButton
			// 
			resources.ApplyResources(this.m_CursorRadioButton, "m_CursorRadioButton");
			this.m_CursorRadioButton.Name = "m_CursorRadioButton";
			this.m_CursorRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// m_BoundaryRadioButton
			// 
			resources.ApplyResources(this.m_BoundaryRadioButton, "m_BoundaryRadioButton");
			this.m_BoundaryRadioButton.Name = "m_BoundaryRadioButton";
			this.m_BoundaryRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// m_SelectionRadioButton
			// 
			resources.ApplyResources(this.m_SelectionRadioButton, "m_SelectionRadioButton");
			this.m_SelectionRadioButton.Name = "m_SelectionRadioButton";
			this.m_SelectionRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// m_ElevValueGroupBox
			// 
			resources.ApplyResources(this.m_ElevValueGroupBox, "m_ElevValueGroupBox");
			this.m_ElevValueGroupBox.Controls.Add(this.m_AveRadioButton);
			this.m_ElevValueGroupBox.Controls.Add(this.m_MinRadioButton);
			this.m_ElevValueGroupBox.Controls.Add(this.m_MaxRadioButton);
			this.m_ElevValueGroupBox.Name = "m_ElevValueGroupBox";
			this.m_ElevValueGroupBox.TabStop = false;
			// 
			// m_AveRadioButton
			// 
			resources.ApplyResources(this.m_AveRadioButton, "m_AveRadioButton");
			this.m_AveRadioButton.Name = "m_AveRadioButton";
			this.m_AveRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// m_MinRadioButton
			// 
			resources.ApplyResources(this.m_MinRadioButton, "m_MinRadioButton");
			this.m_MinRadioButton.Name = "m_MinRadioButton";
			this.m_MinRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// m_MaxRadioButton
			// 
			resources.ApplyResources(this.m_MaxRadioButton, "m_MaxRadioButton");
			this.m_MaxRadioButton.Name = "m_MaxRadioButton";
			this.m_MaxRadioButton.CheckedChanged += new System.EventHandler(this.ElevationSourceRadioButton_CheckedChanged);
			// 
			// TerrainOpSetConstantZCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_ElevValueGroupBox);
			this.Controls.Add(this.m_ElevSrcGroupBox);
			this.Name = "TerrainOpSetConstantZCtrl";
			this.Load += new System.EventHandler(this.TerrainOpSetConstantZCtrl_Load);
			this.m_ElevSrcGroupBox.ResumeLayout(false);
			this.m_ElevSrcGroupBox.PerformLayout();
			this.m_ElevValueGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Constructor

		/// <summary> Constructor </summary>
		/// <returns> N/A </returns>
		public TerrainOpSetConstantZCtrl()
		{
			this.InitializeComponent();


			// Defaults to selection points with the average value. These assignments fire the
			// radio handler, but m_OpCmd is still null, so only the enabled states change.
			this.m_SelectionRadioButton.Checked = true;
			this.m_AveRadioButton.Checked = true;
			m_ActiveGroundZ = 0;
		}
		#endregion

		#endregion

		#region ITerrainOpUICtrl Members
		/// <summary>
		/// Returns without effect for a null command or an operator that is not a set-constant-Z
		/// operator.
		/// </summary>
		public void GetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{

			if ( opCmd == null )
			{
				return;
			}

			ITerrainOperator topOp = opCmd.TerrainOperator; 

			ITerrainOpSetConstantZ  topSetConstantZ  = topOp as ITerrainOpSetConstantZ;

			// The given-value source covers both the cursor and the custom choice, and any pair
			// not matched below.
			enumConstantZSource constantZSource = enumConstantZSource.enumCONSTANTZ_GIVENVALUE ;
			
			if ( topSetConstantZ != null )
			{
				// Each test needs a source button and a value button. For example, boundary with
				// minimum gives BOUNDARY_POINTS_MINIMUM. The value group stays checked while it is
				// disabled, so cursor and custom are tested last.
				if ( m_SelectionRadioButton.Checked == true && m_MaxRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_SELECTION_POINTS_MAXIMUM ;
				}
				else if ( m_SelectionRadioButton.Checked == true && m_MinRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_SELECTION_POINTS_MINIMUM ;
				}
				else if ( m_SelectionRadioButton.Checked == true && m_AveRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_SELECTION_POINTS_AVERAGE ;
				}
				else if ( m_BoundaryRadioButton.Checked == true && m_MaxRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_BOUNDARY_POINTS_MAXIMUM ;
				}
				else if ( m_BoundaryRadioButton.Checked == true && m_MinRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_BOUNDARY_POINTS_MINIMUM ;
				}
				else if ( m_BoundaryRadioButton.Checked == true && m_AveRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_BOUNDARY_POINTS_AVERAGE ;
				}
				else if ( m_CursorRadioButton.Checked == true || m_CustomRadioButton.Checked == true )
				{
					constantZSource = enumConstantZSource.enumCONSTANTZ_GIVENVALUE ;
				}

				topSetConstantZ.ZSource = constantZSource;


				// The active point is read on every call, whichever source is checked.
				IPointMgr activePoint = opCmd.ViewPlex.GetActivePoint();
				double X,Y,Z;
				activePoint.GetPoint( out X, out Y, out Z );
				m_ActiveGroundZ = Z;

				// For the cursor source, UserZ takes the active point's Z and the text box is
				// ignored.
				if ( m_CursorRadioButton.Checked == true )
				{
					topSetConstantZ.UserZ = m_ActiveGroundZ;
					return;
				}

				// For any other source, non-empty text is parsed into UserZ, even for selection or
				// boundary sources. Non-numeric text makes Double.Parse throw.
				if (m_CustomTextBox.Text != "" )
				{
					topSetConstantZ.UserZ = Double.Parse(m_CustomTextBox.Text);
				}
				else if (m_CustomTextBox.Text == "" && constantZSource == enumConstantZSource.enumCONSTANTZ_GIVENVALUE )
				{
					throw new ArgumentNullException(); 
				}
			}
		}

		/// <summary>
		/// Expects a non-null opCmd. It is stored first, so each Checked assignment below fires the
		/// radio handler, which now writes the control's current state back to the operator.
		/// </summary>
		public void SetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{

			m_OpCmd = opCmd;
			ITerrainOperator topOp = opCmd.TerrainOperator; 

			ITerrainOpSetConstantZ topSetConstantZ = topOp as ITerrainOpSetConstantZ;
			if ( topSetConstantZ != null )
			{

				// Setting Text raises TextChanged, which runs CheckConstant on the operator's
				// value.
				this.m_CustomTextBox.Text = topSetConstantZ.UserZ.ToString();

				switch ( topSetConstantZ.ZSource )
				{
					case enumConstantZSource.enumCONSTANTZ_SELECTION_POINTS_MAXIMUM :
						this.m_SelectionRadioButton.Checked = true;
						this.m_MaxRadioButton.Checked = true;
						break ;

					case enumConstantZSource.enumCONSTANTZ_SELECTION_POINTS_MINIMUM :
						this.m_SelectionRadioButton.Checked = true;
						this.m_MinRadioButton.Checked = true;
						break ;

					case enumConstantZSource.enumCONSTANTZ_SELECTION_POINTS_AVERAGE :
						this.m_SelectionRadioButton.Checked = true;
						this.m_AveRadioButton.Checked = true;
						break;

					case enumConstantZSource.enumCONSTANTZ_BOUNDARY_POINTS_MAXIMUM :
						this.m_BoundaryRadioButton.Checked = true;
						this.m_MaxRadioButton.Checked = true;
						break;

					case enumConstantZSource.enumCONSTANTZ_BOUNDARY_POINTS_MINIMUM :
						this.m_BoundaryRadioButton.Checked = true;
						this.m_MinRadioButton.Checked = true;
						break;

					case enumConstantZSource.enumCONSTANTZ_BOUNDARY_POINTS_AVERAGE :
						this.m_BoundaryRadioButton.Checked = true;
						this.m_AveRadioButton.Checked = true;
						break;

					// Given value always restores the custom button, because cursor and custom
					// share this source. The value buttons keep their current state.
					case enumConstantZSource.enumCONSTANTZ_GIVENVALUE :
						this.m_CustomRadioButton.Checked = true;
						break;
				}
			}
		}
		#endregion
		
		#region Event Handlers
		/// <summary> When user control is first created... </summary>
		/// <param name="sender"> object sending the event </param>
		/// <param name="e"> ignored </param>
		/// <returns> void </returns>
		private void TerrainOpSetConstantZCtrl_Load(object sender, System.EventArgs e)
		{

			this.m_CustomTextBox.SelectAll();
		}

		/// <summary>
		/// The text box is enabled only for custom, and the value group only for selection or
		/// boundary. The handler runs for both the button turning off and the one turning on.
		/// </summary>
		private void ElevationSourceRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{

			this.m_CustomTextBox.Enabled = this.m_CustomRadioButton.Checked;
			this.m_ElevValueGroupBox.Enabled = !this.m_CustomRadioButton.Checked && !this.m_CursorRadioButton.Checked;

			if (m_OpCmd == null )
				return;
			// Any failure, such as a parse error or a missing parent, is dropped. Apply flags set
			// before the failure stay set.
			try
			{
				GetTerrainOpParameters(m_OpCmd);
				TEEditCtrl p = TEEditCtrl.FindPanel( this );
				if ( p != null )
					p.ApplyButtonEnabled = true;

				// The enclosing AreaOperatorCtrl is looked for exactly four parents up.
				AreaOperatorCtrl aoCtrl = this.Parent.Parent.Parent.Parent as AreaOperatorCtrl;
				if ( aoCtrl != null )
					aoCtrl.SetApplyCmd(true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns whether the text is a valid double. With an edit panel, the check is delegated
		/// over the full double range. Otherwise a failed conversion reverts the text to the
		/// operator's UserZ. For example, with UserZ 5, typing "12a" leaves "5".
		/// </summary>
		private bool CheckConstant()
		{

			if ( m_OpCmd == null )
				return false;

			TEEditCtrl teEdit = TEEditCtrl.FindPanel( this );
			if ( teEdit != null )
				return teEdit.CheckTextBox( this.m_CustomTextBox, Double.MinValue, Double.MaxValue ) ;

			try
			{
				Convert.ToDouble(m_CustomTextBox.Text);
			}
			catch
			{
				ITerrainOperator topOp = m_OpCmd.TerrainOperator; 
				ITerrainOpSetConstantZ topSetConstantZ = topOp as ITerrainOpSetConstantZ;
				
				m_CustomTextBox.Text = topSetConstantZ.UserZ.ToString();
				// Puts the caret after the last character, so typing continues at the end.
				m_CustomTextBox.Select(m_CustomTextBox.Text.Length,1);
				return false;
			}
			// Apply is enabled here only on the standalone path, after a successful conversion.
			AreaOperatorCtrl aoCtrl = this.Parent.Parent.Parent.Parent as AreaOperatorCtrl;
			if ( aoCtrl != null )
				aoCtrl.SetApplyCmd(true);
			return true;
		}

		private void m_CustomTextBox_TextChanged(object sender, System.EventArgs e)
		{

			// Empty text is skipped so that clearing the box does not revert it mid-edit. Without
			// the edit panel, so is text holding only a sign or decimal point, which the check
			// would revert.
			string decSep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			// With "." as the separator, "-." becomes "-" and then "" and is skipped, while "-.5"
			// leaves "5" and is checked.
			if (m_CustomTextBox.Text != "" && (TEEditCtrl.FindPanel(this) != null
				|| m_CustomTextBox.Text.Replace(decSep, "").TrimStart('-', '+') != ""))
			{
				CheckConstant() ;
			}
		}

		/// <summary>
		/// Runs on LostFocus: valid text is parsed into UserZ, and a null command makes
		/// CheckConstant return false first.
		/// </summary>
		private void m_CustomTextBox_Validated(object sender, System.EventArgs e)
		{

			if ( !CheckConstant() ) return;

			ITerrainOperator topOp = m_OpCmd.TerrainOperator; 
			ITerrainOpSetConstantZ topSetConstantZ = topOp as ITerrainOpSetConstantZ;
			topSetConstantZ.UserZ = Double.Parse(m_CustomTextBox.Text);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Write-only setter; GetTerrainOpParameters replaces the field with the active point's Z
		/// before reading it.
		/// </summary>
		public double ActiveGroundZ
		{
			set
			{
				m_ActiveGroundZ=value;
			}
		}

		#endregion
	}
}
