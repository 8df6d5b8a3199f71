/*
 * A status-bar panel that shows whether terrain following is on, using an icon plus the elevation
 * bias as text and tooltip. The bias is stored whenever it is set but only shown while following
 * is enabled, so EnableTerrainFollowing(true) redisplays the last value. UnloadDtm blanks the
 * panel with a transparent icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SelviZa.ViewPlexLib;
using SelviZa.Utils;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Summary description for TerrainFollowStatus.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F1E0ABD3-E799-4648-B9FD-A713EAB2DCD6")]
	public class TerrainFollowStatus : StatusBarPanel, ITerrainFollowStatus
	{
		Icon     m_EnabledIcon;
		Icon     m_DisabledIcon;
		Icon	 m_EmptyIcon;

		double   m_Bias;
		bool     m_Enabled;

		IViewPlex m_VPlex;

		public TerrainFollowStatus()
		{
			// Both icons are read from under TALMETRAHome, and a missing file makes the constructor
			// throw.
			m_EnabledIcon  = new Icon(RegUtils.TALMETRAHome()+"icons\\TEDialogs\\TerrainFollowing.ico");
			m_DisabledIcon = new Icon(RegUtils.TALMETRAHome()+"icons\\TEDialogs\\TerrainFollowingDisabled.ico");

			// compute an empty icon
			Bitmap bmp = m_EnabledIcon.ToBitmap();
			// Every pixel of a copy of the enabled icon is set to fully transparent white, giving
			// a blank icon of the same size.
			for(int i = 0; i <bmp.Width; ++i)
			{
				for(int j = 0; j <bmp.Height; ++j)
				{					
					bmp.SetPixel(i,j, Color.FromArgb(0, 255,255,255));
				}
			}
			m_EmptyIcon  = Icon.FromHandle(bmp.GetHicon());

			this.Icon      = m_EmptyIcon;
			this.AutoSize  = StatusBarPanelAutoSize.Contents;			
		}

		#region ITerrainFollowStatus Members
	
		public void SetElevationBias(double val)
		{
			// Rounding happens before the sign test. So 0.004 becomes 0 and shows "+/- 0", 1.234
			// shows "+1.23", and -0.5 shows "-0.50"; the width of 3 never pads these.
			m_Bias = Math.Round(val, 2);

			if(!m_Enabled)
			{ 
				this.Text = "";
				return;
			}

			String str;
			String tsString = TerrainEditorDialogsResources.TerrainFollowStatus;

			if(m_Bias == 0.0)
			{
				str = "+/- 0";
				// At zero the tooltip carries only the resource text, without a value.
				this.ToolTipText  = tsString;
			}
			else if(m_Bias > 0.0)
			{
				str = System.String.Format("+{0,3:F2}",m_Bias);
				this.ToolTipText  = tsString + str;
			}
			else 
			{
				str = System.String.Format("{0,3:F2}",m_Bias);
				this.ToolTipText  = tsString + str;
			}

			this.Text  = str;
		}

		public void EnableTerrainFollowing(bool enable)
		{						
			m_Enabled = enable;

			if(enable)
			{
				this.Icon = m_EnabledIcon;
				SetElevationBias(m_Bias);
			}
			else
			{
				this.Icon         = m_DisabledIcon;
				this.Text = "";
				this.ToolTipText  = TerrainEditorDialogsResources.TerrainFollowStatus_Disabled;
			}
		}

		public IViewPlex ViewPlex
		{
			get
			{
				return m_VPlex;
			}
			set
			{
				m_VPlex = value;
			}
		}
		#endregion

		public void UnloadDtm()
		{
			this.Icon     = m_EmptyIcon;
			// The bias is kept, so enabling again shows the last value.
			this.m_Enabled = false;
			this.Text = "";
			this.ToolTipText  = TerrainEditorDialogsResources.DTM_Unload;			
		}
	}
}
