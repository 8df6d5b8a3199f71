/*
 * Turns mouse input into new or reshaped breaklines on a terrain model or, on a gridded dataset,
 * into lines for geomorphic editing. The first Add click picks the mode. A click within selection
 * tolerance of the nearest visible breakline starts an edit seeded from that line; otherwise a new
 * line starts. Clicks and moves go to a polyline or polygon creator or editor, chosen by the
 * closed-breakline flag. The finish handlers turn the collected geometry into a model breakline or
 * geomorphic edit and then clear it. Edit settings, selection settings and VPlex are dereferenced
 * directly, so they must be assigned before mouse input arrives.
 */
namespace SelviZa.TECmds
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Drawing;

	using SelviZa.TALMETRA.Interop;
	using SelviZa.TEDialogs;
	using SelviZa.LansaVel;
	using SelviZa.Utils;

	[Guid("32F5DCA4-F9F0-472b-9620-BE6630CE1A12")]
	public partial class BreaklineTool : TEToolBase, ILGGMTool, IBreaklineTool, ITECmdUIUpdates
	{
		/// <summary>
		/// This setting makes a newly started line closed (a polygon) instead of open. It also
		/// raises the minimum point count in AddGeomorphic from 2 to 3.
		/// </summary>
		public virtual bool AddAsClosedBreaklines()
		{
			return editSettings.AddAsClosedBreaklines;
		}
		/// <summary>
		/// Selection settings supply the grab tolerance and the distance limit used by
		/// WithinTolerance. Edit settings supply feature code, shape, densify, delete buffer,
		/// stream and geomorphic values.
		/// </summary>
		private TerrainEditorSettings.Interop.ISelectionSettings  selSettings = null;
		private TerrainEditorSettings.Interop.IEditSettings       editSettings = null;
		private ITerrainDataset dataset = null;
		public TerrainEditorSettings.Interop.ISelectionSettings  SelectionSettings
		{
			get {return selSettings;}
			set {selSettings = value;}
		}

		public TerrainEditorSettings.Interop.IEditSettings EditSettings
		{
			get {return editSettings;}
			set {editSettings = value;}
		}

		/// <summary>
		/// Only IsGridded reads the dataset, which decides between breakline and geomorphic
		/// behaviour and the caption.
		/// </summary>
		public ITerrainDataset Dataset
		{
			get {return dataset;}
			set 
			{
				dataset = null;
				dataset = value;
			}
		}

		/// <summary>
		/// OnMouseDown tests in_create before in_edit. With neither flag set, the next Add click
		/// chooses a mode.
		/// </summary>
		private bool in_edit = false;
		private bool in_create = false;
		/// <summary>
		/// Overwritten with the model ID of the line added in StartCreate.
		/// </summary>
		private int current_id = 999;
		/// <summary>
		/// The two most recent vertices added while creating; AddAsStreamVertex measures distance
		/// and turning angle from them.
		/// </summary>
		ManagedXYZPoint last_point;
		ManagedXYZPoint second_last_point;
		/// <summary>
		/// Click point that started an edit. EditFinishHandler deletes the breakline found at this
		/// point before adding the edited copy.
		/// </summary>
		ManagedXYZPoint seed;
		/// <summary>
		/// True once the current line has two vertices, so a previous segment direction exists for
		/// the stream angle test.
		/// </summary>
		bool found_previous_2pts = false;

		/// <summary>
		/// Only one of each pair is in use at a time. Creator and Editor return the polygon object
		/// when isClosedBreakline is set, else the polyline one.
		/// </summary>
		internal TALMETRA.Interop.GDOPolylineCreate lineCreator = null;
		internal TALMETRA.Interop.GDOPolygonCreate polygonCreator = null;
		internal TALMETRA.Interop.GDOPolylineEdit lineEditor = null;
		internal TALMETRA.Interop.GDOPolygonEdit polygonEditor = null;
		internal SelviZa.TALMETRA.Interop.Polyline3D polylineGeom = null;
		internal SelviZa.TALMETRA.Interop.Polygon3D polygonGeom = null;
		internal SelviZa.TALMETRA.Interop.Polyline3D editPolylineGeom = null;
		internal SelviZa.TALMETRA.Interop.Polygon3D editPolygonGeom = null;
		/// <summary>
		/// Chosen at the first Add click and read by Geometry, EditingGeometry, Creator and Editor.
		/// It must be set before any of these are used for a new line.
		/// </summary>
		bool isClosedBreakline = false;
		bool geometryFeedbackStarted = false;
		/// <summary>
		/// Holds the vertices of the line being created. On first read, both a polyline and a
		/// polygon container are created, and the flag picks which one is returned. The setter's
		/// 'as' cast stores null for a value of the other type, and the next read replaces it with
		/// an empty container.
		/// </summary>
		internal TALMETRA.Interop.IPoint3DCollection Geometry
		{
			get 
			{
				if (polylineGeom == null) 
					polylineGeom = new SelviZa.TALMETRA.Interop.Polyline3DClass();
				if (polygonGeom == null)
					polygonGeom = new SelviZa.TALMETRA.Interop.Polygon3DClass();
				if (isClosedBreakline)
					return polygonGeom;

				return polylineGeom;
			}
			set 
			{
				if (isClosedBreakline)
					polygonGeom = value as SelviZa.TALMETRA.Interop.Polygon3D;
				else
					polylineGeom = value as SelviZa.TALMETRA.Interop.Polyline3D;
			}
		}

		/// <summary>
		/// Same scheme for the vertices of the line being edited, which StartEdit fills from the
		/// nearest breakline.
		/// </summary>
		internal TALMETRA.Interop.IPoint3DCollection EditingGeometry
		{
			get 
			{ 
				if (editPolylineGeom == null) 
					editPolylineGeom = new SelviZa.TALMETRA.Interop.Polyline3DClass();
				if (editPolygonGeom == null)
					editPolygonGeom = new SelviZa.TALMETRA.Interop.Polygon3DClass();
				if (this.isClosedBreakline)
					return editPolygonGeom;
				return editPolylineGeom;
			}
			set 
			{
				if (isClosedBreakline)
					editPolygonGeom = value as SelviZa.TALMETRA.Interop.Polygon3D;
				else
					editPolylineGeom = value as SelviZa.TALMETRA.Interop.Polyline3D;
			}
		}
		internal ManagedXYZPoint Previous
		{
			get {return last_point;}
			set {last_point = value;}
		}

		internal ManagedXYZPoint Second_Previous
		{
			get {return second_last_point;}
			set {second_last_point = value;}
		}

		internal int Id
		{
			get {return current_id;}
			set {current_id = value;}
		}

		internal bool InEdit
		{
			get { return in_edit; }
			set { in_edit = value; }
		}

		internal bool InCreate
		{
			get { return in_create; }
			set { in_create = value; }
		}
	
		/// <summary>
		/// False when no dataset is set or it does not implement ITerrainFormat. True switches
		/// finishing to geomorphic editing, makes WithinTolerance refuse edits and changes the
		/// caption.
		/// </summary>
		internal bool IsGridded
		{
			get 
			{
				TALMETRA.Interop.ITerrainFormat c = this.dataset as TALMETRA.Interop.ITerrainFormat;
				return (c != null && c.IsGridded);
			}
		}

		/// <summary>
		/// Null when the matching creator field has not been assigned.
		/// </summary>
		internal TALMETRA.Interop.IGDOEditor Creator
		{
			get 
			{
				if (this.isClosedBreakline)
					return this.polygonCreator as TALMETRA.Interop.IGDOEditor;
				else 
					return this.lineCreator as TALMETRA.Interop.IGDOEditor; 
			}
		}
		internal TALMETRA.Interop.IGDOEditor Editor
		{
			get
			{
				if (this.isClosedBreakline)
					return this.polygonEditor as TALMETRA.Interop.IGDOEditor;
				else 
					return this.lineEditor as TALMETRA.Interop.IGDOEditor; 
			}
		}

		Color hilight;
		RadioButton gui = null;

		int inactiveImgIndex = 0;
		int activeImgIndex   = 0;

		/// <summary>
		/// When disabled, the button is greyed, unchecked and shows the inactive image. When
		/// enabled, it mirrors Checked and gets the highlight colour only while checked.
		/// </summary>
		public void Redraw()
		{
			if (!Enabled)
			{
				this.gui.Enabled = false;
				this.gui.Checked = false;
				this.gui.ImageIndex = inactiveImgIndex;
				this.gui.BackColor = System.Drawing.SystemColors.Control;
				return;
			}

			this.gui.Enabled = true;

			this.gui.Checked = Checked;
			if (this.gui.Checked) 
				this.gui.BackColor = hilight;
			else
				this.gui.BackColor = System.Drawing.SystemColors.Control;
		}

		public System.Drawing.Color HighlightColor
		{ 
			get {return hilight;}
			set {hilight = value;}
		}

		#region 2008_07_18: Assignment of the UIElement property made type safe
		/// <summary>
		/// A value that is not a RadioButton is stored as null, and Redraw needs a non-null button.
		/// </summary>
		public object UIElement
		{ 
			get {return gui;}
			set {gui = value as RadioButton;}
		}
		#endregion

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
		/// Ends the tool the same way deactivation does.
		/// </summary>
		public void DTMClosed() 
		{
			this.EventsEnd();
		}

		public void SetChecked(bool val)
		{
			this.Checked = val;
		}

		/// <summary>
		/// Only acts while editing an existing line. During creation, the Backup command removes
		/// points instead.
		/// </summary>
		public void Undo()
		{
			if (InEdit) 
				(this.Editor as TALMETRA.Interop.IGDOEditUndo).Undo();
			return;

		}

		public void Redo()
		{
			if (InEdit) 
				(this.Editor as TALMETRA.Interop.IGDOEditUndo).Redo(); 
			return;

		}

		public override void OnClick(string token) {return;}

		public override string Caption
		{
			get {
				if (IsGridded) 
					return "Geomorphic Tool";
				else 
					return "Breakline Tool";
			}
		}

		public override string Name                                { get {return "BreaklineTool";} }

		/// <summary>
		/// Starts in neither mode, so the next Add click decides between editing and creating.
		/// </summary>
		public override void EventsStart(string token)
		{
			this.InEdit = false;
			this.Checked = true;
			this.Redraw();
			this.VPlex.CommandManager.DoCommand("Viewplex", "SwitchToggleModeCmd");
		}

		/// <summary>
		/// Clears only the containers selected by the current closed flag.
		/// </summary>
		public override void Clear()
		{
			this.Geometry.Clear();
			this.EditingGeometry.Clear();
			VPlex.UpdateDisplay();
		}

		/// <summary>
		/// Resetting found_previous_2pts keeps the stream angle test from using vertices of an
		/// abandoned line.
		/// </summary>
		public override void EventsEnd()
		{
			this.Checked = false;
			this.InCreate = false;
			this.InEdit = false;
			this.found_previous_2pts = false;
			this.Redraw();
			StopGeometryFeedBack();
		}
		
		/// <summary>
		/// Finishes a new line. With no ITerrainEdit model it returns and leaves the geometry in
		/// place. On a gridded dataset the points become a geomorphic edit; otherwise a breakline
		/// is built from the current feature code, shape and closed flag.
		/// </summary>
		private void CreateFinishHandler(TALMETRA.Interop.IGDOEditor editor)
		{
			TALMETRA.Interop.ITerrainEdit c = this.Model as TALMETRA.Interop.ITerrainEdit;
			if (c == null) return;

			if ( this.IsGridded)
			{
				this.AddGeomorphic(Geometry);
			}
			else
			{
				TALMETRA.Interop.TerrainBreakline line = new SelviZa.TALMETRA.Interop.TerrainBreaklineClass();
				line.featureCode = this.editSettings.FeatureCodeNewBkLines;
				// Only HARD_BL and SOFT_BL set hardness; any other shape leaves the new
				// breakline's default.
				switch ((TerrainEditorSettings.Interop.SHAPE)editSettings.SHAPE)
				{
					case TerrainEditorSettings.Interop.SHAPE.HARD_BL:
						line.hardness = TALMETRA.Interop.tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessTypeHard;
						break;
					case TerrainEditorSettings.Interop.SHAPE.SOFT_BL:
						line.hardness = TALMETRA.Interop.tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessTypeSoft;
						break;
				}
				line.IsClosed = this.isClosedBreakline;
				line.AppendCollection(Geometry);
				AddBreakline(line);
			}
			// Clearing both containers readies the tool for the next line.
			Geometry.Clear();
			EditingGeometry.Clear();
			StopGeometryFeedBack();
		}

		/// <summary>
		/// Replaces the edited breakline. The line nearest the seed point is deleted, and a new one
		/// is added with the attributes captured in StartEdit and the edited vertices. Both steps
		/// run between BeginEdit and EndEdit.
		/// </summary>
		private void EditFinishHandler(TALMETRA.Interop.IGDOEditor editor)
		{
			TALMETRA.Interop.ITerrainEdit c = this.Model as TALMETRA.Interop.ITerrainEdit;
			if (c == null) return;

			TALMETRA.Interop.IEdit editable = this.Model as TALMETRA.Interop.IEdit;
			editable.BeginEdit("Edit Breakline");

			c.DeleteBreakline(seed.X, seed.Y, seed.Z, true);
			TALMETRA.Interop.TerrainBreakline line = new TALMETRA.Interop.TerrainBreaklineClass();
			line.featureCode = this.seedBreaklineFeatureCode;
			line.FigureOfMerit = this.seedBreaklineFigureMerit;
			line.hardness = this.seedBreaklineHardness;
			// A HARD_BL or SOFT_BL shape setting overrides the seed's hardness; other shapes keep
			// it.
			switch ((TerrainEditorSettings.Interop.SHAPE)editSettings.SHAPE)
			{
				case TerrainEditorSettings.Interop.SHAPE.HARD_BL:
					line.hardness = TALMETRA.Interop.tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessTypeHard;
					break;
				case TerrainEditorSettings.Interop.SHAPE.SOFT_BL:
					line.hardness = TALMETRA.Interop.tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessTypeSoft;
					break;
			}

			line.IsClosed = this.seedBreaklineClosed;
			line.IsHole = this.seedBreaklineIsHole;
			line.IsBoundary = this.seedBreaklineIsBdry;
			line.AppendCollection(EditingGeometry);

			AddBreakline(line);
			editable.EndEdit();
			EditingGeometry.Clear();
			Geometry.Clear();
			StopGeometryFeedBack();
		}

		internal void AppendSegment(double x, double y, double z)
		{
		}
		internal void EditAt(double x, double y, double z)
		{
		}

		/// <summary>
		/// Decides at the first Add click whether to edit. It finds the nearest breakline inside
		/// the visible view extent and returns true when its minimum distance is within the
		/// selection tolerance. For example, with tolerance 2.0, distance 1.5 gives true and 2.5
		/// gives false. Gridded datasets, failed queries and empty results return false, which
		/// leads to creating a new line.
		/// </summary>
		internal bool WithinTolerance(double tx, double ty, double tz, out bool isClosedBl)
		{
			isClosedBl = false;
			if (this.IsGridded) return false;
			TALMETRA.Interop.ITerrainModel tm = this.Model;
			TALMETRA.Interop.TerrainBreakline line = new SelviZa.TALMETRA.Interop.TerrainBreaklineClass();
			double XLL, XUR, YLL, YUR;

			try 
			{
				XLL = 0.0; 
				XUR = 0.0; 
				YLL = 0.0; 
				YUR = 0.0; 
				ViewPlexLib.IViewPort viewPort = this.VPlex.GetActiveViewPort();
				// The extent is filled in the order XLL, YUR, XUR, YLL and then copied into the
				// minimum and maximum fields.
				viewPort.GetVisibleExtent(ref XLL, ref YUR, ref XUR, ref YLL);
				TALMETRA.Interop.Mbr2D visibleExtent = new SelviZa.TALMETRA.Interop.Mbr2DClass();
				visibleExtent.XMin = XLL;
				visibleExtent.YMin = YLL;
				visibleExtent.XMax = XUR;
				visibleExtent.YMax = YUR;

				tm.QueryNearestBreakline(tx, ty, tz, line, visibleExtent);
				// Set even when the line proves too far away; the caller only uses it on a true
				// result.
				isClosedBl = line.IsClosed;
			}
			catch (COMException ex)
			{
				ex.ToString();
				return false;
			}
			catch
			{
				MessageBox.Show("Caught unknown exception when trying to find nearest breakline");
				return false;
			}

			if (line.Count > 0)
			{
				double dist = BreaklineUtils.FindMinimumDistance(tx, ty, tz, line);
				if (dist <= selSettings.Tolerance)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Adds a breakline with the current feature code, shape and closed flag to the model
		/// straight away. It then keeps the line's model ID, seeds last_point with the click and
		/// enters create mode.
		/// </summary>
		internal void StartCreate(double x, double y, double z)
		{
			this.Geometry.Clear();
			TALMETRA.Interop.ITerrainEdit tEdit = this.Model as TALMETRA.Interop.ITerrainEdit;
			if (tEdit == null) return;

			TALMETRA.Interop.TerrainBreakline line = new SelviZa.TALMETRA.Interop.TerrainBreaklineClass();
			line.featureCode = this.editSettings.FeatureCodeNewBkLines;
			switch ((TerrainEditorSettings.Interop.SHAPE)editSettings.SHAPE)
			{
				case TerrainEditorSettings.Interop.SHAPE.HARD_BL:
					line.hardness = TALMETRA.Interop.tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessTypeHard;
					break;
				case TerrainEditorSettings.Interop.SHAPE.SOFT_BL:
					line.hardness = TALMETRA.Interop.tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessTypeSoft;
					break;
			}
			line.IsClosed = this.isClosedBreakline;
			this.AddBreakline(line);
			this.Id = line.ID;
			last_point = new ManagedXYZPoint(x, y, z);
			this.InCreate = true;
			return;
		}

		bool seedBreaklineClosed = false;
		bool seedBreaklineIsHole = false;
		bool seedBreaklineIsBdry = false;
		short seedBreaklineFeatureCode;
		TALMETRA.Interop.tdoFigureOfMeritType  seedBreaklineFigureMerit;
		TALMETRA.Interop.tdoTerrainBreaklineHardnessType seedBreaklineHardness;

		/// <summary>
		/// Enters edit mode on the breakline nearest the click in the visible extent. It records
		/// that line's closed, hole, boundary, feature code, figure of merit and hardness for
		/// EditFinishHandler, copies its vertices into EditingGeometry and keeps the click as the
		/// seed. On a query error it shows a message and returns without entering edit mode.
		/// </summary>
		internal void StartEdit(double tx, double ty, double tz)
		{
			this.EditingGeometry.Clear();

			TALMETRA.Interop.ITerrainModel tm = this.Model;
			TALMETRA.Interop.TerrainBreakline line = new SelviZa.TALMETRA.Interop.TerrainBreaklineClass();
			// Set before the query so the editor grabs vertices with the same tolerance
			// WithinTolerance used.
			Editor.GrabTolerance = this.selSettings.Tolerance;
			double XLL, XUR, YLL, YUR;
			XLL = 0.0;
			XUR = 0.0;
			YLL = 0.0;
			YUR = 0.0;
			try {
				ViewPlexLib.IViewPort viewPort = this.VPlex.GetActiveViewPort();
				viewPort.GetVisibleExtent(ref XLL, ref YUR, ref XUR, ref YLL);
				TALMETRA.Interop.Mbr2D visibleExtent = new SelviZa.TALMETRA.Interop.Mbr2DClass();
				visibleExtent.XMin = XLL;
				visibleExtent.YMin = YLL;
				visibleExtent.XMax = XUR;
				visibleExtent.YMax = YUR;

				tm.QueryNearestBreakline(tx, ty, tz, line, visibleExtent);
				seedBreaklineClosed = line.IsClosed;
				seedBreaklineIsHole = line.IsHole;
				seedBreaklineIsBdry = line.IsBoundary;
				seedBreaklineFeatureCode = line.featureCode;
				seedBreaklineFigureMerit = line.FigureOfMerit;
				seedBreaklineHardness = line.hardness;
			}
			catch (COMException ex)
			{
				MessageBox.Show(ex.ToString());
				return;
			}
			catch
			{
				MessageBox.Show("Caught unknown exception when trying to find nearest breakline");
				return;
			}
			this.EditingGeometry.Clear();
			double lastx = 0.0;
			double lasty = 0.0;
			double lastz = 0.0;
			for(int i=0;i<line.Count;i++)
			{
				line.QueryXYZ(i, out lastx, out lasty, out lastz);
				EditingGeometry.AppendXYZ(lastx, lasty, lastz);
			}
			this.InEdit = true;
			seed = new ManagedXYZPoint(tx, ty, tz);
		}
		/// <summary>
		/// Sends a line to the model with densify spacing and adjacent-vertex delete buffer taken
		/// from edit settings, each 0.0 when its option is off. For example, densify on with
		/// spacing 10 passes 10. Every line sent here gets FigureOfMerit photogrammetric, replacing
		/// any value the caller set.
		/// </summary>
		private void AddBreakline(TALMETRA.Interop.TerrainBreakline line)
		{
			double densifyRate = 0.0;
			if (editSettings.DensifyBreaklines)
				densifyRate = editSettings.DensifyMaxVertexSpacing;
			double deleteBuffer = 0.0;
			if (editSettings.DeleteAdjacentVertices)
				deleteBuffer = editSettings.DeleteAdjBufferDistance;
			TALMETRA.Interop.ITerrainEdit c = this.Model as TALMETRA.Interop.ITerrainEdit;
			if (c == null) return;
			line.FigureOfMerit = TALMETRA.Interop.tdoFigureOfMeritType.tdoFigureOfMeritTypePhotogrammetric;
			bool ok;
			c.AddBreakline(line, densifyRate, deleteBuffer, true, out ok);
		}

		/// <summary>
		/// Applies the points as a geomorphic edit of the configured type and interpolation
		/// distance. Lines with fewer than 2 points, or fewer than 3 when new lines are added
		/// closed, are skipped. Errors appear in a message box, and the display is refreshed in
		/// every case.
		/// </summary>
		private void AddGeomorphic(TALMETRA.Interop.IPoint3DCollection line)
		{
			double interpDist = this.editSettings.GeomorphicInterpDist;

			TALMETRA.Interop.ITerrainEdit2 c = this.Model as TALMETRA.Interop.ITerrainEdit2;
			if (c == null) return;
			try 
			{
				int min = 2;
				if (AddAsClosedBreaklines())
					min = 3;
				if (line.Count >= min)
				{
					c.EditGeomorphic( 
						line, 
						(TALMETRA.Interop.tdoGeomorphicEditType)this.editSettings.GeomorphicEditType,
						interpDist);
				}
			}
			catch (COMException ex)
			{
				MessageBox.Show(ex.ToString(), "Geomorphic Editing");
			}
			catch
			{
				MessageBox.Show("Caught unknown exception during Geomorphic editing", "Geomorphic Editing");
			}
			if (this.VPlex != null) this.VPlex.UpdateDisplay();
		}
		/// <summary>
		/// Routes button presses by mode. If not creating, StartTool must return true, or the event
		/// is marked done and ignored. Add appends a vertex while creating, grabs a vertex while
		/// editing, and otherwise starts an edit or a new line. Finish, Backup, Insert and Remove
		/// go to whichever object the mode selects.
		/// </summary>
		public override void OnMouseDown(string tag, string cmd, double x, double y, double z, out bool done)
		{
			if (!in_create) 
			{ 
				if (!StartTool())
				{
					done = true;
					return;
				}
			}
			if (cmd == "Add") 
			{ 
				if (in_create)
				{
					Creator.OnDeviceButtonDown("", Creator.AddPointString, x, y, z);
					// Shifting the last two vertices lets the stream angle test see the newest
					// segment.
					second_last_point = new ManagedXYZPoint(last_point.X, last_point.Y, last_point.Z);
					last_point = new ManagedXYZPoint(x,y,z);
					// two points are sufficient to compute previous point direction  
					found_previous_2pts = true;
				}
				else 
				{
					if (in_edit)
					{
						Editor.OnDeviceButtonDown("", Editor.GrabPointString, x, y, z);
					}
					else
					{
						bool isClosedBl;
						if (WithinTolerance(x, y, z, out isClosedBl))
						{
							// The closed flag is set before StartGeometryFeedBack and StartEdit so
							// Editor and EditingGeometry resolve to the matching polyline or
							// polygon object.
							this.isClosedBreakline = isClosedBl;
							StartGeometryFeedBack();
							this.StartEdit(x, y, z);
						}
						else 
						{
							this.isClosedBreakline = AddAsClosedBreaklines();
							StartGeometryFeedBack();
							this.InCreate = true; 
							Creator.OnDeviceButtonDown("", Creator.AddPointString,x, y, z);
							last_point = new ManagedXYZPoint(x,y,z);
							// no previous points available 
							found_previous_2pts = false;
						}
					}
				}
			}
			else if (cmd == "Finish") 
			{
				if (in_create)
				{
					// Clearing the flag first means the next Add click chooses a mode again.
					in_create = false;
					Creator.OnDeviceButtonDown("", Creator.FinishString, x, y, z);
				}
				else if (in_edit)
				{
					in_edit = false;
					Editor.OnDeviceButtonDown("", Editor.FinishString, x, y, z);
				}
			}
			else if (cmd == "Backup")
			{
				if (in_create)
				{
					Creator.OnDeviceButtonDown("", Creator.BackupPointString, x, y, z);
				}
				if (in_edit)
				{
					Editor.OnDeviceButtonDown("", Editor.RemovePointString, x, y, z);
				}
			}
			else if (cmd == "Insert") 
			{
				if (in_edit)
				{
					Editor.OnDeviceButtonDown("", Editor.InsertPointString, x, y, z);
				}
			}
			else if (cmd == "Remove") 
			{ 
				if (in_edit)
				{
					Editor.OnDeviceButtonDown("", Editor.RemovePointString, x, y, z);
				}
			}
			done=false;
		}

		/// <summary>
		/// While creating, a move either becomes a vertex through OnMouseDown's Add path or is
		/// passed to the creator as a move. The done value set by OnMouseDown is then overwritten
		/// with false. While editing, moves go to the editor.
		/// </summary>
		public override void OnMouseMove(double x, double y, double z, out bool done)
		{
			if (in_create)
			{
					bool doAdd =AddAsStreamVertex(x, y, z);
					if (doAdd)
					{
						 OnMouseDown("","Add",x, y, z, out done);
					}
					else
					{
						Creator.OnDeviceMove("", "",x, y, z);
					}
			}
			else 
			{
				if (in_edit)
					Editor.OnDeviceMove("", "",x, y, z);
			}
			done=false;
		}
		/// <summary>
		/// Stream digitizing returns true when the pointer is at least StreamMaxDistance from the
		/// last vertex, or when the new segment turns more than StreamAngle degrees from the
		/// previous one. Moves shorter than StreamMinDistance never add. Example with min 0.5, max
		/// 5 and angle 30: a move of 0.3 is ignored, 6 is added, and 2 at a right angle (90
		/// degrees) is added. With the setting off it always returns false.
		/// </summary>
		private bool AddAsStreamVertex(double x, double y, double z)
		{
			if (editSettings.DigitizeBreaklineInStream)
			{
				ManagedXYZPoint test = new ManagedXYZPoint(x, y, z);
				double distance = test.distance(last_point);
				// ignore small moves (move has to be greater than minimum 
				// distance between new and last vertex) 
			    if (distance < editSettings.StreamMinDistance)
					return false;
				// add point if distance between new and last vertex is greater 
				// than current distance limit 
				if (distance  >= editSettings.StreamMaxDistance)
				{
					return true;
				}
				// add point if angle of new segment relative to previous segment(s) 
				// is more than current angle limit 
				if (found_previous_2pts)
				{
					ManagedXYZPoint previousDiff = last_point - second_last_point;
					ManagedXYZPoint currentDiff = test - last_point;
					// compute cos^-1( (A_previous dot A_current) / ( |A_previous| * |A_current| ) )
					double norms = Math.Sqrt(previousDiff.selfDot() * currentDiff.selfDot());
					double cosAngle = 0.0;
					// With a zero-length segment cosAngle stays 0, giving 90 degrees, so any
					// StreamAngle below 90 adds the point.
					if (norms > 0.0)
						cosAngle = previousDiff.dot(currentDiff) / norms;
					if (Math.Acos(cosAngle) * 180.0 / Math.PI > editSettings.StreamAngle)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// If FinishTool does not return true, the event is marked done and ignored. Otherwise Add
		/// releases go to the creator and/or editor according to the mode flags.
		/// </summary>
		public override void OnMouseUp(string tag, string cmd, double x, double y, double z, out bool done)
		{
			if (!FinishTool())
			{
				done = true;
				return;
			}
			if (cmd == "Add") 
			{ 
				if (in_create)
				{
					Creator.OnDeviceButtonUp(tag, Creator.AddPointString, x, y, z);
				}
				if (in_edit)
				{
					Editor.OnDeviceButtonUp(tag, Editor.GrabPointString, x, y, z);
				}
			}
			done=false;
		}
	}
}
