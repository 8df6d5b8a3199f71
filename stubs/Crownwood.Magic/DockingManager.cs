// Stand-in for the docking manager of the Crownwood.Magic docking library: it docks each content to
// the side of the container that its state names, shows and hides it, and reads a panel layout
// file. Written from part 007's callers (ViewPlex, ViewPlexDockingManager, GUIPreferenceMgr).
namespace Crownwood.Magic.Docking
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Crownwood.Magic.Common;

    /// <summary>
    /// Docks contents to the sides of a container. The first content of a side opens a zone there
    /// (CreateZoneForContent); the zone sits inside OuterControl and outside InnerControl.
    /// </summary>
    public class DockingManager
    {
        public delegate void ContentHandler(Content c, EventArgs cea);
        public delegate void LoadCustomConfigHandler(XmlTextReader xmlIn);
        public delegate void SaveCustomConfigHandler(XmlTextWriter xmlOut);

        protected ContainerControl _container;
        protected VisualStyle _visualStyle;
        protected bool _zoneMinMax;
        protected ContentCollection _contents;
        private Color _activeColor = SystemColors.ActiveCaption;

        public DockingManager(ContainerControl container, VisualStyle vs)
        {
            _container = container;
            _visualStyle = vs;
            _zoneMinMax = true;
            _contents = new ContentCollection();
        }

        public event ContentHandler ContentShown;
        public event ContentHandler ContentHidden;

        /// <summary>Raised by LoadConfigFromFile with the reader on the file's CustomGlobalData element.</summary>
        public event LoadCustomConfigHandler LoadCustomConfig;

        /// <summary>Nothing in the stand-in writes a layout file, so this is never raised.</summary>
        public event SaveCustomConfigHandler SaveCustomConfig;

        /// <summary>The caption colour of the window that holds the focus.</summary>
        public Color ActiveColor
        {
            get { return _activeColor; }
            set
            {
                _activeColor = value;
                foreach (Content c in _contents)
                {
                    if (c.ParentWindowContent != null)
                        c.ParentWindowContent.Invalidate();
                }
            }
        }

        /// <summary>New zones are docked outside this control of the container.</summary>
        public Control InnerControl { get; set; }

        /// <summary>New zones are docked inside this control of the container.</summary>
        public Control OuterControl { get; set; }

        public ContentCollection Contents
        {
            get { return _contents; }
        }

        /// <summary>Opens a zone on the side that the state names and docks the content in it, shown.</summary>
        public WindowContent AddContentWithState(Content c, State newState)
        {
            Zone zone = CreateZoneForContent(newState, _container);
            PlaceZone(zone);
            if (newState == State.DockLeft || newState == State.DockRight)
                zone.Width = c.DisplaySize.Width;
            else
                zone.Height = c.DisplaySize.Height;
            return (WindowContent)AddContentToZone(c, zone, 0);
        }

        /// <summary>Docks the content, shown, in a new window at the index of the zone's windows.</summary>
        public Window AddContentToZone(Content c, Zone z, int index)
        {
            WindowContent window = new WindowContent(c);
            c.Visible = true;
            z.InsertWindow(index, window);
            OnContentShown(c);
            return window;
        }

        public void ShowContent(Content c)
        {
            if (c.Visible)
                return;
            c.Visible = true;
            UpdateZone(c);
            OnContentShown(c);
        }

        public void HideContent(Content c)
        {
            if (!c.Visible)
                return;
            c.Visible = false;
            UpdateZone(c);
            OnContentHidden(c);
        }

        public void ShowAllContents()
        {
            foreach (Content c in _contents)
                ShowContent(c);
        }

        public void HideAllContents()
        {
            foreach (Content c in _contents)
                HideContent(c);
        }

        /// <summary>
        /// Reads a panel layout file: each Content element (attributes Title and Visible) shows or
        /// hides the content of that title; a CustomGlobalData element is handed to LoadCustomConfig.
        /// </summary>
        public void LoadConfigFromFile(string filename)
        {
            using (XmlTextReader xmlIn = new XmlTextReader(filename))
            {
                xmlIn.WhitespaceHandling = WhitespaceHandling.None;
                while (xmlIn.Read())
                {
                    if (xmlIn.NodeType != XmlNodeType.Element)
                        continue;
                    if (xmlIn.Name == "Content")
                    {
                        string title = xmlIn.GetAttribute("Title");
                        string visible = xmlIn.GetAttribute("Visible");
                        foreach (Content c in _contents)
                        {
                            if (c.Title == title && visible != null)
                            {
                                if (XmlConvert.ToBoolean(visible.ToLowerInvariant()))
                                    ShowContent(c);
                                else
                                    HideContent(c);
                            }
                        }
                    }
                    else if (xmlIn.Name == "CustomGlobalData" && LoadCustomConfig != null)
                    {
                        LoadCustomConfig(xmlIn);
                    }
                }
            }
        }

        protected virtual Zone CreateZoneForContent(State zoneState, ContainerControl destination)
        {
            DockStyle dockStyle;
            Direction direction;
            ValuesFromState(zoneState, out dockStyle, out direction);
            ZoneSequence sequence = new ZoneSequence(this, zoneState, _visualStyle, direction, _zoneMinMax);
            sequence.Dock = dockStyle;
            if (destination != null)
                destination.Controls.Add(sequence);
            return sequence;
        }

        /// <summary>A side zone docks to its side and stacks its windows across it.</summary>
        protected void ValuesFromState(State state, out DockStyle style, out Direction direction)
        {
            switch (state)
            {
                case State.DockLeft:
                    style = DockStyle.Left;
                    direction = Direction.Vertical;
                    break;
                case State.DockRight:
                    style = DockStyle.Right;
                    direction = Direction.Vertical;
                    break;
                case State.DockTop:
                    style = DockStyle.Top;
                    direction = Direction.Horizontal;
                    break;
                default:
                    style = DockStyle.Bottom;
                    direction = Direction.Horizontal;
                    break;
            }
        }

        /// <summary>
        /// Puts a new zone in the container's docking order: the container docks its controls from
        /// the last to the first, so the zone goes just before InnerControl, else just after
        /// OuterControl.
        /// </summary>
        private void PlaceZone(Zone zone)
        {
            Control.ControlCollection controls = _container.Controls;
            if (zone.Parent != _container)
                return;
            if (InnerControl != null && controls.Contains(InnerControl))
                controls.SetChildIndex(zone, controls.GetChildIndex(InnerControl) + 1);
            else if (OuterControl != null && controls.Contains(OuterControl))
                controls.SetChildIndex(zone, controls.GetChildIndex(OuterControl));
        }

        private void UpdateZone(Content c)
        {
            if (c.ParentWindowContent != null && c.ParentWindowContent.ParentZone != null)
                c.ParentWindowContent.ParentZone.UpdateVisible();
        }

        private void OnContentShown(Content c)
        {
            if (ContentShown != null)
                ContentShown(c, EventArgs.Empty);
        }

        private void OnContentHidden(Content c)
        {
            if (ContentHidden != null)
                ContentHidden(c, EventArgs.Empty);
        }
    }
}
