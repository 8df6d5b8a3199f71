/*
 * A zone sequence for the ViewPlex docking manager that asks the manager to refresh its panels
 * after each window insertion.
 */
using Crownwood.Magic.Docking;
using GalvaNex.Controls;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	//--------------------------------------------------------------------------------------
	internal class ViewPlexZoneSequence : ZoneSequence
	{
        /// <summary>
        /// Both constructors only forward their arguments to the base sequence.
        /// </summary>
        public ViewPlexZoneSequence(ViewPlexDockingManager manager) : base(manager)
        {
        }

		public ViewPlexZoneSequence(ViewPlexDockingManager manager, State state, Crownwood.Magic.Common.VisualStyle style, Crownwood.Magic.Common.Direction direction, bool zoneMinMax) : base(manager, state, style, direction, zoneMinMax)
		{
		}

        protected override void OnWindowInserted(int index, object value)
        {
            // The base insertion handling runs before the panel refresh.
            base.OnWindowInserted(index, value);
            // override to repopulate children of plexToolbar
            // refreshes the DynamicPanels
            ViewPlexDockingManager dockingManager = DockingManager as ViewPlexDockingManager;
            dockingManager.RefreshPanels();
        }
    }
}
