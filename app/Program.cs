// The start program: it does the host's part, as the native host did, and no more. It creates the
// ViewPlex window with its initializer, opens the project named on the command line or a first
// viewport manager, feeds the window the messages it expects from its host, and runs it.
using System;
using System.IO;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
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
