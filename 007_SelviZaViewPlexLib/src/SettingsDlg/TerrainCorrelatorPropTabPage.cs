/*
 * A settings tab that tunes terrain correlation with three sliders: quality, contrast and slope.
 * The constructor fills the sliders from the preferences object. OnLoad then replaces the contrast
 * and slope positions with ones worked back from the elevation source's current window size and
 * search range. OK and Apply store all three slider values in the preferences. They also map
 * contrast to a correlation window size and slope to an elevation search range, which they write
 * to the source. Ranges are handled in meters and converted with the meters-per-unit factor, so
 * SetMetersPerUnit should run before OnLoad and Apply.
 */
using System ;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;

using SelviZa.TALMETRA.Interop ;
using AppForms = System.Windows.Forms;

namespace SelviZa.ViewPlexLib.SettingsDlg
{
	public class TerrainCorrelatorPropTabPage : System.Windows.Forms.UserControl, IViewPlexSettingsTabPage
	{
		#region constants

		/// <summary>
		/// The contrast slider maps to a correlation window size in this closed range, and the top
		/// of the slider gives the smallest window.
		/// </summary>
		private const int		ActualContrastMin	= 3 ;
		private const int		ActualContrastMax	= 19 ;
		/// <summary>
		/// The slope slider maps to an elevation search range in meters between these bounds,
		/// before conversion to model units.
		/// </summary>
		private const int		ActualSlopeMin	    = 1 ;
		private const int		ActualSlopeMax	    = 301 ;

		#endregion

		#region class variables

		/// <summary>
		/// Set when the page is first selected and never cleared here, so IsDirty stays true from
		/// then on.
		/// </summary>
		private bool					m_bDirty ; 
		private ICorrelationElevationSource	m_elevSrc ;
		private VPPreferences			m_Preferences ;
		/// <summary>
		/// Factor from model Z units to meters; it stays 1 when no model is known, so ranges are
		/// then taken as meters.
		/// </summary>
		private double					m_MetersPerUnit = 1.0 ;

		private int					m_QualityThresholdSave ;

		#endregion

		#region Windows Designer Generated Code

		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label MinQualityLabel;
		private System.Windows.Forms.Label MaxQualityLabel;
		private System.Windows.Forms.TrackBar QualityTrackBar;
		private System.Windows.Forms.Label QualityLabel;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label MinContrastLabel;
		private System.Windows.Forms.Label MaxContrastLabel;
		private System.Windows.Forms.TrackBar ContrastTrackBar;
		private System.Windows.Forms.Label ContrastLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label MinSlopeLabel;
		private System.Windows.Forms.TrackBar SlopeTrackBar;
		private System.Windows.Forms.Label MaxSlopeLabel;
		private System.Windows.Forms.Label SlopeLabel;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region constructor

		/// <summary>
		/// Preferences must be assigned after InitializeComponent because its setter writes to the
		/// track bars created there; the elevation source is only stored, and OnLoad first reads
		/// it.
		/// </summary>
		public TerrainCorrelatorPropTabPage(VPPreferences pref, ICorrelationElevationSource elevSrc)
		{
			// Call the designer generated code
			InitializeComponent();

			// this call must be after all designer generated code
			this.Preferences				= pref;
			this.CorrelationElevationSource	= elevSrc;
		
		}	// TerrainCorrelatorPropTabPage

		#endregion


		#region IViewPlexSettingsTabPage Members

		public System.Windows.Forms.Control Control
		{
			get
			{
				return this;
			}
		}   // Control

		public string Title
		{
			get
			{
				return ViewPlexResources.TerrainCorrelatorPropTabPage_Title ;
			}
		}   // Title

		public System.Drawing.Image TabImage
		{
			get
			{
				return null;
			}
		}   // TabImage

		public bool HasHelpButton
		{
			get
			{
				return true ;
			}
		}   // HasHelpButton

		public bool HasApplyButton
		{
			get
			{
				return true;
			}
		}   // HasApplyButton

		public bool IsDirty
		{
			get 
			{
				return m_bDirty;
			}
		}   // IsDirty

		#endregion


		#region methods - called from outside

		/// <summary>
		/// Quality keeps the value taken from preferences, while contrast and slope are overwritten
		/// from the elevation source.
		/// </summary>
		public void OnLoad()
		{
			GetParamsFromElevSrc();
		
		}	// OnLoad

