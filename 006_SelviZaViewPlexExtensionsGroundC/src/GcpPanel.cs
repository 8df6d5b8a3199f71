using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SelviZa.ViewPlexLib;
using SettingsDlg = SelviZa.ViewPlexLib.SettingsDlg;
using SelviZa.TALMETRA.Interop;
using OBRALIA.Win32;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel
{
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[Guid("F30BBE5A-2DE1-4261-8A35-FCFE1919F44D")]
	[ProgId("SelviZa.Forms.Panels.GcpPanel")]
	public class GcpPanel : System.Windows.Forms.UserControl, IDynamicPanel, IGcpPanel
	{
		#region constants
		private static Guid s_guidOI = new Guid("CAE63C46-9C6C-4e81-B39C-F2063F5226F4"); // Oriented Images
		private static Guid s_guidIP = new Guid("65190C93-02F8-41f6-BC7C-2D29E996576D"); // Image Pairs
		/// <summary>
		/// Above this many listed points the ListView switches to virtual mode.
		/// </summary>
		private const long VIRTUAL_THRESHOLD = 500;
		/// <summary>
		/// Upper bound on points handed to the renderer at once.
		/// </summary>
		private const long MAX_RENDER_POINTS = 2000;
		/// <summary>
		/// Leaves at least 100 slots for sampled points when control and check points are drawn
		/// first.
		/// </summary>
		private const long MAX_PRIORITY_POINTS = MAX_RENDER_POINTS - 100;
		#endregion
		// designer variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ContextMenu ListViewContextMenu;
		private System.Windows.Forms.Button buttonSettings;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.CheckBox checkBoxToggleSymbolLayer;
		private System.Windows.Forms.CheckBox checkBoxToggleLabelLayer;
		private System.Windows.Forms.ToolTip toolTip1;


		// FIELDS
		#region fields
		private class ObjectPointSorter : IComparer
		{
			public enum ECompareBy
			{
				ID = 0, Type = 1, Usage = 2, X = 3, Y = 4, Z = 5, ImageCount = 6
			}
			public enum ESortOrder
			{
				Ascending = 0, Descending = 1
			}
			private ECompareBy m_compareBy;
			public ECompareBy CompareBy
			{
				get { return m_compareBy; }
				set { m_compareBy = value; }
			}
			private ESortOrder m_sortOrder;
			public ESortOrder SortOrder
			{
				get { return m_sortOrder; }
				set { m_sortOrder = value; }
			}
			#region IComparer Members
			/// <summary>
			/// Compares two points.  Input "object x" and "object y" are type-IObjectPoint.
			/// </summary>
			/// <param name="x"></param>
			/// <param name="y"></param>
			/// <returns></returns>
			public int Compare(object x, object y)
			{
				IObjectPoint op1 = x as IObjectPoint;
				IObjectPoint op2 = y as IObjectPoint;

				// Null points sort before any point in ascending order. Descending negation moves
				// them last.
				if (op1 == null && op2 == null)
					return 0;

				if (op1 == null)
					return -1;

				if (op2 == null)
					return 1;

				int retVal = 0;
				IPoint3D p1 = op1 as IPoint3D;
				IPoint3D p2 = op2 as IPoint3D;
				switch (m_compareBy)
				{
					case ECompareBy.ID:
						if (op1.ID < op2.ID)
							retVal = -1;
						else if (op1.ID > op2.ID)
							retVal = 1;
						break;
					case ECompareBy.Type:
						// Compares the text form of Type, not its numeric value.
						retVal = String.Compare(op1.Type.ToString(), op2.Type.ToString());
						if (retVal == 0)
						{
							// Secondary sort by ID.
							if (op1.ID < op2.ID)
								retVal = -1;
							else if (op1.ID > op2.ID)
								retVal = 1;
						}
						break;
					case ECompareBy.Usage:
						// Usage sorts by text form as well, then by Type, then by ID. This is the
						// default order set in the constructor.
						retVal = String.Compare(op1.Usage.ToString(), op2.Usage.ToString());
						if (retVal == 0)
						{
							// Secondary sort by Type, as a tertiary sort by ID, so we get predictable
							// ordering regardless of underlying block structure.
							retVal = String.Compare(op1.Type.ToString(), op2.Type.ToString());
							if (retVal == 0)
							{
								// Tertiary sort by ID.
								if (op1.ID < op2.ID)
									retVal = -1;
								else if (op1.ID > op2.ID)
									retVal = 1;
							}
						}
						break;
					case ECompareBy.X:
						if (p1.X < p2.X)
							retVal = -1;
						else if (p1.X > p2.X)
							retVal = 1;
						break;
					case ECompareBy.Y:
						if (p1.Y < p2.Y)
							retVal = -1;
						else if (p1.Y > p2.Y)
							retVal = 1;
						break;
					case ECompareBy.Z:
						if (p1.Z < p2.Z)
							retVal = -1;
						else if (p1.Z > p2.Z)
							retVal = 1;
						break;
					case ECompareBy.ImageCount:
						if (op1.ImagePointCount < op2.ImagePointCount)
							retVal = -1;
						else if (op1.ImagePointCount > op2.ImagePointCount)
							retVal = 1;
						break;
				}
				// Negating the result reverses every tier of the key, including the ID tie-breaks.
				if (m_sortOrder == ESortOrder.Descending)
					retVal = -retVal;
				return retVal;
			}
			#endregion
		}
		private ObjectPointSorter m_ObjectPointSorter = new ObjectPointSorter();
		private GcpRenderer m_renderer = null;
		private IObjectPointList m_talmetraPointList = null;
		private System.Collections.ArrayList m_Images = null;
		private System.Collections.ArrayList m_ImagePairs = null;
		private System.Collections.ArrayList m_ObjectPoints = null;
		private int m_numControlPoints = 0;
		private int m_numCheckPoints = 0;
		private int m_numTiePoints = 0;
		private ITerrainModel m_model = null;
		private IElevationSource m_elevationSource = null;
		private IViewPlex m_ViewPlex = null;
		private ILGGMCommandManager cmdMgr = null;
		private IGcpSettings m_Settings = null;
		private IGcpRenderingSettings m_RenderingSettings = null;
		private Color m_HighlightColor = Color.AliceBlue;
		private bool m_bSuspendUpdate = false;
		#endregion

		/// <summary>
		/// Creates a new instance of a GcpPanel.
		/// </summary>
		public GcpPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.ListViewContextMenu.Popup += new System.EventHandler(this.ListViewContextMenu_Popup);
			m_ObjectPointSorter.CompareBy = ObjectPointSorter.ECompareBy.Usage;
			m_ObjectPointSorter.SortOrder = ObjectPointSorter.ESortOrder.Ascending;

			// The renderer is created inside the TALMETRA context.
			using (new TALMETRAContextActivator())
			{
				m_renderer = new GcpRenderer();
			}
		}

		#region Properties
		/// <summary>
		/// Gets or sets the command manager for this panel.  Implements IDynamicPanel.
		/// </summary>
		public ILGGMCommandManager CommandManager
		{
			get { return cmdMgr; }
			set { cmdMgr = value; }
		}
		/// <summary>
		/// Gets the panel title that can be displayed to users (i.e., dialog title).
		/// </summary>
		public string Title
		{
			get { return ViewPlexExtensionsResources.GCPTitle; }
			set { /* do nothing */ }
		}
		/// <summary>
		/// Gets or sets the ViewPlex engine to be used with this panel.
		/// </summary>
		public IViewPlex VPlex
		{
			get { return m_ViewPlex; }
			set 
			{
				m_ViewPlex = value; 
				ViewPlex vp = m_ViewPlex as ViewPlex;
				// Events are hooked only when the engine is the concrete ViewPlex type. The
				// renderer is given the engine either way.
				if( vp != null )
				{
					vp.ActiveViewPortChanged		+= new ViewPlex.ViewPortActionHandler (OnActiveViewPortChanged);
					vp.ImageLoaded					+= new ViewPlex.ImageLoadedHandler (OnImageLoaded);
					vp.ImagePairLoaded				+= new ViewPlex.ImagePairLoadedHandler (OnImagePairLoaded);
					vp.ProjectLoaded				+= new ViewPlex.ProjectLoadedEventHandler (OnProjectLoaded);
					vp.Closing						+= new ViewPlex.CancelExpandedEventHandler (vp_Closing);
				}
				this.m_renderer.VPlex = m_ViewPlex;
			}
		}

		private void vp_Closing(object sender, ref bool cancel)
		{
			if( this.m_ImagePairs != null )
				this.m_ImagePairs.Clear();

			if( this.m_Images != null )
				this.m_Images.Clear();

			if( this.m_ObjectPoints != null )
				this.m_ObjectPoints.Clear();
			this.listView1.VirtualListSize = 0;

			// Prevent null exception
			if( m_talmetraPointList != null && m_talmetraPointList.Count > 0 )
				this.m_talmetraPointList.RemoveList (0, m_talmetraPointList.Count - 1);

			GC.Collect();

		}

		/// <summary>
		/// Gets or sets the terrain model to be used with this panel.  Implements IGcpPanel.
		/// </summary>
		public ITerrainModel TerrainModel
		{
			get { return m_model; }
			set 
			{
				m_model = value; 
				m_elevationSource = m_model as IElevationSource;
			}
		}
		/// <summary>
		/// Gets or sets the internal command used to launch the GCP settings dialog
		/// when the settings button on the panel is clicked.
		/// </summary>
		public ILGGMCommand ControlPointSettingsCmd
		{
			get { return buttonSettings.Tag as ILGGMCommand; }
			set 
			{
				buttonSettings.Tag = value; 
			}
		}
		/// <summary>
		/// Gets or sets the internal command used to toggle the visibility of the 
		/// symbol layer in the renderer.
		/// </summary>
		public ILGGMCommand TogglePointSymbols
		{
			get { return checkBoxToggleSymbolLayer.Tag as ILGGMCommand; }
			set 
			{
				checkBoxToggleSymbolLayer.Tag = value;
				TogglePointSymbolLayerCmd cmd = value as TogglePointSymbolLayerCmd;
				if (cmd != null)
				{
					cmd.UIElement = this.checkBoxToggleSymbolLayer;
					cmd.Renderer = this.m_renderer;
					// Color is a value type, so later changes to HighlightColor do not reach the
					// command.
					cmd.HighlightColor = HighlightColor;
				}
			}
		}
		/// <summary>
		/// Gets or sets the internal command used to toggle the visibility of the 
		/// label layer in the renderer.
		/// </summary>
		public ILGGMCommand TogglePointLabels
		{
			get { return checkBoxToggleLabelLayer.Tag as ILGGMCommand; }
			set 
			{
				checkBoxToggleLabelLayer.Tag = value; 
				TogglePointLabelLayerCmd cmd = value as TogglePointLabelLayerCmd;
				if (cmd != null)
				{
					cmd.UIElement = this.checkBoxToggleLabelLayer;
					cmd.Renderer = this.m_renderer;
					cmd.HighlightColor = HighlightColor;
				}
			}
		}
		/// <summary>
		/// Gets or sets the collection of settings used to filter 
		/// the points in the block file and displayed by this panel
		/// </summary>
		public IGcpSettings Settings
		{
			get { return m_Settings; }
			set 
			{ 
				// A null value is ignored, so once set Settings never becomes null again.
				// Assigning rebuilds the list but does not redraw.
				if (value == null)
					return;
				m_Settings = value; 
				UpdateListView();
			}
		}
		/// <summary>
		/// Gets or sets the collection of settings used to control the rendering of points
		/// in a ViewPort display plane.
		/// </summary>
		public IGcpRenderingSettings RenderingSettings
		{
			get { return m_RenderingSettings; }
			set 
			{ 
				// value must not be null, because its layer flags are read right away to sync the
				// check boxes.
				m_RenderingSettings = value; 
				m_renderer.RenderingSettings = value;
				checkBoxToggleSymbolLayer.Checked = m_RenderingSettings.ShowSymbolLayer;
				checkBoxToggleLabelLayer.Checked = m_RenderingSettings.ShowLabelLayer;
			}
		}
		/// <summary>
		/// Gets or sets the color used to highlight the symbols and labels of GCPs.
		/// </summary>
		public Color HighlightColor
		{
			get { return m_HighlightColor; }
			set { m_HighlightColor = value; }
		}
		/// <summary>
		/// Returns the left oriented image of the active ViewPort.
		/// </summary>
		private IOrientedImage CurrentLeftOI
		{
			get
			{
				ViewPort vp = this.VPlex.GetActiveViewPort() as ViewPort;
				return (vp == null) ? null : vp.LeftOrientedImage;
			}
		}
		/// <summary>
		/// Returns the right oriented image of the active ViewPort.
		/// </summary>
		private IOrientedImage CurrentRightOI
		{
			get
			{
				ViewPort vp = this.VPlex.GetActiveViewPort() as ViewPort;
				return (vp == null) ? null : vp.RightOrientedImage;
			}
		}
		/// <summary>
		/// Returns true if the specified oriented image reference matches 
		/// the left oriented image of the active ViewPort.
		/// </summary>
		/// <param name="oir"></param>
		private bool IsCurrentLeft(IOrientedImageRef oir)
		{
			if (oir == null || this.CurrentLeftOI == null)
				return false;
			else
				return oir.ID == this.CurrentLeftOI.ID;
		}
		/// <summary>
		/// Returns true if the specified oriented image reference matches 
		/// the right oriented image of the active ViewPort.
		/// </summary>
		/// <param name="oir"></param>
		private bool IsCurrentRight(IOrientedImageRef oir)
		{
			if (oir == null || this.CurrentRightOI == null)
				return false;
			else
				return oir.ID == this.CurrentRightOI.ID;
		}

		/// <summary>
		/// Gets the currently selected point in the ListView, or NULL if nothing is selected.
		/// </summary>
		private IObjectPoint SelectedObjectPoint
		{
			get
			{
				// In virtual mode items are built on demand and carry no lasting Tag, so the
				// selected index is mapped into ObjectPoints. This holds because ObjectPoints is
				// kept in display order.
				if (this.listView1.VirtualMode)
				{
					if (this.listView1.SelectedIndices.Count == 1)
					{
						int index = this.listView1.SelectedIndices[0];
						return this.ObjectPoints[index] as IObjectPoint;
					}
				}
				else
				{
					if (this.listView1.SelectedItems.Count == 1)
					{
						return (this.listView1.SelectedItems[0].Tag as IObjectPoint);
					}
				}
				return null;
			}
		}
		/// <summary>
		/// Gets a list of images in the current block file.
		/// </summary>
		public ArrayList Images
		{
			get 
			{ 
				// Created on first use, so these lists are never null to callers.
				if (this.m_Images == null)
					this.m_Images = new ArrayList(); 
				return m_Images; 
			}
		}
		/// <summary>
		/// Gets a list of image pairs in the current block file.
		/// </summary>
		public ArrayList ImagePairs
		{
			get 
			{
				if (this.m_ImagePairs == null)
					this.m_ImagePairs = new ArrayList(); 
				return m_ImagePairs; 
			}
		}
		/// <summary>
		/// Gets the list of valid points in the current block file.
		/// </summary>
		public ArrayList ObjectPoints
		{
			get
			{
				if (this.m_ObjectPoints == null)
					this.m_ObjectPoints = new ArrayList();
				return m_ObjectPoints;
			}
		}
		#endregion

		#region Keeping Points Up-to-Date
		/// <summary>
		/// Updates the listview if the current settings
		/// include any condition based on viewport state (i.e., not "all points").
		/// Returns true if an update was done, false if no update was needed.
		/// </summary>
		private bool UpdateListViewIfNeeded()
		{
			if (Settings == null)
				return false;
			// The AllPoints list does not depend on which images are open, so viewport changes
			// need no rebuild.
			if (Settings.DisplayFilter == GcpDisplayFilter.AllPoints)
				return false;
			IObjectPoint selected = this.SelectedObjectPoint;
			this.UpdateListView();

			return true;
		}
		/// <summary>
		/// Updates this.ObjectPoints and this.listView1.
		/// </summary>
		private void UpdateListView()
		{
			// Update the list view
			if ((this.m_talmetraPointList == null)||(this.m_talmetraPointList.Count <= 0))
				return;
			IObjectPoint selectedPoint = this.SelectedObjectPoint;
			this.m_numControlPoints = 0;
			this.m_numCheckPoints = 0;
			this.m_numTiePoints = 0;
			ObjectPoints.Clear();
			IObjectPoint op;
			for (int i = 0; i < this.m_talmetraPointList.Count; i++)
			{
				this.m_talmetraPointList.Item(i, out op);
				if (this.DisplayPoint(op))
				{
					if (op.Usage == 0) // USAGE_CONTROL
						this.m_numControlPoints++;
					else if (op.Usage == 1) // USAGE_CHECK
						this.m_numCheckPoints++;
					else if (op.Usage == 2) // USAGE_TIE
						this.m_numTiePoints++;
					ObjectPoints.Add(op);
				}
			}
			// Counts above are taken before sorting and feed the render priority in
			// RerenderPoints, so they must cover exactly the points added to ObjectPoints.
			ObjectPoints.Sort(m_ObjectPointSorter);

			if (this.ObjectPoints.Count > GcpPanel.VIRTUAL_THRESHOLD)
			{
				this.listView1.Items.Clear();
				// Items are cleared first because WinForms refuses to turn on VirtualMode while
				// the list still holds items. VirtualListSize must equal ObjectPoints.Count,
				// because RetrieveVirtualItem indexes ObjectPoints directly.
				this.listView1.VirtualMode = true;
				this.listView1.VirtualListSize = this.ObjectPoints.Count;
			}
			else
			{
				this.listView1.BeginUpdate();
				this.listView1.Items.Clear();
				this.listView1.VirtualListSize = 0;
				this.listView1.VirtualMode = false;				
				foreach (IObjectPoint op1 in this.ObjectPoints)
				{
					ListViewItem lvItem = this.MakeListViewItem(op1);
					if (lvItem != null)
					{
						// The selection survives a rebuild only by object identity, and only on
						// this non-virtual path.
						if (object.ReferenceEquals(op1, selectedPoint))
							lvItem.Selected = true;
						this.listView1.Items.Add(lvItem);
					}
				}
				this.listView1.EndUpdate();
			}
		}
		/// <summary>
		/// Returns true if the point is valid, matching the one of the display conditions.
		/// </summary>
		/// <param name="op"></param>
		private bool DisplayPoint(IObjectPoint op)
		{
			if (this.IsValidPoint(op) == false)
				return false;
			if (this.Settings == null )
				return true;
			if (this.Settings.DisplayControlPoints == false && op.Usage == 0) // USAGE_CONTROL
				return false;
			if (this.Settings.DisplayCheckPoints == false && op.Usage == 1) // USAGE_CHECK
				return false;
			if (this.Settings.DisplayTiePoints == false && op.Usage == 2) // USAGE_TIE
				return false;
			if (this.Settings.DisplayTypeFull == false && op.Type == 0) // TYPE_FULL
				return false;
			if (this.Settings.DisplayTypeHorizontal == false && op.Type == 1) // TYPE_HORIZONTAL
				return false;
			if (this.Settings.DisplayTypeVertical == false && op.Type == 2) // TYPE_VERTICAL
				return false;
			if (this.Settings.DisplayTypeNone == false && op.Type == 3) // TYPE_NONE
				return false;
			if (this.Settings.DisplayActivePoints == false && op.Status != 0) // STATUS_ACTIVE
				return false;
			if (this.Settings.DisplayInactivePoints == false && op.Status == 0) // STATUS_INACTIVE
				return false;
			// Usage, type and status filters apply under every display filter. The viewport
			// filters below only narrow further.
			if (this.Settings.DisplayFilter == GcpDisplayFilter.AllPoints)
				return true;

			if (this.Settings.DisplayFilter == GcpDisplayFilter.None)
				return false;
			else if (this.Settings.DisplayFilter == GcpDisplayFilter.ActiveViewPort)
			{
				ViewPort vp = this.VPlex.GetActiveViewPort() as ViewPort;
				if (this.ContainPoint(vp, op) == false)
					return false;
			}
			else if (this.Settings.DisplayFilter == GcpDisplayFilter.AnyOpenViewPort)
			{
				// Scans every viewport of every manager and stops at the first one that shows the
				// point. The cost grows with points × viewports × image points.
				System.Collections.IEnumerator VPMenum = this.VPlex.GetViewPortManagersEnum();
				Boolean bReturn = false;
				while (VPMenum.MoveNext())
				{
					IViewPortManager ivpManager = VPMenum.Current as IViewPortManager;
					System.Collections.IEnumerator VPEnum = ivpManager.GetViewPortEnum();
					while (VPEnum.MoveNext())
					{
						ViewPort vp = VPEnum.Current as ViewPort;
						if (vp != null)
						{
							if (this.ContainPoint(vp, op))
							{
								bReturn = true;

								break;
							}
						}
					}
					if (bReturn)
						break;
				}
				if (bReturn == false)
					return false; // we've exhausted the options for display conditions
			}
			return true;
		}
		/// <summary>
		/// Returns true if the point is defined, has non-zero coordinates and,
		/// unless all points are displayed, appears in at least one image.
		/// </summary>
		/// <param name="op"></param>
		/// <returns></returns>
		private bool IsValidPoint(IObjectPoint op)
		{
			if (op == null)
				return false;
			// If it's not defined, we can't use it
			if (op.Defined == 0)
				return false;
			// We usually don't want points that don't appear in images
			if (op.ImagePointCount == 0 && (this.Settings == null || this.Settings.DisplayFilter != GcpDisplayFilter.AllPoints))
				return false;

			double x, y, z;
			// Points that do not expose coordinates skip this check. Coordinates of all zeros are
			// treated as unset and excluded.
			IPoint3D p = op as IPoint3D;
			if (p != null)
			{
				p.QueryXYZ(out x, out y, out z);
				if (x == 0.0 && y == 0.0 && z == 0.0)
					return false;
			}

			return true;
		}
		/// <summary>
		/// Renders or re-renders the visible GCPs.
		/// </summary>
		private void RerenderPoints()
		{
			m_renderer.RemoveAll();
			if (this.listView1.VirtualMode)
			{
				// Culling only applies above MAX_RENDER_POINTS. Virtual mode alone, which starts
				// above 500, does not thin anything out.
				if (this.ObjectPoints.Count > MAX_RENDER_POINTS)
				{
					bool controlFirst = false;
					bool checkSecond = false;
					int numFirst = 0;
					// Control and check points are always drawn when together they fit under
					// MAX_PRIORITY_POINTS. Otherwise only control points are, if they alone fit,
					// and check points are then sampled along with tie points. If neither fits,
					// numFirst stays 0 and every point is sampled evenly.
					if ((m_numCheckPoints + m_numControlPoints) < MAX_PRIORITY_POINTS)
					{
						controlFirst = true;
						checkSecond = true;
						numFirst = m_numCheckPoints + m_numControlPoints;
					}
					else if (m_numControlPoints < MAX_PRIORITY_POINTS)
					{
						controlFirst = true;
						numFirst = m_numControlPoints;
					}
					int index = 0;
					// Worked example: with 5000 listed points and 300 control plus check points,
					// stepSize = (5000 - 300) / (2000 - 300) ≈ 2.76. The non-priority points at
					// indices 0, 2, 5, 8, … are drawn, about 1700 of them, so the total stays near
					// 2000. stepSize is always above 1 here because Count exceeds
					// MAX_RENDER_POINTS, so no index can match twice.
					double stepSize = (double)(this.ObjectPoints.Count - numFirst) / (double)(MAX_RENDER_POINTS - numFirst);
					double nextStep = 0;
					foreach (IObjectPoint op in this.ObjectPoints)
					{
						if ((controlFirst && op.Usage == 0) || (checkSecond && op.Usage == 1))
							m_renderer.AddPoint(op);
						else
						{
							// index counts only non-priority points, so the sampling spreads over
							// the points that were not drawn unconditionally. Because the list is
							// sorted, this spreads the sample across the sort order, not across
							// space.
							if (((int)nextStep) == index)
							{
								m_renderer.AddPoint(op);
								nextStep = nextStep + stepSize;
							}
							index++;
						}
					}
				}
				else
				{
					foreach (IObjectPoint op in this.ObjectPoints)
					{
						m_renderer.AddPoint(op);
					}
				}
			}
			else
			{
				// At or below VIRTUAL_THRESHOLD the items hold exactly ObjectPoints, so drawing
				// from the item Tags draws the same set.
				foreach (ListViewItem lvItem in this.listView1.Items)
				{
					IObjectPoint op = lvItem.Tag as IObjectPoint;
					if (op != null)
					{
						this.m_renderer.AddPoint(op);
					}
				}

			}
			this.VPlex.UpdateDisplay();
		}
		/// <summary>
		/// Gets whether the supplied ViewPort would display the object point.
		/// </summary>
		/// <param name="vp"></param>
		/// <param name="op"></param>
		/// <returns></returns>
		private bool ContainPoint(ViewPort vp, IObjectPoint op)
		{
			if (vp == null || op == null)
				return false;
			IOrientedImage leftOI = vp.LeftOrientedImage;
			IOrientedImage rightOI = vp.RightOrientedImage;
			if (leftOI == null && rightOI == null)
				return false;
			ArrayList images = GetImagesForPoint(op);
			if ((images == null) || (images.Count == 0))
				return false;

			bool bLeftExists = false;
			bool bRightExists = false;
			IOrientedImageRef oiRef = null;
			foreach (IAssetInfo a in images)
			{
				oiRef = a as IOrientedImageRef;
				if (oiRef == null)
					continue;
				if (leftOI != null && oiRef.ID == leftOI.ID)
					bLeftExists = true;
				if (rightOI != null && oiRef.ID == rightOI.ID)
					bRightExists = true;
				// With AnyImage, a match on either side is enough. With LeftAndRight, the flags
				// build up over the point's images, so the left and right matches may come from
				// different entries. Any other StereoFilter value never matches.
				if (this.Settings.StereoFilter == GcpStereoFilter.AnyImage)
					if( bLeftExists == false && bRightExists == false )
						continue;
					else
						return true;
				if (this.Settings.StereoFilter == GcpStereoFilter.LeftAndRight)
					if (bLeftExists)
						if (bRightExists)
							return true;
			}

			return false;
		}
		/// <summary>
		/// Creates a new list view item corresponding to the point
		/// </summary>
		/// <param name="op"></param>
		/// <returns></returns>
		private ListViewItem MakeListViewItem(IObjectPoint op)
		{
			if (op == null)
				return null;
			ListViewItem lvItem = new ListViewItem(op.ID.ToString());
			if (op.Type == 0) //POINT_TYPE_FULL
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Type_Full);
			else if (op.Type == 1) //POINT_TYPE_HORIZONTAL
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Type_Horizontal);
			else if (op.Type == 2) //POINT_TYPE_VERTICAL
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Type_Vertical);
			else
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Type_none);

			if (op.Usage == 0) //POINT_USAGE_CONTROL
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Usage_Control);
			else if (op.Usage == 1) //POINT_USAGE_CHECK)
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Usage_Check);
			else if (op.Usage == 2) //POINT_USAGE_TIE)
				lvItem.SubItems.Add(ViewPlexExtensionsResources.listView_Usage_Tie);

			if (op.Status != 0) //POINT_STATUS_ACTIVE)
				lvItem.SubItems.Add("X");
			else
				lvItem.SubItems.Add("");

			IPoint3D p = op as IPoint3D;
			if (p != null)
			{
				double x, y, z;
				p.QueryXYZ(out x, out y, out z);
				lvItem.SubItems.Add(x.ToString());
				lvItem.SubItems.Add(y.ToString());
				lvItem.SubItems.Add(z.ToString());
				lvItem.SubItems.Add(op.ImagePointCount.ToString());
			}
			else
			{
				lvItem.SubItems.Add("");
				lvItem.SubItems.Add("");
				lvItem.SubItems.Add("");
			}
			lvItem.SubItems.Add(op.Description);
			lvItem.Tag = op;
			return lvItem;
		}
		#endregion

		#region Restoring the Panel from a Blockfile
		/// <summary>
		/// Adds key points, such as points, oriented imagery, and image pairs, from the specified block file
		/// and populates this.ObjectPoints.
		/// </summary>
		public bool ProcessBlockfile(IProject2 p2)
		{
			// Cleared before the lookup, so a failed or empty project leaves an empty list behind.
			ObjectPoints.Clear();
			this.listView1.VirtualListSize = 0;
			this.listView1.VirtualMode = false;
			this.listView1.Items.Clear();
			m_talmetraPointList = null;
			using (new TALMETRAContextActivator())
			{
				// Any failure while locating or binding the point list is swallowed.
				// m_talmetraPointList then stays null.
				try
				{
					IEnumMoniker enumMon = p2.get_MembersByCategory(new Guid(0x0f729ee2, 0x7c5b, 0x4de6, 
						0xa0, 0x9e, 0x91, 0x83, 0x29, 0xf5, 0x70, 0x5a));
					IMoniker pMon = null;
					uint numFetched = 0;
					enumMon.Reset();
					enumMon.RemoteNext(1, out pMon, out numFetched); 
					Guid guid = new Guid(0x3CFD4C3D, 0x6815, 0x49C5, 0x87, 0x34, 0x28, 0x3b, 0x91, 0x54, 0xB2, 0x22);
					object ret;
					VPlex.ProjectTools.BindMoniker(pMon, null, ref guid, out ret);
					m_talmetraPointList = ret as IObjectPointList;
				}
				catch {}
			}

			// Check to make sure that we have a point list and count the number of valid points
			int numGcps = 0;
			IObjectPoint op = null;
			// Validity depends on Settings.DisplayFilter through IsValidPoint. Under AllPoints,
			// points with no image points also count.
			if( m_talmetraPointList != null )
			{
				for (int n = 0; n < m_talmetraPointList.Count; n++)
				{
					m_talmetraPointList.Item(n, out op);
					if (this.IsValidPoint(op))
						numGcps++;
				}
			}

			// No point-list, no point moving forward
			if( numGcps <= 0 )
				return false; // get out with a "false" and try later

			// Create reference lists for blockfile components of interest
			InitializeLists(p2);

			// Update the list
			UpdateListView();

			// Render all of the points we've got
			RerenderPoints();

			// Return 'true' got the job done.
			return true;
		}
		/// <summary>
		/// Adds key points, such as points, oriented imagery, and image pairs, from the specified block file
		/// and populates this.ObjectPoints.
		/// </summary>
		public bool ProcessBlockfile(string blockfile)
		{
			// The named file is opened only when no project is current. Otherwise blockfile is
			// ignored.
			IProject2 p2 = this.VPlex.CurrentProject;
			if (p2 == null)
			{
				using (new TALMETRAContextActivator())
				{
					IProjectFactory pFactory = new ProjectFactoryClass();
					IProject p = pFactory.OpenByName(blockfile);
					p2 = p as IProject2;
				}
			}
			return this.ProcessBlockfile(p2);
		}
		/// <summary>
		/// Builds this.Images and this.ImagePairs
		/// </summary>
		private void InitializeLists(IProject2 project)
		{
			this.Images.Clear();
			this.ImagePairs.Clear();
			if (project == null)
				return;

			bool bFoundOI = false;
			bool bFoundIP = false;
			IEnumGUID pEnum = project.SupportedCategories;
			while (true)
			{
				Guid guid;
				uint pceltFetched;
				pEnum.Next(1, out guid, out pceltFetched);
				if (pceltFetched != 1)
					break; // end of list
				// A category that the enumerator reports more than once is processed only once, so
				// its assets are not added twice.
				if (guid == s_guidOI )
				{
					if (bFoundOI)
						continue;
					bFoundOI = true;
				}
				else if (guid == s_guidIP )
				{
					if (bFoundIP)
						continue;
					bFoundIP = true;
				}
				else
					continue;
				UCOMIEnumMoniker pMoniker = project.get_MembersByCategory(guid) as UCOMIEnumMoniker;
				if (pMoniker != null)
				{
					UCOMIMoniker[] pOut = new UCOMIMoniker[1];
					int numRetrieved;
					//IEnum.Next returns 0 as long as it is able to get an item. We code this way 
					// so that reading errors won't cause incomplete synchronization.
					IAssetInfo ai;
					// Next returns 0 while it yields an item, so the loop ends on the first
					// failure or at the end.
					while (pMoniker.Next(1, pOut, out numRetrieved) == 0)
					{
						ai = (IAssetInfo) pOut[0];
						SyncToAsset(ai, guid);
					}
				}
			}
		}
		/// <summary>
		/// Synchronizes the contents of data structures that track selective lists 
		/// of images and image pairs.
		/// </summary>
		/// <param name="ai"></param>
		/// <param name="cat"></param>
		private void SyncToAsset(IAssetInfo ai, Guid cat)
		{
			// An asset that is not a reference of the category's type is searched through its
			// children, recursively. A matching reference is added and not descended into.
			if (cat == GcpPanel.s_guidOI)
			{
				IOrientedImageRef oir = ai as IOrientedImageRef;
				if (oir != null)
				{
					this.Images.Add(oir);
					return;
				}
			}
			else if (cat == GcpPanel.s_guidIP)
			{
				IImagePairRef pair = ai as IImagePairRef;
				if (pair != null)
				{
					this.ImagePairs.Add(pair);
					return;
				}
			}
			// Check asset members for images or image pairs
			for (int i = 0; i < ai.Count; i++)
				SyncToAsset(ai[i], cat);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Ensures that an image for the point is loaded.
		/// </summary>
		/// <param name="op"></param>
		private void EnsureImagesLoaded(IObjectPoint op)
		{
			IViewPort vp = this.VPlex.GetActiveViewPort();
			if (vp == null)
				return;
			bool bHasLeftPane = true;
			bool bHasRightPane = true;
			if (vp.ViewMode == ViewPort.PortLayout.PortLayoutLeftOnly)
				bHasRightPane = false;
			else if (vp.ViewMode == ViewPort.PortLayout.PortLayoutRightOnly)
				bHasLeftPane = false;
			bool bLeftImageLoaded = vp.LeftOrientedImage != null;
			bool bRightImageLoaded = vp.RightOrientedImage != null;
			IAssetInfo ai1 = null;
			IAssetInfo ai2 = null;
			ArrayList images = null;
			// Candidate images are gathered only when at least one pane already shows an image.
			// With empty panes nothing is loaded.
			if (bLeftImageLoaded || bRightImageLoaded)
				images = this.GetImagesForPoint(op);
			if (images == null)
				return;
			// While looking for the current left image, the first image of the point not shown on
			// the right is remembered as a fallback (ai1). The scan stops once the current left
			// image is found. The right-side scan below mirrors this.
			if (bLeftImageLoaded)
			{
				bool bFound = false;
				foreach (IAssetInfo ai in images)
				{
					IOrientedImageRef oiRef = ai as IOrientedImageRef;
					if (IsCurrentLeft(oiRef))
					{
						bFound = true;
						break;
					}
					else if (ai1 == null && !IsCurrentRight(oiRef))
						ai1 = ai;
				}
				bLeftImageLoaded = bFound;
			}
			if ( bRightImageLoaded )
			{
				bool bFound = false;
				foreach (IAssetInfo ai in images)
				{
					IOrientedImageRef oiRef = ai as IOrientedImageRef;
					if (IsCurrentRight(oiRef))
					{
						bFound = true;
						break;
					}
					else if (ai2 == null && !IsCurrentLeft(oiRef))
						ai2 = ai;
				}
				bRightImageLoaded = bFound;
			}
			// When neither visible pane shows an image holding the point, a whole pair is loaded
			// rather than two single images. The method returns here even if no pair is found, so
			// no single image is loaded in that case.
			if (bHasLeftPane && !bLeftImageLoaded)
			{
				if (bHasRightPane && !bRightImageLoaded)
				{
					ArrayList imagePairs = GetImagePairsForPoint(op);
					if (imagePairs != null && imagePairs.Count > 0)
					{
						IAssetInfo ai = imagePairs[0] as IAssetInfo;
						if (ai != null)
							this.RenderAssetEx(ai, ViewPortManagerDropTargets.RenderPairing, vp);
					}
					return;
				}
			}
			if (bHasLeftPane && !bLeftImageLoaded && ai1 != null)
				this.RenderAssetEx(ai1, ViewPortManagerDropTargets.RenderLeft, vp);
			if (bHasRightPane && !bRightImageLoaded && ai2 != null)
				this.RenderAssetEx(ai2, ViewPortManagerDropTargets.RenderRight, vp);
		}
		/// <summary>
		/// Event handler called when someone double-clicks on the list view.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			IObjectPoint op = this.SelectedObjectPoint;
			IPoint3D pt = op as IPoint3D;
			if (pt != null)
			{
				// The point is added to the renderer first, so a culled point still shows after
				// the move.
				this.EnsurePointVisible(op);
				((ViewPlex)VPlex).MoveToPoint(pt.X, pt.Y, pt.Z, true, true, true);
				// Images are auto-loaded only under AllPoints, because the other filters list only
				// points already shown in open viewports.
				if (Settings.DisplayFilter == GcpDisplayFilter.AllPoints && Settings.AutoLoadImages)
					this.EnsureImagesLoaded(op);
			}
		}
		/// <summary>
		/// Event handler called when someone checks or unchecks the Show Symbols toggle in the UI.
		/// </summary>
		private void checkBoxToggleSymbolLayer_Click(object sender, System.EventArgs e)
		{
			if (this.TogglePointSymbols != null)
			{
				this.TogglePointSymbols.OnClick("");
			}
		}
		/// <summary>
		/// Event handler called when someone checks or unchecks the Show Labels toggle in the UI.
		/// </summary>
		private void checkBoxToggleLabelLayer_Click(object sender, System.EventArgs e)
		{
			if (this.TogglePointLabels != null)
			{
				this.TogglePointLabels.OnClick("");
			}
		}
		/// <summary>
		/// Event handler called when the user selects a menu item to load an image as the left
		/// image in a stereo scene.
		/// </summary>
		private void OnLoadAsLeft(object sender, System.EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			if (mi == null)
				return;
			this.RenderAssetEx(mi.Tag as IAssetInfo, ViewPortManagerDropTargets.RenderLeft);
		}
		/// <summary>
		/// Event handler called when the user selects a menu item to load all the images of an
		/// object point as left images in new viewports.
		/// </summary>
		private void OnLoadAllAsLeft(object sender, System.EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			if (mi == null)
				return;
			IObjectPoint op = mi.Tag as IObjectPoint;
			IPoint3D pt = op as IPoint3D;
			if (op == null || pt == null)
				return;
			ArrayList images = this.GetImagesForPoint(op);
			if (images != null)
			{
				int count = 0;
				foreach (IAssetInfo ai in images)
				{
					IOrientedImageRef oiRef = ai as IOrientedImageRef;
					IOrientedImageRef2 oiRef2 = ai as IOrientedImageRef2;
					if (oiRef2 == null)
						continue;
					else if (oiRef2.Online == false)
						continue;
					// Finds a viewport already showing this image on the left. Its right side is
					// ignored.
					ViewPort vp = this.FindViewPortWithImage(oiRef, null);
					if (vp == null)
					{
						// Set before creating the manager so the viewport and image events raised
						// during creation do not rebuild the list once per image.
						this.m_bSuspendUpdate = true;
						IViewPortManager vpm = VPlex.CreateViewPortManagerEx(1, 1, 1, true);
						vp = this.GetFirstViewPort(vpm);
						// Suspension is lifted just before the last new viewport is rendered, so
						// only that load's event rebuilds the list. With 3 new images, count
						// reaches 1 and 2 (still suspended) and then 3 (not suspended). count
						// rises only for newly created viewports, so when some images are already
						// open it may never reach images.Count, and the reset after the loop ends
						// the suspension.
						this.m_bSuspendUpdate = (++count < images.Count);
						if (vp != null)
						{
							vp.ViewMode = ViewPort.PortLayout.PortLayoutLeftOnly;
							this.RenderAssetEx(ai, ViewPortManagerDropTargets.RenderLeft, vp);
						}
					}
					if (vp != null)
					{
						this.EnsurePointVisible(op);
						vp.CenterPoint(pt.X, pt.Y, pt.Z);
						ViewPortManager vpm = vp.ViewPortManager as ViewPortManager;
						if (vpm != null)
							vpm.BringToFront();
					}
				}
				m_bSuspendUpdate = false;
			}
		}
		/// <summary>
		/// Event handler called when the user selects a menu item to load an image as the right
		/// image in a stereo scene.
		/// </summary>
		private void OnLoadAsRight(object sender, System.EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			if (mi == null)
				return;
			this.RenderAssetEx(mi.Tag as IAssetInfo, ViewPortManagerDropTargets.RenderRight);
		}
		/// <summary>
		/// Event handler called when the user selects a menu item to load all the images of an
		/// object point as right images in new viewports.
		/// </summary>
		private void OnLoadAllAsRight(object sender, System.EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			if (mi == null)
				return;
			IObjectPoint op = mi.Tag as IObjectPoint;
			IPoint3D pt = op as IPoint3D;
			if (op == null || pt == null)
				return;
			ArrayList images = this.GetImagesForPoint(op);
			if (images != null)
			{
				int count = 0;
				foreach (IAssetInfo ai in images)
				{
					IOrientedImageRef oiRef = ai as IOrientedImageRef;
					if (oiRef == null)
						continue;
					ViewPort vp = this.FindViewPortWithImage(null, oiRef);
					if (vp == null)
					{
						this.m_bSuspendUpdate = true;
						IViewPortManager vpm = VPlex.CreateViewPortManagerEx(1, 1, 1, true);
						vp = this.GetFirstViewPort(vpm);
						this.m_bSuspendUpdate = (++count < images.Count);
						if (vp != null)
						{
							vp.ViewMode = ViewPort.PortLayout.PortLayoutRightOnly;
							this.RenderAssetEx(ai, ViewPortManagerDropTargets.RenderRight, vp);
						}
					}
					if (vp != null)
					{
						this.EnsurePointVisible(op);
						vp.CenterPoint(pt.X, pt.Y, pt.Z);
						ViewPortManager vpm = vp.ViewPortManager as ViewPortManager;
						if (vpm != null)
							vpm.BringToFront();
					}
				}
				m_bSuspendUpdate = false;
			}
		}
		/// <summary>
		/// Event handler called when the user selects a menu item to load an image pair.
		/// </summary>
		private void OnLoadAsPair(object sender, System.EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			if (mi == null)
				return;
			this.RenderAssetEx(mi.Tag as IAssetInfo, ViewPortManagerDropTargets.RenderPairing);
		}
		/// <summary>
		/// Event handler called when the user selects a menu item to load all the image pairs
		/// containing an object point in new viewports.
		/// </summary>
		private void OnLoadAllPairs(object sender, System.EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			if (mi == null)
				return;
			IObjectPoint op = mi.Tag as IObjectPoint;
			IPoint3D pt = op as IPoint3D;
			if (op == null || pt == null)
				return;
			ArrayList ipRefs = this.GetImagePairsForPoint(op);
			if (ipRefs != null)
			{
				int count = 0;
				foreach (IAssetInfo ia in ipRefs)
				{
					IImagePairRef2 ipRef = ia as IImagePairRef2;
					if (ipRef == null)
						continue;
					ViewPort vp = this.FindViewPortWithImage(ipRef.LeftOIRef, ipRef.RightOIRef);
					if (vp == null)
					{
						this.m_bSuspendUpdate = true;
						IViewPortManager vpm = VPlex.CreateViewPortManagerEx(1, 1, 1, true);
						vp = this.GetFirstViewPort(vpm);
						this.m_bSuspendUpdate = (++count < ipRefs.Count);
						if (vp != null)
						{
							this.RenderAssetEx(ia, ViewPortManagerDropTargets.RenderPairing, vp);
						}
					}
					if (vp != null)
					{
						this.EnsurePointVisible(op);
						vp.CenterPoint(pt.X, pt.Y, pt.Z);
						ViewPortManager vpm = vp.ViewPortManager as ViewPortManager;
						if (vpm != null)
							vpm.BringToFront();
					}
				}
				m_bSuspendUpdate = false;
			}
		}
		private void RenderAssetEx(IAssetInfo ai, ViewPortManagerDropTargets where)
		{
			// A viewport manager is created when none is active, so there is a target to render
			// into.
			IViewPort vpFrom = this.VPlex.GetActiveViewPort();
			if (vpFrom == null)
			{
				// create a new viewport manager
				IViewPortManager vpMFrom = this.VPlex.CreateViewPortManagerEx(1, 1, 1, true);
				vpFrom = vpMFrom.GetCurrentViewPort();
			}
			RenderAssetEx(ai, where, VPlex.GetActiveViewPort());
		}
		/// <summary>
		/// Convenience function for rendering an asset in the ViewPort
		/// indicated by "where".  Simply calls ViewPort.RenderAssetEx.
		/// </summary>
		/// <param name="ai"></param>
		/// <param name="where"></param>
		private void RenderAssetEx(IAssetInfo ai, ViewPortManagerDropTargets where, IViewPort vp)
		{
			if (vp == null || ai == null)
				return;
			// Temporarily change the image load mode while rendering the asset.
			ViewPlex vpImp = this.VPlex as ViewPlex;
			// The load mode is changed only around this one render and then restored, so the
			// user's own setting is left in place afterwards.
			SettingsDlg.ImageLoadPref SaveLIP = vpImp.GetLoadImageMode();
			VPlex.SetLoadImageMode(SettingsDlg.ImageLoadPref.NoImportDocumentTracking);
			vp.RenderAssetEx(ai, where);
			// Reset Setting:
			vpImp.SetLoadImageMode(SaveLIP);
			// Updating display to load image.
			VPlex.UpdateDisplay();

			// For .jpg assets the UI thread is blocked for one second with the wait cursor
			// showing.
			if (ai.GUIString.ToLower().EndsWith(".jpg"))
			{
				System.Windows.Forms.Cursor SavedCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				// Give it some time to load the proxy image.
				System.Threading.Thread.Sleep(1000);
				Cursor.Current = SavedCursor;
			}
		}
		/// <summary>
		/// Event handler that populates the context menu dynamically when it gets ready to popup.
		/// </summary>
		protected void ListViewContextMenu_Popup(object sender, EventArgs e)
		{
			// Show the actions available for the point
			ListViewContextMenu.MenuItems.Clear();
			// The menu is rebuilt on each popup, so entries always reflect the current selection
			// and the loaded images.
			IObjectPoint op = this.SelectedObjectPoint;
			if (op == null)
				return;
			ListViewContextMenu.MenuItems.Add(ViewPlexExtensionsResources.GCPPanel_MoveToMenu, new EventHandler(OnMoveTo));
			// With ImagePointCount above zero, GetImagesForPoint returns a list and not null, so
			// the loop below needs no null check.
			if (op.ImagePointCount > 0)
			{
				ListViewContextMenu.MenuItems.Add("-");
				MenuItem mi;
				MenuItem miLeft = new MenuItem(ViewPlexExtensionsResources.GCPPanel_LeftMenu);
				ListViewContextMenu.MenuItems.Add(miLeft);
				MenuItem miRight = new MenuItem(ViewPlexExtensionsResources.GCPPanel_RightMenu);
				ListViewContextMenu.MenuItems.Add(miRight);
				ArrayList images = this.GetImagesForPoint(op);
				foreach (IAssetInfo a in images)
				{
					IOrientedImageRef2 oiRef = a as IOrientedImageRef2;
					if (oiRef != null)
					{
						mi = new MenuItem(Path.GetFileName(oiRef.Imagename), new EventHandler(OnLoadAsLeft));
						mi.Tag = a;
						if (this.IsCurrentLeft(oiRef as IOrientedImageRef))
						{
							mi.RadioCheck = true;
							mi.Checked = true;
						}
						miLeft.MenuItems.Add(mi);
						mi = new MenuItem(Path.GetFileName(oiRef.Imagename), new EventHandler(OnLoadAsRight));
						mi.Tag = a;
						if (this.IsCurrentRight(oiRef as IOrientedImageRef))
						{
							mi.RadioCheck = true;
							mi.Checked = true;
						}
						miRight.MenuItems.Add(mi);
					}
				}
				// The load-all entries appear only when there is more than one image, and the menu
				// Tag carries the point rather than an asset.
				if (images.Count > 1)
				{
					miLeft.MenuItems.Add("-");
					mi = new MenuItem(ViewPlexExtensionsResources.GCPPanel_LoadMenu, new EventHandler(OnLoadAllAsLeft));
					mi.Tag = op;
					miLeft.MenuItems.Add(mi);
					miRight.MenuItems.Add("-");
					mi = new MenuItem(ViewPlexExtensionsResources.GCPPanel_LoadMenu, new EventHandler(OnLoadAllAsRight));
					mi.Tag = op;
					miRight.MenuItems.Add(mi);
				}
				ArrayList pairs = this.GetImagePairsForPoint(op);
				if (pairs != null && pairs.Count > 0)
				{
					MenuItem miPair = new MenuItem(ViewPlexExtensionsResources.GCPPanel_LoadIPMenu);
					ListViewContextMenu.MenuItems.Add(miPair);
					foreach (IAssetInfo a in pairs)
					{
						IImagePairRef2 ip = a as IImagePairRef2;
						if (ip != null)
						{
							IOrientedImageRef2 oiRef1 = ip.LeftOIRef as IOrientedImageRef2;
							IOrientedImageRef2 oiRef2 = ip.RightOIRef as IOrientedImageRef2;
							// A pair is listed only when both of its references expose image
							// names. It is checked when it matches the active viewport on both
							// sides.
							if (oiRef1 != null && oiRef2 != null)
							{
								mi = new MenuItem(Path.GetFileName(oiRef1.Imagename) + " / " +
									Path.GetFileName(oiRef2.Imagename), new EventHandler(OnLoadAsPair));
								mi.Tag = a;
								if (this.IsCurrentLeft(oiRef1 as IOrientedImageRef) &&
									this.IsCurrentRight(oiRef2 as IOrientedImageRef))
								{
									mi.RadioCheck = true;
									mi.Checked = true;
								}
								miPair.MenuItems.Add(mi);
							}
						}
					}
					if (pairs.Count > 1)
					{
						miPair.MenuItems.Add("-");
						mi = new MenuItem(ViewPlexExtensionsResources.GCPPanel_LoadMenu, new EventHandler(OnLoadAllPairs));
						mi.Tag = op;
						miPair.MenuItems.Add(mi);
					}
				}
			}
		}
		/// <summary>
		/// Event handler to do additional work besides move to when the Move To context menu item is clicked.
		/// </summary>
		private void OnMoveTo(object sender, System.EventArgs e)
		{
			using (new TALMETRAContextActivator())
			{
				// Shares the double-click path but runs it inside the TALMETRA context.
				this.listView1_DoubleClick(listView1, e); // do move
			}
		}
		/// <summary>
		/// Event handler called when someone clicks the help button.
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			IHelpBrowser hb = new HelpBrowserClass();
			hb.Browse("viewplex", "terraineditor_gcps.html");
		}
		/// <summary>
		/// Event handler called when someone clicks the settings button.
		/// </summary>
		private void buttonSettings_Click(object sender, System.EventArgs e)
		{
			GCPSettingsDlg dlg = new GCPSettingsDlg();
			dlg.ApplyButtonClicked += new GCPSettingsDlg.ApplyButtonClickedHandler(dlg_ApplyButtonClicked);

			dlg.put_Settings(this.Settings);
			dlg.put_RenderingSettings(this.RenderingSettings);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				IGcpRenderingSettings settings = this.RenderingSettings;
				dlg.get_RenderingSettings(ref settings); // make copies - don't want to change settings unless user's happy
				this.RenderingSettings = settings;
				m_renderer.RenderingSettings = settings;
				IGcpSettings glSettings = this.Settings;
				dlg.get_Settings(ref glSettings);
				// Assigning Settings rebuilds the list, and RerenderPoints draws from that list,
				// so this order must be kept.
				this.Settings = glSettings;
				this.RerenderPoints();
			}
		}
		void dlg_ApplyButtonClicked(object sender)
		{
			GCPSettingsDlg dlg = sender as GCPSettingsDlg;
			if (dlg != null)
			{
				IGcpRenderingSettings settings = this.RenderingSettings;
				dlg.get_RenderingSettings(ref settings); // make copies - don't want to change settings unless user's happy
				this.RenderingSettings = settings;
				m_renderer.RenderingSettings = settings;
				IGcpSettings glSettings = this.Settings;
				dlg.get_Settings(ref glSettings);
				this.Settings = glSettings;
				this.RerenderPoints();
			}
		}
		/// <summary>
		/// Event handler called when someone changes the active viewport.
		/// </summary>
		private void OnActiveViewPortChanged(object sender, IViewPort vp)
		{
			// Skipped while the bulk-load handlers create viewports. They let the last load
			// through.
			if (this.m_bSuspendUpdate == false)
			{
				// Redraws only when the list was rebuilt, which is never under AllPoints.
				if (this.UpdateListViewIfNeeded())
					this.RerenderPoints();
			}
		}
		/// <summary>
		/// Event handler called when someone adds an image to a viewport.
		/// </summary>
		private void OnImageLoaded(object sender)
		{
			if (this.m_bSuspendUpdate == false)
			{
				if (this.UpdateListViewIfNeeded())
					this.RerenderPoints();
			}
		}
		/// <summary>
		/// Event handler called when someone adds an imagepair to a viewport.
		/// </summary>
		private void OnImagePairLoaded(object sender)
		{
			if (this.m_bSuspendUpdate == false)
			{
				if (this.UpdateListViewIfNeeded())
					this.RerenderPoints();
			}
		}
		/// <summary>
		/// Event handler called when someone opens a project
		/// </summary>
		private void OnProjectLoaded(object sender, IProject2 pj)
		{
			this.ProcessBlockfile(pj);
		}
		
		/// <summary>
		/// Event handler to grab virtualized items so the ListView doesn't explode from 
		/// having too many items.
		/// </summary>
		private void listView1_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
		{
			// Valid because VirtualListSize is set to ObjectPoints.Count whenever virtual mode is
			// entered.
			IObjectPoint pt = this.ObjectPoints[e.ItemIndex] as IObjectPoint;
			e.Item = this.MakeListViewItem(pt);
		}
		#endregion

		#region ViewPort Helpers
		/// <summary>
		/// Generic helper function to get the first ViewPort of a ViewPortManager.
		/// </summary>
		private ViewPort GetFirstViewPort(IViewPortManager vpm)
		{
			if (vpm == null)
				return null;
			System.Collections.IEnumerator vpEnum = vpm.GetViewPortEnum();
			while (vpEnum.MoveNext())
			{
				ViewPort vp = vpEnum.Current as ViewPort;
				if (vp != null)
					return vp;
			}
			return null;
		}
		/// <summary>
		/// As long as they're each non-null, these images must match the active viewport 
		/// images exactly.  Ignores "missing" references.  Pass in NULL to ignore checking
		/// whether a particular image is loaded on the left and/or right of the point.
		/// </summary>
		/// <param name="leftImage0"></param>
		/// <param name="rightImage0"></param>
		private ViewPort FindViewPortWithImage(IOrientedImageRef leftImage0, IOrientedImageRef rightImage0)
		{
			IOrientedImage leftImage;
			IOrientedImage rightImage;
			
			IOrientedImageRef2 leftImage2 = leftImage0 as IOrientedImageRef2;
			IOrientedImageRef2 rightImage2 = rightImage0 as IOrientedImageRef2;

			System.Collections.IEnumerator VPMenum = this.VPlex.GetViewPortManagersEnum();
			while (VPMenum.MoveNext())
			{
				ViewPortManager vpm = VPMenum.Current as ViewPortManager;
				if (vpm != null)
				{
					System.Collections.IEnumerator VPEnum = vpm.GetViewPortEnum();
					while (VPEnum.MoveNext())
					{
						ViewPort vp = VPEnum.Current as ViewPort;
						if (vp != null)
						{
							leftImage = vp.LeftOrientedImage;
							rightImage = vp.RightOrientedImage;
							bool bFound = true;
							// A null or non-IOrientedImageRef2 reference acts as a wildcard. With
							// both sides null, the first viewport found is returned. Matching uses
							// case-insensitive image names, not IDs.
							if (leftImage2 != null)
							{
								if (leftImage == null || String.Compare(leftImage.Imagename, leftImage2.Imagename, true) != 0)
									bFound = false;
							}
							if (rightImage2 != null)
							{
								if (rightImage == null || String.Compare(rightImage.Imagename, rightImage2.Imagename, true) != 0)
									bFound = false;
							}
							if (bFound)
								return vp;
						}
					}
				}
			}
			return null; // couldn't find one
		}
		#endregion

		/// <summary>
		/// Ensures that specified point is in the displayed list (i.e., if we have been 
		/// culling points for better performance, it adds the point to the latest updated 
		/// renderer display list).
		/// </summary>
		/// <param name="op"></param>
		private void EnsurePointVisible(IObjectPoint op)
		{
			if (op == null)
				return;
			// Culling only happens above MAX_RENDER_POINTS, so below that the point is already
			// drawn. At or above it, one drawn point, the first in list order that the renderer
			// holds, is removed to make room.
			if (this.ObjectPoints.Count < GcpPanel.MAX_RENDER_POINTS)
				return;
			// remove another point to make sure we have enough space
			foreach (IObjectPoint ptToRemove in this.ObjectPoints)
			{
				// RemoveById returns true only for a point the renderer held, so the loop stops
				// after removing exactly one.
				if (this.m_renderer.RemoveById(ptToRemove.ID))
					break;
			}
			m_renderer.AddPoint(op);
		}
		/// <summary>
		/// Gets all images associated with the object point, or NULL if there are none.  
		/// The list contains instances of IOrientedImageRef implementations.
		/// </summary>
		/// <param name="op"></param>
		/// <returns></returns>
		private ArrayList GetImagesForPoint(IObjectPoint op)
		{
			// Returns null only when the point has no image points. Otherwise it returns a list
			// that may be empty, because image IDs missing from Images are skipped. Each image
			// point is a linear search over Images.
			if( op.ImagePointCount == 0 )
				return null;
			ArrayList images = new ArrayList( op.ImagePointCount );
			IImagePoint ip = null;
			for(int i=0; i<op.ImagePointCount; i++)
			{
				op.ImagePoint( i, out ip);
				if( ip != null )
				{
					IOrientedImageRef2 oi2 = null;
					foreach (IAssetInfo ai in this.Images)
					{
						oi2 = ai as IOrientedImageRef2;
						if (oi2 != null && oi2.ID == ip.ImageId)
						{
							images.Add(ai);
							break;
						}
					}
				}
			}
			return images;
		}
		/// <summary>
		/// Returns a list of image pairs containing both images associated with the object point,
		/// NULL if there are none.  The list contains instances of IImagePairRef implementations.
		/// </summary>
		/// <param name="op"></param>
		/// <returns></returns>
		private ArrayList GetImagePairsForPoint(IObjectPoint op)
		{
			// A pair needs two image points, so fewer than two gives null. Otherwise the result is
			// a list, empty when no pair has both of its image IDs among the point's image points.
			if (op.ImagePointCount <= 1)
				return null;
			ArrayList ipRefs = new ArrayList();
			IImagePairRef2 ip2;
			bool foundLeft, foundRight;
			IImagePoint imagePoint;
			foreach (IAssetInfo a in this.ImagePairs)
			{
				ip2 = a as IImagePairRef2;
				if (ip2 != null && ip2.LeftOIRef != null && ip2.RightOIRef != null)
				{
					foundLeft = false;
					foundRight = false;
					for (int j = 0; j < op.ImagePointCount; j++)
					{
						op.ImagePoint(j, out imagePoint);
						if (imagePoint != null)
						{
							if (ip2.LeftOIRef.ID == imagePoint.ImageId)
								foundLeft = true;
							if (ip2.RightOIRef.ID == imagePoint.ImageId)
								foundRight = true;
							if (foundLeft && foundRight)
							{
								ipRefs.Add(a);
								break;
							}
						}
					}
				}
			}
			return ipRefs;
		}

		#region WinForms Designed Code
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GcpPanel));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.ListViewContextMenu = new System.Windows.Forms.ContextMenu();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.checkBoxToggleSymbolLayer = new System.Windows.Forms.CheckBox();
			this.checkBoxToggleLabelLayer = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// listView1
			// 
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.AutoArrange = false;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader1,
																						 this.columnHeader3,
																						 this.columnHeader4,
																						 this.columnHeader5,
																						 this.columnHeader6,
																						 this.columnHeader7,
																						 this.columnHeader8,
																						 this.columnHeader9,
																						 this.columnHeader2});
			this.listView1.ContextMenu = this.ListViewContextMenu;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader7
			// 
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// columnHeader8
			// 
			resources.ApplyResources(this.columnHeader8, "columnHeader8");
			// 
			// columnHeader9
			// 
			resources.ApplyResources(this.columnHeader9, "columnHeader9");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// buttonSettings
			// 
			resources.ApplyResources(this.buttonSettings, "buttonSettings");
			this.buttonSettings.Name = "buttonSettings";
			this.toolTip1.SetToolTip(this.buttonSettings, resources.GetString("buttonSettings.ToolTip"));
			this.buttonSettings.UseVisualStyleBackColor = true;
			this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.toolTip1.SetToolTip(this.buttonHelp, resources.GetString("buttonHelp.ToolTip"));
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "DisplaySymbols.bmp");
			this.imageList1.Images.SetKeyName(1, "DisplayLabels.bmp");
			// 
			// checkBoxToggleSymbolLayer
			// 
			resources.ApplyResources(this.checkBoxToggleSymbolLayer, "checkBoxToggleSymbolLayer");
			this.checkBoxToggleSymbolLayer.Checked = true;
			this.checkBoxToggleSymbolLayer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxToggleSymbolLayer.ImageList = this.imageList1;
			this.checkBoxToggleSymbolLayer.Name = "checkBoxToggleSymbolLayer";
			this.toolTip1.SetToolTip(this.checkBoxToggleSymbolLayer, resources.GetString("checkBoxToggleSymbolLayer.ToolTip"));
			this.checkBoxToggleSymbolLayer.UseVisualStyleBackColor = true;
			this.checkBoxToggleSymbolLayer.Click += new System.EventHandler(this.checkBoxToggleSymbolLayer_Click);
			// 
			// checkBoxToggleLabelLayer
			// 
			resources.ApplyResources(this.checkBoxToggleLabelLayer, "checkBoxToggleLabelLayer");
			this.checkBoxToggleLabelLayer.Checked = true;
			this.checkBoxToggleLabelLayer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxToggleLabelLayer.ImageList = this.imageList1;
			this.checkBoxToggleLabelLayer.Name = "checkBoxToggleLabelLayer";
			this.toolTip1.SetToolTip(this.checkBoxToggleLabelLayer, resources.GetString("checkBoxToggleLabelLayer.ToolTip"));
			this.checkBoxToggleLabelLayer.UseVisualStyleBackColor = true;
			this.checkBoxToggleLabelLayer.Click += new System.EventHandler(this.checkBoxToggleLabelLayer_Click);
			// 
			// GcpPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.checkBoxToggleLabelLayer);
			this.Controls.Add(this.checkBoxToggleSymbolLayer);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonSettings);
			this.Controls.Add(this.listView1);
			this.Name = "GcpPanel";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
