namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// Every switch defaults to true, so a new instance permits all behaviours until a caller turns
    /// one off.
    /// </summary>
    public class InternalPreferences
    {
        public bool AllowNewViewports { set { allow_new_viewports = value; } get { return allow_new_viewports; } }
        public bool AllowUserLayout { set { allow_user_layout = value; } get { return allow_user_layout; } }
        public bool AllowDragAndDrop { set { allow_drag_and_drop = value; } get { return allow_drag_and_drop; } }
        public bool AllowMDILayout { set { allow_mdi_layout = value; } get { return allow_mdi_layout; } }
        public bool AllowEpipolarAdjust { set { allow_epipolar_adjustment = value; } get { return allow_epipolar_adjustment; } }

        /// <summary>
        /// Kept apart from the layout switches because it governs custom viewport managers rather
        /// than the user.
        /// </summary>
        public bool AllowTopLevelExit { set { allow_toplevel_exit = value; } get { return allow_toplevel_exit; } }

        /// allow to add new viewports
        private bool allow_new_viewports =  true;

        /// allow user viewing layout
        private bool allow_user_layout = true;

        /// allow viewports to drag and drop
        private bool allow_drag_and_drop = true;

        /// MDI layout, i.e. different layouts for terrain and main view
        private bool allow_mdi_layout = true;

        /// applications can change viewports epipolar setting
        private bool allow_epipolar_adjustment = true;

        /// let custom viewport managers exit viewport to top level
        private bool allow_toplevel_exit = true;
    }
}
