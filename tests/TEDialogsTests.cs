using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NORTEZA.Progress;
using SelviZa.TALMETRA.Interop;
using SelviZa.TEDialogs;
using SelviZa.TerrainEditorSettings.Interop;
using Xunit;

// Windows Forms under Mono is not safe with windows made on several threads at once, and these
// tests run a modal message loop: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ViewPlex.Tests
{
    public class TEDialogsTests
    {
        /// <summary>
        /// Shows the window modally, closing it after a few seconds should nothing else do it,
        /// and tells how long it stayed open.
        /// </summary>
        private static TimeSpan ShowUntilClosed(ProgressWindow window)
        {
            System.Windows.Forms.Timer rescue = new System.Windows.Forms.Timer();
            rescue.Interval = 5000;
            rescue.Tick += delegate { rescue.Stop(); window.Dispose(); };
            rescue.Start();
            Stopwatch watch = Stopwatch.StartNew();
            window.ShowDialog();
            rescue.Stop();
            return watch.Elapsed;
        }

        /// <summary>
        /// The pair search and the exports end the progress window from the working thread,
        /// which may come before the window is shown or while another thread shows it; the
        /// window must close in either case rather than wait for the user.
        /// </summary>
        [Fact]
        public void ProgressWindowClosesWhenTheWorkEnds()
        {
            ProgressWindow ended = new ProgressWindow();
            ((IProgressCallback)ended).Begin(0, 3);
            ((IProgressCallback)ended).End();
            Assert.True(ShowUntilClosed(ended) < TimeSpan.FromSeconds(4));

            ProgressWindow working = new ProgressWindow();
            Thread worker = new Thread(delegate()
            {
                IProgressCallback cb = working;
                cb.Begin(0, 5);
                for (int i = 0; i < 5; i++)
                {
                    cb.SetText("step " + i);
                    cb.Increment(1);
                    Thread.Sleep(50);
                }
                Assert.False(cb.IsAborting);
                cb.End();
                cb.End();
            });
            worker.Start();
            Assert.True(ShowUntilClosed(working) < TimeSpan.FromSeconds(4));
            Assert.True(worker.Join(2000));
        }

        /// <summary>
        /// The enums spell their values several ways; the combos list each value once, so that
        /// the geomorphic combo's index is the stored edit type and back.
        /// </summary>
        [Fact]
        public void EnumCombosListEachValueOnce()
        {
            EditSettingsClass settings = new EditSettingsClass();
            settings.GeomorphicEditType = (int)tdoGeomorphicEditType.tdoBulldozer;
            TEEditCtrl edit = new TEEditCtrl();
            edit.TEEditSettings = settings;
            ComboBox geomorphic = (ComboBox)edit.Controls.Find("GeomorphicToolComboBox", true).Single();
            Assert.Equal(new[] { "Uniform Slope", "U Shape", "V Shape", "Bulldozer", "Hedge Trimmer" }, geomorphic.Items.Cast<string>().ToArray());
            Assert.Equal(3, geomorphic.SelectedIndex);
            geomorphic.SelectedIndex = 1;
            Assert.Equal((int)tdoGeomorphicEditType.tdoUShape, settings.GeomorphicEditType);

            TerrainOpSetFOMCtrl fom = new TerrainOpSetFOMCtrl();
            ComboBox foms = (ComboBox)fom.Controls.Find("m_FomComboBox", true).Single();
            int[] values = foms.Items.Cast<tdoFigureOfMeritType>().Select(v => (int)v).ToArray();
            Assert.Equal(values.Distinct().Count(), values.Length);
            Assert.Contains((int)tdoFigureOfMeritType.tdoFigureOfMerit_Socet_OutsideBoundary, values);
        }
    }
}
