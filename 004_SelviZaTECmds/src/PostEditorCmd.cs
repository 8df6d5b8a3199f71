#region usings
using System;
using System.Drawing;
using System.Runtime.InteropServices ;
using System.Windows.Forms;

using SelviZa.TALMETRA.Interop;
using SelviZa.TEDialogs ;
using SelviZa.ViewPlexLib ;
#endregion

namespace SelviZa.TECmds
{

    //Class that implements the Directional Post Editing tool command. Editor toolbar shares
    //this command.
    [Guid("AEFB54E2-CCE5-49e4-8E5B-3C141A0A9F74")]
    public partial class PostEditorCmd : TECmdBase, ILGGMCommand, IPostEditorCmd, ITECmdUIUpdates
    {
        #region members
        //Internally what mode of operation is being used
        private PostEditMode m_editMode;

        //DTM data and bounding box storage
        private double m_cellSizeX, m_cellSizeY, m_llX, m_llY, m_urX, m_urY;

        //The current post and its altered Z value (if different from original).
        private double m_curX, m_curY, m_curZ, m_newZ;

        //The current dataset.
        private ITerrainDataset m_Dataset;

        //Receiver for key presses and the motion constraint for the active post.
        private GenericKeyDownReceiver m_keyReceiver;
        /// <summary>
        /// Holds the current post's X and Y and reports Z changes back through ZChanged; it is
        /// created once here and reused for every post.
        /// </summary>
        private GridPostConstraint m_GridPostConstraint ;

        //GUI element.
        //The color to use when the tool is active.
        private Color hilight;

        //Tool button on toolbar.
        private CheckBox gui;

        //Image index into the toolbar icon list.
        private int inactiveImgIndex, activeImgIndex;
        #endregion

        #region construction
        //Default ctor.
        public PostEditorCmd()
        {
            // A new command starts in SnapPostToCursor mode, so the post's Z is taken from the
            // cursor until EditMode is changed.
            m_editMode = PostEditMode.SnapPostToCursor;

            m_GridPostConstraint = new GridPostConstraint();
            // Z movements of the cursor reach the model only through this handler, so the
            // subscription has to exist before the constraint is added to the point manager.
            m_GridPostConstraint.ZChanged += new GridPostConstraint.ZChangedHandler(m_GridPostConstraint_ZChanged);
        }
        #endregion

