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
	[Guid("AF68865F-8DFB-4535-96A5-467A66D07233")]
	public class DeleteTool : TEToolBase, ILGGMCommand, ILGGMTool, IDeleteTool, ITECmdUIUpdates
	{
		private ITerrainDataset dataset = null;
		private ISelectionSettings settings = null;

		//hilight color indicator
		private Color hilight = System.Drawing.Color.Orange;

		//delegate implementations for ITECmdUIUpdates
		private RadioButton gui = null;
		private int inactiveImgIndex = -1;
		private int activeImgIndex = -1;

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

		//hilight color implementation for DeleteTool
		public Color HighlightColor 
		{
			get {return this.hilight;}
			set {this.hilight = value;}
		}

		public Object UIElement 
		{
			get {return this.gui;}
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

		//dataset
		public ITerrainDataset Dataset
		{
			get {return this.dataset;}
			set 
			{
				this.dataset = null;
				this.dataset = value;
			}
		}

		//selection settings for tolerance
		public ISelectionSettings Settings
		{
			get {return this.settings;}
			set {this.settings = value;}
		}

		public override void OnClick(string token) 
		{
		}

		public override string Caption { get { return "Delete Tool";} }
		public override string Name { get { return "DeleteTool";} }

		//selection tool will be disabled if the loaded dataset is gridded
		public override bool Enabled
		{
			get
			{
				ITerrainFormat formatObj = dataset as ITerrainFormat;
				bool enabled = true;
				if (formatObj != null)
				{
					enabled = !formatObj.IsGridded;
				}
				return enabled;
			}
		}

		//Implement the On Mouse Down.
		public override void OnMouseDown(string tag, string cmd, double x, double y, double z, out bool done)
		{
			if (cmd == "Add")
			{
				double ax = 0;
				double ay = 0;
				double az = 0;
				bool EdgePt = false;
				// EdgePt from this query is overwritten below, so here only the nearest point's
				// XYZ is used.
				Model.QueryNearestPointXYZ(x, y, z, out ax, out ay, out az, out EdgePt);

				//look for nearest breakline to the ray (project to z to find) inside of selection tolerance
				TerrainBreakline nearestBrk = new TerrainBreakline();

				ViewPlexLib.IViewPort iViewport = VPlex.GetActiveViewPort();
				double left = 0;
				double top = 0;
				double right = 0;
				double bottom = 0;
				// The breakline search is limited to what is visible in the active viewport.
				// Screen top and bottom map to YMax and YMin.
				iViewport.GetVisibleExtent(ref left, ref top, ref right, ref bottom);
				Mbr2D queryArea = new Mbr2D();
				queryArea.XMin = (double)left;
				queryArea.YMin = (double)bottom;
				queryArea.XMax = (double)right;
				queryArea.YMax = (double)top;

				try
				{
					// A failed query leaves nearestBrk empty, and the code falls through to the
					// point-only choice.
					this.Model.QueryNearestBreakline(x, y, z, nearestBrk, queryArea);
				}
				catch
				{
					//catch an exception here - dont just crash the application
				}

				double BreaklineDist = 0.0;
				// Twice the tolerance means no breakline was found. This value can never pass the
				// tolerance test, so the nearest point decides.
				BreaklineDist = Settings.Tolerance + Settings.Tolerance;
				//computed distance to nearest line if it is within our tolerance, if not, set it to 2x tol to rake sure the nearest point is used.
				if (nearestBrk.Count > 0) 
				{
					//now we need the xyz version - find the nearest point on the line to the ray -- this is the minimum distance of the pick ray pt to the line segments
					BreaklineDist = BreaklineUtils.FindMinimumDistance(x, y, z, nearestBrk);
				}

				//rule out points outside tolerance
				double ptol = Settings.Tolerance;

				//compare distance to the nearest breakline to distance to the nearest point - select the point from the one with shortest distance
				IPoint3D pnt1 = new Point3DClass();
				IPoint3D pnt2 = new Point3DClass();
				pnt1.SetXYZ(x,y,z);
				pnt2.SetXYZ(ax,ay,az);
				double distBtw = 0.0;
				pnt1.Distance2DTo(pnt2, out distBtw);

				double mindist = distBtw;
				EdgePt = false;
				// Ties go to the breakline, and EdgePt is reused here to mean that a breakline was
				// picked.
				if (mindist >= BreaklineDist) 
				{
					mindist = BreaklineDist;
					EdgePt = true;
				}

				// Nothing is deleted when both candidates lie outside tolerance. With tolerance 5,
				// a point at 3 and a line at 4 delete the point.
				if(mindist <= ptol)
				{
					if(!EdgePt)
					{
						//point closest - dlete point
						DeletePoint(ax, ay, az);
					}
					else if (EdgePt == true)
					{
						//breakline closest - delete breakline
						DeleteLine(x, y, z);
					}
					this.VPlex.GetActiveViewPort().UpdateDisplay();
				}
			}
			done = false;
		}

		//delete a breakline
		private void DeleteLine(double nx, double ny, double nz)
		{
			ITerrainEdit te = this.Model as ITerrainEdit;
			if (te == null)
			{
				return;
			}
			te.DeleteBreakline(nx, ny, nz, true);

			this.VPlex.GetActiveViewPort().UpdateDisplay();
		}

		//delete a point
		private void DeletePoint(double nx, double ny, double nz)
		{
			ITerrainEdit te = this.Model as ITerrainEdit;
			if (te == null)
			{
				return;
			}
			TerrainPoint tp = new TerrainPoint();
			te.DeletePoint(nx, ny, nz, tp);

			this.VPlex.GetActiveViewPort().UpdateDisplay();
		}

		//Implement the On Mouse Move.
		public override void OnMouseMove(double x, double y, double z, out bool done)
		{
			done = false;
		}

		//Implement the On Mouse Up.
		public override void OnMouseUp(string tag, string cmd, double x, double y, double z, out bool done)
		{
			done = false;
		}

		//to set tool as current tool - basically aassign it as a mouse listener
		public override void EventsStart(string token)
		{
			base.Checked = true;
			this.Redraw();
			this.VPlex.CommandManager.DoCommand("Viewplex","SwitchToggleModeCmd");
		}

		public override void EventsEnd()
		{
			base.Checked = false;
			this.Redraw();
		}
	}
}
