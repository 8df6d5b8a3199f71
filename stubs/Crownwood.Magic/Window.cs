// Stand-in for the docked windows of the Crownwood.Magic docking library: a caption with the
// content's title and close button above the content's control. Written from part 007's callers
// (ViewPlex, ViewPlexDockingManager).
namespace Crownwood.Magic.Docking
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>A window in a zone.</summary>
    public abstract class Window : Control
    {
        protected Window()
        {
            // The zone shows a resize cursor on its bar; the windows keep the ordinary one.
            Cursor = Cursors.Default;
        }

        public Zone ParentZone { get; internal set; }

        internal abstract bool Shown { get; }

        internal abstract int CaptionHeight { get; }
    }

    /// <summary>
    /// The window of one content. A click on the caption maximizes it in its zone; the close
    /// button hides the content.
    /// </summary>
    public class WindowContent : Window
    {
        /// <summary>
        /// This window holds one content, given to it when it is made, unlike Crownwood.Magic,
        /// whose WindowContent keeps a collection of contents.
        /// </summary>
        private readonly Content _content;

        internal WindowContent(Content content)
        {
            _content = content;
            content.ParentWindowContent = this;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            content.Control.Dock = DockStyle.None;
            Controls.Add(content.Control);
        }

        internal override bool Shown
        {
            get { return _content.Visible; }
        }

        internal override int CaptionHeight
        {
            get { return Font.Height + 6; }
        }

        private Rectangle CloseRectangle
        {
            get { return new Rectangle(Width - CaptionHeight, 0, CaptionHeight, CaptionHeight); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            _content.Control.Bounds = new Rectangle(0, CaptionHeight, Width, Math.Max(0, Height - CaptionHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool active = ContainsFocus;
            Color back = active && ParentZone != null ? ParentZone.DockingManager.ActiveColor : SystemColors.Control;
            Color fore = active ? SystemColors.ActiveCaptionText : SystemColors.ControlText;
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (Brush b = new SolidBrush(back))
                g.FillRectangle(b, caption);
            g.DrawLine(SystemPens.ControlDark, 0, caption.Bottom - 1, Width, caption.Bottom - 1);
            int textWidth = Width - 4 - (_content.CloseButton ? CaptionHeight : 0);
            TextRenderer.DrawText(g, _content.Title, Font, new Rectangle(4, 0, Math.Max(0, textWidth), CaptionHeight), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            if (_content.CloseButton)
            {
                Rectangle x = CloseRectangle;
                x.Inflate(-CaptionHeight / 3, -CaptionHeight / 3);
                using (Pen p = new Pen(fore, 2))
                {
                    g.DrawLine(p, x.Left, x.Top, x.Right, x.Bottom);
                    g.DrawLine(p, x.Left, x.Bottom, x.Right, x.Top);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || e.Y >= CaptionHeight || ParentZone == null)
                return;
            if (_content.CloseButton && CloseRectangle.Contains(e.Location))
                ParentZone.DockingManager.HideContent(_content);
            else
                ParentZone.MaximizeWindow(this);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }
    }
}
