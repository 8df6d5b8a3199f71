/*
 * A user control that edits a surface-fit terrain operator: a polynomial order of 1 to 3, and
 * whether selection or boundary points are used. SetTerrainOpParameters stores the command, clamps
 * the operator's order into range and checks the matching radios. Every radio change calls
 * GetTerrainOpParameters, which writes the order and source back and enables Apply on the
 * enclosing panels. Choosing boundary points forces first order and disables the higher orders.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
namespace SelviZa.TEDialogs
{
	public class TerrainOpSurfaceFitCtrl : System.Windows.Forms.UserControl, ITerrainOpUICtrl
	{

		/// <summary>
		/// Null until SetTerrainOpParameters runs. Handlers fired before then fail inside
		/// GetTerrainOpParameters and swallow the exception.
		/// </summary>
		private ITerrainOperatorCmd        m_OpCmd;
		protected System.Windows.Forms.RadioButton m_FirstOrderPolyRadioButton;
		protected System.Windows.Forms.RadioButton m_SecondOrderPolyRadioButton;
		protected System.Windows.Forms.RadioButton m_ThirdOrderPolyRadioButton;
		protected System.Windows.Forms.GroupBox m_SurfaceTypeGroupBox;
		protected System.Windows.Forms.GroupBox m_ParamSource;
		protected System.Windows.Forms.RadioButton m_SelectionRadioButton;
		protected System.Windows.Forms.RadioButton m_BoundaryRadioButton;
		private System.ComponentModel.IContainer components;


		public TerrainOpSurfaceFitCtrl()
		{

			this.InitializeComponent();
			// InitializeComponent already checks this button, so this raises no CheckedChanged.
			this.m_FirstOrderPolyRadioButton.Checked = true;
		}


		#region ITerrainOpUICtrl Members
		public void GetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{

			ITerrainOperator topOp = opCmd.TerrainOperator; 

			ITerrainAreaOpSurfaceFit topSurfaceFit = topOp as ITerrainAreaOpSurfaceFit;
			if ( topSurfaceFit != null )
			{
				// Later tests override earlier ones; with one button checked, second order gives
				// 2.
				short radioButtonChecked = 1 ;
				if ( m_FirstOrderPolyRadioButton.Checked == true )
				{
					radioButtonChecked = 1 ;
				}
				
				if ( m_SecondOrderPolyRadioButton.Checked == true )
				{
					radioButtonChecked = 2 ;
				}
				if ( m_ThirdOrderPolyRadioButton.Checked == true )
				{
					radioButtonChecked = 3 ;
				}
				topSurfaceFit.SurfaceFitPolynomialOrder = radioButtonChecked ;
				
				// Selection points unless the boundary button is checked.
				enumSurfaceFitSource fsSource = enumSurfaceFitSource.enumSurfaceFit_Selection_Points ;
				if ( m_BoundaryRadioButton.Checked == true )
				{
					fsSource = enumSurfaceFitSource.enumSurfaceFit_Boundary_Points ;
				}

				topSurfaceFit.Source = fsSource ;

				// Here Apply is enabled inside GetTerrainOpParameters itself, on every successful
				// push.
				TEEditCtrl p = TEEditCtrl.FindPanel( this );
				if ( p != null )
					p.ApplyButtonEnabled = true;

				AreaOperatorCtrl aoCtrl = this.Parent.Parent.Parent.Parent as AreaOperatorCtrl;
				if ( aoCtrl != null )
					aoCtrl.SetApplyCmd(true);
			}
		}

		public void SetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{
			m_OpCmd = opCmd;
			ITerrainOperator topOp = opCmd.TerrainOperator; 
			

			ITerrainAreaOpSurfaceFit topSurfaceFit =  topOp as ITerrainAreaOpSurfaceFit ;
			if ( topSurfaceFit != null )
			{

				// Out-of-range orders are clamped: 0 becomes 1 and 5 becomes 3.
				short radioButtonChecked = topSurfaceFit.SurfaceFitPolynomialOrder;
				if ( radioButtonChecked < 1 )
				{
					radioButtonChecked = 1 ;
				}
				if ( radioButtonChecked > 3 )
				{
					radioButtonChecked = 3 ;
				}
				
				switch ( radioButtonChecked )
				{
					case 1 :
						this.m_FirstOrderPolyRadioButton.Checked = true;
						break;

					case 2 :
						this.m_SecondOrderPolyRadioButton.Checked = true;
						break;

					case 3 :
						this.m_ThirdOrderPolyRadioButton.Checked = true;
						break;
				}
				
				// Any other source value leaves the source buttons unchanged.
				switch ( topSurfaceFit.Source )
				{
					case enumSurfaceFitSource.enumSurfaceFit_Selection_Points :
						this.m_SelectionRadioButton.Checked = true;
						break;

					case enumSurfaceFitSource.enumSurfaceFit_Boundary_Points :
						this.m_BoundaryRadioButton.Checked = true;
						break ;
				}
			}
		}
		#endregion
		#region Windows Generated Methods
		
		/// <summary>
		/// First order is checked before the others are disabled, so a second or third order cannot
		/// remain checked under boundary points. That check fires the order handler, which pushes
		/// the parameters once more.
		/// </summary>
		private void m_ParamSource_CheckedChanged(object sender, System.EventArgs e)
		{

			if ( m_BoundaryRadioButton.Checked == true )
			{
				m_FirstOrderPolyRadioButton.Checked = true ;
				m_SecondOrderPolyRadioButton.Enabled = false ;
				m_ThirdOrderPolyRadioButton.Enabled  = false ;
			}
			else
			{
				m_SecondOrderPolyRadioButton.Enabled = true ;
				m_ThirdOrderPolyRadioButton.Enabled = true ;
			}
			try
			{
				GetTerrainOpParameters(m_OpCmd);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shared by all three order buttons. It runs for the button turning off and for the one
		/// turning on, so the operator is updated twice per click.
		/// </summary>
		private void m_FirstOrderPolyRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{

			try
			{
				GetTerrainOpParameters(m_OpCmd);
			}
			catch
			{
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrainOpSurfaceFitCtrl));
			this.m_FirstOrderPolyRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SecondOrderPolyRadioButton = new System.Windows.Forms.RadioButton();
			this.m_ThirdOrderPolyRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SurfaceTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ParamSource = new System.Windows.Forms.GroupBox();
			this.m_BoundaryRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SelectionRadioButton = new System.Windows.Forms.RadioButton();
			this.m_SurfaceTypeGroupBox.SuspendLayout();
			this.m_ParamSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_FirstOrderPolyRadioButton
			// 
			this.m_FirstOrderPolyRadioButton.Checked = true;
			resources.ApplyResources(this.m_FirstOrderPolyRadioButton, "m_FirstOrderPolyRadioButton");
			this.m_FirstOrderPolyRadioButton.Name = "m_FirstOrderPolyRadioButton";
			this.m_FirstOrderPolyRadioButton.TabStop = true;
			this.m_FirstOrderPolyRadioButton.CheckedChanged += new System.EventHandler(this.m_FirstOrderPolyRadioButton_CheckedChanged);
			// 
			// m_SecondOrderPolyRadioButton
			// 
			resources.ApplyResources(this.m_SecondOrderPolyRadioButton, "m_SecondOrderPolyRadioButton");
			this.m_SecondOrderPolyRadioButton.Name = "m_SecondOrderPolyRadioButton";
			this.m_SecondOrderPolyRadioButton.CheckedChanged += new System.EventHandler(this.m_FirstOrderPolyRadioButton_CheckedChanged);
			// 
			// m_ThirdOrderPolyRadioButton
			// 
			resources.ApplyResources(this.m_ThirdOrderPolyRadioButton, "m_ThirdOrderPolyRadioButton");
			this.m_ThirdOrderPolyRadioButton.Name = "m_ThirdOrderPolyRadioButton";
			this.m_ThirdOrderPolyRadioButton.CheckedChanged += new System.EventHandler(this.m_FirstOrderPolyRadioButton_CheckedChanged);
			// 
			// m_SurfaceTypeGroupBox
			// 
			resources.ApplyResources(this.m_SurfaceTypeGroupBox, "m_SurfaceTypeGroupBox");
			this.m_SurfaceTypeGroupBox.Controls.Add(this.m_ThirdOrderPolyRadioButton);
			this.m_SurfaceTypeGroupBox.Controls.Add(this.m_FirstOrderPolyRadioButton);
			this.m_SurfaceTypeGroupBox.Controls.Add(this.m_SecondOrderPolyRadioButton);
			this.m_SurfaceTypeGroupBox.Name = "m_SurfaceTypeGroupBox";
			this.m_SurfaceTypeGroupBox.TabStop = false;
			// 
			// m_ParamSource
			// 
			resources.ApplyResources(this.m_ParamSource, "m_ParamSource");
			this.m_ParamSource.Controls.Add(this.m_BoundaryRadioButton);
			this.m_ParamSource.Controls.Add(this.m_SelectionRadioButton);
			this.m_ParamSource.Name = "m_ParamSource";
			this.m_ParamSource.TabStop = false;
			// 
			// m_BoundaryRadioButton
			// 
			resources.ApplyResources(this.m_BoundaryRadioButton, "m_BoundaryRadioButton");
			this.m_BoundaryRadioButton.Name = "m_BoundaryRadioButton";
			this.m_BoundaryRadioButton.CheckedChanged += new System.EventHandler(this.m_ParamSource_CheckedChanged);
			// 
			// m_SelectionRadioButton
			// 
			this.m_SelectionRadioButton.Checked = true;
			resources.ApplyResources(this.m_SelectionRadioButton, "m_SelectionRadioButton");
			this.m_SelectionRadioButton.Name = "m_SelectionRadioButton";
			this.m_SelectionRadioButton.TabStop = true;
			this.m_SelectionRadioButton.CheckedChanged += new System.EventHandler(this.m_ParamSource_CheckedChanged);
			// 
			// TerrainOpSurfaceFitCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_ParamSource);
			this.Controls.Add(this.m_SurfaceTypeGroupBox);
			this.Name = "TerrainOpSurfaceFitCtrl";
			this.m_SurfaceTypeGroupBox.ResumeLayout(false);
			this.m_ParamSource.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion
	}
}
