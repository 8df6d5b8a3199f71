/*
 * Finds and builds terrain display layers. FindLayer walks a view port's layers and returns the
 * first terrain layer whose IsRef flag matches and which is an instance of the requested type.
 * CreateLayer has the model create one of four layer kinds, names it, and copies styling and scale
 * limits from the rendering settings. It then sets IsRef on both the settings and the layer, which
 * is the flag FindLayer later matches.
 */
using System;
using System.Runtime.InteropServices;

using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.Forms;

namespace SelviZa.TEDialogs
{
	/// <summary>
	/// Helpers for locating and creating terrain layers.
	/// </summary>
	public sealed class LayerUtils
	{
		/// <summary>
		/// Private constructor: the class cannot be instantiated and is used only through its
		/// static methods.
		/// </summary>
		private LayerUtils()
		{
		}

		/// <summary>
		/// Locate a layer within the view port by type.
		/// </summary>
		/// <param name="isRef">True for a reference layer; false for a live layer.</param>
		static public IDvoLayer FindLayer(IViewPort vp, Type type, bool isRef)
		{
			// A null view port or type returns null instead of throwing.
			if (vp == null || type == null)
			{
				return null;
			}

			IDvoEnumLayers el = vp.EnumerateLayers();
			el.Reset();

			// The loop stops when CurrentLayer is null, so an empty view port yields null at once.
			while (el.CurrentLayer != null)
			{
				// For example, with live and reference points layers present and isRef false, only
				// the live one can pass; the first match in enumeration order is returned.
				if (el.CurrentLayer is ITerrainLayer l && l.IsRef == isRef)
				{
					// A layer that does not implement the interface is passed over, and the
					// search goes on to the next layer. (Marshal.GetComInterfaceForObject answers
					// for any interface under Mono, so the managed test is used.)
					if (type.IsInstanceOfType(l))
					{
						return el.CurrentLayer;
					}
				}
				// Next runs for every non-matching layer, so the walk always advances.
				el.Next();
			}

			return null;
		}

