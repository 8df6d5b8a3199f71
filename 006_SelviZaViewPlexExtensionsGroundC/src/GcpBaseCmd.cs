/*
 * Gives ground control point panel commands a shared base: default values for the command
 * interface members, with caption, name and click handling left abstract for each subclass, plus a
 * view plex reference and checked and enabled flags.
 */
namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel
{
    using SelviZa.ViewPlexLib;
    using SelviZa.TALMETRA.Interop;



    public abstract class GcpBaseCmd : SelviZa.TALMETRA.Interop.ILGGMCommand
    {
        public virtual int Bitmap
        {
            get { return 0; }
        }

        public abstract string Caption { get; }
        public virtual string Category { get { return "Ground Control Points"; } }

        /// <summary>
        /// Enabled has no setter, so this stays true unless a subclass overrides Enabled.
        /// </summary>
        private bool m_bEnabled = true;
        private bool m_bCheckedState = true;
        public virtual bool Checked
        {
            get { return m_bCheckedState; }
            set
            {
                m_bCheckedState = value;
            }
        }
        public virtual bool Enabled
        {
            get { return m_bEnabled; }
        }
        public virtual int HelpContextID
        {
            get { return 0; }
        }
        public virtual string HelpFile
        {
            get { return "nofile"; }
        }
        public virtual string Message
        {
            get { return "The generic command"; }
        }
        public abstract string Name { get; }
        public virtual string Tooltip
        {
            // Defaults to Caption, so subclasses get a matching tooltip without extra code.
            get { return Caption; }
        }

        public abstract void OnClick(string token);

        public virtual int Frequency
        {
            get { return -1; }
        }

        /// <summary>
        /// Null until VPlex is assigned, so subclass code reading VPlex earlier gets null.
        /// </summary>
        private SelviZa.ViewPlexLib.IViewPlex m_ViewPlex = null;
        public virtual SelviZa.ViewPlexLib.IViewPlex VPlex
        {
            get
            {
                return m_ViewPlex;
            }
            set { m_ViewPlex = value; }
        }

    }
}
