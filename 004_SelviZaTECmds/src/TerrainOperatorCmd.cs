/*
 * Wraps an ITerrainOperator as a command that applies it to the current terrain model inside a
 * single edit. OnClick picks a strategy from the operator's interfaces. Spike removal and point
 * thinning area operators run per polygon over the selection, constant-Z and surface-fit operators
 * run once per outer ring of a multi-ring selection, and other operators process the whole
 * terrain. Setting TerrainModel wires TIN events, and the enabled flag can be driven by
 * DataAddedHandler or Enabled. Caption comes from the operator's Title, so TerrainOperator must be
 * set before Caption or ToString is read.
 */
using SelviZa.ViewPlexLib;
using SelviZa.TALMETRA.Interop;
using SelviZa.TEDialogs;
using System;
using System.Windows.Forms;
using System.Collections;
using SelviZa.Utils;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
	/// <summary>
	/// Summary description for TerrainOperatorCmd.
	/// </summary>
	[Guid("F659DD18-7A72-4c81-B0D3-3BF9B6EA4F4A")]
	public partial class TerrainOperatorCmd : TECmdBase, ITerrainOperatorCmd, ITerrainOperatorCmd2
	{
		SelviZa.TALMETRA.Interop.ITerrainOperator m_TerrainOperator;
		/// <summary>
		/// Returned by Name; RoutingName overwrites it.
		/// </summary>
		string internalName = "TerrainOperatorCmd";
		bool allow_on_gridded = true;
		bool allow_on_pyramid = true;

		public TerrainOperatorCmd()
		{
		}

		public SelviZa.ViewPlexLib.IViewPlex ViewPlex
		{
			set {VPlex = value;}
			get {return VPlex;}
		}

		/// <summary>
		/// The enabled state follows the fullres argument.
		/// </summary>
		private void DataAddedHandler (bool fullres)
		{
			m_Enabled = fullres;
		}

		/// <summary>
		/// The new model is connected to TIN events before the previous one is disconnected and
		/// replaced.
		/// </summary>
		public SelviZa.TALMETRA.Interop.ITerrainModel TerrainModel
		{
			set 
			{
				if (value != null)
					ConnectToTinEvents (value as SelviZa.TALMETRA.Interop.ITinEvents_Event);
				if (Model != null)
					DisconnectFromTinEvents (Model as SelviZa.TALMETRA.Interop.ITinEvents_Event);

				Model = value;
			} 
			get {return Model;}
		}

		public SelviZa.TALMETRA.Interop.ITerrainOperator TerrainOperator
		{ 
			set {this.m_TerrainOperator = value;} 
			get {return this.m_TerrainOperator;} 
		}

		public string RoutingName { set {internalName = value;} }

		public virtual bool AllowGridded { get { return allow_on_gridded; } set { allow_on_gridded = value; } }
		
		public override string Caption { get { return m_TerrainOperator.Title; } }
		public override string Name { get { return internalName; } }

		public override void OnClick(string token)
		{
			// With no model or no operator nothing is applied, but the display is still updated
			// below.
			if (null != this.TerrainModel && null != this.m_TerrainOperator)
			{
				IEdit editableModel = TerrainModel as IEdit;
				// Read before the try so the error box can use the title as its caption.
				string cmdName = m_TerrainOperator.Title;
				try
				{
					editableModel.BeginEdit ("Area operation");

					ITerrainAreaOperator areaOperator = m_TerrainOperator as ITerrainAreaOperator;
					ITerrainOpSpikeRemoval spikeRemoveOp = m_TerrainOperator as ITerrainOpSpikeRemoval;
					ITerrainOpThinPts thinPtsOp = m_TerrainOperator as ITerrainOpThinPts;

					// Only area operators that also remove spikes or thin points take the
					// polygon-based path.
					if ((spikeRemoveOp != null || thinPtsOp != null) && areaOperator != null)
					{
						ITerrainProps terrainProps = TerrainModel as SelviZa.TALMETRA.Interop.ITerrainProps;
						ITerrainSelection terrainSelection = TerrainModel as SelviZa.TALMETRA.Interop.ITerrainSelection;

						ITerrainSelection2 terrainSelection2 = TerrainModel as ITerrainSelection2;
						// A selection polygon with several contours is processed contour by
						// contour instead of through the operator's own area polygon.
						if (terrainSelection2 != null && terrainSelection2.GetPointSelectionPolygon().NumContours > 1)
						{
							IComplexPolygon2D cp2D = terrainSelection2.GetPointSelectionPolygon();
							// Without holes, each contour is a plain outline and can be passed on
							// directly.
							if (cp2D.NumHoles == 0)
							{
								for (int j = 0; j < cp2D.NumContours; j++)
								{
									Polygon2D poly2D;
									bool poly2DIsHole;
									cp2D.QueryContour(j, out poly2D, out poly2DIsHole);
									m_TerrainOperator.ProcessByPolygon(TerrainModel, tdoTerrainElementType.tdoteTinSurface, poly2D, true, tdoIntersectingSelectionType.tdostNone);
								}
							}
							else
							{
								//Muss krumm sein! Wenn Inseln drin sind! Tri-strips sind aber gut, bringen allerdings Kanten mit ins Spiel
								IComplexPolygon2D tristrips = cp2D.ConvertToTristrips();
								Polygon2D triangleStrip = new Polygon2DClass();

								for (int j = 0; j < tristrips.NumContours; j++)
								{
									Polygon2D poly2D;
									bool poly2DIsHole;
									tristrips.QueryContour(j, out poly2D, out poly2DIsHole);

									// Each window of three consecutive strip vertices forms one
									// triangle: a 5-vertex strip gives i = 0, 1, 2 and triangles
									// (0,1,2), (1,2,3), (2,3,4).
									for (int i = 0; i <= poly2D.Count-3; i++)
									{
										// The triangle polygon is reused, so it is cleared before
										// its three vertices are appended.
										triangleStrip.Clear();
										for (int k = 0; k < 3; k++)
										{
											double x, y;
											poly2D.QueryXY(i + k, out x, out y);
											triangleStrip.AppendXY(x, y);
										}
										m_TerrainOperator.ProcessByPolygon(TerrainModel, tdoTerrainElementType.tdoteTinSurface, triangleStrip, true, tdoIntersectingSelectionType.tdostNone);
									}
								}
							}
						}
						else	//shortcut if TINs are filled without cut   
						{
							Polygon3D areaPolygon3d =  areaOperator.AreaPolygon;

							// Runs when the area polygon has at least three vertices or when every
							// point is selected.
							if ((areaPolygon3d != null && areaPolygon3d.Count > 2) || terrainProps.PointCount == terrainSelection.SelectedPointCount)
							{
								Polygon2D areaPolygon2d = null;
								// When every point is selected, the 2D polygon stays null and that
								// null is passed to ProcessByPolygon.
								if (terrainProps.PointCount != terrainSelection.SelectedPointCount)
									areaPolygon3d.QueryAsPolygon2D (out areaPolygon2d);
								m_TerrainOperator.ProcessByPolygon(TerrainModel, tdoTerrainElementType.tdoteTinSurface, areaPolygon2d, true, tdoIntersectingSelectionType.tdostNone);
							}
						}
					}
					else
					{
						ITerrainOpSetConstantZ constantZOp = m_TerrainOperator as ITerrainOpSetConstantZ;
						ITerrainAreaOpSurfaceFit surfFitOp = m_TerrainOperator as ITerrainAreaOpSurfaceFit;
						ITerrainSelection2 ts2 = TerrainModel as ITerrainSelection2;
						if (constantZOp != null || surfFitOp != null)
						{
							// A selection with several outer rings is split apart so the operator
							// runs once per ring rather than over the combined selection.
							if (ts2 != null && !ts2.GetPointSelectionPolygon().IsEmpty && ts2.GetPointSelectionPolygon().NumOutermostRings != 1)
							{
								ComplexPolygon2D selectionPolygon = ts2.GetPointSelectionPolygon();
								ComplexPolygon2D addPolygon = new ComplexPolygon2DClass();

								for (int j = 0; j < selectionPolygon.NumContours; j++)
								{
									Polygon2D poly2D;
									bool poly2DIsHole;
									selectionPolygon.QueryContour(j, out poly2D, out poly2DIsHole);
									// Copying stops at the first null contour, so later contours
									// are not included.
									if (poly2D == null)
										break;
									else
										addPolygon.AppendContour(poly2D, poly2DIsHole);
								}
								ArrayList outermostRings = this.SplitComplexPolygon(addPolygon);

								foreach (ComplexPolygon2D cp2d in outermostRings)
								{
									ts2.SelectByComplexPolygon(tdoTerrainElementType.tdoteTinSurface, cp2d, true, tdoIntersectingSelectionType.tdostNone);
									m_TerrainOperator.ProcessTerrain(TerrainModel);
								}
								// Reselects the whole copied polygon after the per-ring passes,
								// since each pass replaced the selection with a single ring.
								ts2.SelectByComplexPolygon(tdoTerrainElementType.tdoteTinSurface, addPolygon, true, tdoIntersectingSelectionType.tdostNone);
							}
							else
							{	//applies only to selected points i.e. all or none here.
								m_TerrainOperator.ProcessTerrain(TerrainModel);
							}
						}
						else	//apply to TIN as usual
						{
							// Operators of any other kind are applied to the whole model through
							// ProcessTerrain.
							m_TerrainOperator.ProcessTerrain(TerrainModel);
						}
					}
				}
				catch (System.Exception ex)
				{
					// Any failure is shown to the user instead of propagating, and the edit is
					// still closed in finally.
					MessageBox.Show("Failed to apply Terrain operator. \n\n" + ex.Message, cmdName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// Runs even after a failure, so every BeginEdit is paired with EndEdit.
					editableModel.EndEdit();
				}
			}
			if (ViewPlex != null)
				ViewPlex.UpdateDisplay();
		}

		public override string ToString()
		{
			return this.Caption;
		}

		#region ITerrainOperatorCmd Membe

		public bool AllowIfPyramid
		{
			get
			{
				return this.allow_on_pyramid;
			}
			set
			{
				// Setting the flag calls ConnectToTinEvents again when a model is already set.
				this.allow_on_pyramid = value;
				if (this.Model != null)
					this.ConnectToTinEvents(this.Model as SelviZa.TALMETRA.Interop.ITinEvents_Event);
			}
		}

		#endregion

		#region ITerrainOperatorCmd2 Member
		public bool Enabled
		{
			set
			{
				// Writes m_Enabled, the value the base Enabled getter returns.
				this.m_Enabled = value;
			}
		}
		#endregion

		/// <summary>
		/// Groups contours in order and closes a group at each outermost ring, so contours listed
		/// before a ring join it: [hole, ring A, ring B] gives [hole, ring A] and [ring B].
		/// Contours after the last outermost ring form a final group if it is not empty.
		/// </summary>
		private ArrayList SplitComplexPolygon(ComplexPolygon2D poly)
		{
			ArrayList outermostRings = new ArrayList();
			ComplexPolygon2D cp2d = new ComplexPolygon2DClass();
			for (int j = 0; j < poly.NumContours; j++)
			{
				Polygon2D poly2D;
				bool poly2DIsHole;
				poly.QueryContour(j, out poly2D, out poly2DIsHole);
				cp2d.AppendContour(poly2D, poly2DIsHole);
				if (poly.IsOutermostRing(j))
				{
					outermostRings.Add(cp2d);
					// A fresh object is needed because the previous one is now stored in the list.
					cp2d = new ComplexPolygon2DClass();
				}
			}
			if (!cp2d.IsEmpty)
				outermostRings.Add(cp2d);
			return outermostRings;
		}
	}
}
