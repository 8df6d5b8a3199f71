using System;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	public partial class ImageOverviewPanel
	{
		/// <summary>
		/// Takes the new project's oriented images and shows all their footprints, unzoomed.
		/// </summary>
		private void m_Parent_ProjectLoaded(object sender, IProject2 pj)
		{
			m_Project = pj;
			InitializeImageFootprints();
			UpdateImageListExtent();
			m_PanOffsetX = 0.0;
			m_PanOffsetY = 0.0;
			m_ZoomScale = 1.0;
			this.Refresh();
		}
	}
}