        #region overriden base class methods
        //Redraw the tool button on the toolbar.
        public void Redraw()
        {
            // A disabled tool is always shown unchecked with the inactive icon, whatever the value
            // of Checked is.
            if (!Enabled)
            {
                gui.Enabled = false;
                gui.Checked = false;
                gui.ImageIndex = inactiveImgIndex;
                gui.BackColor = SystemColors.Control;
                return;
            }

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

        //The color to use to highlight the tool button when the tool is active.
        public Color HighlightColor
        {
            get { return hilight; }
            set { hilight = value; }
        }

        //Pointer to GUI element.
        public object UIElement
        {
            get { return gui; }
            set { gui = value as CheckBox; }
        }

        //Which icon to use when active?
        public int ActiveImgIndex
        {
            get { return activeImgIndex; }
            set { activeImgIndex = value; }
        }

        //Which icon to use when inactive?
        public int InactiveImgIndex
        {
            get { return inactiveImgIndex; }
            set { inactiveImgIndex = value; }
        }

        //Method to be called by the toolbar when the tool is selected, or turned off externally?
        public void SetChecked(bool val)
        {
            Checked = val;
        }

        //Overriden OnClick method.
        //Controls the startup and shutdown of the active tool.
        public override void OnClick(string token)
        {
            //Toggle the state of the tool.
            // A pending Z change is saved while the tool is still checked, because
            // CloseCurrentPost does nothing once Checked is false (nor when the tool is off).
            CloseCurrentPost();
            Checked = !Checked;
            Redraw();

            //Launch the tool.
            if (Checked)
            {
                //Get the current digitizer/mouse position.
                double x, y, z;
                // The x, y and z read here are not used; GetNearestPost reads the active point
                // again on its own.
                IPointMgr pointMgr = (IPointMgr)VPlex.GetActivePoint();
                pointMgr.GetPoint(out x, out y, out z);

                //Snap it to the nearest post in the model.
                double p_x, p_y, p_z;
                GetNearestPost(out p_x, out p_y, out p_z);

                // In SnapPostToCursor mode the cursor is moved onto the nearest post before
                // InitCurrentPost reads the cursor position back.
                if (m_editMode == PostEditMode.SnapPostToCursor)
                    ((IPointMgr)VPlex.GetActivePoint()).SetPoint(p_x, p_y, p_z);

                InitCurrentPost(p_x, p_y, p_z);

                //Put a constraint on the point tool that constrains the X, Y and Z coordinates to
                //the current post position and its alterd Z value if appropriate.
                ((IPointMgr)VPlex.GetActivePoint()).addMotionConstraint((IPointMotionConstraint)m_GridPostConstraint);

                // Arrow keys move between posts only while the tool is checked; KeyReceiver is
                // created in the suspended state.
                KeyReceiver.Suspend = false;

            }
            //Turn the tool off.
            else
            {
                //Remove the motion constraint.
                ((IPointMgr)VPlex.GetActivePoint()).RemoveMotionConstraint((IPointMotionConstraint)m_GridPostConstraint);
                
                KeyReceiver.Suspend = true;
            }

            //Turn off active post constraint as appropriate.
            m_GridPostConstraint.suspend = !Checked;
        }

        public PostEditMode EditMode
        {
            set
            {
                m_editMode = value;
            }
            get
            {
                return m_editMode;
            }
        }

        public ITerrainDataset Dataset
        {
            get
            {
                return m_Dataset;
            }
            set
            {
                //Initialize member data.
                m_Dataset = value;

                //If its a reprojectable raster, see if there are post limits to restrict editing.
                IGridTerrainProps gt = Dataset as IGridTerrainProps;
                // For grid datasets the cell sizes are the step used by SelectNeighbor. If reading
                // them fails, the old cell sizes and limits stay in place.
                if (null != gt)
                {
                    try
                    {
                        m_cellSizeX = gt.CellSizeX;
                        m_cellSizeY = gt.CellSizeY;
                    }
                    catch
                    {
                        return;
                    }

                    //Should fail for first generation raster (Raster 27).
                    try
                    {
                        // The limits are optional, so a failure here leaves the earlier limit
                        // values in place and the cell sizes already read still apply.
                        gt.QueryLimits(out m_llX, out m_urX, out m_llY, out m_urY);
                    }
                    catch
                    {
                    }
                    return;
                }

                ITerrainProps tp = Dataset as ITerrainProps;
                if (null != tp)
                {
                    // A non-grid model has no cell size, so its average point spacing is used as
                    // the step in both X and Y.
                    m_cellSizeX = m_cellSizeY = tp.AveragePointSpacing;
                }
            }
        }
        #endregion

        #region tool implementations
        //Template methods:
        //Caption, Name, Category, Tooltip, Model
        public override string Caption
        {
            get { return "Toggle Directional Post Editing"; }
        }
        public override string Name
        {
            get { return "ToggleDirectionalPostEditing"; }
        }
        public override string Category
        {
            get { return "Directional Post Editing"; }
        }
        public override string Tooltip
        {
            get { return Caption; }
        }
        public override ITerrainModel Model
        {
            set
            {
                // The new model is connected before the old one is disconnected. Both happen
                // before base.Model is replaced, because base.Model still refers to the old model
                // at this point.
                if (value != null)
                    ConnectToTinEvents(value as ITinEvents_Event);
                if (base.Model != null)
                    DisconnectFromTinEvents(base.Model as ITinEvents_Event);

                base.Model = value;

                //Make sure the key receiver exists and is registered.
                GenericKeyDownReceiver keyReceiver = KeyReceiver;
            }
            get
            {
                return base.Model;
            }
        }
        //Get the nearest post to the current point.
        bool GetNearestPost(out double x, out double y, out double z)
        {
            //Get the current point and return the nearest grid post to it.
            double vpmx, vpmy, vpmz;
            IPointMgr pointMgr = (IPointMgr)this.VPlex.GetActivePoint();
            pointMgr.GetPoint(out vpmx, out vpmy, out vpmz);
            return GetNearestPost(vpmx, vpmy, vpmz, out x, out y, out z);
        }

        //Get the nearest post in the model to the post located at (seedX, seedY, seedZ)
        bool GetNearestPost(double seedX, double seedY, double seedZ, out double x, out double y, out double z)
        {
            bool adjusted = false;

            // The return value is always true. Whether the model adjusted the point is ignored.
            Model.QueryNearestPointXYZ(seedX, seedY, seedZ, out x, out y, out z, out adjusted);
            return true;
        }
        private void DataAddedHandler(bool fullres)
        {
            // If only reduced-resolution data arrives, the tool is switched off first, which saves
            // any pending post, and then it is disabled.
            if (Checked && !fullres) OnClick("");
            m_Enabled = fullres;
            Redraw();
        }
        #endregion

        #region helper functions
        //Catculate the current screen rotation (in degrees).
        public double GetCurrentImageRotation()
        {
            ViewPort vp = VPlex.GetActiveViewPort() as ViewPort;
            if (vp == null) return 0.0;

            //Get the max image resolution out of the left and right datasets.
            double gsdL_X = -1, gsdL_Y = -1;
            if (vp.LeftOrientedImage != null) ((IOrientedRasterSpace)vp.LeftOrientedImage.OrientedRasterSpace).GroundSampleDistance(ref gsdL_X, ref gsdL_Y);
            double gsdR_X = -1, gsdR_Y = -1;
            if (vp.RightOrientedImage != null) ((IOrientedRasterSpace)vp.RightOrientedImage.OrientedRasterSpace).GroundSampleDistance(ref gsdR_X, ref gsdR_Y);
            // The largest ground sample distance of either image is used. If no image is present,
            // gsd stays at -1 and blockSize becomes negative, which points the probe toward -X.
            double gsd = gsdL_X;
            gsd = Math.Max(gsd, gsdL_Y);
            gsd = Math.Max(gsd, gsdR_X);
            gsd = Math.Max(gsd, gsdR_Y);

            //We do the following in ground space.
            //Get the active post and convert to screen space.
            //Then offset by blockSize and convert back to ground space.
            //Get the angle from the post position to the +X position.
            double zoom = vp.Zoom;
            // The probe offset is about 100 screen pixels' worth of ground distance, so the screen
            // angle is measured over a span that is not too short to resolve.
            double blockSize = 100 * gsd / zoom;

            int sx, sy, mx, my;
            double X, Y, Z;
            IPointMgr pointMgr = (IPointMgr)VPlex.GetActivePoint();
            pointMgr.GetPoint(out X, out Y, out Z);
            vp.GroundToScreen(X, Y, Z, out sx, out sy);
            vp.GroundToScreen(X + blockSize, Y, Z, out mx, out my);
            // Screen y grows downward, so this angle is measured clockwise from screen +X.
            double rotation = Math.Atan2(my - sy, mx - sx); //In radians.

            //Convert to degrees and return. Normalize.
            rotation *= (180 / Math.PI);
            while (rotation < 0) rotation += 360;
            return rotation;
        }

        //Finds the index into an 8 element array, based on the current image rotation.
        public int GetCurrentImageRotationSector()
        {
            // The rotation is in the range [0, 360). For example, 200 degrees / 45 = 4.44, which
            // rounds to sector 4, and 350 degrees rounds to 8, which wraps to 0.
            double corientation = GetCurrentImageRotation();

            //Offset the angle into the nearest 45 degree block.
            int index = (int)Math.Round(corientation / 45);
            while (index < 0) index += 8;
            while (index >= 8) index -= 8;

            return index;
        }

        //Select the post from the post editor tool.
        //Unmarks the original post and moves to the neighbor, taking Z values into account.
        public void SelectNeighbor(EDirection origDir)
        {
            //We don't do anything if the tool isn't active.
            if (!Checked) return;

            //Normalize the input direction relative to the screen.
            int xMul = 0, yMul = 0;
            int rotation = GetCurrentImageRotationSector();
            // The screen direction is turned back by the view rotation in 45 degree steps. Adding
            // 8 keeps the value from going negative; for example, Left with sector 3 gives (Left +
            // 5) % 8.
            EDirection dir = (EDirection)(((int)origDir + 8 - rotation) % 8);
            switch (dir)
            {
                case EDirection.Left: { xMul = -1; break; }
                case EDirection.Right: { xMul = 1; break; }
                case EDirection.Up: { yMul = 1; break; }
                case EDirection.Down: { yMul = -1; break; }
                case EDirection.LeftUp: { xMul = -1; yMul = 1; break; }
                case EDirection.RightUp: { xMul = 1; yMul = 1; break; }
                case EDirection.RightDown: { xMul = 1; yMul = -1; break; }
                case EDirection.LeftDown: { xMul = -1; yMul = -1; break; }
            }
            // Only the sign of each multiplier matters, so the neighbour is exactly one cell away
            // in X and/or Y.
            SelectNeighbor(xMul, yMul);
        }

        public void SelectNeighbor(int x, int y)
        {
            // The previous post is saved before the cursor moves, while m_curX and m_curY still
            // name it.
            CloseCurrentPost();

            //Get the location of the point.
            double offset_x = 0.0, offset_y = 0.0;
            if (x < 0) offset_x = -m_cellSizeX;
            if (x > 0) offset_x = m_cellSizeX;
            if (y < 0) offset_y = -m_cellSizeY;
            if (y > 0) offset_y = m_cellSizeY;

            double vpmx, vpmy, vpmz;
            IPointMgr pointMgr = (IPointMgr)this.VPlex.GetActivePoint();
            pointMgr.GetPoint(out vpmx, out vpmy, out vpmz);
            double newx, newy, newz;
            // The cursor is offset by one cell and then snapped, so uneven spacing or the edge of
            // the data still gives a real post. At an edge the result can be the same post.
            GetNearestPost(vpmx + offset_x, vpmy + offset_y, vpmz, out newx, out newy, out newz);

            InitCurrentPost(newx, newy, newz);
        }

        //Make (x, y, z) the current post of operation.
        private void InitCurrentPost(double x, double y, double z)
        {
            //If the editor will be snapping the mouse cursor to the current post
            //location, then the Z value stored in the model must be the Z value that
            //was stored at the mouse cursors position.
            if (m_editMode == PostEditMode.SnapPostToCursor)
            {
                //Grab the current mouse cursor position.
                double cx,cy,cz;
                IPointMgr pointMgr = (IPointMgr)this.VPlex.GetActivePoint();
                pointMgr.GetPoint(out cx, out cy, out cz);

                ITerrainEdit pTerrainEdit = Model as ITerrainEdit;

                // The model's Z at the post is temporarily set to the cursor Z without saving, so
                // the post follows the cursor. m_curZ keeps the original Z for the later save.
                if (pTerrainEdit != null) pTerrainEdit.UpdatePointZ(x, y, z, cz, false, false);


                m_curZ = z;
                z = cz;
            }
            else
            {
                m_curZ = z;
            }

            //Update the XY limits to current post and Z to cursor/post Z as appropriate.
            m_GridPostConstraint.suspend = true;
            // The constraint is suspended while its post changes and the cursor is moved.
            // Otherwise SetPoint would pass through the constraint and raise ZChanged for the jump
            // itself.
            m_GridPostConstraint.SetPost(x, y, z);
            m_curX = x;
            m_curY = y;
            m_newZ = z;

            //Put the cursor on the newly activated post.
            ((IPointMgr)VPlex.GetActivePoint()).SetPoint(x, y, z);
            m_GridPostConstraint.suspend = false;

            //Prepare the terrain model for editing.
            if (m_editMode != PostEditMode.SnapPostToCursor)
            {
                ITerrainEdit pTerrainEdit = Model as ITerrainEdit;

                // In SnapCursorToPost mode m_curZ equals m_newZ, so this is an unsaved update that
                // leaves the Z value the same.
                if (pTerrainEdit != null)
                    pTerrainEdit.UpdatePointZ(m_curX, m_curY, m_curZ, m_newZ, false, false);
            }

            //Put the cursor on top.
            ViewPlex view = VPlex as ViewPlex;
            // The cast result is used without a null check, so VPlex must be a ViewPlex here.
            view.MakeActivePointVisibleInAllImages();
        }

        //If there is an unfinished/unsaved post being edited, save it.
        public void CloseCurrentPost()
        {
            //If the tool is closed...
            if (!Checked) return;

            //If no change was made...
            if (m_newZ == m_curZ) return;

            //Save the post if it was changed from its initial Z value.
            IEdit pEdit = Model as IEdit;
            // The saving update is wrapped in BeginEdit/EndEdit when the model supports IEdit,
            // which makes it one named edit.
            if (pEdit != null) pEdit.BeginEdit("UpdatePointZ");

            ITerrainEdit pTerrainEdit = Model as ITerrainEdit;
            if (pTerrainEdit != null)
            {
                pTerrainEdit.UpdatePointZ(
                    m_curX,
                    m_curY,
                    m_curZ,
                    m_newZ,
                    true,
                    true);

                VPlex.GetActiveViewPort().UpdateDisplay();
                // After a save the post counts as unchanged, so a second CloseCurrentPost returns
                // early.
                m_curZ = m_newZ;
            }

            if (pEdit != null)
                pEdit.EndEdit();
        }


        //Creates the key receiver on first use and registers it with the view.
        private GenericKeyDownReceiver KeyReceiver
        {
            get
            {
                if (m_keyReceiver == null)
                {
                    m_keyReceiver = new GenericKeyDownReceiver();
                    m_keyReceiver.Suspend = true;
                    m_keyReceiver.OnKeyDown += new KeyEventHandler(OnKeyDown);
                    // The receiver is registered only once, on first access. The Model setter
                    // reads this property to force that registration.
                    ViewPlexLib.ViewPlex.AddMessageReceiver(m_keyReceiver);
                }
                return m_keyReceiver;
            }
        }

        //Handles a keydown event when this tool is active to move the current post in an appropriate
        //direction when an arrow key is pressed.
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            //Switch the current post to the appropriate neighbor and make it current.
            if (e.KeyCode == Keys.Left)
                SelectNeighbor(EDirection.Left);
            else if (e.KeyCode == Keys.Right)
                SelectNeighbor(EDirection.Right);
            else if (e.KeyCode == Keys.Up)
                SelectNeighbor(EDirection.Up);
            else if (e.KeyCode == Keys.Down)
                SelectNeighbor(EDirection.Down);
            else if (e.KeyCode == Keys.Home)
                SelectNeighbor(EDirection.LeftUp);
            else if (e.KeyCode == Keys.PageUp)
                SelectNeighbor(EDirection.RightUp);
            else if (e.KeyCode == Keys.Next)
                SelectNeighbor(EDirection.RightDown);
            else if (e.KeyCode == Keys.End)
                SelectNeighbor(EDirection.LeftDown);
            else 
                return;
            // Other keys are left unhandled so they reach other receivers.
            e.Handled = true;
        }

