/*
 * Lets the user select terrain elements either by clicking out a polygon or by dragging a
 * rectangle, and chooses between the two from the mouse gesture. An "Add" press records the press
 * point and then counts moves while the button is held. If the count reaches MBRTolerance, a
 * rectangle starts at the press point. If the button is released first, a polygon starts or gains
 * a vertex. The "Finish" and "Backup" commands close the polygon or step back one vertex. The GDO
 * creator objects draw the shape. The finish handlers copy the polygon or mbr vertices into a 2D
 * polygon, select with the Settings values, raise NewGeometry and reset the gesture state.
 */
using System;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;
using System.Drawing;
using System.Windows.Forms;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TEDialogs;

namespace SelviZa.TECmds
{
	[Guid("0998AC33-6D23-4063-8B25-F6A79B2E01EF")]
	[ComSourceInterfaces(typeof(IAreaSelectToolEvents))]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class AreaSelectTool : TEToolBase, ILGGMCommand, ILGGMTool, IAreaSelectTool, ITECmdUIUpdates
	{
		public AreaSelectTool():base()
		{
		}

		public delegate void NewGeometryHandler(IPolygon3D geom);
		public event NewGeometryHandler NewGeometry;

		/// <summary>
		/// These are the shapes the finish handlers read. Both are cleared whenever a new polygon
		/// or rectangle starts.
		/// </summary>
		private Polygon3D polygon = new SelviZa.TALMETRA.Interop.Polygon3DClass();
		private Polygon3D mbr = new SelviZa.TALMETRA.Interop.Polygon3DClass();

		//keep the point, moveCount, and mbr of the mousedown event
		private bool gotMouseDown = false;
		/// <summary>
		/// With the default of 4, a press followed by four held moves becomes a rectangle. A
		/// release after three moves adds a polygon vertex instead.
		/// </summary>
		private int moveTolerance = 4;  //number of move events before making the area rect visible
		private bool inMBRMode = false;
		private bool inPSMode = false;
		/// <summary>
		/// The rectangle's first corner comes from here rather than from the current cursor
		/// position, because the rectangle only starts once the tolerance is reached, several moves
		/// after the press.
		/// </summary>
		private SimpleXYZ md_pt;
		private int moveCount;

		/// <summary>
		/// Every start, move, finish and backup method casts these to IGDOEditor and calls through
		/// them, so both must be assigned before mouse events arrive.
		/// </summary>
		private SelviZa.TALMETRA.Interop.GDOPolygonCreate polygonCreator = null;
		private SelviZa.TALMETRA.Interop.GDORectangleCreate rectangleCreator = null;
		/// <summary>
		/// Supplies the element type, selection type and intersecting-selection type that both
		/// finish handlers pass to SelectByPolygon.
		/// </summary>
		private ISelectionSettings ss = null;

		//hilight color indicator
		private Color hilight = System.Drawing.Color.Orange;

		//delegate implementations for ITECmdUIUpdates
		private RadioButton gui = null;
		/// <summary>
		/// Stays -1 until set. Redraw applies the inactive index only when the tool is disabled.
		/// </summary>
		private int inactiveImgIndex = -1;
		private int activeImgIndex = -1;

		private bool feedbackNeedsRemoval = false;

		/// <summary>
		/// Copies the tool's Enabled and Checked state onto the radio button given through
		/// UIElement, so that button must be set first. A checked button gets the highlight colour,
		/// and any other state gets the control colour.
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

		//hilight color implementation for AreaSelect
		public Color HighlightColor 
		{
			get {return this.hilight;}
			set {this.hilight = value;}
		}

		public Object UIElement 
		{
			get {return this.gui;}
			// Any object that is not a RadioButton is stored as null.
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

		/// <summary>
		/// Changes only the base flag. The button shows the new state only on the next Redraw.
		/// </summary>
		public void SetChecked(bool val)
		{
			base.Checked = val;
		}

		private bool MD 
		{
			get {return this.gotMouseDown;}
			set {this.gotMouseDown = value;}
		}

		private bool MBRMode 
		{
			get {return this.inMBRMode;}
			set {this.inMBRMode = value;}
		}

		private bool PSMode 
		{
			get {return this.inPSMode;}
			set {this.inPSMode = value;}
		}

		private SimpleXYZ MDPoint 
		{
			get {return this.md_pt;}
			set {this.md_pt = value;}
		}

		public int MBRTolerance 
		{
			get {return this.moveTolerance;}
			set {this.moveTolerance = value;}
		}

		public ISelectionSettings Settings
		{
			get{return this.ss;}
			set{this.ss = value;}
		}

		public override void OnClick(string token)
		{
		}

		public override string Caption { get { return "Area Select Tool";} }
		public override string Name { get { return "AreaSelectTool";} }

		//Implement the On Mouse Down.
		public override void OnMouseDown(string tag, string cmd, double x, double y, double z,out bool done)
		{
			// The press only arms the gesture. Nothing is drawn until later moves or the release
			// decide between rectangle and polygon.
			if (cmd == "Add")
			{
				this.MD = true;
				this.MBRMode = false;
				this.MDPoint = new SimpleXYZ(x,y,z);
				this.moveCount = 0;
			}
			else if (cmd == "Finish")
			{
				this.PSFinish(x, y, z);
			}
			else if (cmd == "Backup")
			{
				this.PSBackup(x, y, z);
			}
			done = false;
		}

		//Implement the On Mouse Move.
		public override void OnMouseMove(double x, double y, double z, out bool done)
		{
			// Once rectangle mode has started, each held move drags the rectangle's opposite
			// corner.
			if (this.MD && this.MBRMode)
			{
				this.MBRMove(x, y, z);
			}
			else if (!this.PSMode && this.MD && this.moveCount < this.MBRTolerance)
			{     
				//we are at the very beginning, we need to wait for a couple of move events or a double click finish event before
				//knowing if we are in polygon or MBR mode
				this.moveCount ++;
				// The rectangle is anchored at the stored press point, not at the current
				// position.
				if (this.moveCount >= this.MBRTolerance)
				{
					//this is the threshold that we are in MBR mode.
					this.MBRStart(this.MDPoint.X,this.MDPoint.Y,this.MDPoint.Z);
				}
			}
			else if (this.PSMode)
			{
				this.PSMove(x,y,z);
			}
			done = false;
		}

		//Implement the On Mouse Up.
		public override void OnMouseUp(string tag, string cmd, double x, double y, double z, out bool done)
		{
			// The checks run in a fixed order: an active rectangle finishes first, then an open
			// polygon gains a point, and otherwise the release starts a new polygon.
			if (cmd == "Add")
			{
				this.MD = false;
				if (this.MBRMode)
				{
					this.MBRFinish(x, y, z);
				}
				else if (this.PSMode)
				{
					//add to the polygon
					this.PSAddPt(x, y, z);
				}
				else
				{
					//not in MBR mode -- we must be adding the first point to the polygon 
					this.PSStart(x, y, z);
				}
			}
			done = false;
		}

		public void DTMClosed()
		{
			this.EventsEnd();
		}

		/// <summary>
		/// Clears both shapes so that only the rectangle remains to be read, then presses the
		/// rectangle editor at the anchor.
		/// </summary>
		internal void MBRStart(double x, double y, double z)
		{
			this.polygon.Clear();
			this.mbr.Clear();
			IGDOEditor rectEdit = this.rectangleCreator as IGDOEditor;
			rectEdit.OnDeviceButtonDown("", rectEdit.AddPointString,x,y,z);
			this.PSMode = false;
			this.MBRMode = true;
			this.VPlex.UpdateDisplay();
		}

		/// <summary>
		/// Clears both shapes and places the polygon's first vertex at the release point.
		/// </summary>
		internal void PSStart(double x, double y, double z)
		{
			this.mbr.Clear();
			polygon.Clear();
			IGDOEditor polyEdit = this.polygonCreator as IGDOEditor;
			polyEdit.OnDeviceButtonDown("", polyEdit.AddPointString,x,y,z);
			this.PSMode = true;
			this.MBRMode = false;
			this.VPlex.UpdateDisplay();
		}

		internal void PSAddPt(double x, double y, double z)
		{
			IGDOEditor polyEdit = this.polygonCreator as IGDOEditor;
			polyEdit.OnDeviceButtonDown("", polyEdit.AddPointString,x,y,z);
			this.VPlex.UpdateDisplay();
		}

		internal void MBRMove(double x, double y, double z)
		{
			IGDOEditor rectEdit = rectangleCreator as IGDOEditor;
			rectEdit.OnDeviceMove("","",x,y,z);
		}

		internal void PSMove(double x, double y, double z)
		{
			IGDOEditor polyEdit = polygonCreator as IGDOEditor;
			polyEdit.OnDeviceMove("","",x,y,z);
		}

		/// <summary>
		/// The rectangle finishes on button-up, which is unlike the polygon: that one is closed by
		/// a "Finish" press.
		/// </summary>
		internal void MBRFinish(double x, double y, double z)
		{
			this.MBRMode = false;
			this.moveCount = 0;
			IGDOEditor rectEdit = this.rectangleCreator as IGDOEditor;
			rectEdit.OnDeviceButtonUp("", rectEdit.FinishString, x,y,z);
			this.VPlex.UpdateDisplay();
		}

		internal void PSFinish(double x, double y, double z)
		{
			IGDOEditor polyEdit = this.polygonCreator as IGDOEditor;
			polyEdit.OnDeviceButtonDown("", polyEdit.FinishString,x,y,z);
			this.VPlex.UpdateDisplay();
		}

		/// <summary>
		/// Sends the backup command to the polygon editor at the given position.
		/// </summary>
		internal void PSBackup(double x, double y, double z)
		{
			IGDOEditor polyEdit = this.polygonCreator as IGDOEditor;
			polyEdit.OnDeviceButtonDown("", polyEdit.BackupPointString,x,y,z);
			this.VPlex.UpdateDisplay();
		}

		#region IToolBackup implementation
		/// <summary>
		/// Erases both shapes but leaves the mode flags and move count unchanged.
		/// </summary>
		public override void Clear() 
		{
			this.mbr.Clear();
			this.polygon.Clear();
			this.VPlex.UpdateDisplay();
		}
		#endregion

		#region private methods
		/// <summary>
		/// Copies the polygon's 2D vertices into a Polygon2D and selects terrain elements with it.
		/// It returns before the event and the reset if the model has no selection support.
		/// </summary>
		private void PolyFinishedHandler(IGDOEditor editor)
		{
			//will be useful to have for consuming tools
			Polygon2D p = new Polygon2D();
			Point2DCollection pc = new Point2DCollection();
			this.polygon.QueryForCollection2D(pc);
			p.Clear();
			for (int i=0; i < pc.Count; i++)
			{
				p.Append(pc.Item(i));
			}

			ITerrainSelection ter = this.Model as ITerrainSelection;
			if (ter == null)
				return;
			ter.SelectByPolygon((tdoTerrainElementType)this.Settings.ElementType, p, true, (tdoTerrainSelectionType)this.Settings.SelectionType, (tdoIntersectingSelectionType)this.Settings.IntersectingSelectionType);

			// The event carries the 3D polygon, raised after the selection has been made.
			if (NewGeometry != null)
			{
				this.NewGeometry(this.polygon);
			}

			// All gesture state is reset, so the next "Add" press starts a fresh choice between
			// polygon and rectangle.
			this.PSMode = false;
			this.MD = false;
			this.MBRMode = false;
			this.moveCount = 0;
			VPlex.GetActiveViewPort().UpdateDisplay();
		}

		/// <summary>
		/// This follows the same flow as the polygon handler, using the rectangle geometry.
		/// </summary>
		private void MBRFinishedHandler(IGDOEditor editor)
		{
			//will be useful to have for consuming tools
			Polygon2D p = new Polygon2D();
			Point2DCollection pc = new Point2DCollection();
			this.mbr.QueryForCollection2D(pc);
			p.Clear();
			for (int i=0; i < pc.Count; i++)
			{
				p.Append(pc.Item(i));
			}

			ITerrainSelection ter = this.Model as ITerrainSelection;
			if (ter == null)
				return;
			ter.SelectByPolygon((tdoTerrainElementType)this.Settings.ElementType, p, true, (tdoTerrainSelectionType)this.Settings.SelectionType, (tdoIntersectingSelectionType)this.Settings.IntersectingSelectionType);

			if (NewGeometry != null)
			{
				this.NewGeometry(this.mbr);
			}

			this.PSMode = false;
			this.MD = false;
			this.MBRMode = false;
			this.moveCount = 0;
			VPlex.GetActiveViewPort().UpdateDisplay();
		}
		#endregion
	}
}
