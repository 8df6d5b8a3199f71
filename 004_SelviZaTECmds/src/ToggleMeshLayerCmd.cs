using System;
using System.Drawing;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using TES = SelviZa.TerrainEditorSettings.Interop;


namespace SelviZa.TECmds
{
	using TALMETRA = SelviZa.TALMETRA.Interop;
	/// <summary>
	/// This command allows the user to toggle a ViewPlex triangleSource layer on or off.
	/// If the triangles layer does not exist, it is created using the 
	///  current settings.
	/// </summary>
	[Guid("CCB1F5AB-132E-414b-8C5C-1B054729F17F")]
	public class ToggleMeshLayerCmd : ToggleLayerCmdBase, TALMETRA.ILGGMCommand, IToggleMeshLayerCmd
	{
		#region ILGGMCommand Members

		/// <summary>
		/// Called when the user clicks the command button.  Toggles the display status of 
		///  a ViewPlex Triangle layer.   If the ViewPlex layer doesn't yet exist, it is
		///  created using the properties within the current Terrain Editor Rendering Settings.
		/// </summary>
		/// <param name="token"></param>
		public override void OnClick(string token)
		{
			// Without a loaded model the click does nothing and Checked is left unchanged.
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
						// search for the TrianglesLayer	
						TALMETRA.IDvoEnumLayers layerEnum = viewPort.EnumerateLayers();
						layerEnum.Reset();

						bool foundExistingLayer = false;
						// Unlike the other toggle commands this search does not stop at the first
						// match, so every triangles layer of the matching surface in the view port
						// is flipped, each according to its own state, and Checked ends at the
						// state of the last one.
						while (layerEnum.CurrentLayer != null)		// loop through viewPort layers
						{
							TALMETRA.ITerrainTrianglesLayer triangleLayer = layerEnum.CurrentLayer as TALMETRA.ITerrainTrianglesLayer;
							if (triangleLayer != null && triangleLayer.IsRef == isReference)
							{
								// if triangles layer was found, toggle the display
								if (layerEnum.CurrentLayer.Enabled == true)	// toggle the display of the triangles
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

						if (!foundExistingLayer)	// if triangles layer was not found, create one with the current symbol settings
						{
							// create the layer within the model
							TALMETRA.IDvoLayer newLayer = Model.CreateLayer(TALMETRA.tdoLayerType.tdoLayerNetwork);
							// The settings IsRef must be set before the Mesh_ values are read so
							// they describe the chosen surface.
							TALMETRA.ITerrainTrianglesLayer triangleLayer = newLayer as TALMETRA.ITerrainTrianglesLayer;

							// configure the new model's properties to match the current attribute configuration
							((TES.IRenderingSettings3)RenderingSettings).IsRef = isReference;
							triangleLayer.Color = RenderingSettings.Mesh_Color;
							triangleLayer.LineStyle = (TALMETRA.TERRAIN_LINE_STYLE)RenderingSettings.Mesh_LineStyle;
							triangleLayer.LineWeight = RenderingSettings.Mesh_LineWeight;

							// A newly created triangles layer starts shown, and the check mark
							// follows that state.
							newLayer.Enabled = true;
							Checked = true;
							triangleLayer.IsRef = isReference;
							((TALMETRA.ITerrainLayer)newLayer).IsRef = isReference;

							// add the layer to the current view port
							viewPort.AddLayer(newLayer, null);
						}
						// Refresh each view port after its layer has been toggled or created.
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
					return "Display Reference Triangles";
				else
					return "Display Triangles";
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
					return "ToggleRefMeshLayer";
				else
					return "ToggleMeshLayer";
			}
		}
		#endregion
	}		// class
}			// namespace
