/*
 * Fixed-GUID interface in which SetCallbacks takes a terrain model, a view is held, and
 * togglePyramid or setPyramidOff change pyramid state.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.TEDialogs
{
	[Guid("4AD03FC2-CCEE-4865-838B-B8EFA0E8326E")]
	public interface IPyramidStatus
	{
		void SetCallbacks(ITerrainModel modl);

		IViewPlex ViewPlex 
		{
			get; set;
		}

		void togglePyramid();
		void setPyramidOff();
	}
}
