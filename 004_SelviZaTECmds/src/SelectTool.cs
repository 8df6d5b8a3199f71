/*
 * Implements a selection tool that, on an "Add" mouse-down, checks whether the clicked point lies
 * within the configured tolerance of the nearest terrain point or breakline. If it does, the tool
 * marks the matching element selected through the model's ITerrainSelection. EventsStart and
 * EventsEnd set Checked and call Redraw, which copies the tool's enabled and checked state onto a
 * RadioButton supplied through UIElement. WithinTolerance does the point test and calls
 * WithinBreaklineTolerance for the breakline test, and it may narrow the requested element type by
 * ref before OnMouseDown uses it. Settings must be assigned before any click, since tolerance,
 * element type and selection type all come from it.
 */
#region Using

using SelviZa.TALMETRA.Interop;
using SelviZa.Utils;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.TEDialogs;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

namespace SelviZa.TECmds
{
	/// <summary>
	/// Summary description for SelectTool.
	/// </summary>
	[Guid("08C20005-10B6-428a-9BEA-DFEDBE807242")]
	public class SelectTool : TEToolBase, ISelectTool, ITECmdUIUpdates
	{
		#region Fields

		ISelectionSettings settings;

		Color hilight;
		System.Windows.Forms.RadioButton gui;
		int inactiveImgIndex;
		int activeImgIndex;

		#endregion

		#region Methods

		/// <summary>
		/// Requires gui to hold a RadioButton. A disabled tool always shows unchecked with the
		/// inactive image and the default back color; an enabled one shows Checked and uses the
		/// highlight color only while checked.
		/// </summary>
		public void Redraw ()
		{
			if (!this.Enabled)
			{
				gui.Enabled = false;
				gui.Checked = false;
				gui.ImageIndex = inactiveImgIndex;
				gui.BackColor = SystemColors.Control;
			}
			else
			{
				gui.Enabled = true;
				gui.Checked = Checked;
				
				if (gui.Checked)
				{
					gui.BackColor = hilight;
				}
				else
				{
					gui.BackColor = SystemColors.Control;
				}
			}
		}

		#endregion

		#region Properties

		public Color HighlightColor
		{
			get {return hilight;}
			set {hilight = value;}
		}

		public object UIElement
		{
			get {return gui;}
			// Any object that is not a RadioButton leaves gui null, so a later Redraw call would
			// fail.
			set {gui = value as RadioButton;}
		}

		public int ActiveImgIndex
		{
			get {return activeImgIndex;}
			set {activeImgIndex = value;}
		}
		public int InactiveImgIndex
		{
			get {return inactiveImgIndex;}
			set {inactiveImgIndex = value;}
		}
		/// <summary>
		/// Sets only the base flag; the button is not refreshed until Redraw runs.
		/// </summary>
		public void SetChecked(bool val)
		{
			base.Checked = val;
		}

		public ISelectionSettings Settings
		{
			get {return settings;}
			set {settings = value;}
		}

		/// <summary>
		/// Null when the model does not implement ITerrainSelection, in which case OnMouseDown
		/// selects nothing.
		/// </summary>
		private ITerrainSelection Selector
		{
			get {return this.Model as ITerrainSelection;}
		}

		#endregion

		#region ILGGMCommand Members

		public override void OnClick(string token)
		{
		}

		public override string Caption
		{
			get {return "Select Tool";}
		}

		public override string Name
		{
			get {return "SelectTool";}
		}

		#endregion

		#region ILGGMTool Methods

		public override void EventsStart( string token )
		{
			Checked=true;
			this.Redraw ();
			// Runs after the button is refreshed, passing a category and command name to the
			// viewplex command manager.
			this.VPlex.CommandManager.DoCommand("Viewplex", "SwitchToggleModeCmd");
		}

		public override void EventsEnd ()
		{
			Checked = false;
			this.Redraw ();
		}

		public override void OnMouseDown ( string tag, string cmd, double x, double y, double z, out bool done )
		{
			// Only the "Add" command selects anything; done is reported false on every path.
			if (cmd == "Add")
			{
				if (null == this.Selector)
					done = false;
				else
				{
					// elmType is passed by ref, so a TinOrBreakline request reaches SetSelected as
					// the single type that matched, when only one did.
					tdoTerrainElementType elmType = (tdoTerrainElementType)this.Settings.ElementType;
					if (this.WithinTolerance (x, y, z, ref	elmType, (tdoTerrainSelectionType)Settings.SelectionType))
					{
						Selector.SetSelected(x,y,z,elmType,(tdoTerrainSelectionType)Settings.SelectionType);
						VPlex.GetActiveViewPort().UpdateDisplay();
					}
				}
			}

			done=false;
		}

