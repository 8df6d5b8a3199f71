/*
 * Holds start-up settings for a ViewPlex host and exposes them to COM through a ProgId and two
 * interfaces, with no generated class interface. The constructor sets every default. Each property
 * then reads or writes one backing field without checks, so any value is kept as given, including
 * negative grid sizes or zero icon handles. The viewport limit is stored in one Size, whose Height
 * serves as rows and Width as columns.
 */
namespace SelviZa.ViewPlexLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BD1B3F10-0CC6-46d1-AF56-FB79D4DDAEB8")]
    [ProgId("SelviZa.ViewPlexInitializer")]
    public class ViewPlexInitializer : IViewPlexInitializer, SelviZa.ViewPlexLib.IViewPlexInitializer2
    {
        /// <summary>
        /// The app name defaults to the literal "unknown", and both icon handles stay zero until a
        /// caller sets them. The default project database and the restart method start on, and
        /// auto-focus of the active viewport starts off.
        /// </summary>
        public ViewPlexInitializer()
        {
            m_AppName = "unknown";
            m_SysCursorMode = SelviZa.ViewPlexLib.ViewPort.MouseModeType.MouseAutoToggle;
            m_CollectionMode = SelviZa.ViewPlexLib.ViewPort.CollectionMode.FixedImage;
            m_AppIcon = IntPtr.Zero;
            m_DocIcon = IntPtr.Zero;
            //
            // -- Up to 3x3 ViewPorts without user interaction
            //
            m_maxUserCreatableViewPorts = new Size(3, 3);
            m_useProjectDefaultDB = true;
            m_doWarmStart = true;
            m_allowAutoFocusActiveViewport = false;
        }

        public string AppName
        {
            get
            {
                return m_AppName;
            }
            set
            {
                m_AppName = value;
            }
        }
        public SelviZa.ViewPlexLib.ViewPort.MouseModeType SystemCursorMode
        {
            get
            {
                return m_SysCursorMode;
            }
            set
            {
                m_SysCursorMode = value;
            }
        }
        public SelviZa.ViewPlexLib.ViewPort.CollectionMode CollectionMode
        {
            get
            {
                return m_CollectionMode;
            }
            set
            {
                m_CollectionMode = value;
            }
        }
        public IntPtr AppIcon
        {
            get
            {
                return m_AppIcon;
            }
            set
            {
                m_AppIcon = value;
            }
        }
        public IntPtr DocIcon
        {
            get
            {
                return m_DocIcon;
            }
            set
            {
                m_DocIcon = value;
            }
        }
        /// <summary>
        /// Rows are the Height of the shared Size, so setting rows to 2 on the 3x3 default gives a
        /// width of 3 and a height of 2.
        /// </summary>
        public int MaxUserCreatableViewPortRows
        {
            get
            {
                return m_maxUserCreatableViewPorts.Height;
            }
            set
            {
                // Assigning to a member of the Size works only because m_maxUserCreatableViewPorts
                // is a field. Size is a struct, so the same assignment through a property would
                // not compile.
                m_maxUserCreatableViewPorts.Height = value;
            }
        }
        /// <summary>
        /// Columns are the Width of the same Size and pair with MaxUserCreatableViewPortRows.
        /// </summary>
        public int MaxUserCreatableViewPortColumns
        {
            get
            {
                return m_maxUserCreatableViewPorts.Width;
            }
            set
            {
                m_maxUserCreatableViewPorts.Width = value;
            }
        }
        /// <summary>
        /// This is read-only and returns a copy of the struct, so changing the result leaves the
        /// stored limit alone. Use the row and column setters to change it.
        /// </summary>
        public Size MaxUserCreatableViewPorts
        {
            get
            {
                return m_maxUserCreatableViewPorts;
            }
        }
        public bool UseDefaultProjectDB
        {
            get
            {
                return m_useProjectDefaultDB;
            }
            set
            {
                m_useProjectDefaultDB = value;
            }
        }
        /// <summary>
        /// This is backed by m_doWarmStart, which the constructor sets to true.
        /// </summary>
        public bool UseViewPlexRestartMethod
        {
            get
            {
                return m_doWarmStart;
            }
            set
            {
                m_doWarmStart = value;
            }
        }

        public bool AllowAutoFocusActiveViewport
        {
            get
            {
                return m_allowAutoFocusActiveViewport;
            }
            set
            {
                m_allowAutoFocusActiveViewport = value;
            }
        }

        private string m_AppName;
        private SelviZa.ViewPlexLib.ViewPort.MouseModeType m_SysCursorMode;
        private SelviZa.ViewPlexLib.ViewPort.CollectionMode m_CollectionMode;
        private IntPtr m_AppIcon;
        private IntPtr m_DocIcon;
        private Size m_maxUserCreatableViewPorts;
        private bool m_useProjectDefaultDB;
        private bool m_doWarmStart;
        private bool m_allowAutoFocusActiveViewport;
    }
}