		public void Closing(ref bool cancel)
		{

		}	// Closing

		/// <summary>
		/// OK and Apply commit in the same way, through SetElevSrcFromParams.
		/// </summary>
		public void OK()
		{
			SetElevSrcFromParams();

		}	// OK

		public void Apply()
		{
			SetElevSrcFromParams();

		}	// Apply

		public void Cancel()
		{

		}	// Cancel

		public void Help()
		{
			// show the help browser
			SelviZa.TALMETRA.Interop.IHelpBrowser helpBrowser = new
				SelviZa.TALMETRA.Interop.HelpBrowser();
			helpBrowser.Browse("viewplex", "terrain_correlator.html");

		}	// Help

		public void Selecting(ref bool cancel)
		{

		}	// Selecting

		public void Selected()
		{
			m_bDirty = true;

		}	// Selected

		public void Deselecting(ref bool cancel)
		{

		}	// Deselecting

		public void Deselected()
		{

		}	// Deselected


		#endregion	// methods - called from outside

		#region methods

		public ICorrelationElevationSource CorrelationElevationSource
		{
			set 
			{
				this.m_elevSrc = value ;
            }
			get 
			{
				return this.m_elevSrc ;
            }
		}	// CorrelationElevationSource

		/// <summary>
		/// A non-null object copies its three stored correlation values into the sliders; null
		/// leaves the sliders where they are.
		/// </summary>
		public VPPreferences Preferences
		{
			set 
			{
				this.m_Preferences = value ;
				if (this.m_Preferences != null)
				{
					this.QualityThreshold	= this.m_Preferences.CorrelationQualityThreshold ;
					this.Contrast			= this.m_Preferences.CorrelationContrast ;
					this.Slope				= this.m_Preferences.CorrelationSlope ;
				}
			}
			get 
			{
				return this.m_Preferences ; 
            }
		}	// Preferences

		public int QualityThreshold
		{
			set 
			{
				QualityTrackBar.Value = m_QualityThresholdSave =  value ;
            }
			
			get 
			{
				return QualityTrackBar.Value ; 

			}
		}	// QualityThreshold

		public int Slope
		{
			set 
			{
				SlopeTrackBar.Value = value;
			}
			get 
			{
				return SlopeTrackBar.Value; 
			}
		}   // Slope

		public int Contrast
		{
			set 
			{
				ContrastTrackBar.Value = value ; 
            }
			get 
			{
				return ContrastTrackBar.Value; 

			}
		}   // Contrast

		/// <summary>
		/// Divides the raw slider value by the slider span without subtracting the minimum, so 50
		/// on a 0 to 100 slider gives 0.5.
		/// </summary>
		public double SlopePercentageHack 
		{
			get 
			{
				return  ((double)SlopeTrackBar.Value / (SlopeTrackBar.Maximum - SlopeTrackBar.Minimum)); 
			}
		}	// SlopePercentageHack

		public double MetersPerUnit
		{
			get 
			{
				return m_MetersPerUnit ; 
			}
			set 
			{
				// Non-positive factors are ignored and the previous value is kept, so the divisor
				// used in SetElevSrcFromParams stays positive.
				if (value > 0.0)
				{
					m_MetersPerUnit = value ;
				}
			}
		}	// MetersPerUnit


