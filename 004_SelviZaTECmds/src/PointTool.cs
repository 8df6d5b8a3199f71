using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TEDialogs;
using SelviZa.Utils;

namespace SelviZa.TECmds
{
	[Guid("FE699E88-A1D9-440d-8F54-A48BE6E87F76")]
	public partial class PointTool : TEToolBase, ILGGMCommand, ILGGMTool, IPointTool, IPointTool2, ITECmdUIUpdates
	{
		private ISelectionSettings selectionSettings = null;
		private IEditSettings editSettings = null;
		/// <summary>
		/// Reset on every grab of an existing point on gridded data, added to the active point
		/// before the drag and removed again on mouse up.
		/// </summary>
		ZMotionConstraint m_ZMotionConstraint = new ZMotionConstraint();
		/// <summary>
		/// True only while an existing point is being dragged; set on mouse down when the click
		/// lands within tolerance of a non-edge point, cleared on mouse up.
		/// </summary>
		private bool captured = false;
		/// <summary>
		/// Position last handed to MovePoint. Each later move looks up the point here, because the
		/// model's point moves with the drag and the click position is no longer its key.
		/// </summary>
		private double lastPointx = 0.0;
		private double lastPointy = 0.0;
		private double lastPointz = 0.0;

		//hilight color indicator
		private Color hilight = System.Drawing.Color.Orange;

		//delegate implementations for ITECmdUIUpdates
		private RadioButton gui = null;
		/// <summary>
		/// -1 means no image index has been assigned; Redraw writes this value into the button when
		/// the tool is disabled.
		/// </summary>
		private int inactiveImgIndex = -1;
		private int activeImgIndex = -1;

		//dataset
		private ITerrainDataset dataset = null;

		/// <summary>
		/// Syncs the bound radio button with Enabled and Checked. It reads gui without a null
		/// check, so UIElement must be given a RadioButton before any call.
		/// </summary>
		public void Redraw()
		{
			//implementation of delegate -- assign to this delegate in context menu gui
			if (!this.Enabled)
			{
				gui.Enabled = false;
				gui.Checked = false;
				gui.ImageIndex = this.inactiveImgIndex;
				gui.BackColor = SystemColors.Control;
			}
			else
			{
				gui.Enabled = true;
				gui.Checked = base.Checked;
				if (gui.Checked)
				{
					gui.BackColor = this.hilight;
				}
				else
				{
					gui.BackColor = SystemColors.Control;
				}
			}
		}

		//hilight color implementation for PointTool
		public Color HighlightColor 
		{
			get {return this.hilight;}
			set {this.hilight = value;}
		}

		public Object UIElement 
		{
			get {return this.gui;}
			// Anything that is not a RadioButton leaves gui null, and Redraw then throws.
			set {this.gui = value as System.Windows.Forms.RadioButton;}
		}

		public int ActiveImgIndex 
		{
			get {return this.activeImgIndex;}
			set {this.activeImgIndex = value;}
		}

		public int InactiveImgIndex 
		{
			get {return this.inactiveImgIndex;}
			set {this.inactiveImgIndex = value;}
		}

		public void SetChecked(bool val)
		{
			base.Checked = val;
		}

		public ISelectionSettings SelectionSettings
		{
			get { return this.selectionSettings;}
			set { this.selectionSettings = value;}
		}

		public IEditSettings EditSettings
		{
			get { return this.editSettings;}
			set { this.editSettings = value;}
		}

		bool Captured
		{
			get { return this.captured;}
			set { this.captured = value;}
		}

		//implementation of dataset
		public ITerrainDataset Dataset
		{
			get {return this.dataset;}
			set 
			{
				this.dataset = null;
				this.dataset = value;
			}
		}

		/// <summary>
		/// False when no dataset is set or the dataset does not expose ITerrainFormat, so the
		/// Z-only constraint applies only to datasets known to be gridded.
		/// </summary>
		internal bool IsGridded
		{
			get 
			{
				ITerrainFormat formatObj = dataset as ITerrainFormat;
				if (formatObj != null)
					return formatObj.IsGridded;
				else 
					return false;
			}
		}

		public override void OnClick(string token)
		{
		}

		public override string Caption { get { return "Point Tool";} }
		public override string Name { get { return "PointTool";} }

