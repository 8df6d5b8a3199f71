using System.Windows.Forms;

namespace SelviZa.TECmds
{
    /// <summary>
    /// Provide client that implements IWindowsMessagesReceiver here with
    /// an abstraction that connects it up with a TEToolBase object.  This allows
    /// "tool" behavior to be implemented in a generic way.  Note that although
    /// this behavior could be directly incorporated into a TERenderPlex object
    /// (derived from RenderPlex), we avoid doing so because it couples control in
    /// a way that makes future extension to the specifically supported control
    /// object of this application difficult.
    /// </summary>
	public class GenericKeyDownReceiver : SelviZa.ViewPlexLib.IWindowsMessageReceiver
    {
        #region Constructors

        public GenericKeyDownReceiver() : this(null)
        {
        }
            
        public GenericKeyDownReceiver(TEToolBase cmd)
        {
            m_cmd = cmd;
        }

        public void SetTool(TEToolBase cmd)
        {
            // This is used to "set" the tool (turn the tool on / off)!
       
            m_cmd = cmd;
        }

        #endregion

        #region Public Properties


        public event System.Windows.Forms.KeyEventHandler OnKeyDown;
        public event System.Windows.Forms.KeyEventHandler OnKeyUp;

        public bool Suspend
        {
            get{return m_bSuspend;} 
            set{m_bSuspend = value;}
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns true only when the tool or handler marks the key as handled; a suspended
        /// receiver ignores every message.
        /// </summary>
        public bool ProcessWindowsMessages(int msg, int lParam, int wParam)
        {
            if(Suspend)
                return false;
            const int WM_KEYDOWN = 0x0100;
            const int WM_KEYUP = 0x101;

            if( msg == WM_KEYDOWN)
            {
                // A set tool takes priority: the events fire only while no tool is set.
                if(m_cmd != null)
                {
                    bool handled;
                    // wParam carries the virtual-key code; the zero passed is a fixed shift state.
                    m_cmd.OnKeyDown(wParam,0,out handled);
                    return handled;
                }
                else if(OnKeyDown != null)
                {
                    // The virtual-key code is cast straight to Keys, so no modifier bits are
                    // included.
                    KeyEventArgs args = new KeyEventArgs((System.Windows.Forms.Keys)wParam);
                    OnKeyDown(this, args);
                    return args.Handled;
                }
            }
            else if(msg == WM_KEYUP)
            {
                // Key-up follows the same rule: the tool wins over the event.
                if(m_cmd != null)
                {
                    bool handled;
                    m_cmd.OnKeyUp(wParam,0,out handled);
                    return handled;
                }
                else if(OnKeyUp != null)
                {
                    KeyEventArgs args = new KeyEventArgs((System.Windows.Forms.Keys)wParam);
                    OnKeyUp(this, args);
                    return args.Handled;
                }
            }
            return false;		// didn't need to process events.
        }
        #endregion
        
        #region Data Members

        private bool m_bSuspend;
        private TEToolBase m_cmd;

        #endregion
    }
}
