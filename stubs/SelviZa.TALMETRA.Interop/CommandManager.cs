// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the command manager. A working
// replacement written from its callers in 004-007: commands are registered by token and name and run by
// DoCommand; a tool becomes the current tool; the mouse and the keys reach the current tool through it.
// Compiled into the 002 assembly.
//
// How the display hands input to the current tool (IStandInToolEvents, implemented by
// LGGMCommandManagerClass; ViewPlex's CommandManager is one):
//   var tools = viewPlex.CommandManager as IStandInToolEvents;
//   bool done = tools.MouseDown(e.Button, Control.ModifierKeys, x, y, z);   // ground x, y, z
//   tools.MouseMove(x, y, z); tools.MouseUp(e.Button, Control.ModifierKeys, x, y, z);
//   tools.KeyDown(e.KeyData); tools.KeyUp(e.KeyData); tools.ContextMenu(x, y, z);
// The buttons become the command strings that the tools test (see CommandStringFor): left "Add",
// Shift+left "Insert", Ctrl+left "Remove", right "Finish", middle "Backup". The tool gets ToolEventTag
// as the tag. Each call returns the tool's done flag (true: the tool used the input), false when there
// is no current tool.
namespace SelviZa.TALMETRA.Interop
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>A registered command as GetInitializedInstance hands it back.</summary>
    public partial interface ICommand
    {
        bool Checked { get; }
    }

    public partial interface ILGGMCommandManager
    {
        /// <summary>
        /// Runs the command registered under token and name: a plain command gets OnClick(token), a
        /// tool becomes the current tool (the old one gets EventsEnd while it is still the current
        /// tool, then the new one EventsStart(token)); choosing the current tool again does nothing,
        /// so that a tool whose EventsStart or EventsEnd runs its own command again (through its
        /// button) is not restarted. Unknown or empty names are ignored.
        /// </summary>
        void DoCommand(string token, string name);
        void LoadCommandInstance(string token, ILGGMCommand command);
        /// <summary>The command registered under token and name, or null.</summary>
        ICommand GetInitializedInstance(string token, string name);
        ILGGMTool CurrentTool { get; }
    }

    [ComImport, Guid("BA6987CB-244E-402C-B7E4-6236C780E530"), CoClass(typeof(LGGMCommandManagerClass))]
    public partial interface LGGMCommandManager : ILGGMCommandManager
    {
        /// <summary>Device events that carry ToolEventTag go to the current tool.</summary>
        void AttachDeviceManager(DeviceManager deviceManager);
        /// <summary>The tag of the events meant for the current tool.</summary>
        string ToolEventTag { get; }
    }

    /// <summary>
    /// The command manager stand-in's own hook, not the host's: how the display stand-in hands the
    /// mouse and the keys to the current tool, in ground coordinates (see the top of this file).
    /// </summary>
    public interface IStandInToolEvents
    {
        bool MouseDown(MouseButtons button, Keys modifiers, double x, double y, double z);
        bool MouseUp(MouseButtons button, Keys modifiers, double x, double y, double z);
        bool MouseMove(double x, double y, double z);
        bool KeyDown(Keys keyData);
        bool KeyUp(Keys keyData);
        bool ContextMenu(double x, double y, double z);
    }

    public class LGGMCommandManagerClass : LGGMCommandManager, ILGGMCommandManagerEvents_Event, IStandInToolEvents
    {
        private readonly Dictionary<string, ILGGMCommand> m_commands = new Dictionary<string, ILGGMCommand>();
        private ILGGMTool m_currentTool;

        private ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler m_beforeToolChange;
        private ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler m_afterToolChange;
        private ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler m_beforeExecute;
        private ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler m_afterExecute;

        public string ToolEventTag
        {
            get { return "ToolEvent"; }
        }

        public ILGGMTool CurrentTool
        {
            get { return m_currentTool; }
        }

        private static string Key(string token, string name)
        {
            return (token ?? "") + "\n" + name;
        }

        public void LoadCommandInstance(string token, ILGGMCommand command)
        {
            if (command != null)
                m_commands[Key(token, command.Name)] = command;
        }

        public ICommand GetInitializedInstance(string token, string name)
        {
            ILGGMCommand command;
            return m_commands.TryGetValue(Key(token, name), out command) ? new Command(command) : null;
        }

        public void DoCommand(string token, string name)
        {
            ILGGMCommand command;
            if (string.IsNullOrEmpty(name) || !m_commands.TryGetValue(Key(token, name), out command))
                return;
            ILGGMTool tool = command as ILGGMTool;
            if (tool != null && tool == m_currentTool)
                return;
            if (m_beforeExecute != null)
                m_beforeExecute(this, command);
            if (tool != null)
            {
                if (m_beforeToolChange != null)
                    m_beforeToolChange(this, tool);
                ILGGMTool old = m_currentTool;
                if (old != null)
                    old.EventsEnd();
                m_currentTool = tool;
                tool.EventsStart(token);
                if (m_afterToolChange != null)
                    m_afterToolChange(this, tool);
            }
            else
            {
                command.OnClick(token);
            }
            if (m_afterExecute != null)
                m_afterExecute(this, command);
        }

        public void AttachDeviceManager(DeviceManager deviceManager)
        {
            if (deviceManager != null)
                deviceManager.deviceEventOccured += DeviceEventOccured;
        }

        private void DeviceEventOccured(string tag, string command, double x, double y, double z)
        {
            bool done;
            if (tag == ToolEventTag && m_currentTool != null)
                m_currentTool.OnMouseDown(tag, command, x, y, z, out done);
        }

        /// <summary>The command string that a tool expects for a mouse button, or null.</summary>
        public static string CommandStringFor(MouseButtons button, Keys modifiers)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    if ((modifiers & Keys.Shift) != 0)
                        return "Insert";
                    if ((modifiers & Keys.Control) != 0)
                        return "Remove";
                    return "Add";
                case MouseButtons.Right:
                    return "Finish";
                case MouseButtons.Middle:
                    return "Backup";
            }
            return null;
        }

        /// <summary>The shift mask of the tool's key handlers: 1 Shift, 2 Ctrl, 4 Alt.</summary>
        private static int ShiftMask(Keys keyData)
        {
            return ((keyData & Keys.Shift) != 0 ? 1 : 0) | ((keyData & Keys.Control) != 0 ? 2 : 0) | ((keyData & Keys.Alt) != 0 ? 4 : 0);
        }

        public bool MouseDown(MouseButtons button, Keys modifiers, double x, double y, double z)
        {
            bool done = false;
            string command = CommandStringFor(button, modifiers);
            if (m_currentTool != null && command != null)
                m_currentTool.OnMouseDown(ToolEventTag, command, x, y, z, out done);
            return done;
        }

        public bool MouseUp(MouseButtons button, Keys modifiers, double x, double y, double z)
        {
            bool done = false;
            string command = CommandStringFor(button, modifiers);
            if (m_currentTool != null && command != null)
                m_currentTool.OnMouseUp(ToolEventTag, command, x, y, z, out done);
            return done;
        }

        public bool MouseMove(double x, double y, double z)
        {
            bool done = false;
            if (m_currentTool != null)
                m_currentTool.OnMouseMove(x, y, z, out done);
            return done;
        }

        public bool KeyDown(Keys keyData)
        {
            bool done = false;
            if (m_currentTool != null)
                m_currentTool.OnKeyDown((int)(keyData & Keys.KeyCode), ShiftMask(keyData), out done);
            return done;
        }

        public bool KeyUp(Keys keyData)
        {
            bool done = false;
            if (m_currentTool != null)
                m_currentTool.OnKeyUp((int)(keyData & Keys.KeyCode), ShiftMask(keyData), out done);
            return done;
        }

        public bool ContextMenu(double x, double y, double z)
        {
            bool done = false;
            if (m_currentTool != null)
                m_currentTool.OnContextMenu(x, y, z, out done);
            return done;
        }

        public void add_BeforeCurrentToolChange(ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler d) { m_beforeToolChange += d; }
        public void remove_BeforeCurrentToolChange(ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler d) { m_beforeToolChange -= d; }
        public void add_AfterCurrentToolChange(ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler d) { m_afterToolChange += d; }
        public void remove_AfterCurrentToolChange(ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler d) { m_afterToolChange -= d; }
        public void add_BeforeCommandExecute(ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler d) { m_beforeExecute += d; }
        public void remove_BeforeCommandExecute(ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler d) { m_beforeExecute -= d; }
        public void add_AfterCommandExecute(ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler d) { m_afterExecute += d; }
        public void remove_AfterCommandExecute(ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler d) { m_afterExecute -= d; }

        private class Command : ICommand
        {
            private readonly ILGGMCommand m_command;

            public Command(ILGGMCommand command)
            {
                m_command = command;
            }

            public bool Checked
            {
                get { return m_command.Checked; }
            }
        }
    }
}
