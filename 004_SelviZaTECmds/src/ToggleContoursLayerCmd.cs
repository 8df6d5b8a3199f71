using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using TES = SelviZa.TerrainEditorSettings.Interop;


namespace SelviZa.TECmds
{
	using TALMETRA = SelviZa.TALMETRA.Interop;
	/// <summary>
	/// This command allows the user to toggle a ViewPlex conourSource layer on or off.
	/// If the ViewPlex contours layer does not exist, it is created using the current settings.
	/// </summary>
	[Guid("81157582-CFE6-489e-ADFB-513FD9652F85")]
	public class ToggleContoursLayerCmd : ToggleLayerCmdBase, TALMETRA.ILGGMCommand, IToggleContoursLayerCmd
	{
		#region ILGGMCommand Members

		/// <summary>
		/// Called when the user clicks the command button.  Toggles the display status of 
		///  a ViewPlex TerrainContoursLayer.   If the ViewPlex layer doesn't yet exist, it is
		///  created using the properties within the current Terrain Editor Rendering Settings.
		/// </summary>
		/// <param name="token"></param>
		public override void OnClick(string token)
		{
			// Returns without any change when no model is loaded.
			if (null == Model)
				return;

			System.Collections.IEnumerator viewPortManagersEnum = VPlex.GetViewPortManagersEnum();
			bool isReference = isRef;

			while (viewPortManagersEnum.MoveNext())
			{				
				IViewPortManager vpMgr = viewPortManagersEnum.Current as IViewPortManager;
				System.Collections.IEnumerator viewPortEnum = vpMgr.GetViewPortEnum();

				while (viewPortEnum.MoveNext())
				{
					IViewPort viewPort = viewPortEnum.Current as IViewPort;
					if (null != viewPort)				// has a model been loaded
					{
						
						// search for the ContoursLayer
						TALMETRA.IDvoEnumLayers layerEnum = viewPort.EnumerateLayers();
						layerEnum.Reset();

						bool foundExistingLayer = false;
						// Only the first contours layer of the matching surface is toggled in each
						// view port.
						while (!foundExistingLayer && layerEnum.CurrentLayer != null)		// loop through viewPort layers
						{
							TALMETRA.ITerrainContoursLayer contourLayer = layerEnum.CurrentLayer as TALMETRA.ITerrainContoursLayer;
							if (contourLayer != null && contourLayer.IsRef == isReference)
							{
								// if contours layer was found, toggle the display and exit
								if (layerEnum.CurrentLayer.Enabled == true)	// toggle the display of the contours layer
								{
									layerEnum.CurrentLayer.Enabled = false;
									Checked = false;
								}
								else
								{
									layerEnum.CurrentLayer.Enabled = true;
									Checked = true;
								}
								foundExistingLayer = true;
							}
							layerEnum.Next();
						}

						if (!foundExistingLayer)	// if contour layer was not found, create one with the current symbol settings
						{
							// create the layer within the model
							TALMETRA.IDvoLayer newLayer = Model.CreateLayer(TALMETRA.tdoLayerType.tdoLayerContours);
							TALMETRA.ITerrainContoursLayer contourLayer = newLayer as TALMETRA.ITerrainContoursLayer;

							// configure the new model's properties to match the current rendering settings
							((TES.IRenderingSettings3)RenderingSettings).IsRef = isReference;
							// The Contour_ values read here belong to the surface chosen by the
							// IsRef assignment just above.
							contourLayer.ColorSource = (TALMETRA.TERRAIN_COLOR_SOURCE)RenderingSettings.Contour_ColorSource;
							contourLayer.ContourInterval = RenderingSettings.Contour_Interval;
							contourLayer.CustomColor = RenderingSettings.Contour_CustomColor;
							contourLayer.IndexColor = RenderingSettings.IndexContour_CustomColor;
							contourLayer.IndexLineStyle = (TALMETRA.TERRAIN_LINE_STYLE)RenderingSettings.Contour_IndexLineStyle;
							contourLayer.IndexLineWeight = RenderingSettings.Contour_IndexLineWeight;
							contourLayer.IntermediateLineStyle = (TALMETRA.TERRAIN_LINE_STYLE)RenderingSettings.Contour_IntermedLineStyle;
							contourLayer.IntermediateLineWeight = RenderingSettings.Contour_IntermedLineWeight;
							// The root height sets the elevation from which contours are counted
							// in steps of the interval; with a root of 0 and an interval of 5,
							// lines fall at ..., -5, 0, 5, 10, ...
							contourLayer.rootHeight = RenderingSettings.Contour_RootHeight;

							// Smoothing is set only when the layer supports the newer contours
							// interface; otherwise the layer keeps its default.
							if (contourLayer is TALMETRA.ITerrainContoursLayer2)
							{
								TALMETRA.ITerrainContoursLayer2 contourLayer2 = (TALMETRA.ITerrainContoursLayer2)contourLayer;
								contourLayer2.SmoothOn = ((TES.IRenderingSettings2)RenderingSettings).SmoothOn;
							}

							contourLayer.IsRef = isReference;
							((TALMETRA.ITerrainLayer)newLayer).IsRef = isReference;
							// A new contours layer starts shown, and the check mark follows that
							// state.
							newLayer.Enabled = true;
							Checked = true;

							// add the layer to the current view port
							viewPort.AddLayer(newLayer, null);
						}
						// update the view port to reflect the current contours display
						viewPort.UpdateDisplay();
					}
				}
			}
			// update the display
			Redraw();
		}		// OnClick

		/// <summary>
		/// The text of this command.  Used to identifty the command on menus and toolbars.
		/// </summary>
		public override string Caption
		{
			get
			{
				if (isRef)
					return "Display Reference Contours";
				else
					return "Display Contours";
			}
		}

		/// <summary>
		/// The name of this command.  Used within command developement utilities.
		/// </summary>
		public override string Name
		{
			get
			{
				if (isRef)
					return "ToggleRefContoursLayer";
				else
					return "ToggleContoursLayer";
			}
		}
		#endregion
	}
}
