/*
 * Checks the program's start path and a host's own initialization of the main window. Started with
 * no arguments, the window has exactly one viewport manager holding one viewport and no project.
 * Given a project file on the command line, it opens that project and still has one manager. A
 * host whose initializer implements only IViewPlexInitializer still gets a command manager. Each
 * test closes the window in a finally block, so a failed assertion does not leave it open for the
 * next test.
 */
using System.Collections;
using System.IO;
using SelviZa.ViewPlexLib;
using Xunit;

namespace ViewPlex.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Steps the enumerator to its end and counts the steps, so an empty enumeration gives 0.
        /// The enumerator is used up, so each count needs a fresh one from a Get...Enum method.
        /// </summary>
        private static int Count(IEnumerator e)
        {
            int n = 0;
            while (e.MoveNext())
                n++;
            return n;
        }

        [Fact]
        public void StartCreatesTheWindowAndItsFirstViewportManager()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = ViewPlexApp.Program.Start(new string[0]);
            try
            {
                Assert.Equal(1, Count(viewPlex.GetViewPortManagersEnum()));
                Assert.Equal(1, Count(viewPlex.GetViewPortEnum()));
                Assert.Null(viewPlex.CurrentProject);
            }
            finally
            {
                viewPlex.Close();
            }
        }

        [Fact]
        public void StartOpensTheProjectNamedOnTheCommandLine()
        {
            // The path is resolved against the current directory, so the tests must run from a
            // folder three levels below the one that holds stubs.
            string sample = Path.Combine("..", "..", "..", "stubs", "sample", "sample-project.xml");
            SelviZa.ViewPlexLib.ViewPlex viewPlex = ViewPlexApp.Program.Start(new[] { sample });
            try
            {
                Assert.NotNull(viewPlex.CurrentProject);
                Assert.Equal(1, Count(viewPlex.GetViewPortManagersEnum()));
            }
            finally
            {
                viewPlex.Close();
            }
        }

        /// <summary>A host's initializer that implements only the first initializer interface.</summary>
        private class HostInitializer : IViewPlexInitializer
        {
            public string AppName { get; set; }
            public ViewPort.MouseModeType SystemCursorMode { get; set; }
            public ViewPort.CollectionMode CollectionMode { get; set; }
            public System.IntPtr AppIcon { get; set; }
            public System.IntPtr DocIcon { get; set; }
            public int MaxUserCreatableViewPortRows { get; set; }
            public int MaxUserCreatableViewPortColumns { get; set; }
            /// <summary>
            /// Fixed at two by two, while the other members keep their defaults unless a test sets
            /// them.
            /// </summary>
            public System.Drawing.Size MaxUserCreatableViewPorts { get { return new System.Drawing.Size(2, 2); } }
            public bool UseDefaultProjectDB { get; set; }
            public bool UseViewPlexRestartMethod { get; set; }
        }

        [Fact]
        public void AHostsFirstInitializerStartsTheWindow()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = new SelviZa.ViewPlexLib.ViewPlex();
            try
            {
                // Only AppName is set, so every other setting is zero, false or IntPtr.Zero, and
                // initialization must still produce a command manager.
                viewPlex.AppInitialize(new HostInitializer { AppName = "Host" });
                Assert.NotNull(viewPlex.CommandManager);
            }
            finally
            {
                viewPlex.Close();
            }
        }
    }
}
