/*
 * A toggle command that pins the active point's elevation to the terrain by attaching a
 * TerrainConstraint to it. It mirrors its checked state on a checkbox and in the edit settings,
 * and pauses following while other tools run. OnClick is the only toggle path. It is reached by a
 * click, by assigning edit settings whose stored flag differs from the current state, and by the
 * space key while the view traps the mouse. Tool start and finish events from the ViewPlex save,
 * suspend and later restore the constraint's suspend state.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SelviZa.TALMETRA;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.TerrainEditorSettings.Interop;

using SelviZa.TEDialogs;



namespace SelviZa.TECmds
{
    [Guid("0020F316-3040-49c3-A5B4-20E41DA2B5AE")]
    public class TerrainFollowCmd : TECmdBase, ILGGMCommand, ITerrainFollowCmd, ITECmdUIUpdates
    {
        /// <summary>
        /// A single constraint instance serves the command's lifetime. It is added to and removed
        /// from the active point on each toggle, and it holds the elevation bias.
        /// </summary>
        TerrainConstraint m_terrainConstraint = new TerrainConstraint();
        IEditSettings2 editSettings;

        // SpaceReceiver is used to resend the last mouse move over to VP so that
        // a terrain follow/disable event is triggered.
        GenericKeyDownReceiver m_spaceReceiver;

        // Gui components
        System.Drawing.Color hilight;
        CheckBox gui;
        int inactiveImgIndex;
        int activeImgIndex;
        /// <summary>
        /// bTemporarySuspend records that another tool has paused following, and bSuspendOld holds
        /// the suspend state from before that pause.
        /// </summary>
        bool bSuspendOld;
        bool bTemporarySuspend;

        /************************************************
         Public Interface Properties / Methods
         ***********************************************/
        public IEditSettings EditSettings
        {
            get
            {
                return this.editSettings as IEditSettings;
            }
            // If the assigned settings carry a terrain-following flag that differs from Checked,
            // OnClick runs to bring the command in line. OnClick uses VPlex, so the view must be
            // set before these settings. An object that is not IEditSettings2 is stored as null.
            set
            {
                this.editSettings = value as IEditSettings2;
                if (this.editSettings != null && editSettings.TerrainFollowingEnabled != this.Checked)
                {
                    OnClick(""); // Toggle controller state
                }
            }
        }

        /// <summary>
        /// A disabled command shows unchecked, with the inactive image and the plain control
        /// colour. Otherwise the checkbox mirrors Checked and uses the highlight colour only while
        /// checked.
        /// </summary>
        public void Redraw()
        {
            if (!this.Enabled)
            {
                this.gui.Enabled = false;
                this.gui.Checked = false;
                this.gui.ImageIndex = inactiveImgIndex;
                this.gui.BackColor = System.Drawing.SystemColors.Control;
                return;
            }

            this.gui.Enabled = true;
            this.gui.Checked = this.Checked;
            if (this.gui.Checked)
            {
                this.gui.BackColor = this.hilight;
            }
            else
            {
                this.gui.BackColor = System.Drawing.SystemColors.Control;
            }
        }






        public System.Drawing.Color HighlightColor
        {
            get
            {
                return this.hilight;
            }
            set
            {
                this.hilight = value;
            }
        }

        /// <summary>
        /// The UIElement is the wrapper object that contains wrapper objects
        /// for the ImageIndex and BackgroundColor
        /// </summary>
        public Object UIElement
        {
            get
            {
                return this.gui;
            }
            set
            {
                // Redraw dereferences this field, so it must hold a CheckBox before Redraw or
                // OnClick runs.
                this.gui = value as System.Windows.Forms.CheckBox;
            }
        }

        ///
        /// Need to register for Start/Stop tool events
        ///
        public override IViewPlex VPlex   
        {
            get { return base.VPlex;  }
            set 
            {
                // Handlers are attached only when the value is the concrete ViewPlex type, because
                // the tool events are declared there.
                base.VPlex = value;
                ViewPlex vp = this.VPlex as ViewPlex;
                if (vp != null)
                {
                    vp.ToolStarted += new ViewPlex.ToolActionHandler(OnToolStarted);
                    vp.ToolFinished += new ViewPlex.ToolActionHandler(OnToolFinished);
                }
            }
        }

        /// <summary>
        /// When another tool starts, the current suspend state is saved and following is paused.
        /// The bTemporarySuspend check stops a second start from overwriting the saved state.
        /// </summary>
        private void OnToolStarted(ILGGMTool sender, ref bool cancel)
        {
            // No, don't suspend if we ourselves created the tool
            if (sender != this && !bTemporarySuspend)
            {
                bTemporarySuspend = true;
                bSuspendOld = m_terrainConstraint.suspend;
                m_terrainConstraint.suspend = true;
            }
        }

        private void OnToolFinished(ILGGMTool sender, ref bool cancel)
        {
            // No, don't resume if we ourselves created the tool
            if (sender != this && bTemporarySuspend)
            {
                bTemporarySuspend = false;
                // Clearing the previous z first keeps any elevation change made while suspended
                // from being added to the bias when following resumes.
                m_terrainConstraint.InitializeTerrainFollowing();
                m_terrainConstraint.suspend = bSuspendOld;
            }
        }

        public int ActiveImgIndex
        {
            get
            {
                return this.activeImgIndex;
            }
            set
            {
                this.activeImgIndex = value;
            }
        }

        public int InactiveImgIndex
        {
            get
            {
                return this.inactiveImgIndex;
            }
            set
            {
                this.inactiveImgIndex = value;
            }
        }

        public void SetChecked(bool val)
        {
            this.Checked = val;
        }
        /************************************************
         Inherited Methods
         ***********************************************/
        public override void OnClick(string token)
        {
            // After the toggle, the bias is reset to zero, the constraint is suspended exactly
            // when the command is unchecked, and the new state is written back to the edit
            // settings.
            Checked = !Checked; // Toggle UI State
            Redraw(); // UI Redraw
            // Adding or removing the constraint requires VPlex to be set and the active point to
            // implement IPointMgr.
            if (Checked)
            {
                ((IPointMgr)this.VPlex.GetActivePoint()).addMotionConstraint(m_terrainConstraint);
            }
            else
            {
                ((IPointMgr)this.VPlex.GetActivePoint()).RemoveMotionConstraint(m_terrainConstraint);
            }
            ElevationBias = (double)0;
            m_terrainConstraint.suspend = !Checked;
            editSettings.TerrainFollowingEnabled = Checked;           
        }

        public override string Caption
        {
            get
            {
                return "Terrain Follow Mode";
            }
        }

        public override string Name
        {
            get
            {
                return "TerrainFollowMode";
            }
        }


        public override string Tooltip
        {
            get
            {
                // With a bias of 2.5 the tooltip reads "Terrain Follow Mode (Bias 2.5)"; with a
                // bias of zero it is just the caption.
                if (ElevationBias != (double)0)
                {
                    return string.Format("{0} (Bias {1})", Caption, ElevationBias);
                }
                else
                {
                    return Caption;
                }
            }
        }

        public override ITerrainModel Model
        {
            get
            {
                return base.Model;
            }
            set
            {
                base.Model = value;
                m_terrainConstraint.Model = value;
                // SpaceReceiver is read only for its side effect: the first read creates the key
                // receiver and registers it, so the space shortcut works once a model is assigned.
                // The returned value is discarded.
                GenericKeyDownReceiver receiver = SpaceReceiver;
            }
        }

        /// <summary>
        /// The bias is stored only in the constraint. Setting it here changes the offset adjustXYZ
        /// adds, and adjustXYZ may in turn change what this property returns.
        /// </summary>
        public double ElevationBias
        {
            get
            {
                return m_terrainConstraint.ElevationBias;
            }
            set
            {
                m_terrainConstraint.ElevationBias = value;
            }
        }


        GenericKeyDownReceiver SpaceReceiver
        {
            get
            {
                // The receiver is created on first access. The null check stops the handler from
                // being hooked, and the receiver from being registered, more than once.
                if (m_spaceReceiver == null)
                {
                    m_spaceReceiver = new GenericKeyDownReceiver();
                    m_spaceReceiver.Suspend = false;
                    m_spaceReceiver.OnKeyDown += new KeyEventHandler(OnKeyDown);
                    ViewPlex.AddMessageReceiver(m_spaceReceiver);
                }
                return m_spaceReceiver;
            }
        }

        /// <summary>
        /// Toggles only for Space, and only while a view exists and is trapping the mouse. It then
        /// marks the event handled.
        /// </summary>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Sanity check
            if (e.KeyCode == Keys.Space &&
                this.VPlex != null && 
                this.VPlex.IsTrappingMouse)
            {
                OnClick("");
                e.Handled = true;
            }
        }

    }

}
