/*
 * Checks library pieces of the viewer: the names that stored enums give, the order in which the
 * settings dialog calls into its pages, how a ValidatingTextBox reads an entry on Enter in each
 * display mode, and how the table-size drop-down clamps a selection and grows its grid.
 * RecordingPage logs each call into Calls. Its public fields let a fact choose IsDirty and whether
 * Closing or Deselecting cancels, so facts can compare the logged sequences.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalvaNex.Controls;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.ViewPlexLib.SettingsDlg;
using Xunit;

namespace ViewPlex.Tests
{
    public class ViewPlexLibTests
    {
        /// <summary>
        /// The preferences store these enums by ToString and read them back by name: each value
        /// must give the spelling the settings pages use, not another alias of it.
        /// </summary>
        [Fact]
        public void StoredEnumsGiveTheNamesTheSettingsUse()
        {
            // The values 0 to 7 must give exactly these names in this order. The last stretch
            // name, dvoDRAFrequentValue, does not follow the dvo_stretch_ pattern, yet it is the
            // name expected.
            Assert.Equal(
                new[] { "dvoCursorDot", "dvoCursorCross", "dvoCursorCursorX", "dvoCursorCursorXX", "dvoCursorVCross", "dvoCursorVCursorX", "dvoCursorVCursorXX", "dvoCursorCorrel" },
                Enumerable.Range(0, 8).Select(i => ((dvoCursorTypes)i).ToString()).ToArray());
            Assert.Equal(
                new[] { "dvo_stretch_other", "dvo_stretch_min_max", "dvo_stretch_linear", "dvo_stretch_std_dev", "dvo_stretch_hist_eq", "dvo_stretch_percentage", "dvoDRAFrequentValue" },
                Enumerable.Range(0, 7).Select(i => ((dvoRasterStretchType)i).ToString()).ToArray());
        }

        /// <summary>
        /// A settings page that records the calls the dialog makes.
        /// </summary>
        private class RecordingPage : UserControl, IViewPlexSettingsTabPage
        {
            /// <summary>
            /// Method names, in the order the dialog called them.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Dirty is returned by IsDirty, KeepOpen becomes Closing's cancel, and RefuseToLeave
            /// becomes Deselecting's cancel.
            /// </summary>
            public bool Dirty;
            public bool KeepOpen;
            public bool RefuseToLeave;
            public RecordingPage(string title) { Text = title; }
            public Control Control { get { return this; } }
            public string Title { get { return Text; } }
            public Image TabImage { get { return null; } }
            public bool HasHelpButton { get { return true; } }
            public bool HasApplyButton { get { return true; } }
            public bool IsDirty { get { return Dirty; } }
            public void OnLoad() { Calls.Add("OnLoad"); }
            public void Closing(ref bool cancel) { Calls.Add("Closing"); cancel = KeepOpen; }
            public void OK() { Calls.Add("OK"); }
            public void Apply() { Calls.Add("Apply"); }
            public void Cancel() { Calls.Add("Cancel"); }
            public void Help() { Calls.Add("Help"); }
            /// <summary>
            /// Selecting never cancels, so only the page being left can block a switch.
            /// </summary>
            public void Selecting(ref bool cancel) { Calls.Add("Selecting"); }
            public void Selected() { Calls.Add("Selected"); }
            public void Deselecting(ref bool cancel) { Calls.Add("Deselecting"); cancel = RefuseToLeave; }
            public void Deselected() { Calls.Add("Deselected"); }
        }

        /// <summary>
        /// A separate type, so that SelectTabPage(typeof(OtherPage)) can find the second page by
        /// type.
        /// </summary>
        private class OtherPage : RecordingPage
        {
            public OtherPage() : base("Other") { }
        }

        /// <summary>
        /// Single throws unless exactly one button has this text.
        /// </summary>
        private static void Click(Form dlg, string text)
        {
            dlg.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void SettingsDialogDrivesEachPagesLifecycle()
        {
            using (SettingsContainerDlg dlg = new SettingsContainerDlg())
            {
                RecordingPage first = new RecordingPage("First");
                OtherPage second = new OtherPage();
                IViewPlexSettingsTabPage applied = null;
                dlg.ApplyButtonClicked += (s, page) => applied = page;

                // AddTabPage returns the new index. The first page added is selected at once
                // (OnLoad, then Selected); the second is only loaded.
                Assert.Equal(0, dlg.AddTabPage(first));
                Assert.Equal(1, dlg.AddTabPage(second));
                Assert.Equal(new[] { "OnLoad", "Selected" }, first.Calls);
                Assert.Equal(new[] { "OnLoad" }, second.Calls);
                dlg.Show();

                // A page that refuses to be left keeps the dialog on it.
                first.RefuseToLeave = true;
                // A refused switch returns false and leaves the first page shown.
                Assert.False(dlg.SelectTabPage(typeof(OtherPage)));
                first.RefuseToLeave = false;
                Assert.True(dlg.SelectTabPage(typeof(OtherPage)));
                Assert.Same(second, dlg.GetTabPage(1));
                // first gets Deselecting once per attempt, and Deselected only after the switch
                // succeeds. second sees Selecting only on the successful attempt.
                Assert.Equal(new[] { "OnLoad", "Selected", "Deselecting", "Deselecting", "Deselected" }, first.Calls);
                Assert.Equal(new[] { "OnLoad", "Selecting", "Selected" }, second.Calls);

                // Apply and Help go to the page shown, and Apply tells the listener which.
                Click(dlg, "Apply");
                Click(dlg, "Help");
                Assert.Same(second, applied);
                // Skip(3) passes over OnLoad, Selecting and Selected.
                Assert.Equal(new[] { "Apply", "Help" }, second.Calls.Skip(3));

                // OK reaches the dirty pages only; a page may keep the dialog open.
                first.Calls.Clear();
                second.Calls.Clear();
                second.Dirty = true;
                second.KeepOpen = true;
                // first is not dirty and gets only Closing. second gets OK, then Closing, whose
                // cancel keeps the dialog visible.
                Click(dlg, "OK");
                Assert.True(dlg.Visible);
                Assert.Equal(new[] { "Closing" }, first.Calls);
                Assert.Equal(new[] { "OK", "Closing" }, second.Calls);
                second.KeepOpen = false;
                // first's log reads Closing from the OK click, then Cancel and Closing from this
                // click.
                Click(dlg, "Cancel");
                Assert.False(dlg.Visible);
                Assert.Equal(new[] { "Closing", "Cancel", "Closing" }, first.Calls);
            }
        }

        /// <summary>
        /// Enter in a ValidatingTextBox reports its text read in the box's display mode (NaN
        /// stands for a report of false here).
        /// </summary>
        [Fact]
        public void ValidatingTextBoxReportsTheEntryReadInItsMode()
        {
            using (ValidatingTextBox box = new ValidatingTextBox())
            {
                List<double> reports = new List<double>();
                box.EntryEdited += (s, valid, value) => reports.Add(valid ? value : double.NaN);
                // The first character of each entry is the display mode digit, and the text starts
                // after the space. Mode 0: 8:1 gives 1/8 = 0.125, and 1:4 and 4x give 4. Mode 1:
                // 50 % gives 0.5. Mode 2: 1:25 gives 25. 8:, a bare % and 1:a are refused.
                foreach (string entry in new[] { "0 8:1", "0 1:4", "0 4x", "0 8:", "1 50 %", "1 %", "2 1:25", "2 1:a" })
                {
                    box.DisplayMode = (ZoomControl.EnumDisplayMode)(entry[0] - '0');
                    box.Text = entry.Substring(2);
                    // 0x0100 is the Win32 WM_KEYDOWN message, carrying the Return key.
                    Message enter = Message.Create(box.Handle, 0x0100, (IntPtr)Keys.Return, IntPtr.Zero);
                    // PreProcessMessage is the path a form uses for keys before dispatch, and
                    // Enter here raises EntryEdited.
                    box.PreProcessMessage(ref enter);
                }
                Assert.Equal(new[] { 0.125, 4, 4, double.NaN, 0.5, double.NaN, 25, double.NaN }, reports);
            }
        }

        [Fact]
        public void TableSizeSelectionStaysWithinItsLimitAndGrowsTheGrid()
        {
            using (TableSizeSelectorDropDown selector = new TableSizeSelectorDropDown(new Rectangle(10, 10, 40, 20)))
            {
                List<Size> changes = new List<Size>();
                selector.TableSizeChanged += (s, e) => changes.Add(e.NewTableSize);
                // A 2 x 2 grid under a 3 x 4 limit.
                selector.DisplaySize = new Size(2, 2);
                selector.MaxTableSize = new Size(3, 4);

                // Selecting 2 x 2 grows the grid to 3 x 3.
                selector.TableSize = new Size(2, 2);
                // The grid keeps a free row and column beyond the selection.
                Assert.Equal(new Size(3, 3), selector.DisplaySize);
                // 9 x 9 is clamped to the 3 x 4 limit, and the grid stops at the limit instead of
                // adding a free row and column.
                selector.TableSize = new Size(9, 9);
                Assert.Equal(new Size(3, 4), selector.TableSize);
                Assert.Equal(new Size(3, 4), selector.DisplaySize);
                // Setting the size it already has raises no event, so only two changes are
                // recorded.
                selector.TableSize = new Size(3, 4);
                Assert.Equal(new[] { new Size(2, 2), new Size(3, 4) }, changes);
            }
        }
    }
}
