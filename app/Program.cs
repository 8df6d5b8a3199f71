// The start program: it does the host's part, as the native host did, and no more. It creates the
// ViewPlex window with its initializer, adds the ground control point panel, opens the project named
// on the command line or a first viewport manager, feeds the window the messages it expects from its
// host, and runs it.
using System;
using System.IO;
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
            AddGcpPanel(viewPlex);
            Application.AddMessageFilter(new HostMessageFilter(viewPlex));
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