		public override void OnMouseMove   ( double x, double y, double z, out bool done )
		{
			done=false;
		}
		public override void OnMouseUp     ( string tag, string cmd, double x, double y, double z, out bool done )
		{
			done=false;
		}

		#endregion

		#region Operator Methods
		
		/// <summary>
		/// Returns whether the click is near enough for elmType. For TinOrBreakline it also
		/// rewrites elmType to the type that matched and, for a tdostNew selection, clears the
		/// other type's selection. If both tests pass, elmType stays TinOrBreakline and true is
		/// returned; any element type not handled here returns false.
		/// </summary>
		private bool WithinTolerance (
			double x,
			double y,
			double z,
			ref tdoTerrainElementType elmType,
			tdoTerrainSelectionType selType)
		{
			double nx = 0;
			double ny = 0;
			double nz = 0;
			bool found = false;

			Model.QueryNearestPointXYZ(x,y,z,out nx, out ny, out nz, out found);
			
			Point3D first = new Point3DClass();
			Point3D second = new Point3DClass();
			first.SetXYZ(x,y,z);
			second.SetXYZ(nx,ny,nz);
			double d = 0;
			first.Distance2DTo(second,out d);

			// Inclusive: with Tolerance 0.5, a nearest point exactly 0.5 away still passes.
			bool pOk = (d <= Settings.Tolerance);
			
			// test for TIN only, do not test breaklines down below
			if (elmType == tdoTerrainElementType.tdoteTinSurface)
				return pOk;
			
			// Reached only for non-TIN types, so the viewport-bounded breakline query is skipped
			// for pure TIN picks.
			bool bOk = WithinBreaklineTolerance(x,y,z);

			if (elmType == tdoTerrainElementType.tdoteBreaklineSurface)
				return bOk;

			if(elmType == tdoTerrainElementType.tdoteTinOrBreakline)
			{
				if (pOk && !bOk)
				{
					elmType = tdoTerrainElementType.tdoteTinSurface;
					if (selType == tdoTerrainSelectionType.tdostNew)
						Selector.ClearSelection(tdoTerrainElementType.tdoteBreaklineSurface);
				}
				else if (!pOk)
				{
					if (bOk)
					{
						elmType = tdoTerrainElementType.tdoteBreaklineSurface;
						if (selType == tdoTerrainSelectionType.tdostNew)
							Selector.ClearSelection(tdoTerrainElementType.tdoteTinSurface);
					}
				}
				// one of the both positive - set element type
				if (pOk || bOk)
					return true;
			}
			return false;
		}


		/// <summary>
		/// Searches for the nearest breakline within the active viewport's visible extent. Returns
		/// true only if a breakline with vertices lies at or within Settings.Tolerance. Query
		/// failures return false, and non-COM exceptions also show a message box.
		/// </summary>
		internal bool WithinBreaklineTolerance(double x, double y, double z)
		{
			ITerrainModel model = Model;
			TerrainBreakline breakline = new TerrainBreaklineClass();

			try
			{
				double MinX = 0.0;
				double MinY = 0.0;
				double MaxX = 0.0;
				double MaxY = 0.0;	

				SelviZa.ViewPlexLib.IViewPort viewport = VPlex.GetActiveViewPort();
				viewport.GetVisibleExtent(ref MinX,ref	MinY,ref	MaxX,	ref MaxY);

				Mbr2D extend = new Mbr2DClass();
				extend.XMin = MinX;
				extend.YMin = MaxY;
				extend.XMax = MaxX;
				extend.YMax = MinY;

				Model.QueryNearestBreakline (x, y, z, breakline, extend);
			}
			catch (COMException e)
			{
				e.ToString ();
				return false;
			}
			catch
			{
				MessageBox.Show ("Caught unknown exception when trying to find nearest breakline");
				return false;
			}

			// An empty result means no breakline was found in the extent, which counts as out of
			// tolerance.
			if (breakline.Count > 0)
			{
				double d = BreaklineUtils.FindMinimumDistance (x, y, z, breakline);
				if (d <= Settings.Tolerance)
					return true;
				else
					return false;
			}
			return false;
		}

		#endregion
	}
}
