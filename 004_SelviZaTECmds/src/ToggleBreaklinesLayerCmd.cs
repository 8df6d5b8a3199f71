using System;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using TES = SelviZa.TerrainEditorSettings.Interop;

namespace SelviZa.TECmds
{
	using TALMETRA = SelviZa.TALMETRA.Interop;
	/// <summary>
	/// Toggles the breaklines layer of the working or reference surface in every view port and
	/// creates it from the current rendering settings if it is missing.
	/// </summary>
	[Guid("B2DD68AC-33AD-413a-A289-329761B14780")]
	public class ToggleBreaklinesLayerCmd : ToggleLayerCmdBase, TALMETRA.ILGGMCommand, IToggleBreaklinesLayerCmd
	{
		#region ILGGMCommand Members

		/// <summary>
		/// Returns without any change when no model is loaded.
		/// </summary>
		public override void OnClick(string token)
		{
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
						
						// search for the BreaklinesLayer
						TALMETRA.IDvoEnumLayers layerEnum = viewPort.EnumerateLayers();
						layerEnum.Reset();

						bool foundExistingLayer = false;
						// Only the first breaklines layer of the matching surface is toggled in
						// each view port.
						while (!foundExistingLayer && layerEnum.CurrentLayer != null)		// loop through viewPort layers
						{
							TALMETRA.ITerrainBreaklinesLayer breaklinesLayer = layerEnum.CurrentLayer as TALMETRA.ITerrainBreaklinesLayer;
							if (breaklinesLayer != null && breaklinesLayer.IsRef == isReference)
							{
								// if breaklines layer was found, toggle the display and exit
								if (layerEnum.CurrentLayer.Enabled == true)	// toggle the display of the breaklines layer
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

						if (!foundExistingLayer)	// if breaklines layer was not found, create one with the current symbol settings
						{
							// create the layer within the model
							TALMETRA.IDvoLayer newLayer = Model.CreateLayer(TALMETRA.tdoLayerType.tdoLayerBreaklines);
							TALMETRA.ITerrainBreaklinesLayer breaklinesLayer = newLayer as TALMETRA.ITerrainBreaklinesLayer;

							// configure the new model's properties to match the current rendering settings
							((TES.IRenderingSettings3)RenderingSettings).IsRef = isReference;
							// These Breakline_ values come from the surface selected by the IsRef
							// assignment just above.
							breaklinesLayer.SegmentColor = RenderingSettings.Breakline_SegmentColor;
							breaklinesLayer.SegmentStyle = (TALMETRA.TERRAIN_LINE_STYLE)RenderingSettings.Breakline_SegmentStyle;
							breaklinesLayer.SegmentWeight = RenderingSettings.Breakline_SegmentWeight;
							breaklinesLayer.VertexColor = RenderingSettings.Breakline_VertexColor;
							breaklinesLayer.VertexSize = RenderingSettings.Breakline_VertexSize;
							breaklinesLayer.VertexStyle = (TALMETRA.TERRAIN_VERTEX_DRAWING_STYLE)RenderingSettings.Breakline_VertexSymbol;
							// Only working surface breaklines get a selection colour.
							if (!isReference)
								breaklinesLayer.SelectionColor = SelectionSettings.SelectionColor;

							breaklinesLayer.IsRef = isReference;
							((TALMETRA.ITerrainLayer)newLayer).IsRef = isReference;
							// A new layer starts shown, and the check mark follows that state.
							newLayer.Enabled = true;
							Checked = true;

							// add the layer to the current view port
							viewPort.AddLayer(newLayer, null);
						}
						viewPort.UpdateDisplay();
					}
				}
			}
			// update the display
			Redraw();
		}  // OnClick


		/// <summary>
		/// The text of this command.  Used to identifty the command on menus and toolbars.
		/// </summary>
		public override string Caption
		{
			get
			{
				if (isRef)
					return "Display Reference Breaklines";
				else
					return "Display Breaklines";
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
					return "ToggleRefBreaklinesLayer";
				else
					return "ToggleBreaklinesLayer";
			}
		}
		#endregion
	}
}
