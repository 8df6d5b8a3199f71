// Stand-in for the zones of the Crownwood.Magic docking library: a strip docked to one side of the
// window that holds its docked windows one after the other. Written from part 007's callers
// (ViewPlex, ViewPlexDockingManager, ViewPlexZoneSequence).
namespace Crownwood.Magic.Docking
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Crownwood.Magic.Collections;
    using Crownwood.Magic.Common;

    /// <summary>The side of the container that a zone is docked to.</summary>
    public enum State
    {
        DockTop,
        DockBottom,
        DockLeft,
        DockRight
    }

    /// <summary>A strip on one side of the container that holds docked windows.</summary>
    public abstract class Zone : Control
    {
        private readonly DockingManager _manager;
        private readonly State _state;

        protected Zone(DockingManager manager, State state)
        {
            _manager = manager;
            _state = state;
        }

        public State State
        {
            get { return _state; }
        }

        public DockingManager DockingManager
        {
            get { return _manager; }
        }

        internal abstract void InsertWindow(int index, Window window);

        internal abstract void MaximizeWindow(Window window);

        /// <summary>Shows the windows whose contents are shown, and the zone while any is.</summary>
        internal abstract void UpdateVisible();
    }

    /// <summary>
    /// A zone that lays its windows out in a row or a column. A maximized window takes the room of
    /// a column and leaves the others their captions; a bar on the inner edge resizes the zone.
    /// </summary>
    public class ZoneSequence : Zone
    {
        private const int BarSize = 4;
        private const int MinimumSize = 30;

        private readonly Direction _direction;
        private readonly bool _zoneMinMax;
        private readonly WindowCollection _windows = new WindowCollection();
        private Window _maximized;
        private bool _dragging;
        private Point _dragStart;
        private Size _dragSize;

        public ZoneSequence(DockingManager manager)
            : this(manager, State.DockLeft, VisualStyle.IDE, Direction.Vertical, true)
        {
        }

        public ZoneSequence(DockingManager manager, State state, VisualStyle style, Direction direction, bool zoneMinMax)
            : base(manager, state)
        {
            _direction = direction;
            _zoneMinMax = zoneMinMax;
            _windows.Inserted += new CollectionChange(OnWindowInserted);
            Visible = false;
            Cursor = (state == State.DockLeft || state == State.DockRight) ? Cursors.VSplit : Cursors.HSplit;
        }

        /// <summary>Takes in a window that was inserted into the zone and lays the zone out again.</summary>
        protected virtual void OnWindowInserted(int index, object value)
        {
            Window window = (Window)value;
            window.ParentZone = this;
            Controls.Add(window);
            UpdateVisible();
        }

        internal override void InsertWindow(int index, Window window)
        {
            _windows.Insert(Math.Max(0, Math.Min(index, _windows.Count)), window);
        }

        internal override void MaximizeWindow(Window window)
        {
            if (!_zoneMinMax)
                return;
            _maximized = window;
            PerformLayout();
        }

        internal override void UpdateVisible()
        {
            bool any = false;
            foreach (Window window in _windows)
            {
                window.Visible = window.Shown;
                any |= window.Shown;
            }
            Visible = any;
            PerformLayout();
        }

        private Rectangle BarRectangle
        {
            get
            {
                switch (State)
                {
                    case State.DockLeft:
                        return new Rectangle(Width - BarSize, 0, BarSize, Height);
                    case State.DockRight:
                        return new Rectangle(0, 0, BarSize, Height);
                    case State.DockTop:
                        return new Rectangle(0, Height - BarSize, Width, BarSize);
                    default:
                        return new Rectangle(0, 0, Width, BarSize);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle room = ClientRectangle;
            switch (State)
            {
                case State.DockLeft:
                    room.Width -= BarSize;
                    break;
                case State.DockRight:
                    room.X += BarSize;
                    room.Width -= BarSize;
                    break;
                case State.DockTop:
                    room.Height -= BarSize;
                    break;
                default:
                    room.Y += BarSize;
                    room.Height -= BarSize;
                    break;
            }
            List<Window> shown = new List<Window>();
            foreach (Window window in _windows)
            {
                if (window.Shown)
                    shown.Add(window);
            }
            if (shown.Count == 0)
                return;

            // Side by side every window gets an equal share; in a column a maximized window takes
            // what the captions of the others leave.
            bool column = _direction == Direction.Vertical;
            int total = column ? room.Height : room.Width;
            Window maximized = column && shown.Contains(_maximized) ? _maximized : null;
            int pos = column ? room.Top : room.Left;
            for (int i = 0; i < shown.Count; i++)
            {
                Window window = shown[i];
                int size;
                if (maximized != null)
                {
                    size = window.CaptionHeight;
                    if (window == maximized)
                    {
                        foreach (Window other in shown)
                        {
                            if (other != maximized)
                                total -= other.CaptionHeight;
                        }
                        size = Math.Max(window.CaptionHeight, total);
                    }
                }
                else
                {
                    size = (i == shown.Count - 1) ? total - (total / shown.Count) * i : total / shown.Count;
                }
                window.Bounds = column ? new Rectangle(room.Left, pos, room.Width, size) : new Rectangle(pos, room.Top, size, room.Height);
                pos += size;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && BarRectangle.Contains(e.Location))
            {
                _dragging = true;
                _dragStart = PointToScreen(e.Location);
                _dragSize = Size;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging)
                return;
            Point p = PointToScreen(e.Location);
            int dx = p.X - _dragStart.X;
            int dy = p.Y - _dragStart.Y;
            switch (State)
            {
                case State.DockLeft:
                    Width = Math.Max(MinimumSize, _dragSize.Width + dx);
                    break;
                case State.DockRight:
                    Width = Math.Max(MinimumSize, _dragSize.Width - dx);
                    break;
                case State.DockTop:
                    Height = Math.Max(MinimumSize, _dragSize.Height + dy);
                    break;
                default:
                    Height = Math.Max(MinimumSize, _dragSize.Height - dy);
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        /// <summary>The zone's windows in their order; an insertion raises Inserted.</summary>
        private class WindowCollection : CollectionWithEvents
        {
            public void Insert(int index, Window window)
            {
                List.Insert(index, window);
            }
        }
    }
}
