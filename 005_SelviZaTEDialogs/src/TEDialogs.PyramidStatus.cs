/*
 * Status bar panel that shows one of three icons: a reduced-resolution pyramid icon, a
 * full-resolution icon, or a fully transparent blank icon. DataAddedHandler picks between the
 * first two using its fullres flag and whether the first viewport manager has an enabled,
 * non-reference terrain layer, and it stores the flag in lastRes. togglePyramid re-applies that
 * stored flag and redraws; setPyramidOff blanks the panel and resets the flag to true. ViewPlex
 * must be assigned before these are called, because each one goes through it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Status bar panel showing the pyramid (reduced resolution) state.
	/// </summary>
	[GuidAttribute("DA925B7F-7173-4fa9-A1A6-D8603CE41E0F")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class PyramidStatus : StatusBarPanel, IPyramidStatus
	{
		#region member variables
		private Icon m_Icon;
		private Icon m_FullResIcon;
		private Icon m_EmptyIcon;
		private String m_RedResText;
		private String m_FullResText;
		/// <summary>
		/// Last flag given to DataAddedHandler. It starts true and is reset to true on unload, so
		/// togglePyramid after an unload shows the full-resolution state.
		/// </summary>
		private bool lastRes = true;

		private ITinEvents_Event m_TinEvnt;
		private ITinEvents_DataAddedEventHandler m_TinEvntHdlr;
		private IViewPlex	m_VPlex;
		#endregion

		#region construction
		public PyramidStatus()
		{
			m_Icon = new Icon(SelviZa.Utils.RegUtils.TALMETRAHome() + "icons\\TEDialogs\\Pyramid.ico");
			m_FullResIcon = new Icon(SelviZa.Utils.RegUtils.TALMETRAHome() + "icons\\TEDialogs\\FullRes.ico");

			// make an empty (fully transparent) icon
			Bitmap icoBmp = m_Icon.ToBitmap();
			// Each pixel of a bitmap copy of the pyramid icon is set to alpha 0, giving a blank
			// icon the same size as the pyramid icon.
			for (int x = 0; x < icoBmp.Width; x++)
			{
				for (int y = 0; y < icoBmp.Height; y++)
				{
					icoBmp.SetPixel(x, y, Color.FromArgb(0, 255, 255, 255));
				}
			}
			m_EmptyIcon = Icon.FromHandle(icoBmp.GetHicon());
			// The panel starts blank, with the full-resolution tooltip, until the first state
			// update.
			Icon = m_EmptyIcon;

			m_RedResText = TerrainEditorDialogsResources.PyramidStatus_RedRes;
			m_FullResText = TerrainEditorDialogsResources.PyramidStatus_FullRes;
			ToolTipText = m_FullResText;

			// Size according to content
			AutoSize = StatusBarPanelAutoSize.Contents;

		}
		#endregion

		#region useful private members
		// returns true if there is at least one terrain to render
		private bool isLayersLive()
		{
			// Only the first viewport manager is examined, because the outer loop breaks after one
			// pass. With no managers the result is false.
			IEnumerator mgrsEnum = ViewPlex.GetViewPortManagersEnum();
			while(mgrsEnum.MoveNext())
			{
				IViewPortManager mgr = mgrsEnum.Current as IViewPortManager;
				IEnumerator vport_ie = mgr.GetViewPortEnum();
				while(vport_ie.MoveNext())
				{
					IViewPort vport = vport_ie.Current as IViewPort;
					if(vport != null)
					{
						// The layer enumerator works as a cursor: Reset, then read CurrentLayer
						// until it is null, advancing with Next.
						IDvoEnumLayers xenumlayers = vport.EnumerateLayers();
						xenumlayers.Reset();
						while(xenumlayers.CurrentLayer != null)
						{
							ITerrainLayer itl = xenumlayers.CurrentLayer as ITerrainLayer;
							// get terrain layers only
							if(itl != null && itl.IsRef == false)
							{
								// found an enabled terrain layer.  done
								if (xenumlayers.CurrentLayer.Enabled)
								{
									return true;
								}
							}
							// next layer
							xenumlayers.Next();
						}
					}
				}
				// only first viewport manager
				break;
			}
			return false;
		}
		/// <summary>
		/// Helper function for enabling/disabling the resolution display...
		/// </summary>
		private void DataAddedHandler(bool fullres) 
		{
			bool live = isLayersLive();
			// For example, fullres false with every terrain layer disabled still shows the
			// full-resolution icon.
			if(!fullres && live == true)
			{
				Icon = m_Icon;
				ToolTipText = m_RedResText;				
			}
			else
			{
				Icon = m_FullResIcon;
				ToolTipText = m_FullResText;
			}
			// Stored whichever icon was chosen, so a later togglePyramid checks the layers again
			// with the same flag.
			lastRes = fullres;
		}
		
		/// <summary>
		/// Refreshes the pyramid display from the last resolution state.
		/// </summary>
		public void togglePyramid()
		{			
			DataAddedHandler(lastRes);
			ViewPlex.UpdateDisplay();
		}

		private void DataUnloadededHandler() 
		{
			Icon = m_EmptyIcon;
			Text = "" ;
			ToolTipText = TerrainEditorDialogsResources.DTM_Unload;
			lastRes = true;
			ViewPlex.UpdateDisplay();
		}

		public void setPyramidOff()
		{
			DataUnloadededHandler();
		}
		#endregion

		#region IPyramidStatus members
		/// <summary>
		///  get/set ViewPlex object.
		/// </summary>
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

		#region windows form designer
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();			
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

	}

}