		/// <summary>
		/// Create a layer from the types defined in tdoLayerType and
		/// set the rendering settings to the values in the RenderingSettings COM
		/// object 
		/// </summary>
		static public IDvoLayer CreateLayer(ITerrainModel model, tdoLayerType type, IRenderingSettings settings, bool isRef)
		{
			// A null model or null settings returns null before anything is created.
			if (model == null || settings == null)
			{
				return null;
			}

			IDvoLayer layer = null;
			IScaleDependantRendering sdr = null;

			// The using block disposes the wait cursor even if a cast or property write throws.
			using (TempWaitCursor wc = new TempWaitCursor())
			{
				layer = model.CreateLayer(type);

				// settings must implement IRenderingSettings3, or this cast throws. Setting IsRef
				// here changes the caller's settings object beyond this call.
				IRenderingSettings3 s3 = (IRenderingSettings3)settings;
				s3.IsRef = isRef;

				// Kinds other than these four skip all styling and come back unnamed, with only
				// IsRef set.
				switch (type)
				{
					case tdoLayerType.TDO_LAYERTYPE_POINTS:
						{
							ITerrainPointsLayer point = layer as ITerrainPointsLayer;

							if (isRef)
							{
								layer.Name = "Reference Terrain Points";
							}
							else
							{
								layer.Name = "Terrain Points";
							}

							point.CustomColor = settings.Points_CustomColor;
							// Stored values are cast to the layer enums without a range check.
							point.ColorSource = (TERRAIN_COLOR_SOURCE)settings.Points_ColorSource;
							point.Symbol = (TERRAIN_VERTEX_DRAWING_STYLE)settings.Points_Symbol;
							point.SymbolSize = settings.Points_SymbolSize;

							// Scale limits are set only if the layer implements
							// IScaleDependantRendering, and then settings must implement
							// IRenderingSettings5.
							sdr = point as IScaleDependantRendering;

							if (sdr != null)
							{
								sdr.RenderAtAllScales = ((IRenderingSettings5)settings).RenderPointsAtAllScales;
								sdr.DisableInBeyond = ((IRenderingSettings5)settings).PointRenderZoomInScale;
								sdr.DisableOutBeyond = ((IRenderingSettings5)settings).PointRenderZoomOutScale;
							}
						}
						break;

					case tdoLayerType.TDO_LAYERTYPE_MESH:
						{
							ITerrainTrianglesLayer mesh = layer as ITerrainTrianglesLayer;

							if (isRef)
							{
								layer.Name = "Reference Terrain Triangles";
							}
							else
							{
								layer.Name = "Terrain Triangles";
							}

							mesh.Color = settings.Mesh_Color;
							mesh.LineStyle = (TERRAIN_LINE_STYLE)settings.Mesh_LineStyle;
							mesh.LineWeight = settings.Mesh_LineWeight;

							// Unlike the scale limits, mesh antialiasing is set without a type
							// test, so the mesh layer must implement ITerrainTrianglesLayer2 and
							// settings must implement IRenderingSettings4.
							sdr = mesh as IScaleDependantRendering;
							if (sdr != null)
							{
								sdr.RenderAtAllScales = ((IRenderingSettings5)settings).RenderMeshAtAllScales;
								sdr.DisableInBeyond = ((IRenderingSettings5)settings).MeshRenderZoomInScale;
								sdr.DisableOutBeyond = ((IRenderingSettings5)settings).MeshRenderZoomOutScale;
							}

							((ITerrainTrianglesLayer2)mesh).EnableAntialiasing = ((IRenderingSettings4)settings).Mesh_EnableAntialiasing;
						}
						break;

					case tdoLayerType.TDO_LAYERTYPE_BREAKLINES:
						{
							ITerrainBreaklinesLayer bl = layer as ITerrainBreaklinesLayer;

							if (isRef)
							{
								layer.Name = "Reference Terrain Breaklines";
							}
							else
							{
								layer.Name = "Terrain Breaklines";
							}

							// Breakline antialiasing is likewise set without a type test, so the
							// layer must implement ITerrainBreaklinesLayer2.
							bl.SegmentColor = settings.Breakline_SegmentColor;
							bl.SegmentStyle = (TERRAIN_LINE_STYLE)settings.Breakline_SegmentStyle;
							bl.SegmentWeight = settings.Breakline_SegmentWeight;
							bl.VertexColor = settings.Breakline_VertexColor;
							bl.VertexSize = settings.Breakline_VertexSize;
							bl.VertexStyle = (TERRAIN_VERTEX_DRAWING_STYLE)settings.Breakline_VertexSymbol;
							((ITerrainBreaklinesLayer2)bl).EnableAntialiasing = ((IRenderingSettings4)settings).Breakline_EnableAntialiasing;

							sdr = bl as IScaleDependantRendering;
							if (sdr != null)
							{
								sdr.RenderAtAllScales = ((IRenderingSettings5)settings).RenderBLAtAllScales;
								sdr.DisableInBeyond = ((IRenderingSettings5)settings).BLRenderZoomInScale;
								sdr.DisableOutBeyond = ((IRenderingSettings5)settings).BLRenderZoomOutScale;
							}
						}
						break;

					case tdoLayerType.TDO_LAYERTYPE_CONTOURS:
						{
							ITerrainContoursLayer con = layer as ITerrainContoursLayer;

							if (isRef)
							{
								layer.Name = "Reference Terrain Contours";
							}
							else
							{
								layer.Name = "Terrain Contours";
							}

							//
							// contour rendering settings
							//
							con.ColorSource = (TERRAIN_COLOR_SOURCE)settings.Contour_ColorSource;
							con.ContourInterval = settings.Contour_Interval;
							con.CustomColor = settings.Contour_CustomColor;
							con.IndexColor = settings.IndexContour_CustomColor;
							con.IndexLineStyle = (TERRAIN_LINE_STYLE)settings.Contour_IndexLineStyle;
							con.IndexLineWeight = settings.Contour_IndexLineWeight;
							con.IntermediateLineStyle = (TERRAIN_LINE_STYLE)settings.Contour_IntermedLineStyle;
							con.IntermediateLineWeight = settings.Contour_IntermedLineWeight;
							con.rootHeight = settings.Contour_RootHeight;

							// Smoothing and antialiasing are applied only to layers implementing
							// ITerrainContoursLayer3.
							ITerrainContoursLayer3 con3 = con as ITerrainContoursLayer3;

							if (con3 != null)
							{
								con3.SmoothOn = ((IRenderingSettings2)settings).SmoothOn;
								con3.EnableAntialiasing = ((IRenderingSettings4)settings).Contour_EnableAntialiasing;
							}

							//
							// contour scale dependant rendering
							//
							sdr = con as IScaleDependantRendering;
							if (sdr != null)
							{
								sdr.RenderAtAllScales = ((IRenderingSettings5)settings).RenderContourAtAllScales;
								sdr.DisableInBeyond = ((IRenderingSettings5)settings).ContourRenderZoomInScale;
								sdr.DisableOutBeyond = ((IRenderingSettings5)settings).ContourRenderZoomOutScale;
							}
						}
						break;
				}

				((ITerrainLayer)layer).IsRef = isRef;
			}

			// IsRef was set on the layer for every kind inside the wait-cursor block, and the
			// layer is returned after that cursor is disposed.
			return layer;
		}
	}
}
