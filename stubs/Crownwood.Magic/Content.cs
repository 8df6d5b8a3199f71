// Stand-in for the Content and content collection of the Crownwood.Magic docking library: a control
// with the title and sizes it is docked with. Written from part 007's callers (ViewPlex,
// ViewPlexDockingManager).
namespace Crownwood.Magic.Docking
{
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One dockable control. Its window, and that window's zone, hold it on the side it was added
    /// to.
    /// </summary>
    public class Content
    {
        private readonly Control _control;
        private readonly string _title;
        private bool _closeButton = true;

        internal Content(Control control, string title)
        {
            _control = control;
            _title = title;
            DisplaySize = control.Size;
            FloatingSize = control.Size;
        }

        internal Control Control
        {
            get { return _control; }
        }

        /// <summary>True while the content is shown; it starts hidden until it is docked.</summary>
        internal bool Visible { get; set; }

        public string Title
        {
            get { return _title; }
        }

        public object Tag { get; set; }

        /// <summary>Whether the caption offers a close button, which hides the content.</summary>
        public bool CloseButton
        {
            get { return _closeButton; }
            set
            {
                _closeButton = value;
                if (ParentWindowContent != null)
                    ParentWindowContent.Invalidate();
            }
        }

        /// <summary>The size of the zone that the content opens when it is the first on its side.</summary>
        public Size DisplaySize { get; set; }

        /// <summary>Kept for a floating window; the stand-in docks every content, so none floats.</summary>
        public Size FloatingSize { get; set; }

        public WindowContent ParentWindowContent { get; internal set; }

        /// <summary>Gives the content's window all the room of its zone; the others keep their captions.</summary>
        public void Maximize()
        {
            if (ParentWindowContent != null && ParentWindowContent.ParentZone != null)
                ParentWindowContent.ParentZone.MaximizeWindow(ParentWindowContent);
        }
    }

    public class ContentCollection : CollectionBase
    {
        /// <summary>Makes a content for the control; it shows once it is docked.</summary>
        public Content Add(Control control, string title)
        {
            Content c = new Content(control, title);
            List.Add(c);
            return c;
        }
    }
}