        private void m_GridPostConstraint_ZChanged(double z)
        {
            ITerrainEdit pTerrainEdit = Model as ITerrainEdit;

            // Each cursor Z change is applied without saving, moving from the last shown Z
            // (m_newZ) to the new Z. CloseCurrentPost saves the total change from m_curZ later.
            if (pTerrainEdit != null && m_newZ != z)
            {
                pTerrainEdit.UpdatePointZ(
                    m_curX,
                    m_curY,
                    m_newZ,
                    z,
                    false,
                    false);
                m_newZ = z;
                VPlex.GetActiveViewPort().UpdateDisplay();
            }
        }


        #endregion

    }
    public abstract class SelectNeighborPostCmd : TECmdBase, ILGGMCommand
    {
        private PostEditorCmd m_PostEditorCmd;
        protected abstract EDirection Direction { get; }
        public SelectNeighborPostCmd()
        {
        }
        public override void OnClick(string token)
        {
            if (m_PostEditorCmd != null)
            {
                // The casting setter leaves the field null unless PostEditorCmd was assigned a
                // PostEditorCmd instance, and in that case clicking does nothing.
                m_PostEditorCmd.SelectNeighbor(Direction);
            }
        }
        #region template methods
        public override string Caption { get { return "Visit Post Editing Neighbor"; } }
        public override string Name { get { return Caption.Replace(" ", ""); } }
        public override string Category { get { return "Directional Post Editing"; } }
        public override string Tooltip { get { return Caption; } }
        #endregion