		//Implement the On Mouse Down.
		public override void OnMouseDown(string tag, string cmd, double x, double y, double z, out bool done)
		{
			// When StartTool refuses, done is true and no add or move takes place.
			if (!this.StartTool())
			{
				done = true;
				return;
			}

			if (cmd == "Add")
			{
				// Returning with done false leaves the event to the tools further down the chain.
				if((Model == null) || (this.selectionSettings == null) || (this.editSettings == null))
				{
					done = false;
					return;
				}

				Captured = false;
				double ax = 0;
				double ay = 0;
				double az = 0;
				bool EdgePt = false;
				// EdgePt comes back true when the nearest point is on the model edge. Edge points
				// are never grabbed for a drag.
				this.Model.QueryNearestPointXYZ(x, y, z, out ax, out ay, out az, out EdgePt);

				Point3DClass clickPoint = new Point3DClass();
				Point3DClass nearPoint = new Point3DClass();
				clickPoint.SetXYZ(x,y,z);
				nearPoint.SetXYZ(ax,ay,az);
				double distBw = 0;
				clickPoint.Distance2DTo(nearPoint, out distBw);

				ITerrainEdit te = this.Model as ITerrainEdit;
				if (te == null)
				{
					done = false;
					return;
				}

				// Distance is 2D only, so the z of the pick ray plays no part. With tolerance 5, a
				// click 6 units away adds a new point, and a click 4 units away grabs the existing
				// one.
				if (distBw > selectionSettings.Tolerance) 
				{
					//we are too far away from the nearest exisiting point to do a move, so
					//create a new point and return with done being set to false so that the
					//manip tool will then be fired to do the move.
					TerrainPoint tp2 = new TerrainPoint();
					tp2.featureCode = editSettings.FeatureCodeNewPts;
					tp2.SetXYZ(x,y,z);
					// New and dragged points are both marked as measured.
					tp2.FigureOfMerit = SelviZa.TALMETRA.Interop.tdoFigureOfMeritType.tdoFOMMeasured;
					te.AddPoint(tp2);
				}
				else if(EdgePt) 
				{
					// Edge points within tolerance are neither moved nor added.
					done = false;
					return;
				}
				else
				{
					//Enable point motion constraint
					if(IsGridded)
					{
						// Reset must happen before the constraint is attached so the first
						// adjustXYZ call records this drag's XY, not the one from the previous
						// drag.
						m_ZMotionConstraint.Reset();
						((IPointMgr)this.VPlex.GetActivePoint()).addMotionConstraint(m_ZMotionConstraint);
					}

					this.Captured = true;
					//we are moving a point.
					((IPointMgr)this.VPlex.GetActivePoint()).SetPoint(ax,ay,az);
					// Moving the point onto itself with the first flag true starts the move in the
					// model; later moves in the same drag pass false.
					te.MovePoint(ax,ay,az,ax,ay,az,true, false);
					this.lastPointx = ax;
					this.lastPointy = ay;
					this.lastPointz = az;
				}

				this.VPlex.GetActiveViewPort().UpdateDisplay();
			}
			done = false;
		}

		public override void OnMouseMove(double x, double y, double z, out bool done)
		{
			if (this.Captured)
			{
				//see if last point is the same as the current point
				//if it is, then we do nothing - but still want to consume it.
				if ((lastPointx == x) && (lastPointy == y) && (lastPointz == z))
				{
					done = false;
					return;
				}

				ITerrainEdit te = this.Model as ITerrainEdit;
				if (te == null)
				{
					done = false;
					return;
				}

				double nx = 0.0;
				double ny = 0.0;
				double nz = 0.0;
				bool EdgePt = false;
				// Looks up the live point at the last known position so MovePoint gets the model's
				// coordinates for it.
				this.Model.QueryNearestPointXYZ(lastPointx,lastPointy,lastPointz, out nx, out ny, out nz, out EdgePt);
				if (EdgePt == true) 
				{
					done = false;
					return;
				}

				// Both trailing flags are false during the drag. Mouse up repeats the move with
				// the last flag true inside an edit.
				te.MovePoint(nx,ny,nz,x,y,z,false, false);
				this.lastPointx = x;
				this.lastPointy = y;
				this.lastPointz = z;
				this.VPlex.GetActiveViewPort().UpdateDisplay();
			}
			done = false;
		}