		/// <summary>
		/// Needs both the preferences and the elevation source to be non-null; raw slider positions
		/// go to preferences, and the mapped values go to the source.
		/// </summary>
		public void SetElevSrcFromParams()
		{
			m_Preferences.CorrelationQualityThreshold	= QualityThreshold ;
			m_Preferences.CorrelationContrast			= Contrast ;
			m_Preferences.CorrelationSlope				= Slope ;
				
			// Inverted: a higher contrast slider gives a smaller fraction and so a smaller window.
			double contrastPercent = ((double)(ContrastTrackBar.Maximum - ContrastTrackBar.Value)) / 
				((double)(ContrastTrackBar.Maximum -  ContrastTrackBar.Minimum)) ; 
			
			double slopePercent = ((double)(SlopeTrackBar.Value - SlopeTrackBar.Minimum)) /
				((double)(SlopeTrackBar.Maximum -  SlopeTrackBar.Minimum)) ; 
				
			// Squaring makes the low end change in fine steps, and adding 0.5 before the int cast
			// rounds to nearest: slider 50 of 0 to 100 gives 0.25 × 16 + 3 + 0.5 = 7.5, stored as
			// 7.
			m_elevSrc.CorrelationWindowSize = (int) 
				(((double)(ActualContrastMax - ActualContrastMin) * (contrastPercent * contrastPercent)) + 
				 (double)(ActualContrastMin) + 0.5) ; 
			
			// Worked through: slider 50 of 0 to 100 gives 0.25 × 300 + 1 = 76 meters; with 0.3048
			// meters per unit that becomes about 249.3 model units.
			m_elevSrc.ElevationSearchRange	= (((double)(ActualSlopeMax - ActualSlopeMin) * (slopePercent * slopePercent)) +
				(double)(ActualSlopeMin)) / m_MetersPerUnit ;
												
		}   // SetElevSrcFromParams
		
		/// <summary>
		/// Stores and returns the factor read from the image pair, and OnLoad and Apply both scale
		/// by it.
		/// </summary>
		public double SetMetersPerUnit(SelviZa.TALMETRA.Interop.IImagePair ip)
		{ 
			this.m_MetersPerUnit = GetModelMetersPerUnit(ip) ; 
			return this.m_MetersPerUnit ;
		} // SetMetersPerUnit

		#endregion	// methods

		#region private methods

		private void GetParamsFromElevSrc()
		{
			double cws = m_elevSrc.CorrelationWindowSize ;
			double ers = m_elevSrc.ElevationSearchRange ;

			// Converts model units back to meters so the square mapping can be inverted.
			ers *= m_MetersPerUnit ;
			double temp = (double)(ers - ActualSlopeMin) / (double)(ActualSlopeMax - ActualSlopeMin) ; 
			// Ranges under the minimum put the slider at 0, and ranges over the maximum are capped
			// at 1 before the square root; 76 meters gives 0.25, then 0.5, then slider 50.
			if (temp < 0)
			{
				Slope = 0 ;
			}
			else
			{
				Slope = (int)(100.0 * System.Math.Sqrt(System.Math.Min(temp, 1.0)) + 0.5);
			}

			temp = (double)(cws - ActualContrastMin) / (double)(ActualContrastMax - ActualContrastMin) ; 
			// Windows smaller than the minimum put contrast at 100; a window of 7 gives (7 − 3) /
			// 16 = 0.25, then 100 × (1 − 0.5) + 0.5 = 50.5, so 50, matching the forward mapping.
			if (temp < 0)
			{
				Contrast = 100 ;
			}
			else
			{
				Contrast = (int)(100.0 * (1.0 - System.Math.Sqrt(System.Math.Min(temp, 1.0))) + 0.5);
			}
			
		}	// GetParamsFromElevSrc

		/// <summary>
		/// Falls back to 1.0, that is meters, when the image pair, its spatial reference or its Z
		/// unit is missing.
		/// </summary>
		private double GetModelMetersPerUnit(SelviZa.TALMETRA.Interop.IImagePair ip)
		{
			if (ip == null)
			{
				return 1.0; // BAIL - no model, no scale factor
			}

			ISpatialReference sr = ip.SpatialReference ;
			if (sr == null)
			{
				return 1.0; // BAIL - no spatial reference, no scale factor
			}
		
			ILinearUnit zUnit = sr.ZCoordinateUnit ;
			if (zUnit == null)
			{
				return 1.0; // BAIL - no z coordinates information, no scale factor
			}
			
			return zUnit.MetersPerUnit;

		}	// GetModelMetersPerUnit

		#endregion	// private methods

		#region Cleanup

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Designer generated code