        #region properties
        public IPostEditorCmd PostEditorCmd
        {
            set
            {
                m_PostEditorCmd = value as PostEditorCmd;
            }
        }
        #endregion
    }
    public class SelectLeftNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectLeftNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Left Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.Left; } }
    }
    public class SelectRightNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectRightNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Right Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.Right; } }
    }
    public class SelectUpNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectUpNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Upper Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.Up; } }
    }
    public class SelectDownNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectDownNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Lower Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.Down; } }
    }
    public class SelectLeftUpNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectLeftUpNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Left-Upper Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.LeftUp; } }
    }
    public class SelectRightUpNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectRightUpNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Right-Upper Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.RightUp; } }
    }
    public class SelectRightDownNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectRightDownNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Right-Lower Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.RightDown; } }
    }
    public class SelectLeftDownNeighborCmd : SelectNeighborPostCmd, ISelectNeighborCmd
    {
        public SelectLeftDownNeighborCmd()
        {
        }
        public override string Caption { get { return "Select Left-Lower Neighbor Post"; } }
        protected override EDirection Direction { get { return EDirection.LeftDown; } }
    }
    [Guid("4F1659BE-2DCF-4ef3-875F-98E3158985D1")]
    public class TogglePostEditModeCmd : TECmdBase, ILGGMCommand, ITogglePostEditModeCmd
    {
        #region members
        private IPostEditorCmd m_PostEditorCmd;
        #endregion

        #region construction
        //Default ctor.
        public TogglePostEditModeCmd()
        {
        }
        #endregion

        #region tool implementations
        //Template methods:
        //Caption, Name, Category, Tooltip, OnClick
        public override string Caption
        {
            get
            {
                return "Post Edit Mode";
            }
        }
        public override string Name
        {
            get
            {
                return "PostEditMode";
            }
        }
        public override void OnClick(string token)
        {
            if (m_PostEditorCmd != null)
            {
                // The token is compared case-insensitively. An unknown token leaves the mode
                // unchanged.
                if (string.Compare(token, "SnapCursorToPost", true) == 0)
                {
                    m_PostEditorCmd.EditMode = PostEditMode.SnapCursorToPost;
                }
                else if (string.Compare(token, "SnapPostToCursor", true) == 0)
                {
                    m_PostEditorCmd.EditMode = PostEditMode.SnapPostToCursor;
                }
            }
        }
        public override string Category
        {
            get { return "Hidden"; }
        }
        public override string Tooltip
        {
            get
            {
                return Caption;
            }
        }
        #endregion

        #region properties
        public IPostEditorCmd PostEditorCmd
        {
            set
            {
                m_PostEditorCmd = value;
            }
        }
        #endregion
    }
    public class GridPostConstraint : IMotionConstraint, IPointMotionConstraint
    {
        public delegate void ZChangedHandler(double z);
        public event ZChangedHandler ZChanged;
        #region member variables
        private double m_PostX;
        private double m_PostY;
        private double m_PreviousZ;
        /// <summary>
        /// Suspends and resumes the constraint
        /// </summary>
        private bool m_bSuspend;
        #endregion

        #region operations
        public void SetPost(double x, double y, double z)
        {
            m_PostX = x;
            m_PostY = y;
            m_PreviousZ = z;
        }

        #region public methods
        public void adjustXYZ(double xIn, double yIn, double zIn,
            out double xOut, out double yOut, out double zOut, out bool bChanged)
        {
            double z = zIn;

            // While suspended, the point passes through unchanged and no Z change is reported.
            if (suspend)
            {
                xOut = xIn;
                yOut = yIn;
                zOut = zIn;
                bChanged = false;
                return;
            }

            // While active, X and Y are pinned to the post and Z moves freely. Every Z that
            // differs from the last one is reported before it is stored.
            xOut = m_PostX;
            yOut = m_PostY;
            zOut = zIn;
            if (z != m_PreviousZ && ZChanged != null)
            {
                ZChanged(z);
            }
            m_PreviousZ = z;
            bChanged = true;
        }

        /// <summary>
        /// Set parameter to true if you want to temporarily suspend the constraint
        /// Set parameter to false if you want to resume the constraint
        /// </summary>
        public bool suspend
        {
            get
            {
                return m_bSuspend;
            }
            set
            {
                m_bSuspend = value;
            }
        }


        #endregion
        #endregion
    }
}
