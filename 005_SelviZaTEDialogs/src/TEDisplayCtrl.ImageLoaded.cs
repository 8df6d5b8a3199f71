using System;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;

namespace SelviZa.TEDialogs
{
	public partial class TEDisplayCtrl
	{
		/// <summary>
		/// An image was loaded into a viewport (the sender). The buttons follow the new state of
		/// the active viewport, and the terrain layers that are switched on are added to that
		/// viewport if it does not show them yet.
		/// </summary>
		private void ImageLoadedEventHandler(object sender)
		{
			UpdateGUI();

			// As after a project load: the selected DTM decides whether it can be loaded.
			if (LoadButton.Enabled)
				FileNameComboBox_SelectedIndexChanged(FileNameComboBox, System.EventArgs.Empty);

			IViewPort vp = sender as IViewPort;
			if (vp == null)
				return;

			if (ActiveModel != null)
			{
				if (PointsToggleBtn.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltPoints, false);
				if (MeshToggleBtn.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltTriangles, false);
				if (BreaklinesToggleBtn.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltBreaklines, false);
				if (ContoursToggleBtn.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltContours, false);
			}

			if (ReferenceModel != null)
			{
				if (refPointCheckBox.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltPoints, true);
				if (refMeshCheckBox.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltTriangles, true);
				if (refBreaklineCheckBox.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltBreaklines, true);
				if (refContourCheckBox.Checked)
					NewViewportLayerCheck(vp, tdoLayerType.tltContours, true);
			}
		}
	}
}
