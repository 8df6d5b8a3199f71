using System.Collections;
using System.IO;
using SelviZa.ViewPlexLib;
using Xunit;

namespace ViewPlex.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Counts by walking the enumerator to its end; it is never reset, so each count needs a
        /// fresh enumerator.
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
            // The path climbs three folders from the working directory to the stubs folder, so it
            // holds only when the tests run from that depth.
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
    }
}
