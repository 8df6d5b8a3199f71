using System;
using System.Windows.Forms;
using Crownwood.Magic.Common;
using Crownwood.Magic.Docking;


namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Docking manager that keeps a menu item for each content in sync with
	/// the shown or hidden state of that content.
	/// </summary>
	public class ViewPlexDockingManager : Crownwood.Magic.Docking.DockingManager
	{
        private MenuItem m_menu;
        /// <summary>
        /// Constructor override. we need the Menu control for keeping the menu checked
        /// state and unchecked state in sync
        /// </summary>
        /// <param name="container"></param>
        /// <param name="vs"></param>
        /// <param name="m"></param>
		public ViewPlexDockingManager(ContainerControl container, VisualStyle vs, MenuItem m):base(container, vs)
		{
			// Every panel added later gets its entry under this menu item, so it must not be null
			// once panels are added.
			m_menu = m;
			ContentShown += new ContentHandler(ViewPlexDockingManager_ContentShown);
			ContentHidden += new ContentHandler(ViewPlexDockingManager_ContentHidden);
		}

        /// <summary>
        /// Adds a menu item for each new content added to the DockingManager
        /// </summary>
        /// <param name="c"></param>
        /// <param name="newState"></param>
        /// <returns></returns>
		public WindowContent AddContentWithState(Content c, State newState)
		{
			MenuItem mi = new MenuItem();
			mi.Text = c.Title;
			mi.Click +=new EventHandler(ViewPlexDockingManager_MenuSelected);
			// The entry is added before the base call, so the menu still keeps it if adding the
			// panel fails.
			m_menu.MenuItems.Add(mi);
			// The tag links the panel to its menu entry, which the show, hide and click handlers
			// look up. Replacing the tag with anything other than a MenuItem stops the entry's
			// tick from following the panel.
			c.Tag = mi;
			return base.AddContentWithState(c, newState);
		}

        /// <summary>
        /// Adds a menu item for each content added to a zone of the DockingManager
        /// </summary>
        /// <param name="c"></param>
        /// <param name="z"></param>
        /// <param name="index"></param>
        /// <returns></returns>
		public Window AddContentToZone(Content c, Zone z, int index)
		{
			MenuItem mi = new MenuItem();
			mi.Text = c.Title;
			mi.Click +=new EventHandler(ViewPlexDockingManager_MenuSelected);
			m_menu.MenuItems.Add(mi);
			c.Tag = mi;
			return base.AddContentToZone(c, z, index);
		}

		#region event handlers

        /// <summary>
        /// Content shown event handler. This will change the state of the matching
        /// menu Item to checked.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
		protected void ViewPlexDockingManager_ContentShown(Content c, EventArgs e)
		{
            // The exact type check skips tags that are subclasses of MenuItem, such as
            // ViewPortMenuItem.
            if (c.Tag != null && c.Tag.GetType()==typeof(MenuItem))
			{
				MenuItem mi = (MenuItem)c.Tag;
				mi.Checked = true;
				this.RefreshPanels();
			}
			
		}

        /// <summary>
        /// Content Hidden event handler. This will change the state of the matching
        /// menu Item to unchecked.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
		protected void ViewPlexDockingManager_ContentHidden(Content c, EventArgs e)
		{
			if (c.Tag != null && c.Tag.GetType()==typeof(MenuItem))
			{
				MenuItem mi = (MenuItem)c.Tag;
				mi.Checked = false;
				this.RefreshPanels();
			}
		}

        /// <summary>
        /// Menu select event handler. This will show or hide the content that matches
        /// this menu item depending on the checked state of the menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void ViewPlexDockingManager_MenuSelected(Object sender, EventArgs e)
		{
			// The clicked entry is found by scanning all panels, so a click on an entry whose
			// panel has been removed does nothing.
			foreach (Content c in Contents)
			{
				if (c.Tag != null && c.Tag.GetType()==typeof(MenuItem))
				{
					MenuItem mi = (MenuItem)c.Tag;
					if (sender==mi)
					{
						// we found the correct content
						if (mi.Checked)
						{
							// the menu item is checked.. hide the content
							HideContent(c);
						}
						else
						{
							// the menu iten is unchecked.. show the content
							ShowContent(c);
						}
						// Only one panel holds this entry, so the search stops after the first
						// match.
						break;
					}
				}
			}
		}
		#endregion

        /// <summary>
        /// Creates the Zones for the content. This is an override of the DockingManager
        /// method to create a ViewPlexZoneSequence for the new zone.
        /// </summary>
        /// <param name="zoneState"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
		protected override Zone CreateZoneForContent(State zoneState, ContainerControl destination)
		{
			DockStyle dockStyle = DockStyle.None;
			Direction direction = Direction.Horizontal;

			ValuesFromState(zoneState, out dockStyle, out direction);

			// Uses the derived zone sequence so that every zone the manager creates is a
			// ViewPlexZoneSequence.
			ZoneSequence sequence = new ViewPlexZoneSequence(this, zoneState, _visualStyle, direction, _zoneMinMax);
			sequence.Dock = dockStyle;
			if (destination != null)
			{
				// Add the new zone to the controls in the zone
				destination.Controls.Add(sequence);
			}
			return sequence;
		}

        /// <summary>
        /// Maximizes the first content whose parent zone is docked left.
        /// </summary>
        public void RefreshPanels()
		{
			// Only the first matching panel is maximized. When no panel sits in a left-docked
			// zone, nothing changes.
			foreach (Content c in _contents)
			{
				if (c.ParentWindowContent != null && c.ParentWindowContent.ParentZone != null)
				{
					if (c.ParentWindowContent.ParentZone.State == State.DockLeft)
					{
						c.Maximize();
						break;
					}
				}
			}
		}
	}
}
