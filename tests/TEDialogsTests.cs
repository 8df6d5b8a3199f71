using System;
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
        /// Shows the window modally and tells whether it closed by itself. Should nothing close it,
        /// a rescue ends it after half a minute, which does not count as its own closing.
        /// </summary>
        private static bool ClosesByItself(ProgressWindow window)
        {
            bool closed = false;
            FormClosedEventHandler onClosed = delegate { closed = true; };
            window.FormClosed += onClosed;
            System.Windows.Forms.Timer rescue = new System.Windows.Forms.Timer();
            rescue.Interval = 30000;
            rescue.Tick += delegate { rescue.Stop(); window.FormClosed -= onClosed; window.Dispose(); };
            rescue.Start();
            window.ShowDialog();
            rescue.Stop();
            return closed;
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
            Assert.True(ClosesByItself(ended));

            ProgressWindow working = new ProgressWindow();
            bool aborting = true;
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
                aborting = cb.IsAborting;
                cb.End();
                cb.End();
            });
            worker.Start();
            Assert.True(ClosesByItself(working));
            Assert.True(worker.Join(2000));
            Assert.False(aborting);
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
