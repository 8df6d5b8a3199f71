using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelviZa.ViewPlexLib;
using TES = SelviZa.TerrainEditorSettings.Interop;


namespace SelviZa.TECmds
{
	using TALMETRA = SelviZa.TALMETRA.Interop;
	/// <summary>
	/// This command allows the user to toggle a ViewPlex pointsSource layer on or off.
	/// If the ViewPlex pointsSource layer does not exist, it is created using the 
	///  current settings.
	/// </summary>
	[Guid("71810460-A405-4b54-8619-78AE581782A4")]

	public class TogglePointsLayerCmd : ToggleLayerCmdBase, TALMETRA.ILGGMCommand, ITogglePointsLayerCmd
	{
		#region ILGGMCommand Members

		/// <summary>
		/// Called when the user clicks the command button.  Toggles the display status of 
		///  a ViewPlex TerrainPointsLayer.   If the ViewPlex layer doesn't yet exist, it is
		///  created using the properties stored in the current Terrain Editor Rendering Settings.
		/// </summary>
		/// <param name="token"></param>
		public override void OnClick(string token)
		{
			// Without a loaded model there is nothing to search or create layers in, so the click
			// does nothing and Checked keeps its previous state.
			if (null == Model)
				return;
			System.Collections.IEnumerator viewPortManagersEnum = VPlex.GetViewPortManagersEnum();

			// The working or reference flavour is fixed once per click so every view port searches
			// for and creates the same kind of layer.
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
						// search for the PointsLayer	
						TALMETRA.IDvoEnumLayers layerEnum = viewPort.EnumerateLayers();
						layerEnum.Reset();

						bool foundExistingLayer = false;
						// The search stops at the first points layer of the matching surface, so
						// only one layer per view port is toggled even if several match.
						while (!foundExistingLayer && layerEnum.CurrentLayer != null)	// loop through viewPort layers
						{
							TALMETRA.ITerrainPointsLayer ptLayer = layerEnum.CurrentLayer as TALMETRA.ITerrainPointsLayer;
							if (ptLayer != null && ptLayer.IsRef == isReference)
							{
								// if points layer was found, toggle the display and exit
								if (layerEnum.CurrentLayer.Enabled == true)	// toggle the display of the points symbols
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
						if (!foundExistingLayer)	// if points layer was not found, create one with the current symbol settings
						{
							// Creating and configuring the layer can take a while, so the wait
							// cursor is shown until the layer has been added.
							Cursor savedCursor = ((ViewPlex)VPlex).Cursor;  // save the current cursor
							((ViewPlex)VPlex).Cursor = Cursors.WaitCursor;	// change the cursor to the wait cursor

							// create the layer within the model
							TALMETRA.IDvoLayer newLayer = Model.CreateLayer(TALMETRA.tdoLayerType.tdoLayerXYZ);

							// configure the new model's properties to match the current current rendering setting
							((TES.IRenderingSettings3)RenderingSettings).IsRef = isReference;
							// Setting IsRef on the rendering settings above first makes the
							// Points_ values read below come from the reference or the working
							// surface.
							TALMETRA.ITerrainPointsLayer pointsLayer = newLayer as TALMETRA.ITerrainPointsLayer;
							pointsLayer.CustomColor = RenderingSettings.Points_CustomColor;
							pointsLayer.ColorSource = (TALMETRA.TERRAIN_COLOR_SOURCE)RenderingSettings.Points_ColorSource;
							pointsLayer.Symbol = (TALMETRA.TERRAIN_VERTEX_DRAWING_STYLE)RenderingSettings.Points_Symbol;
							pointsLayer.SymbolSize = RenderingSettings.Points_SymbolSize;
							// Only the working surface gets a selection colour; reference layers
							// are not used for selection.
							if (!isReference)
								pointsLayer.SelectionColor = SelectionSettings.SelectionColor;

							((TALMETRA.ITerrainLayer)newLayer).IsRef = isReference;
							pointsLayer.IsRef = isReference;
							// A newly created layer starts shown, and the check mark follows that
							// state.
							newLayer.Enabled = true;
							Checked = true;

							// add the layer to the current view port
							viewPort.AddLayer(newLayer, null);
	
							// change the cursor back to its original configuration
							((ViewPlex)VPlex).Cursor = savedCursor;
						}
						// The view port is refreshed whether a layer was toggled or created.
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
					return "Display Reference Points";
				else
					return "Display Points";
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
					return "ToggleRefPointsLayer";
				else
					return "TogglePointsLayer";
			}
		}
		#endregion
	}		// class
}			// namespace