		//Implement the On Mouse Up.
		public override void OnMouseUp(string tag, string cmd, double x, double y, double z, out bool done)
		{
			//Disable point motion constraint
			if(IsGridded)
			{
				((IPointMgr)this.VPlex.GetActivePoint()).RemoveMotionConstraint(m_ZMotionConstraint);
			}

			// The constraint is removed before FinishTool is checked, so an early return still
			// never leaves it attached.
			if (!this.FinishTool())
			{
				done = true;
				return;
			}

			if ((cmd == "Add") && (this.Captured))
			{
				this.Captured = false;
				ITerrainEdit te = this.Model as ITerrainEdit;
				if (te == null)
				{
					done = false;
					return;
				}

				//calculate delta from the last point, using the point data we have, not x, y, z
				//this is becuase we are snapping with a bias, so xyz may be different then
				//what the color patch is actually holding for the last point.
				double ox = 0;
				double oy = 0;
				double oz = 0;
				bool EdgePt = false;
				TerrainPoint tp = new TerrainPoint();
				Model.QueryNearestPoint(lastPointx, lastPointy, lastPointz, tp, out EdgePt);
				tp.QueryXYZ(out ox, out oy, out oz);
				if (EdgePt) 
				{
					done = false;
					return;
				}

				IEdit iEdit = this.Model as IEdit;
				if (iEdit != null)
				{
					// BeginEdit and EndEdit bracket the final move and the property update. If the
					// model is not IEdit, both run without a bracket.
					iEdit.BeginEdit("Movepoint");
				}

				te.MovePoint(ox, oy, oz,x, y, z, false, true);

				ITerrainEdit te2 = this.Model as ITerrainEdit;
				if (te2 != null)
				{
					tp.SetXYZ(x,y,z);
					tp.FigureOfMerit = SelviZa.TALMETRA.Interop.tdoFigureOfMeritType.tdoFOMMeasured;
					// The final position is stored again with a measured figure of merit, matching
					// points added by a click.
					te2.UpdatePointProps(x, y, z, tp);
				}

				if (iEdit != null)
				{
					iEdit.EndEdit();
				}

				this.VPlex.GetActiveViewPort().UpdateDisplay();
			}
			done = false;
		}

		//to set tool as current tool - basically aassign it as a mouse listener
		public override void EventsStart(string token)
		{
			base.Checked = true;
			this.Redraw();
			// Every activation asks the view to switch toggle mode.
			this.VPlex.CommandManager.DoCommand("Viewplex","SwitchToggleModeCmd");
		}

		public override void EventsEnd()
		{
			base.Checked = false;
			this.Redraw();
		}

		private void DataAddedHandler(bool fullres)
		{
			// Enabled follows the flag from the data-added event, which is not full resolution
			// until fullres is true.
			m_Enabled = fullres;
			this.Redraw();
		}

		//event code----------------------------------------------------------------------------
		//connect and disconnect the point tool
		public override ITerrainModel Model
		{
			get {return base.Model;}
			set 
			{
				// The new model is connected before the old one is disconnected. Setting the same
				// model again connects it and then disconnects it.
				if (value != null)
					ConnectToTinEvents(value as ITinEvents_Event);
				if (base.Model != null)
					DisconnectFromTinEvents(base.Model as ITinEvents_Event);
				base.Model = value;
			}
		}
		//----------------------------------------------------------------------------
	}

	//-----------------------------------------------------------------
	//	Name:			ZMotionConstraint
	//	Type:			Class
	//	Description:	modifies motion of input xy so that it moves only parrallel to the grid
	//-----------------------------------------------------------------
	internal class ZMotionConstraint : IPointMotionConstraint
	{
		public ZMotionConstraint()
		{
		}

		#region TALMETRA.Interop.IPointMotionConstraint Implementation

		/// <summary>
		/// When suspend is true, input passes through unchanged.
		/// </summary>
		private bool m_bSuspend;
		private bool m_Initialized = false;
		private double m_InitX = 0.0;
		private double m_InitY = 0.0;

		//Call this function when the tool detects the mousedown (so we know a point is
		//being dragged and we need to start applying our constraints).
		public void Reset()
		{
			m_Initialized = false;
		}

		/// <summary>
		/// The first call after Reset pins XY. Every later call returns that XY with the incoming
		/// Z. For example, a start at (10,20,5) and input (13,22,7) give (10,20,7). bChanged is
		/// always true.
		/// </summary>
		public void adjustXYZ(double xIn, double yIn, double zIn,
			out double xOut, out double yOut, out double zOut,
			out bool bChanged)
		{
			//On first move only, record the inital XY of the point
			if (m_Initialized == false)
			{
				m_InitX = xIn;
				m_InitY = yIn;
				m_Initialized = true;
			}

			//If interactively disabled, pass-through the input
			if (suspend)
			{
				//Pass-through the input
				xOut = xIn;
				yOut = yIn;
				zOut = zIn;
			}
			else
			{
				xOut = m_InitX;
				yOut = m_InitY;
				zOut = zIn;
			}

			bChanged = true;
		}

		public bool suspend { get { return m_bSuspend; } set { m_bSuspend = value; } }

		#endregion
	}
}
