// Stand-in for the toolbar items of the DotNetWidgets library (buttons, labels, hosted controls),
// their collection and the toolbar's event arguments. Written from part 007's callers (ViewPlex,
// MoveToPointPanel, MenuCommandLink, ZoomLevelComboBox).
namespace DotNetWidgets
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>An item of a DotNetToolbar; the toolbar gives it its place.</summary>
    public abstract class DotNetToolbarItem
    {
        internal DotNetToolbar Owner { get; set; }

        /// <summary>The item's rectangle in the toolbar, set by the toolbar's layout.</summary>
        internal Rectangle Bounds { get; set; }

        internal abstract Size GetSize(DotNetToolbar bar);

        /// <summary>Lays the toolbar out again after a change of the item's size or place.</summary>
        internal void Relayout()
        {
            if (Owner != null)
                Owner.LayoutItems();
        }

        internal void Redraw()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }

    /// <summary>
    /// A button with an image of the toolbar's ImageList. A click raises the toolbar's ButtonClick
    /// and clicks MenuInvoke; on a drop-down button a click on the arrow raises ButtonDropDown.
    /// </summary>
    public class DotNetToolbarButtonItem : DotNetToolbarItem
    {
        internal const int Padding = 3;
        internal const int ArrowWidth = 11;

        private bool _beginGroup;
        private bool _dropDown;
        private bool _enabled = true;
        private bool _pushed;
        private int _imageIndex = -1;

        /// <summary>A separator stands before the button.</summary>
        public bool BeginGroup
        {
            get { return _beginGroup; }
            set { _beginGroup = value; Relayout(); }
        }

        /// <summary>The button's rectangle in the toolbar's client coordinates.</summary>
        public Rectangle ButtonBounds
        {
            get { return Bounds; }
        }

        public bool DropDown
        {
            get { return _dropDown; }
            set { _dropDown = value; Relayout(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Redraw(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; Redraw(); }
        }

        public MenuItem MenuInvoke { get; set; }

        /// <summary>A pushed button is drawn pressed in.</summary>
        public bool Pushed
        {
            get { return _pushed; }
            set { _pushed = value; Redraw(); }
        }

        public string ToolTipText { get; set; }

        internal Rectangle ArrowBounds
        {
            get { return _dropDown ? new Rectangle(Bounds.Right - ArrowWidth, Bounds.Top, ArrowWidth, Bounds.Height) : Rectangle.Empty; }
        }

        internal override Size GetSize(DotNetToolbar bar)
        {
            Size image = bar.ImageList != null ? bar.ImageList.ImageSize : new Size(16, 16);
            return new Size(image.Width + 2 * Padding + (_dropDown ? ArrowWidth : 0), image.Height + 2 * Padding);
        }
    }

    /// <summary>A text in the toolbar.</summary>
    public class DotNetToolbarLabelItem : DotNetToolbarItem
    {
        private string _text = "";

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; Relayout(); }
        }

        internal override Size GetSize(DotNetToolbar bar)
        {
            Size text = TextRenderer.MeasureText(_text, bar.Font);
            return new Size(text.Width + 6, text.Height);
        }
    }

    /// <summary>An item that hosts a control (such as a combo box) in the toolbar.</summary>
    public class DotNetToolbarContainerButton : DotNetToolbarItem
    {
        private readonly Control _control;

        public DotNetToolbarContainerButton(Control c)
        {
            _control = c;
            _control.SizeChanged += delegate { Relayout(); };
        }

        internal Control Control
        {
            get { return _control; }
        }

        internal override Size GetSize(DotNetToolbar bar)
        {
            return _control.Size;
        }
    }

    /// <summary>The toolbar's items in their order; adding or removing one lays the toolbar out again.</summary>
    public class DotNetToolbarItemCollection : CollectionBase
    {
        private readonly DotNetToolbar _owner;

        internal DotNetToolbarItemCollection(DotNetToolbar owner)
        {
            _owner = owner;
        }

        public DotNetToolbarItem this[int index]
        {
            get { return (DotNetToolbarItem)List[index]; }
        }

        public int Add(DotNetToolbarItem item)
        {
            return List.Add(item);
        }

        public void Insert(int index, DotNetToolbarItem item)
        {
            List.Insert(index, item);
        }

        public int IndexOf(DotNetToolbarItem item)
        {
            return List.IndexOf(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            DotNetToolbarItem item = (DotNetToolbarItem)value;
            item.Owner = _owner;
            DotNetToolbarContainerButton container = item as DotNetToolbarContainerButton;
            if (container != null)
                _owner.Controls.Add(container.Control);
            _owner.LayoutItems();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Detach((DotNetToolbarItem)value);
            _owner.LayoutItems();
        }

        protected override void OnClear()
        {
            foreach (DotNetToolbarItem item in InnerList)
                Detach(item);
        }

        protected override void OnClearComplete()
        {
            _owner.LayoutItems();
        }

        private void Detach(DotNetToolbarItem item)
        {
            item.Owner = null;
            DotNetToolbarContainerButton container = item as DotNetToolbarContainerButton;
            if (container != null)
                _owner.Controls.Remove(container.Control);
        }
    }

    public class DotNetToolbarItemClickEventArgs : EventArgs
    {
        private readonly DotNetToolbarItem _button;

        public DotNetToolbarItemClickEventArgs(DotNetToolbarItem button)
        {
            _button = button;
        }

        public DotNetToolbarItem Button
        {
            get { return _button; }
        }
    }

    public class DotNetToolbarItemDropDownEventArgs : EventArgs
    {
        private readonly DotNetToolbarItem _button;

        /// <summary>x and y give the point the drop-down opens at; nothing reads them, so they are not kept.</summary>
        public DotNetToolbarItemDropDownEventArgs(DotNetToolbarItem button, int x, int y)
        {
            _button = button;
        }

        public DotNetToolbarItem Button
        {
            get { return _button; }
        }
    }
}
