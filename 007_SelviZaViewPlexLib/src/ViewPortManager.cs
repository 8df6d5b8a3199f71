/*
 * Hosts a grid of ViewPort controls in one form, sizes them to fill it, and sits between those
 * ports and the owning ViewPlex. The first call to Show creates the ports and subscribes to their
 * events. This class re-raises those events as its own, and Layout events then drive
 * RecomputeLayout, which sets every port's bounds. Selection is held in the parent's
 * m_SelectedViewPorts list, which all managers share: entry 0 is the active port and later entries
 * are extra selections. Paint, MouseUp, Tab and the selection methods read and change that list.
 * Drag and drop of asset tree nodes runs in three steps: DragEnter sorts the asset by category,
 * DragOver picks a port and side, and DragDrop renders the asset into that port.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// This is a form containing a collection of ViewPorts automatically arranging themselves
	/// to occupy the entire ViewPortManager form. This class is a ViewPortManager implementation.
	/// </summary>
	[System.Runtime.InteropServices.Guid("1FCD54A7-C72C-4a1e-9613-CDD497DA5E40")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public partial class ViewPortManager : System.Windows.Forms.Form, IViewPortManager, IWindowsMessageReceiver
	{
        /// <summary>
        /// Designer container; Dispose disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Owning ViewPlex, read directly for preferences, the point link, the mouse trapper, the
        /// drop side and the manager list; the Parent property returns this same object.
        /// </summary>
        public ViewPlex m_parent = null;
        /// <summary>
        /// Ports in creation order. The list index is the grid position that RecomputeLayout uses
        /// and the order that Tab steps through; the methods that loop over it expect it to be
        /// non-null.
        /// </summary>
        public ArrayList m_ViewPorts = null;

        /// <summary>
        /// Grid rows and columns; the NumRows and NumCols setters keep both at 1 or more, so the
        /// divisions in RecomputeLayout never divide by zero through them.
        /// </summary>
        private int m_numRows= 1;
        private int m_numCols= 1;
        /// <summary>
        /// Number of ports InitializeViewPorts creates; with the two-argument constructor this is
        /// rows times columns, and Tab wraps at this count.
        /// </summary>
        private int m_numViews;
        /// <summary>
        /// When positive, RecomputeLayout raises each cell's width and height to at least this
        /// value and turns on autoscrolling; zero or less leaves cells at their computed size.
        /// </summary>
        private int m_minSize = 0;
        /// <summary>
        /// Each port is inset by this width on every side, so two neighbouring ports are 2× this
        /// apart; Paint draws borders with pens of about twice this width.
        /// </summary>
        private int m_dividerLineWidth = 1;
        private Color m_dividerLineColor = Color.Black;
        private Color m_activeBorderColorFocus = Color.Red;
        private Color m_selectedBorderColorFocus = Color.Orange;
        private Color m_activeBorderColorBackground = Color.LightCyan;  //not yet available
        private Color m_selectedBorderColorBackgound = Color.DarkCyan;  //not yet available
        /// <summary>
        /// Port currently under the cursor during a drag; Paint outlines it in
        /// m_currentDropTargetColor, and it is reset on drop and on drag leave.
        /// </summary>
        private ViewPort m_currentDragTarget = null;
        private Color m_currentDropTargetColor = Color.Blue;
        /// <summary>
        /// Zero-based number of this manager; GetViewPortDisplayName shows it plus one.
        /// </summary>
        private int m_instanceNumber;
        private string m_Caption;
        /// <summary>
        /// Set by SetCurrent; changing it only triggers a repaint here.
        /// </summary>
        private bool m_current = false;
        private DeviceManager m_devMgr = null;
        /// <summary>
        /// Last system mouse device reported by DeviceAdded; it is handed to every port, including
        /// ports created later by InitializeViewPorts.
        /// </summary>
        private ISystemMouseDevice m_sysMouseDev = null;
        private ISysMouseTrapper m_mouseTrapper = null;
        /// <summary>
        /// False until InitializeViewPorts finishes. Show uses it to build the ports only once, and
        /// RecomputeLayout returns early while it is false.
        /// </summary>
        private bool m_initialized = false;
        /// <summary>
        /// Stored and returned through NextViewPortNumber only.
        /// </summary>
        private int m_NextViewPortNumber;
        
        //variables used under Drag /Drop
        private Win32Class.POINT CursorPoint;
        /// <summary>
        /// Scratch left and right halves of the hovered port's bounds, recomputed by Image_DragOver
        /// on every drag-over event.
        /// </summary>
        private Rectangle m_leftBounds;
        private Rectangle m_rightBounds;
        /// <summary>
        /// Kind of asset in the current drag, set on DragEnter; DragOver reads it to choose a
        /// handler, and UNKNOWN selects none.
        /// </summary>
        private DraggableAssetType DraggedAssetType;

        //variable to allow close of VPMGR from hosting app
        private bool m_allowUserClose;

        /// <summary>
        /// Desktop bounds saved when entering full screen or full desktop, and restored when
        /// leaving either mode.
        /// </summary>
        private System.Drawing.Rectangle restoreBounds;
        private bool m_isInFullScreen = false;
        private bool m_isInFullDesktop = false;
        /// <summary>
        /// Stored and returned through WasBroughtToFront; this class does not set it itself.
        /// </summary>
        private bool m_wasBroughtToFront = false;

        /// <summary>
        /// Single-cell manager: one row, one column and therefore one port.
        /// </summary>
        public ViewPortManager(ViewPlex parent) : this(parent, 1, 1)
        {
        }

        /// <summary>
        /// Port count is rows times columns, so a 2×3 grid gets 6 ports, and the parent is passed
        /// twice to the full constructor.
        /// </summary>
        public ViewPortManager(ViewPlex parent, int numRows, int numCols)
            : this(parent, numRows, numCols, null, null, (numRows * numCols), parent)
        {
        }

        #region Events

        public delegate void ViewPortDestroyedHandler(object sender, ViewPort vp);
		public event ViewPlex.ViewPortActionHandler ViewPortCreated;
		public event ViewPortDestroyedHandler ViewPortDestroyed;

        /// <summary>
        /// Indicates the ViewPortManager window has been retitled 
        /// </summary>
        public delegate void ViewPortManagerRenamedHandler(object sender, string name);
        /// <summary>
        /// Raised by every Caption assignment with the new text.
        /// </summary>
        public event ViewPortManagerRenamedHandler ViewPortManagerRenamed;

        /// <summary>
        /// Indicates the image in a ViewPort has been loaded
        /// </summary>
		public event EventHandler ViewPortImageLoaded;
        /// <summary>
        /// Indicates the image pair in a ViewPort has been loaded
        /// </summary>
		public event EventHandler ViewPortImagePairLoaded;
        /// <summary>
        /// Indicates the ViewPort active status has changed
        /// </summary>
		public event EventHandler ViewPortActivated;

        public event ViewPlex.LayerActionHandler ViewPortLayerAdded;											// forwards event from ViewPort
        public event ViewPlex.LayerActionHandler ViewPortLayerRemoved;										// forwards event from ViewPort
        public event ViewPlex.LayerActionHandler ViewPortLayerShown;										// forwards event from ViewPort
        public event ViewPlex.LayerActionHandler ViewPortLayerHidden;										// forwards event from ViewPort
        
        /// <summary>
        /// Indicates the view scale of the ViewPort has changed
        /// </summary>
		public delegate void ViewPortViewScaleChangedHandler(object sender, double new_scale);
		/// <summary>
		/// Raised with the port as sender, not this manager.
		/// </summary>
		public event ViewPortViewScaleChangedHandler ViewPortViewScaleChanged;

        public delegate void ViewPortPropertiesChangedHandler(IViewPort sender);
        /// <summary>
        /// Raised by ReportGUIUpdateNeeded, which every port's UpdateGUI event calls and which
        /// SelectViewPort calls after a selection change.
        /// </summary>
        public event ViewPortPropertiesChangedHandler ViewPortPropertiesChanged;

        /// <summary>
        /// Indicates the ViewPort layout has changed
        /// </summary>
        public event ViewPlex.ViewPortActionHandler ViewPortLayoutChanged;

        /// <summary>
        /// Indicates the ViewPort size has changed
        /// </summary>
        public event ViewPlex.ViewPortActionHandler ViewPortSizeChanged;

        /// <summary>
        /// Indicates the ViewPort measure mode has changed
        /// </summary>
        public event ViewPlex.ViewPortActionHandler ViewPortMeasureModeChanged;

        /// <summary>
        /// Indicates the ViewPort selection mode has changed
        /// </summary>
        public event ViewPlex.ViewPortActionHandler ViewPortSelectionChanged;

        /// <summary>
        /// Indicates a Custom Asset has been loaded
        /// </summary>
        public event ViewPlex.CustomAssetLoadedHandler CustomAssetLoaded;
        
        #endregion

        #region Public Properties
		
		/// <summary>
		/// Only stores the value; the new minimum takes effect the next time RecomputeLayout runs,
		/// for example on the next Layout event.
		/// </summary>
		public int MinimumViewPortSize 
		{
			get
			{ 
				return m_minSize; 
			}
			set
			{
				if( value != m_minSize )
				{
					m_minSize = value;
					
					if( value < m_minSize )
						RecomputeLayout();
				}
			}
		}

		/// <summary>
		/// Values of zero or less and unchanged values are ignored. A change re-lays out the
		/// existing ports but creates or removes none, so NumViews stays the same.
		/// </summary>
		public int NumRows
		{
			get{ return m_numRows; }
			set
			{
				if( (value != m_numRows) && (value > 0) )
				{
					m_numRows = value;
					RecomputeLayout();
				}
			}
		}

		public int NumCols
		{
			get{ return m_numCols; }
			set
			{
				if( (value != m_numCols) && (value > 0) )
				{
					m_numCols = value;
					RecomputeLayout();					
				}
			}
		}

		/// <summary>
		/// Count fixed at construction; later NumRows or NumCols changes do not alter it.
		/// </summary>
		public int NumViews
		{
			get{ return m_numViews; }
		}

		/// <summary>
		/// Stores only non-negative values and triggers no layout or repaint; later RecomputeLayout
		/// and Paint calls use the new width.
		/// </summary>
		public int DividerLineWidth
		{
			get{ return m_dividerLineWidth; }
			set
			{
				if( (value != m_dividerLineWidth) && (value >= 0) )
				{
					m_dividerLineWidth = value; 					
				}
			}
		}

		/// <summary>
		/// Invalidate makes Paint redraw every border with the new color.
		/// </summary>
		public Color DividerLineColor
		{
			get{ return m_dividerLineColor; }
			set
			{ 
				m_dividerLineColor = value;
				Invalidate();
			}
		}
		
		public Color ActiveBorderColorFocus
		{
			get
			{ 
				return m_activeBorderColorFocus; 
			}
			set
			{ 
				m_activeBorderColorFocus = value;
				Invalidate();
			}
		}

		public Color SelectedBorderColorFocus
		{
			get
			{ 
				return m_selectedBorderColorFocus; 
			}
			set
			{ 
				m_selectedBorderColorFocus = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Sets the form title and raises ViewPortManagerRenamed on every assignment, even when the
		/// text is unchanged.
		/// </summary>
		public string Caption
		{
			get{ return m_Caption; }
			set
			{
				m_Caption = value;
                this.Text = m_Caption;
				OnCaptionChanged(m_Caption);
			}
		}

		public Color CurrentDropTargetColor
		{
			get{ return m_currentDropTargetColor; }
			set
			{ 
				m_currentDropTargetColor = value; 
				Invalidate();
			}
		}

        /// <summary>
        /// Translates between the form's WindowState and VPFormWindowState; any value outside the
        /// three handled cases maps to Normal in both directions.
        /// </summary>
        public VPFormWindowState VPWindowState
        {
            get
            {
                VPFormWindowState state;
                switch (WindowState)
                {
                    case FormWindowState.Maximized:
                        state = VPFormWindowState.Maximized;
                        break;
                    case FormWindowState.Minimized:
                        state = VPFormWindowState.Minimized;
                        break;
                    case FormWindowState.Normal:
                    default:
                        state = VPFormWindowState.Normal;
                        break;
                }

                return state;
            }
            set
            {
                VPFormWindowState state = (VPFormWindowState)value;

                switch (state)
                {
                    case VPFormWindowState.Maximized:
                        WindowState = FormWindowState.Maximized;
                        break;
                    case VPFormWindowState.Minimized:
                        WindowState = FormWindowState.Minimized;
                        break;
                    case VPFormWindowState.Normal:
                    default:
                        WindowState = FormWindowState.Normal;
                        break;
                }
            }
        }

        /// <summary>
        /// Inside this class the name Parent resolves to this property rather than Control.Parent.
        /// The (ViewPlex)Parent casts elsewhere therefore read m_parent, not the form's parent
        /// control.
        /// </summary>
        public IViewPlex Parent
        {
            get { return m_parent; }
        }

        /// <summary>
        /// Zero-based; shown plus one in captions.
        /// </summary>
        public int InstanceNumber
        {
            get { return m_instanceNumber; }
        }

        public int NextViewPortNumber
        {
            get { return m_NextViewPortNumber; }
            set { m_NextViewPortNumber = value; }
        }

		#endregion

		#region Event Invocation Functions

		/// <summary>
		/// Each raiser below checks for subscribers first, because raising an event that has none
		/// would throw.
		/// </summary>
		protected virtual void OnViewPortCreated(ViewPort e)
		{
			if( ViewPortCreated != null )
				ViewPortCreated( this, e );
		}
		
		protected virtual void OnViewPortDestroyed(ViewPort e)
		{
			if( ViewPortDestroyed != null )
				ViewPortDestroyed( this, e );
		}

        protected virtual void OnCaptionChanged(string new_caption)
        {
            if (ViewPortManagerRenamed != null)
                ViewPortManagerRenamed(this, new_caption);
        }

		/// <summary>
		/// Passes on the port that loaded the image as sender, so subscribers can tell which port
		/// changed.
		/// </summary>
		protected virtual void OnViewPortImageLoaded(object sender, EventArgs e)
		{
			if( ViewPortImageLoaded != null )
				ViewPortImageLoaded( sender, e );
		}		
		
		protected virtual void OnViewPortImagePairLoaded(object sender, EventArgs e)
		{
			if( ViewPortImagePairLoaded != null )
				ViewPortImagePairLoaded( sender, e );
		}		
		
		/// <summary>
		/// Raised with this manager as sender, after the parent's selection list already holds the
		/// new active port.
		/// </summary>
		protected virtual void OnViewPortActivated(EventArgs e)
		{
            if (ViewPortActivated != null)
                ViewPortActivated(this, e);
		}

		protected virtual void OnViewPortViewScaleChanged(object sender, double new_scale)
		{
			if( ViewPortViewScaleChanged != null )
				ViewPortViewScaleChanged( sender, new_scale );
		}		

        protected virtual void OnViewPortSizeChanged(object sender, IViewPort vp)
        {
            if (ViewPortSizeChanged != null)
                ViewPortSizeChanged(sender, vp);
        }

		#endregion

        #region Public Overrides

        /// <summary>
        /// On close, stops mouse trapping, has the parent release the raster of each loaded left
        /// and right image in every port, clears each display, and then runs the base close. All of
        /// this sits inside the try, so the base OnClosed call and the Closed event it raises
        /// happen only if the earlier steps finish without throwing.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                ViewPlex parent = Parent as ViewPlex;
                if (parent.IsTrappingMouse)
                    parent.ToggleMouseTrapper();

                foreach (IViewPort ivp in m_ViewPorts)
                {
                    if (parent != null && ivp.IsLeftImageLoaded)
                        parent.ReleaseRasterForImage(ivp.LeftOrientedImage.Imagename);
                    if (parent != null && ivp.IsRightImageLoaded)
                        parent.ReleaseRasterForImage(ivp.RightOrientedImage.Imagename);

                    // Cleared after the rasters are released, so the image names are still read
                    // from the port's loaded images.
                    ivp.ClearDisplay();
                }
                base.OnClosed(e);
            }
            catch (System.Exception)
            {
            }
        }
		
		#endregion

        #region Public Overloads

        /// <summary>
        /// Overload of Show to initialize ViewPorts and Layout
        /// </summary>
        public new void Show()
        {
            // Ports are created on the first Show only; until then RecomputeLayout does nothing.
            // This method hides Form.Show rather than overriding it, so a call through a Form or
            // Control reference skips the initialization.
            if (!m_initialized)
                InitializeViewPorts();

            base.Show();
        }
        #endregion

        #region Event Handler Implementations

        /// <summary>
        /// Clears the drop highlight before anything else, so it disappears even when the drop is
        /// ignored.
        /// </summary>
        private void ViewPortManager_DragDrop(object sender, DragEventArgs e)
        {
            //Reset the current target property
            m_currentDragTarget = null;
            this.Invalidate();

            //Test if the draged drop object is our custom AssetTreeNode class
            if (e.Data.GetDataPresent("SelviZa.ViewPlexLib.AssetTreeNode", false))
            {
                // The node is read under its full type name, the same format that DragEnter
                // checked through typeof.
                AssetTreeNode atn = e.Data.GetData("SelviZa.ViewPlexLib.AssetTreeNode") as AssetTreeNode;
                if (atn != null)
                {
                    // Converts the screen drop point to form coordinates, because FindTarget tests
                    // ports' Bounds in this form's client space.
                    ViewPort target = FindTarget(this.PointToClient(new Point(e.X, e.Y)));
                    if (target != null)
                    {
                        //get a handle on the parent
                        ViewPlex parent = (ViewPlex)Parent;
                        SetCurrentViewport(target);
                        // Makes the target the sole current port, then renders the asset on the
                        // side (Left, Right or Pair) that the last DragOver stored in the parent.
                        target.RenderAssetEx(atn.Asset, m_parent.CurrentDragAndDropTarget);                       
                    }
                    // Runs for any dropped node, even one dropped between ports, so the other
                    // managers' z-order is restored and this form and its MDI parent get focus
                    // back.
                    m_parent.RestoreNonMDIVPMgrsZOrder();
                    this.Activate();                   
                    if (this.MdiParent != null)
                    {                     
                        this.MdiParent.Activate();                     
                    }
                }
            }
        }

        /// <summary>
        /// Resets the asset kind on each drag entry, then classifies an AssetTreeNode by comparing
        /// its Category with four fixed ids. The drag is refused with effect None when the
        /// preference disables drag and drop, when the data is not an AssetTreeNode, or when the
        /// category matches none of the ids.
        /// </summary>
        private void ViewPortManager_DragEnter(object sender, DragEventArgs e)
        {
            DraggedAssetType = DraggableAssetType.UNKNOWN;
            //Allows only if AssetBrowser object is being drop
            if (m_parent.m_preferences.InternalPrefs.AllowDragAndDrop == true)
            {
                if (e.Data.GetDataPresent(typeof(AssetTreeNode)))
                {
                    AssetTreeNode data = e.Data.GetData(typeof(AssetTreeNode)) as AssetTreeNode;
                    if (data != null)
                    {
                        if (data.Category == new Guid("{65190C93-02F8-41f6-BC7C-2D29E996576D}"))
                        {
                            DraggedAssetType = DraggableAssetType.IMAGE_PAIR;
                        }
                        else if (data.Category == new Guid("{F94F7400-2B9B-4f52-B136-6510993860F5}"))
                        {
                            DraggedAssetType = DraggableAssetType.IMAGE;
                        }
                        else if (data.Category == new Guid("{718D6823-6F2E-4c75-8CA5-E2A69174C0EC}"))
                        {
                            DraggedAssetType = DraggableAssetType.ORTHO;
                        }
                        else if (data.Category == new Guid("{C40FBEEF-0F82-4335-9DDA-BE312BC24A4D}"))
                        {
                            DraggedAssetType = DraggableAssetType.DTM;
                        }
                    }
                }
            }
            // An unrecognised drag leaves DraggedAssetType at UNKNOWN, so DragOver also ignores it
            // for the rest of this drag.
            if (DraggedAssetType == DraggableAssetType.UNKNOWN)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Starts a move-only drag carrying the dragged item.
        /// </summary>
        private void ViewPortManager_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

		//Raised by ViewPortManager (this)
        private void ViewPortManager_DragLeave(object sender, System.EventArgs e)
        {
            // Clears the highlight when the cursor leaves the form, so no port stays outlined.
            m_currentDragTarget = null;
            Invalidate();
        }

        /// <summary>
        /// An image pair always targets the whole port (Pair). The form repaints only when the
        /// hovered port changes, not on every mouse move.
        /// </summary>
        private void ImagePair_DragOver(object sender, DragEventArgs e)
        {
            ViewPort currentTarget = FindTarget(this.PointToClient(new Point(e.X, e.Y)));
            m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Pair;
            e.Effect = DragDropEffects.Move;
            if (m_currentDragTarget != currentTarget)
            {
                m_currentDragTarget = currentTarget;
                Invalidate();
            }
        }

        /// <summary>
        /// Chooses the port under the cursor and which side of it, Left or Right, a single image
        /// will be loaded into, and stores that choice in the parent for DragDrop.
        /// </summary>
        private void Image_DragOver(object sender, DragEventArgs e)
        {
            ViewPort currentTarget = FindTarget(this.PointToClient(new Point(e.X, e.Y)));

            // Over a divider or blank space, the move is still allowed, the highlight is removed,
            // and the parent's drop side keeps its last value.
            if (currentTarget == null)
            {
                e.Effect = DragDropEffects.Move;
                if (m_currentDragTarget != null)
                {
                    m_currentDragTarget = null;
                    Invalidate();
                }
                return;
            }

            // Splits the port into halves. For example, bounds at X=10 with width 401 give
            // halfWidth 200, a left half at X 10 to 210 and a right half at X 210 to 410.
            m_leftBounds = currentTarget.Bounds;
            m_rightBounds = currentTarget.Bounds;

            int halfWidth = currentTarget.Bounds.Width / 2;
            m_leftBounds.Width = halfWidth;
            m_rightBounds.X += halfWidth;
            m_rightBounds.Width = halfWidth;
            // Single-image layouts fix the side, while split, stereo and tri-view layouts choose a
            // side by where the cursor is.
            switch (currentTarget.ViewMode)
            {
                //monoleft
                case (ViewPort.PortLayout.MonoLeft):
                    m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Left;
                    break;
                //monoright
                case (ViewPort.PortLayout.MonoRight):
                    m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Right;
                    break;
                //split
                case (ViewPort.PortLayout.Split):
                    Rectangle leftMonoSplit = currentTarget.LeftMonoBounds;
                    if (leftMonoSplit.Contains(new Point(e.X, e.Y)))
                        m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Left;
                    else
                        m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Right;
                    break;
                //stereo
                case (ViewPort.PortLayout.Stereo):
                    // In stereo layout the client point is tested against the two halves; if
                    // neither contains it, the previous drop side is kept.
                    if (m_leftBounds.Contains(this.PointToClient(new Point(e.X, e.Y))))
                        m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Left;
                    else if (m_rightBounds.Contains(PointToClient(new Point(e.X, e.Y))))
                        m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Right;

                    break;
                //triview
                case (ViewPort.PortLayout.TriView):
                    // Tri-view checks the two mono areas first; only a point in neither of them
                    // falls through to the stereo area.
                    Rectangle leftMono = currentTarget.LeftMonoBounds;
                    Rectangle rightMono = currentTarget.RightMonoBounds;
                    Rectangle stereoBounds = currentTarget.StereoBounds;
                    if (leftMono.Contains(new Point(e.X, e.Y)) == true)
                        m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Left;
                    else if (rightMono.Contains(new Point(e.X, e.Y)) == true)
                        m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Right;
                    else
                    {
                        // Repeats the halving on the stereo area alone, so each half of that area
                        // maps to the matching side.
                        m_leftBounds = stereoBounds;
                        m_rightBounds = stereoBounds;
                        halfWidth = stereoBounds.Width / 2;
                        m_leftBounds.Width = halfWidth;
                        m_rightBounds.X += halfWidth;
                        m_rightBounds.Width = halfWidth;
                        //Update the current DrageTarget  (CurrentDragAndDropTarget)					
                        if (m_leftBounds.Contains(new Point(e.X, e.Y)) == true)
                            m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Left;
                        else if (m_rightBounds.Contains(new Point(e.X, e.Y)) == true)
                            m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Right;
                    }
                    break;
            }

            e.Effect = DragDropEffects.Move;



            // Repaints only when the hovered port changes, so continuous drag-over events inside
            // one port cause no redraw.
            if (m_currentDragTarget != currentTarget)
            {
                m_currentDragTarget = currentTarget;
                Invalidate();
            }
        }

        /// <summary>
        /// Same handling as an image pair: the whole port is targeted as Pair.
        /// </summary>
        private void DTM_DragOver(object sender, DragEventArgs e)
        {
            ViewPort currentTarget = FindTarget(this.PointToClient(new Point(e.X, e.Y)));
            m_parent.CurrentDragAndDropTarget = ViewPortManagerDropTargets.Pair;
            e.Effect = DragDropEffects.Move;
            if (m_currentDragTarget != currentTarget)
            {
                m_currentDragTarget = currentTarget;
                Invalidate();
            }
        }

        /// <summary>
        /// Sends each drag-over event to the handler for the kind found on DragEnter; orthos share
        /// the single-image handler. An UNKNOWN kind matches no case, so the None effect set on
        /// entry stays.
        /// </summary>
        private void ViewPortManager_DragOver(object sender, DragEventArgs e)
        {
            switch (DraggedAssetType)
            {
                case (DraggableAssetType.IMAGE_PAIR):
                    ImagePair_DragOver(sender, e);
                    break;
                case (DraggableAssetType.IMAGE):
                    Image_DragOver(sender, e);
                    break;
                case (DraggableAssetType.ORTHO):
                    Image_DragOver(sender, e);
                    break;
                case (DraggableAssetType.DTM):
                    DTM_DragOver(sender, e);
                    break;
            }
        }

        /// <summary>
        /// After close, removes each port's ground point from the parent's point link and drops the
        /// port from the shared selection list, then empties this manager's port list.
        /// </summary>
        private void ViewPortManager_Closed(object sender, EventArgs e)
        {
            ViewPlex parent = (ViewPlex)Parent;
			
            // remove points from link
            foreach( ViewPort vp in m_ViewPorts )
            {	
                IPointLink link = m_parent.PointLink;
                if (link != null)
                    link.RemovePoint(vp.GetGroundPoint());
                
				parent.m_SelectedViewPorts.Remove(vp);
            }

            m_ViewPorts.Clear();

            IViewPort _activeVP = parent.GetActiveViewPort();

            // If the active viewport was here, the first listed manager other than this one is
            // asked to select its first viewport.
            if (_activeVP == null)
            {
                foreach (IViewPortManager item in parent.m_ViewPortManagers)
                {
                    if (System.Object.ReferenceEquals(item, this))
                        continue;
                    // Only the first other manager in the parent's list is asked, and with no
                    // other managers nothing is selected.
                    item.SetCurrentViewPort(0);
                    break;
                }
            }
        }

        /// <summary>
        /// Every layout pass re-places the ports; before initialization RecomputeLayout returns at
        /// once.
        /// </summary>
        private void ViewPortManager_Layout(object sender, LayoutEventArgs e)
        {
            RecomputeLayout();
        }

        /// <summary>
        /// Draws one border per port, with the pen chosen by the port's position in the shared
        /// selection list: 0 is the active port, above 0 is an extra selection and -1 is not
        /// selected.
        /// </summary>
        private void ViewPortManager_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            ViewPlex iViewPlex = Parent as ViewPlex;

            // With a divider width of 1, the active and drop pens are 2 wide and the normal and
            // selected pens are 1 wide.
            Pen activeSelectedPen = new Pen(m_activeBorderColorFocus, (2 * m_dividerLineWidth));
            Pen normalPen = new Pen(m_dividerLineColor, (2 * m_dividerLineWidth) - 1);
            Pen selectedPen = new Pen(m_selectedBorderColorFocus, (2 * m_dividerLineWidth) - 1);
            Pen dropCurrentPen = new Pen(m_currentDropTargetColor, (2 * m_dividerLineWidth));

            foreach (ViewPort vp in m_ViewPorts)
            {
                int selectionIndex = iViewPlex.m_SelectedViewPorts.IndexOf(vp);

                //draw border around active viewport
                if (selectionIndex == 0)
                {
                    // When the active border is turned off in preferences, the active port is
                    // drawn like an unselected one.
                    if (iViewPlex.m_preferences.drawActiveViewportBorder)
                        g.DrawRectangle(activeSelectedPen, vp.Bounds);
                    else
                        g.DrawRectangle(normalPen, vp.Bounds);
                }
                    //draw border around selected viewport
                else if (selectionIndex > 0)
                    g.DrawRectangle(selectedPen, vp.Bounds);
                else
                    g.DrawRectangle(normalPen, vp.Bounds);
            }

            // draw an indicator around the drag and drop target port
            if (m_currentDragTarget != null)
                g.DrawRectangle(dropCurrentPen, m_currentDragTarget.Bounds);
        }

        /// <summary>
        /// If none of this manager's ports is active after a resize in the normal window state, the
        /// first port is made current, which takes the active selection away from any other
        /// manager.
        /// </summary>
        private void ViewPortManager_Resize(object sender, EventArgs e)
        {
            Invalidate();
            if (this.VPWindowState == VPFormWindowState.Normal && this.GetCurrentViewPort() == null)
                this.SetCurrentViewPort(0);
        }

        /// <summary>
        /// Subscribed on every port, so sender is the clicked port.
        /// </summary>
        public void ViewPortManager_MouseUp(object sender, MouseEventArgs e)
        {
            ViewPort vp = (ViewPort)sender;
            ViewPlex parent = (ViewPlex)Parent;

            // With no modifier, clicking the sole active port changes nothing. Clicking a
            // non-active port, or the active port while others are also selected, leaves just the
            // clicked port selected.
            if (Control.ModifierKeys == 0)
            {
                if (parent.m_SelectedViewPorts.IndexOf(vp) != 0)
                {
                    SetCurrentViewport(vp);
                }
                else if (parent.m_SelectedViewPorts.Count > 1)
                {
                    SetCurrentViewport(vp);
                }
            }
            else if (Control.ModifierKeys == Keys.Control)
            {
                // Ctrl toggles the port in or out of the extra selections through SelectViewPort,
                // or makes it current when nothing is selected. Other modifiers only repaint.
                if (parent.m_SelectedViewPorts.Count == 0)
                    SetCurrentViewport(vp);
                else
                    SelectViewPort(vp);
            }

            Invalidate();
        }

        private void ViewPortManager_KeyDown(object sender, KeyEventArgs e)
        {
            //if key==tab by user go to  next ViewPort.
            if (e.KeyCode == Keys.Tab)
            {
                // Looks up the parent's active port in this manager; an active port in another
                // manager gives -1, and Tab then does nothing.
                int activeVpIndex = GetViewPortIndex(m_parent.m_SelectedViewPorts[0] as IViewPort);
                if (activeVpIndex >= 0)
                {
                    // Wraps around: with 4 ports and index 3 active, Tab goes to 0; otherwise it
                    // moves to the next index.
                    if ((activeVpIndex + 1) == m_numViews)
                        SetCurrentViewPort(0);
                    else
                        SetCurrentViewPort(activeVpIndex + 1);
                }

            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// For a top-level form, the first call saves the desktop bounds and makes the form
        /// borderless, topmost and the size of the screen it is on; the next call undoes this. An
        /// MDI child is not resized and gets a message box instead.
        /// </summary>
        public void ToggleFullScreen()
        {
            if (this.MdiParent == null)
            {
                if (m_isInFullScreen)
                {
                    TopMost = false;
                    WindowState = FormWindowState.Normal;
                    FormBorderStyle = FormBorderStyle.Sizable;
                    this.DesktopBounds = restoreBounds;
                    m_isInFullScreen = false;
                }
                else
                {
                    restoreBounds = DesktopBounds;
                    FormBorderStyle = FormBorderStyle.None;
                    TopMost = true;
                    DesktopBounds = Screen.GetBounds(this);
                    m_isInFullScreen = true;
                }
            }
            else
            {
                // Mouse trapping is switched off while the message box is shown so the user can
                // close it, then switched back on only if it was on before.
                bool mouseTrapperWasOn = m_parent.IsTrappingMouse;
                if (mouseTrapperWasOn == true)
                {
                    m_parent.ToggleMouseTrapper();
                }

                MessageBox.Show(ViewPlexResources.ViewPortManager_Undock,
                        ViewPlexResources.ViewPlex_Warning, System.Windows.Forms.MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);


                if (mouseTrapperWasOn == true)
                {
                    m_parent.ToggleMouseTrapper();
                }
            }
        }

        /// <summary>
        /// Like ToggleFullScreen, but the form covers the union of all screens; an MDI child is
        /// left unchanged without any message.
        /// </summary>
        public void ToggleFullDesktop()
        {
            if (this.MdiParent == null)
            {
                if (m_isInFullDesktop)
                {
                    TopMost = false;
                    WindowState = FormWindowState.Normal;
                    FormBorderStyle = FormBorderStyle.Sizable;
                    this.DesktopBounds = restoreBounds;
                    m_isInFullDesktop = false;
                }
                else
                {
                    restoreBounds = DesktopBounds;
                    FormBorderStyle = FormBorderStyle.None;
                    TopMost = true;
                    Rectangle myBoundningRectangle = new Rectangle(0, 0, 0, 0);
                    // For example, screens at (-1920,0,1920,1080) and (0,0,2560,1440) give a union
                    // of (-1920,0,4480,1440).
                    foreach (Screen scr in Screen.AllScreens)
                    {
                        myBoundningRectangle = Rectangle.Union(myBoundningRectangle, scr.Bounds);
                    }

                    DesktopBounds = myBoundningRectangle;
                    m_isInFullDesktop = true;
                }
            }
        }

        #endregion

        #region Event Forwarding

        /// <summary>
        /// The caption follows whichever port last loaded data, even if that port is not the active
        /// one.
        /// </summary>
        private void ViewPortManager_ImagePairLoaded(object sender, IImagePair ip)
        {
            OnViewPortImagePairLoaded(sender, new EventArgs());
            // display in the viewportmanager caption the loaded data
            Caption = GetViewPortDisplayName((IViewPort)sender);
        }

        private void ViewPortManager_ImageLoaded(object sender, IOrientedImage oi)
        {
            OnViewPortImageLoaded(sender, new EventArgs());
            // display in the viewportmanager caption the loaded data
            Caption = GetViewPortDisplayName((IViewPort)sender);
        }

        /// <summary>
        /// These four forwarders pass the port through as sender, unchanged, with the layer and its
        /// asset info.
        /// </summary>
        private void ViewPortManager_LayerAdded(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (ViewPortLayerAdded != null)
                ViewPortLayerAdded(sender, layer, ai);
        }

        private void ViewPortManager_LayerRemoved(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (ViewPortLayerRemoved != null)
                ViewPortLayerRemoved(sender, layer, ai);
        }

        private void ViewPortManager_LayerShown(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (ViewPortLayerShown != null)
                ViewPortLayerShown(sender, layer, ai);
        }

        private void ViewPortManager_LayerHidden(object sender, IDvoLayer layer, IAssetInfo ai)
        {
            if (ViewPortLayerHidden != null)
                ViewPortLayerHidden(sender, layer, ai);
        }

        private void ViewPortManager_ViewScaleChanged(object sender, double new_scale)
        {
            OnViewPortViewScaleChanged(sender, new_scale);
        }

        #endregion

        #region ISystemMouseClient Methods

        /// <summary>
        /// Ignores devices that are not system mice. A system mouse is stored and given, along with
        /// the trapper, to every port that exists now.
        /// </summary>
        protected void ViewPortManager_DeviceAdded(IMotionDevice3D idev)
		{
            ISystemMouseDevice sdev = idev as ISystemMouseDevice;
			if( sdev != null )
			{
				m_sysMouseDev = sdev;
				foreach( ViewPort vp in m_ViewPorts )
					vp.SetSystemMouseDevice( m_sysMouseDev, m_mouseTrapper );
			}
		}

		/// <summary>
		/// Removing a system mouse clears the device and trapper from every port; other devices are
		/// ignored.
		/// </summary>
		protected void ViewPortManager_DeviceRemoved(IMotionDevice3D idev)
		{
            ISystemMouseDevice sdev = idev as ISystemMouseDevice;
			if( sdev != null )
			{
				m_sysMouseDev = null;
				foreach( ViewPort vp in m_ViewPorts )
					vp.SetSystemMouseDevice( null, null );
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPortManager));
            this.SuspendLayout();
            // 
            // ViewPortManager
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.Name = "ViewPortManager";
            this.ShowInTaskbar = false;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPortManager_Paint);
            this.SizeChanged += new System.EventHandler(this.ViewPortManager_SizeChanged);
            this.DragLeave += new System.EventHandler(this.ViewPortManager_DragLeave);
            this.Closed += new System.EventHandler(this.ViewPortManager_Closed);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ViewPortManager_Layout);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ViewPortManager_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ViewPortManager_DragEnter);
            this.Resize += new System.EventHandler(this.ViewPortManager_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewPortManager_KeyDown);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.ViewPortManager_DragOver);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, besides what the base form disposes.
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Public Methods

		/// <summary>
		/// Returns the parent's active port only if it belongs to this manager, and null otherwise.
		/// Resize and SizeChanged use the null result to tell that this manager holds no active
		/// port.
		/// </summary>
		public IViewPort GetCurrentViewPort()
		{	
			if( m_ViewPorts.Contains( ((ViewPlex)Parent).GetActiveViewPort() ) )
                return ((ViewPlex)Parent).GetActiveViewPort();

			return null;
		}		

		/// <summary>
		/// IndexOf returns -1 when the active port belongs to another manager; the catch also
		/// returns -1 if any exception is thrown.
		/// </summary>
		public int GetCurrentViewPortIndex()
		{
			try
			{
				return m_ViewPorts.IndexOf( ((ViewPlex)Parent).GetActiveViewPort() );
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Enumerates the live port list, so adding or removing ports while enumerating invalidates
		/// the enumerator.
		/// </summary>
		public IEnumerator GetViewPortEnum()
		{
			return m_ViewPorts.GetEnumerator();
		}

		public IEnumerator GetSelectedViewPortsEnum()
		{
			return null;
		}

		#endregion

        #region private Virtual

		/// <summary>
		/// Subscribed to every port's UpdateGUI event; it passes the port on to
		/// ViewPortPropertiesChanged subscribers.
		/// </summary>
		protected void ReportGUIUpdateNeeded( IViewPort vp )
		{
            if (ViewPortPropertiesChanged != null)
                ViewPortPropertiesChanged(vp);
		}

        #endregion

		#region Private Implementation Functions

		/// <summary>
		/// Builds m_numViews ports. For each one it registers a ground point with the parent's
		/// point link, gives it the current mouse device, subscribes to its events, and applies the
		/// parent's cursor mode settings.
		/// </summary>
		private void InitializeViewPorts()
		{
            ViewPort[] newPorts = new ViewPort[m_numViews];

            try
            {
                for (int i = 0; i < m_numViews; ++i)
                {
                    ViewPort vp = new ViewPort(this);

                    newPorts[i] = vp;

                    IPointLink link = m_parent.PointLink;
                    if (link != null)
                        link.AddPoint(vp.GetGroundPoint());

                    vp.SetSystemMouseDevice(m_sysMouseDev, m_mouseTrapper);

                    vp.MouseUp += new MouseEventHandler(this.ViewPortManager_MouseUp);
                    vp.KeyDown += new KeyEventHandler(this.ViewPortManager_KeyDown);
                    vp.ImagePairLoaded += new ViewPort.ImagePairActionHandler(ViewPortManager_ImagePairLoaded);
                    vp.ImageLoaded += new ViewPort.ImageActionHandler(ViewPortManager_ImageLoaded);
                    vp.LayerAdded += new ViewPlex.LayerActionHandler(ViewPortManager_LayerAdded);
                    vp.LayerRemoved += new ViewPlex.LayerActionHandler(ViewPortManager_LayerRemoved);
                    vp.LayerShown += new ViewPlex.LayerActionHandler(ViewPortManager_LayerShown);
                    vp.LayerHidden += new ViewPlex.LayerActionHandler(ViewPortManager_LayerHidden);
                    vp.ViewScaleChanged += new ViewPort.ViewScaleChangedHandler(ViewPortManager_ViewScaleChanged);
                    // The basic mouse mode is set before the saved cursor command is applied, so
                    // the saved command is applied last.
                    vp.MouseMode = m_parent._basicCursorMode;
                    vp.SetCursorModeFromSetting(m_parent.m_preferences.cursorMode.LastCmdString);
                    vp.UpdateGUI += new ViewPort.UpdateGUIStateHandler(ReportGUIUpdateNeeded);
                    vp.LayoutChanged += new ViewPlex.ViewPortActionHandler(ViewPortManager_ViewPortLayoutChanged);
                    vp.MeasureModeChanged += new ViewPlex.ViewPortActionHandler(ViewPortManager_ViewPortMeasureModeChanged);
                    vp.CustomAssetLoaded += new ViewPlex.CustomAssetLoadedHandler(ViewPortManager_CustomAssetLoaded);

                    // The port joins the list before ViewPortCreated is raised, so subscribers
                    // already see it in GetViewPortEnum.
                    m_ViewPorts.Add(vp);

                    OnViewPortCreated(vp);
                }

                // All ports become child controls in one call after the loop, and none is visible
                // as a child before the others are built.
                this.Controls.AddRange(newPorts);
                // Making the first port current takes the active selection from any other manager.
                // m_initialized is set only after this, so RecomputeLayout can then run.
                SetCurrentViewport((ViewPort)m_ViewPorts[0]);

                m_initialized = true;
            }
            catch (ComponentNotLicensedException err)
            {
                throw err;
            }
		}

		#endregion
	
		#region Public Helper Functions
		/// <summary>
		/// Captions are one-based. With 4 ports, manager instance 0 and port instance 2 give the
		/// numbers 1, 3 and 4 plus the port's name; with a single port only the manager number and
		/// the name are used.
		/// </summary>
		public string GetViewPortDisplayName(IViewPort vp)
		{
			if ( m_ViewPorts.Count > 1 )
				return String.Format( ViewPlexResources.ViewPortManager_DisplayName, 
                    m_instanceNumber + 1, vp.InstanceNumber + 1, m_ViewPorts.Count, vp.DisplayName );
			else
				return String.Format(ViewPlexResources.ViewPortManager_DisplayName_VP1, 
                    m_instanceNumber + 1, vp.DisplayName);
		}

		public int GetViewPortIndex(IViewPort vp)
		{
			try
			{
				// Returns -1 when the port is not in this manager.
				return m_ViewPorts.IndexOf( vp );
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Toggles a port in the shared selection list. If nothing is selected the port becomes
		/// current; otherwise an unlisted port is appended as an extra selection and a listed extra
		/// selection is removed. The active entry at index 0 cannot be removed this way.
		/// </summary>
		public void SelectViewPort( ViewPort vp )
		{
			ViewPlex parent = (ViewPlex)Parent;
			
			if( parent.m_SelectedViewPorts.Count == 0 )
			{	// Select if none other selected
				SetCurrentViewport( vp );
				return;
			}

			if( !parent.m_SelectedViewPorts.Contains(vp) )
			{	// Add to selected list
				parent.m_SelectedViewPorts.Add( vp );
			}
			else
			if( parent.m_SelectedViewPorts[0] != vp )
			{	// Remove from selected list
				parent.m_SelectedViewPorts.Remove( vp );
			}
			else
			{	// Can not de-select last selected ViewPort, needs to be replaced by another in list
				// Mouse click dropped, so do nothing
			}

			// Raised even when clicking the active port changed nothing.
			if( ViewPortSelectionChanged != null )
				ViewPortSelectionChanged( this, vp );

			ReportGUIUpdateNeeded( vp );
		}

		/// <summary>
		/// Makes vp the only selected port. It returns early if vp is already the sole selection,
		/// so no events fire in that case.
		/// </summary>
		public void SetCurrentViewport( ViewPort vp )
		{
			ViewPlex parent = (ViewPlex)Parent;
			
			if( (parent.m_SelectedViewPorts.Count == 1) && (parent.m_SelectedViewPorts[0] == vp) )
				return;	// current viewport didn't change, so don't do anything
		
			ArrayList oldSelectedViewportManagers = new ArrayList();
			// Collects the managers of the old selections other than vp's own manager; with a null
			// vp every old manager is collected. Invalidating them removes their stale borders,
			// while repainting vp's manager is left to callers such as MouseUp and
			// SetCurrentViewPort(int).
			foreach( IViewPort oldSelectedViewport in parent.m_SelectedViewPorts )
			{	//remember the viewportmanagers containing old selections
				if ( (vp==null) || (!System.Object.ReferenceEquals(vp.ViewPortManager, oldSelectedViewport.ViewPortManager)) )
					if ( !oldSelectedViewportManagers.Contains(oldSelectedViewport.ViewPortManager) )
						oldSelectedViewportManagers.Add(oldSelectedViewport.ViewPortManager);
			}
			foreach( ViewPortManager vpManager in oldSelectedViewportManagers )
			{	//remove selections in the other vpmanagers
				vpManager.Invalidate();
			}
			parent.m_SelectedViewPorts.Clear();
			// The shared list must be cleared and refilled before the events fire, so handlers see
			// vp at index 0.
			parent.m_SelectedViewPorts.Add( vp );

			OnViewPortActivated( new EventArgs() );

			if( ViewPortSelectionChanged != null )
				ViewPortSelectionChanged( this, vp );

			Caption = GetViewPortDisplayName( vp );
		}

		/// <summary>
		/// An out-of-range index changes nothing but still repaints.
		/// </summary>
		public void SetCurrentViewPort( int index )
		{
			if( (index >= 0) && (index < m_ViewPorts.Count) )
				SetCurrentViewport( (ViewPort)m_ViewPorts[index] );
			Invalidate();
		}

		/// <summary>
		/// Sets every port's bounds from the client size, the grid, the divider width and the
		/// minimum size. It does nothing until the ports exist.
		/// </summary>
		public void RecomputeLayout()
		{
            if (!m_initialized)
                return;

            try
            {
                SuspendLayout();

                //just 1 viewport, do not consider border
                bool has_no_border = false;
                ViewPlex tmpPlex = m_parent;
                // A single port fills the whole client area, with no divider inset, when it is the
                // only port of the only manager or when active borders are turned off.
                if ((tmpPlex.m_ViewPortManagers.Count == 1) && (this.m_numViews == 1))
                    has_no_border = true;
                else if ((tmpPlex.m_preferences.drawActiveViewportBorder == false) && (this.m_numViews == 1))
                    has_no_border = true;

                int width;
                int height;

                if (has_no_border)
                {
                    width = this.ClientRectangle.Width;
                    height = this.ClientRectangle.Height;
                }
                else
                {
                    // Example: an 800×600 client area, 2×2 grid and width 1 give cells 398×298.
                    // Column 1 then starts at x = 1 + (2+398)×1 = 401.
                    width = (this.ClientRectangle.Width / m_numCols) - (2 * m_dividerLineWidth);
                    height = (this.ClientRectangle.Height / m_numRows) - (2 * m_dividerLineWidth);
                }

                if (m_minSize > 0)
                {
                    if (width < m_minSize)
                        width = m_minSize;

                    if (height < m_minSize)
                        height = m_minSize;

                    // The scroll minimum covers all cells at the minimum size plus one divider
                    // inset, so the user can scroll to cells that do not fit.
                    AutoScroll = true;

                    if (has_no_border)
                        AutoScrollMinSize = new Size(m_minSize, m_minSize);
                    else
                        AutoScrollMinSize = new Size((m_numCols * m_minSize) + (2 * m_dividerLineWidth),
                                                     (m_numRows * m_minSize) + (2 * m_dividerLineWidth));
                }
                else
                    AutoScroll = false;

                if (has_no_border)
                {
                    //if there's at least 1 viewport
                    if (m_ViewPorts.Count > 0)
                        ((ViewPort)m_ViewPorts[0]).SetBounds(this.AutoScrollPosition.X, this.AutoScrollPosition.Y, width, height);
                }
                else
                {
                    // Fills cells in row-major order and leaves cells past m_numViews empty.
                    // Because pos counts cells in the same order, the list index r×cols+c equals
                    // pos for each port placed.
                    if (m_parent.m_preferences.VPMgrAllowsBlankSpace)
                    {
                        // pre GA1 code
                        int pos = 0;
                        for (int r = 0; r < m_numRows; ++r)
                        {
                            for (int c = 0; c < m_numCols; ++c)
                            {
                                if (pos < m_numViews)
                                {
                                    ViewPort thisPort = (ViewPort)m_ViewPorts[(r * m_numCols) + c];
                                    thisPort.SetBounds(m_dividerLineWidth + ((2 * m_dividerLineWidth + width) * c) + this.AutoScrollPosition.X,
                                                       m_dividerLineWidth + ((2 * m_dividerLineWidth + height) * r) + this.AutoScrollPosition.Y, width, height);

                                    ++pos;
                                }
                            }
                        }
                    }
                    else
                    {		// in this mode, only select as many viewports as evenly fit into the vpm  
                        //           any remainder viewports are placed below, enlarged so as to fit in the vpmgr
                        int fittingPorts = m_numViews / m_numCols;
                        // Example: 5 views in 2 columns on an 800-wide client area with divider
                        // width 1 give 2 full rows of 398-wide ports. The fifth port goes alone in
                        // the next row, widened to 800/1−2 = 798.
                        int n = 0;
                        int numAbove = 0;
                        for (int r = 0; r < fittingPorts; ++r)
                        {
                            for (int c = 0; c < m_numCols; ++c)
                            {
                                ViewPort fittingPort = (ViewPort)m_ViewPorts[n];
                                fittingPort.SetBounds(m_dividerLineWidth + ((2 * m_dividerLineWidth + width) * c) + this.AutoScrollPosition.X,
                                                      m_dividerLineWidth + ((2 * m_dividerLineWidth + height) * r) + this.AutoScrollPosition.Y, width, height);
                                ++n;
                            }

                            ++numAbove;
                        }

                        int numBelow = m_numViews - n;

                        // Width is recomputed only when there is a remainder, spreading the
                        // leftover ports across the full client width.
                        if (numBelow > 0)
                            width = (this.ClientRectangle.Width / numBelow) - (2 * m_dividerLineWidth);

                        for (int c = 0; c < numBelow; ++c)
                        {
                            ViewPort belowPort = (ViewPort)m_ViewPorts[n];
                            belowPort.SetBounds(m_dividerLineWidth + ((2 * m_dividerLineWidth + width) * c) + this.AutoScrollPosition.X,
                                                m_dividerLineWidth + ((2 * m_dividerLineWidth + height) * numAbove) + this.AutoScrollPosition.Y, width, height);
                            ++n;
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

            // Outside the try, so layout is resumed even when placing ports throws an exception
            // that the empty catch swallows.
            ResumeLayout();
		}		

		#endregion

		#region Drag & Drop Helper Utilities

        /// <summary>
        /// Returns the first port whose bounds, in this form's client coordinates, contain p, or
        /// null over dividers or blank cells.
        /// </summary>
        private ViewPort FindTarget(Point p)
        {
            foreach (ViewPort item in m_ViewPorts)
            {
                if (item.Bounds.Contains(p))
                {
                    return item;
                }
            }
            return null;
        }

		#endregion

        #region ISysMouseClient

        /// <summary>
        /// Passes mouse messages to the parent's trapper only while the trapper is activated. It
        /// returns true when a message is consumed and false for inactive trapping or any other
        /// message.
        /// </summary>
        public bool ProcessWindowsMessages(int msg, int lParam, int wParam)
        {
            int buttons_pressed;
            bool left, right, middle;

            int mouse_x, mouse_y, wheel;
            switch (msg)
            {
                case (Win32Class.WindowMessages.WM_MOUSEMOVE):
                    if (((_SysMouseTrapper)m_parent._mouseTrapper).isActivated == false)
                        return false;
                    // For moves, the position is read from the cursor in screen coordinates, and
                    // the wParam is used as the button-state flags.
                    Win32Class.GetCursorPos(ref CursorPoint);
                    mouse_x = CursorPoint.X;
                    mouse_y = CursorPoint.Y;
                    buttons_pressed = wParam;
                    wheel = 0;
                    left = ((buttons_pressed & Win32Class.WindowVKey.MK_LBUTTON) != 0) ? true : false;
                    middle = ((buttons_pressed & Win32Class.WindowVKey.MK_MBUTTON) != 0) ? true : false;
                    right = ((buttons_pressed & Win32Class.WindowVKey.MK_RBUTTON) != 0) ? true : false;
                    ((_SysMouseTrapper)m_parent._mouseTrapper).setEventData
                        (mouse_x, mouse_y, wheel,
                        left, middle, right);
                    return (true);
                case (Win32Class.WindowMessages.WM_MOUSEWHEEL):
                    if (((_SysMouseTrapper)m_parent._mouseTrapper).isActivated == false)
                        return false;
                    // For wheel messages, lParam packs x in its low 16 bits and y in its high 16
                    // bits. The low word of wParam holds the button flags and the high word the
                    // signed wheel delta; a high word of 0xFF10 gives -240.
                    mouse_x = lParam & 0xffff;
                    mouse_y = (int)(((uint)lParam & 0xffff0000) >> 16);
                    buttons_pressed = wParam & 0xffff;
                    wheel = (Int16)(wParam >> 16);
                    left = ((buttons_pressed & Win32Class.WindowVKey.MK_LBUTTON) != 0) ? true : false;
                    middle = ((buttons_pressed & Win32Class.WindowVKey.MK_MBUTTON) != 0) ? true : false;
                    right = ((buttons_pressed & Win32Class.WindowVKey.MK_RBUTTON) != 0) ? true : false;
                    ((_SysMouseTrapper)m_parent._mouseTrapper).setEventData
                        (mouse_x, mouse_y, wheel,
                        left, middle, right);
                    return (true);
                case (Win32Class.WindowMessages.WM_LBUTTONDOWN):
                case (Win32Class.WindowMessages.WM_LBUTTONUP):
                case (Win32Class.WindowMessages.WM_RBUTTONDOWN):
                case (Win32Class.WindowMessages.WM_RBUTTONUP):
                case (Win32Class.WindowMessages.WM_MBUTTONDOWN):
                case (Win32Class.WindowMessages.WM_MBUTTONUP):
                    if (((_SysMouseTrapper)m_parent._mouseTrapper).isActivated == false)
                        return false;
                    // Positions are NOT in the wParam and lParam
                    Win32Class.GetCursorPos(ref CursorPoint);
                    mouse_x = CursorPoint.X;
                    mouse_y = CursorPoint.Y;
                    // For button messages, wParam still holds all button states, so the left,
                    // middle and right flags describe every button held, not only the one that
                    // changed.
                    buttons_pressed = wParam;
                    wheel = 0;
                    left = ((buttons_pressed & Win32Class.WindowVKey.MK_LBUTTON) != 0) ? true : false;
                    middle = ((buttons_pressed & Win32Class.WindowVKey.MK_MBUTTON) != 0) ? true : false;
                    right = ((buttons_pressed & Win32Class.WindowVKey.MK_RBUTTON) != 0) ? true : false;
                    ((_SysMouseTrapper)m_parent._mouseTrapper).setEventData
                        (mouse_x, mouse_y, wheel,
                        left, middle, right);
                    return (true);
            }
            return (false);
        }
        #endregion

        #region IViewPortManager Members

        /// <summary>
        /// Sets a vpmgr to be the current vpmgr
        /// </summary>
        /// <param name="isCurrent"></param>
        public void SetCurrent(bool isCurrent)
        {
            // Repaints only when the flag actually changes.
            if (m_current != isCurrent)
            {
                m_current = isCurrent;
                this.Invalidate(false); // don't erase, in order to prevent the background from flashing
            }
        }

        /// <summary>
        /// Closes a vpmgr programatically, independently of AllowUserClose setting
        /// </summary>
        void IViewPortManager.Close()
        {
            // Runs the normal form close, which goes on to OnClosed and the Closed handler, and
            // does not depend on the state of the system menu item.
            Close();
        }

        #region Disabling 'X'

        //disabling when creating the window
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hwnd, int bRevert);

        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, uint sc, uint mf);

        private void SetupSystemMenu()
        {
            // The system menu exists only once the window handle does. SizeChanged calls this
            // again so that the setting is applied after the handle is created. The system menu is
            // Windows' own: elsewhere there is none.
            if (this.IsHandleCreated && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr sysMenu = GetSystemMenu(this.Handle, 0);
                // AllowUserClose chooses which of two flag values is passed for the same
                // system-menu command. The setting is re-applied on every call, so repeated calls
                // do no harm.
                if (this.AllowUserClose)
                    EnableMenuItem(sysMenu, 0xF060, 0);
                else
                    EnableMenuItem(sysMenu, 0xF060, 1);
            }
        }

        /// <summary>
        /// Re-applies the close-menu setting on every size change. If none of this manager's ports
        /// is active, it raises ViewPortSizeChanged for the first port; when one is active, no
        /// event is raised here.
        /// </summary>
        private void ViewPortManager_SizeChanged(object sender, EventArgs e)
        {
            //To check if has been handled the HasBeenCreated in the system menu
            SetupSystemMenu();
            //Check type of event
            IViewPort activeVP = this.GetCurrentViewPort();

            if (activeVP == null && m_ViewPorts.Count > 0)
            {
                activeVP = m_ViewPorts[0] as IViewPort;
                OnViewPortSizeChanged(sender, activeVP);
            }
        }

        #endregion
        //true if the user will be allowed to close the VPMGR form
        public bool AllowUserClose
        {
            get
            {
                return m_allowUserClose;
            }
            // Applied at once if the window handle exists; otherwise the next SizeChanged applies
            // it.
            set
            {
                m_allowUserClose = value;
                SetupSystemMenu();
            }
        }

        /// <summary>
        /// These forwarders pass sender and port through unchanged to this manager's subscribers.
        /// </summary>
        private void ViewPortManager_ViewPortLayoutChanged(object sender, IViewPort vp)
        {
            if (this.ViewPortLayoutChanged != null)
                ViewPortLayoutChanged(sender, vp);
        }

        private void ViewPortManager_ViewPortMeasureModeChanged(object sender, IViewPort vp)
        {
            if (this.ViewPortMeasureModeChanged != null)
                ViewPortMeasureModeChanged(sender, vp);
        }

        private void ViewPortManager_CustomAssetLoaded(IViewPort vp, object asset, IAssetInfo ai)
        {
            if (this.CustomAssetLoaded != null)
                CustomAssetLoaded(vp, asset, ai);
        }
        #endregion

        //Treating keys to launch settings and other functions
        protected override bool ProcessDialogKey(Keys val)
        {
            // When the parent is listening to the keyboard, F3 toggles mouse trapping, and F11 and
            // F12 toggle full screen or full desktop on the parent's active manager, which may be
            // another form. A handled key returns true so the base does not process it; F11 or F12
            // with no active manager falls through to the base.
            if (m_parent.ListenToKeyboard == true && val == Keys.F3)
            {
                m_parent.ToggleMouseTrapper();
                return true;
            }
            else if (m_parent.ListenToKeyboard == true && val == Keys.F11)
            {
                if (m_parent.GetActiveViewPortManager() != null)
                {
                    m_parent.GetActiveViewPortManager().ToggleFullScreen();
                    return true;
                }
            }
            else if (m_parent.ListenToKeyboard == true && val == Keys.F12)
            {
                if (m_parent.GetActiveViewPortManager() != null)
                {
                    m_parent.GetActiveViewPortManager().ToggleFullDesktop();
                    return true;
                }
            }
            return base.ProcessDialogKey(val);
        }

        /// <summary>
        /// If true the view port manager was brought to front using VPHot_Click.
        /// False otherwise.
        /// </summary>
        public bool WasBroughtToFront
        {
            // Stored by callers and returned unchanged; nothing in this class changes it.
            get { return m_wasBroughtToFront; }
            set { m_wasBroughtToFront = value; }
        }
	}

}
