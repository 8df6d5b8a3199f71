// The start program: it does the host's part, as the native host did, and no more. It creates the
// ViewPlex window with its initializer, adds the ground control point panel, opens the project named
// on the command line or a first viewport manager, feeds the window the messages it expects from its
// host, and runs it. Under Mono it keeps the window's own menu over a maximized MDI window.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexExtensions.GroundControlPointPanel;
using SelviZa.ViewPlexLib;

namespace ViewPlexApp
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ViewPlex viewPlex = Start(args);
            Application.Run(viewPlex);
        }

        public static ViewPlex Start(string[] args)
        {
            ViewPlex viewPlex = new ViewPlex();
            ViewPlexInitializer initializer = new ViewPlexInitializer();
            initializer.AppName = "ViewPlex";
            viewPlex.AppInitialize(initializer);
            KeepMenuOverMaximizedWindows(viewPlex);
            AddGcpPanel(viewPlex);
            Application.AddMessageFilter(new HostMessageFilter(viewPlex));
            // The project explorer lists the images beside the pairs: they can be added to a
            // viewport on their own, and the warm restart finds the saved images there.
            viewPlex.ShowInProjectExplorer(ProjectExplorerCategories.IMAGE_PAIRS | ProjectExplorerCategories.ORIENTED_IMAGES);
            if (args.Length > 0)
            {
                IProjectFactory factory = new ProjectFactoryClass();
                viewPlex.CurrentProject = (IProject2)factory.OpenByName(Path.GetFullPath(args[0]));
            }
            else
            {
                viewPlex.CreateViewPortManager(1, 1);
            }
            return viewPlex;
        }

        /// <summary>
        /// Under Mono a maximized MDI child makes the main window show a copy of its menu, taken
        /// once: the program's handlers don't know the copied items, and the checks and the window
        /// list it sets later never reach them. As on Windows, each window the MDI area takes in
        /// shows the main window's own menu when maximized; it shows no icon, as the menu has no
        /// item for it (Mono would take a click on File for a click on that icon, and a double
        /// click closes the window). Without Mono's fields nothing changes.
        /// </summary>
        private static void KeepMenuOverMaximizedWindows(Form window)
        {
            Type manager = typeof(Form).Assembly.GetType("System.Windows.Forms.MdiWindowManager");
            FieldInfo maximizedMenu = manager == null ? null : manager.GetField("maximized_menu", BindingFlags.NonPublic | BindingFlags.Instance);
            PropertyInfo windowManager = typeof(Form).GetProperty("WindowManager", BindingFlags.NonPublic | BindingFlags.Instance);
            if (maximizedMenu == null || windowManager == null)
                return;
            foreach (MdiClient client in window.Controls.OfType<MdiClient>())
            {
                client.ControlAdded += delegate (object sender, ControlEventArgs e)
                {
                    object childManager = windowManager.GetValue(e.Control, null);
                    if (manager.IsInstanceOfType(childManager))
                    {
                        maximizedMenu.SetValue(childManager, window.Menu);
                        ((Form)e.Control).ShowIcon = false;
                    }
                };
            }
        }

        /// <summary>
        /// Creates the ground control point panel with its settings and its two toggle commands, and
        /// docks it. The panel gets ViewPlex first (its renderer then gives every viewport created
        /// later its layers) and its settings before a project loads; the settings show every point,
        /// in white on a black label background, as the settings dialog starts.
        /// </summary>
        private static void AddGcpPanel(ViewPlex viewPlex)
        {
            GcpSettings settings = new GcpSettings();
            settings.DisplayControlPoints = settings.DisplayCheckPoints = settings.DisplayTiePoints = true;
            settings.DisplayTypeFull = settings.DisplayTypeHorizontal = settings.DisplayTypeVertical = settings.DisplayTypeNone = true;
            settings.DisplayActivePoints = settings.DisplayInactivePoints = true;
            GcpRenderingSettings renderingSettings = new GcpRenderingSettings();
            renderingSettings.SymbolColor = renderingSettings.LabelTextColor = GcpRenderingSettings.MakeColor(255, 255, 255);
            GcpPanel panel = new GcpPanel();
            panel.VPlex = viewPlex;
            panel.Settings = settings;
            panel.RenderingSettings = renderingSettings;
            TogglePointSymbolLayerCmd symbols = new TogglePointSymbolLayerCmd();
            symbols.VPlex = viewPlex;
            symbols.RenderingSettings = renderingSettings;
            panel.TogglePointSymbols = symbols;
            TogglePointLabelLayerCmd labels = new TogglePointLabelLayerCmd();
            labels.VPlex = viewPlex;
            labels.RenderingSettings = renderingSettings;
            panel.TogglePointLabels = labels;
            viewPlex.AddDynamicPanel(panel, DockingSide.DockBottom, 0);
        }

        /// <summary>
        /// Hands the keyboard and mouse messages to ViewPlex before they are dispatched, as the
        /// native host did: the thumbwheels track the mouse through them, and a message ViewPlex
        /// handles goes no further.
        /// </summary>
        private class HostMessageFilter : IMessageFilter
        {
            private readonly ViewPlex m_viewPlex;

            public HostMessageFilter(ViewPlex viewPlex)
            {
                m_viewPlex = viewPlex;
            }

            public bool PreFilterMessage(ref Message m)
            {
                bool input = (m.Msg >= 0x0100 && m.Msg <= 0x0109) || (m.Msg >= 0x0200 && m.Msg <= 0x020E);
                return input && !m_viewPlex.IsDisposed
                    && m_viewPlex.ProcessWindowsMessages(m.Msg, (int)m.LParam.ToInt64(), (int)m.WParam.ToInt64());
            }
        }
    }
}