		/// <summary>
		/// Gives each track bar a Maximum of 100 with starting positions 80, 50 and 50; the
		/// constructor's Preferences assignment replaces them when preferences are supplied.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelviZa.ViewPlexLib.SettingsDlg.TerrainCorrelatorPropTabPage));
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.MinQualityLabel = new System.Windows.Forms.Label();
            this.MaxQualityLabel = new System.Windows.Forms.Label();
            this.QualityTrackBar = new System.Windows.Forms.TrackBar();
            this.QualityLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.MinContrastLabel = new System.Windows.Forms.Label();
            this.MaxContrastLabel = new System.Windows.Forms.Label();
            this.ContrastTrackBar = new System.Windows.Forms.TrackBar();
            this.ContrastLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.MinSlopeLabel = new System.Windows.Forms.Label();
            this.SlopeTrackBar = new System.Windows.Forms.TrackBar();
            this.MaxSlopeLabel = new System.Windows.Forms.Label();
            this.SlopeLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QualityTrackBar)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContrastTrackBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlopeTrackBar)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.QualityLabel);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.MinQualityLabel);
            this.panel7.Controls.Add(this.MaxQualityLabel);
            this.panel7.Controls.Add(this.QualityTrackBar);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // MinQualityLabel
            // 
            resources.ApplyResources(this.MinQualityLabel, "MinQualityLabel");
            this.MinQualityLabel.Name = "MinQualityLabel";
            // 
            // MaxQualityLabel
            // 
            resources.ApplyResources(this.MaxQualityLabel, "MaxQualityLabel");
            this.MaxQualityLabel.Name = "MaxQualityLabel";
            // 
            // QualityTrackBar
            // 
            resources.ApplyResources(this.QualityTrackBar, "QualityTrackBar");
            this.QualityTrackBar.Maximum = 100;
            this.QualityTrackBar.Name = "QualityTrackBar";
            this.QualityTrackBar.TickFrequency = 10;
            this.QualityTrackBar.Value = 80;
            // 
            // QualityLabel
            // 
            resources.ApplyResources(this.QualityLabel, "QualityLabel");
            this.QualityLabel.Name = "QualityLabel";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.ContrastLabel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.MinContrastLabel);
            this.panel6.Controls.Add(this.MaxContrastLabel);
            this.panel6.Controls.Add(this.ContrastTrackBar);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // MinContrastLabel
            // 
            resources.ApplyResources(this.MinContrastLabel, "MinContrastLabel");
            this.MinContrastLabel.Name = "MinContrastLabel";
            // 
            // MaxContrastLabel
            // 
            resources.ApplyResources(this.MaxContrastLabel, "MaxContrastLabel");
            this.MaxContrastLabel.Name = "MaxContrastLabel";
            // 
            // ContrastTrackBar
            // 
            resources.ApplyResources(this.ContrastTrackBar, "ContrastTrackBar");
            this.ContrastTrackBar.Maximum = 100;
            this.ContrastTrackBar.Name = "ContrastTrackBar";
            this.ContrastTrackBar.TickFrequency = 10;
            this.ContrastTrackBar.Value = 50;
            // 
            // ContrastLabel
            // 
            resources.ApplyResources(this.ContrastLabel, "ContrastLabel");
            this.ContrastLabel.Name = "ContrastLabel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.SlopeLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.MinSlopeLabel);
            this.panel5.Controls.Add(this.SlopeTrackBar);
            this.panel5.Controls.Add(this.MaxSlopeLabel);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // MinSlopeLabel
            // 
            resources.ApplyResources(this.MinSlopeLabel, "MinSlopeLabel");
            this.MinSlopeLabel.Name = "MinSlopeLabel";
            // 
            // SlopeTrackBar
            // 
            resources.ApplyResources(this.SlopeTrackBar, "SlopeTrackBar");
            this.SlopeTrackBar.Maximum = 100;
            this.SlopeTrackBar.Name = "SlopeTrackBar";
            this.SlopeTrackBar.TickFrequency = 10;
            this.SlopeTrackBar.Value = 50;
            // 
            // MaxSlopeLabel
            // 
            resources.ApplyResources(this.MaxSlopeLabel, "MaxSlopeLabel");
            this.MaxSlopeLabel.Name = "MaxSlopeLabel";
            // 
            // SlopeLabel
            // 
            resources.ApplyResources(this.SlopeLabel, "SlopeLabel");
            this.SlopeLabel.Name = "SlopeLabel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // TerrainCorrelatorPropTabPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "TerrainCorrelatorPropTabPage";
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QualityTrackBar)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContrastTrackBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SlopeTrackBar)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion	// Windows Designer generated code
	}	// TerrainCorrelatorPropTabPage

}	// SelviZa.ViewPlexLib.SettingsDlg
