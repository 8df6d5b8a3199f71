/*
 * A user control that edits the slope threshold of a spike-removal terrain operator through one
 * text box. SetTerrainOpParameters stores the command and shows the threshold. CheckValue
 * validates the text on every change and on losing focus, and reverts it through
 * SetTerrainOpParameters when it is invalid. On losing focus with a valid value,
 * GetTerrainOpParameters parses the text into SlopeThreshold. Without an edit panel, Apply on the
 * enclosing AreaOperatorCtrl is enabled only for a positive value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
namespace SelviZa.TEDialogs
{
	public class TerrainOpSpikeRemovalCtrl : System.Windows.Forms.UserControl, ITerrainOpUICtrl
	{
		#region Member Variables
		private ITerrainOperatorCmd        m_OpCmd;

		#region Protected member variables

		protected System.Windows.Forms.Panel m_SpikeRemovalPanel;
		protected System.Windows.Forms.Label m_ToleranceLabel;
		protected System.Windows.Forms.TextBox m_ToleranceTextBox;		
		protected System.Windows.Forms.ImageList imageList1;
		#endregion
		
		#region Windows Generated Member variables
		private System.ComponentModel.IContainer components;
		#endregion
		#region Data validation variables
        private System.Windows.Forms.ErrorProvider m_ErrorProvider;
		#endregion
		#endregion
		#region Cleanup Methods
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
		#endregion
		#region WindowsGenerated Methods
		private void InitializeComponent()
		{			
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerrainOpSpikeRemovalCtrl));
			this.m_SpikeRemovalPanel = new System.Windows.Forms.Panel();
			this.m_ToleranceTextBox = new System.Windows.Forms.TextBox();
			this.m_ToleranceLabel = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.m_SpikeRemovalPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_SpikeRemovalPanel
			// 
			this.m_SpikeRemovalPanel.Controls.Add(this.m_ToleranceTextBox);
			this.m_SpikeRemovalPanel.Controls.Add(this.m_ToleranceLabel);
			resources.ApplyResources(this.m_SpikeRemovalPanel, "m_SpikeRemovalPanel");
			this.m_SpikeRemovalPanel.Name = "m_SpikeRemovalPanel";
			// 
			// m_ToleranceTextBox
			// 
			resources.ApplyResources(this.m_ToleranceTextBox, "m_ToleranceTextBox");
			this.m_ToleranceTextBox.Name = "m_ToleranceTextBox";
			this.m_ToleranceTextBox.TextChanged += new System.EventHandler(this.m_ToleranceTextBox_TextChanged);
			this.m_ToleranceTextBox.LostFocus += new System.EventHandler(this.m_ToleranceTextBox_Validated);
			// 
			// m_ToleranceLabel
			// 
			resources.ApplyResources(this.m_ToleranceLabel, "m_ToleranceLabel");
			this.m_ToleranceLabel.Name = "m_ToleranceLabel";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "warning.ico");
			// 
			// TerrainOpSpikeRemovalCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_SpikeRemovalPanel);
			this.Name = "TerrainOpSpikeRemovalCtrl";
			this.Load += new System.EventHandler(this.TerrainOpSpikeRemovalCtrl_Load);
			this.m_SpikeRemovalPanel.ResumeLayout(false);
			this.m_SpikeRemovalPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Constructors
		/// <summary> Constructor </summary>
		/// <returns> N/A </returns>
		public TerrainOpSpikeRemovalCtrl()
		{
			this.InitializeComponent();
			// The error provider is built after InitializeComponent and uses the first image of
			// imageList1 as its icon.
			this.m_ErrorProvider = new ErrorProvider();
			m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			Bitmap b = this.imageList1.Images[0] as Bitmap;
			IntPtr iconHandle = b.GetHicon();
			this.m_ErrorProvider.Icon = Icon.FromHandle(iconHandle);
			
		}

		#endregion

		#region ITerrainOpUICtrl Members
		/// <summary>
		/// Empty text throws ArgumentNullException, and non-numeric text makes Double.Parse throw.
		/// The focus handler swallows both.
		/// </summary>
		public void GetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{
			
			ITerrainOperator topOp = opCmd.TerrainOperator; 

			ITerrainOpSpikeRemoval topSpikeRemoval = topOp as ITerrainOpSpikeRemoval;
			if ( topSpikeRemoval != null )
			{
			
				if ( m_ToleranceTextBox.Text !="")
				{
					topSpikeRemoval.SlopeThreshold =  Double.Parse(m_ToleranceTextBox.Text);
				}
				else
				{
					throw new ArgumentNullException() ;
				}
			}
		}

		public void SetTerrainOpParameters(ITerrainOperatorCmd opCmd)
		{

			m_OpCmd = opCmd;
			ITerrainOpSpikeRemoval topSpikeRemoval = opCmd.TerrainOperator as ITerrainOpSpikeRemoval;
			if ( topSpikeRemoval != null )
			{

				this.m_ToleranceTextBox.Text  = topSpikeRemoval.SlopeThreshold.ToString();

			}
		}
		#endregion
		#region Event Handlers
		/// <summary> When user control is first created... </summary>
		/// <param name="sender"> object sending the event </param>
		/// <param name="e"> ignored </param>
		/// <returns> void </returns>
		private void TerrainOpSpikeRemovalCtrl_Load(object sender, System.EventArgs e)
		{

			this.m_ToleranceTextBox.SelectAll();
		}

		#endregion


		#region ValidateHandlers

		/// <summary>
		/// With an edit panel, the range 0 to Double.MaxValue is checked there. Otherwise an
		/// AreaOperatorCtrl must sit four parents up, or the result is false.
		/// </summary>
		private bool CheckValue()
		{
			if ( m_OpCmd == null )
				return false;
			TEEditCtrl teEdit = TEEditCtrl.FindPanel( this );
			if ( teEdit != null )
				return teEdit.CheckTextBox( this.m_ToleranceTextBox, 0.0, Double.MaxValue );

			AreaOperatorCtrl aoCtrl = this.Parent.Parent.Parent.Parent as AreaOperatorCtrl;
			if ( aoCtrl == null )
				return false;
			try
		    {
				double temp = Convert.ToDouble(m_ToleranceTextBox.Text);
				// Zero disables Apply and fails without reverting the text. A negative value
				// throws into the catch. For example, "-3" is replaced by the operator's
				// threshold.
				if ( temp == 0.0 )
				{
					if ( aoCtrl != null )
						aoCtrl.SetApplyCmd(false);
					return false ;
				}
				else if ( temp <= 0.0 )
				{
					throw new ArithmeticException();
				}
		    }
		
			catch
			{
				// Reverting sets Text, so TextChanged runs CheckValue again on the restored value.
				SetTerrainOpParameters(m_OpCmd);
				m_ToleranceTextBox.Select(m_ToleranceTextBox.Text.Length,1);
				return false; 
			}

			aoCtrl.SetApplyCmd(true);
			return true ;
		}
	
		private void m_ToleranceTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text is not checked, so clearing the box is left alone until focus is lost.
			if (m_ToleranceTextBox.Text != "")
			{
				CheckValue() ;
			}
		}
		/// <summary>
		/// Runs on LostFocus. An invalid value, including "0" or empty text, is replaced by the
		/// operator's threshold. A valid one is written to the operator, with errors dropped.
		/// </summary>
		private void m_ToleranceTextBox_Validated(object sender, System.EventArgs e)
		{
			if ( !CheckValue() )
			{
				SetTerrainOpParameters(m_OpCmd);
			}
			else
			{
				try
				{
					GetTerrainOpParameters(m_OpCmd);
				}
				catch
				{
				}
			}
	
		}
		#endregion
	}
}
