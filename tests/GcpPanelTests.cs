/*
 * Drives the ground control point panel inside a running application window, opened through the
 * same start the program uses. Each test starts its own window, finds the panel in it, and acts
 * only through the panel's list, menus, check boxes, dialog and settings properties. It then reads
 * the results back from the list, the active viewport and the layers the panel draws. Protected
 * event methods and menu popups are reached by reflection, so handlers run as a user's clicks
 * would. Tests that need other points write a changed copy of the sample into a folder of their
 * own, which Dispose deletes after closing the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexExtensions.GroundControlPointPanel;
using SelviZa.ViewPlexLib;
using Xunit;
using static ViewPlex.Tests.TestHelpers;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The ground control point panel as the start joins it, on the sample project (control 101-104,
    /// check 201-202, tie 301-303; 303 inactive): its list, moving to a point and loading its images,
    /// its symbols and labels with their toggles, its settings dialog; then the rules they rest on.
    /// </summary>
    public class GcpPanelTests : IDisposable
    {
        /// <summary>
        /// Resolved against the current directory, three levels up; every expected id list below
        /// assumes this sample's points and images.
        /// </summary>
        private static readonly string s_sample = Path.GetFullPath(Path.Combine("..", "..", "..", "stubs", "sample", "sample-project.xml"));
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "gcp-tests-" + Guid.NewGuid().ToString("N"));
        private SelviZa.ViewPlexLib.ViewPlex m_viewPlex;
        private GcpPanel m_panel;

        public void Dispose()
        {
            if (m_viewPlex != null)
                m_viewPlex.Close();
            // A folder never made throws DirectoryNotFoundException, which is an IOException and
            // is ignored; other failures of the delete still surface.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        private void Start(string project)
        {
            // The project path is passed as the program's command-line arguments.
            m_viewPlex = ViewPlexApp.Program.Start(new[] { project });
            m_viewPlex.Show();
            m_panel = Find<GcpPanel>(m_viewPlex);
        }

        private ListView List
        {
            get { return Find<ListView>(m_panel); }
        }

        private string[] Listed
        {
            get { return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }
        }

        private static void Raise(Control control, string method)
        {
            // Calls a protected On... method of Control, such as OnClick, so the control's own
            // handlers run as for a real action; the method must take a single EventArgs.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private void Select(string id)
        {
            // First throws when the id is not listed, so the test fails at the selection rather
            // than later.
            List.Items.Cast<ListViewItem>().First(i => i.Text == id).Selected = true;
        }

        /// <summary>Opens the list's context menu on the selected point.</summary>
        private ContextMenu PopUp()
        {
            ContextMenu menu = List.ContextMenu;
            // Raising OnPopup runs the popup handlers as opening the menu would, before any item
            // is read.
            typeof(ContextMenu).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { EventArgs.Empty });
            return menu;
        }

        /// <summary>Opens the list's context menu on the selected point and clicks the item on the path.</summary>
        private void Menu(params string[] path)
        {
            // The walk starts at the menu itself, and each text picks a child by exact match. The
            // last one found is clicked, so an empty path would fail the cast to MenuItem.
            Menu item = PopUp();
            foreach (string text in path)
                item = item.MenuItems.Cast<MenuItem>().First(m => m.Text == text);
            ((MenuItem)item).PerformClick();
        }

        private ViewPort ActiveViewPort
        {
            get { return (ViewPort)m_viewPlex.GetActiveViewPort(); }
        }

        private static string Image(IOrientedImage image)
        {
            // Compares by file name only, so the image folder does not matter; null when that side
            // has no image.
            return image == null ? null : Path.GetFileName(image.Imagename);
        }

        private GcpSettings AllPoints()
        {
            // Every usage, type and status is on, so a test can switch off only the ones it
            // filters by.
            return new GcpSettings { DisplayControlPoints = true, DisplayCheckPoints = true, DisplayTiePoints = true,
                DisplayTypeFull = true, DisplayTypeHorizontal = true, DisplayTypeVertical = true, DisplayTypeNone = true,
                DisplayActivePoints = true, DisplayInactivePoints = true };
        }

        [Fact]
        public void DoubleClickMovesToThePointAndTheMenuLoadsItsImages()
        {
            Start(s_sample);
            Select("201");
            // Double-clicking the selected row moves the cursor to the point's ground coordinates.
            Raise(List, "OnDoubleClick");
            double x, y, z;
            m_viewPlex.GetActivePoint().GetPoint(out x, out y, out z);
            Assert.Equal(new[] { 500560, 5300420, 250.3 }, new[] { x, y, z });

            // Each path is a submenu then an item: a pair item loads both sides, an image item
            // replaces one side.
            Menu("Load IP", "strip1_001.jpg / strip1_002.jpg");
            Assert.Equal("strip1_001.jpg", Image(ActiveViewPort.LeftOrientedImage));
            Assert.Equal("strip1_002.jpg", Image(ActiveViewPort.RightOrientedImage));
            Menu("Right Image", "strip1_003.jpg");
            Assert.Equal("strip1_003.jpg", Image(ActiveViewPort.RightOrientedImage));
            // The images were loaded about the point: it stays in the middle of the view.
            int sx, sy;
            // Width / 2 is integer division, so a range of one pixel either way allows for odd
            // sizes.
            ActiveViewPort.GroundToScreen(500560, 5300420, 250.3, out sx, out sy);
            Assert.InRange(sx - ActiveViewPort.Width / 2, -1, 1);
            Assert.InRange(sy - ActiveViewPort.Height / 2, -1, 1);

            // Counted first, so the check below is relative to however many managers the start
            // made.
            int managers = Count(m_viewPlex.GetViewPortManagersEnum());
            Menu("Left Image", "Load");
            // strip1_001 is on the left of the viewport already: strip1_002 and strip1_003 get
            // viewports of their own.
            Assert.Equal(managers + 2, Count(m_viewPlex.GetViewPortManagersEnum()));
            Assert.Equal(ViewPort.PortLayout.PortLayoutLeftOnly, ActiveViewPort.ViewMode);

            // The project closed and opened again, the menu lists the point's pairs once.
            IProject2 project = m_viewPlex.CurrentProject;
            // Setting the project to null and back runs the unload and load paths; the submenu
            // must still list each pair once.
            m_viewPlex.CurrentProject = null;
            m_viewPlex.CurrentProject = project;
            Select("201");
            Assert.Equal(new[] { "strip1_001.jpg / strip1_002.jpg", "strip1_002.jpg / strip1_003.jpg", "-", "Load" },
                PopUp().MenuItems.Cast<MenuItem>().First(m => m.Text == "Load IP").MenuItems.Cast<MenuItem>().Select(m => m.Text));
        }

        private static int Count(IEnumerator e)
        {
            // Counts what is left from the enumerator's current position; it is not reset first.
            int n = 0;
            while (e.MoveNext())
                n++;
            return n;
        }

        private IDvoLayer Layer(IViewPort vp, string name)
        {
            IDvoEnumLayers layers = vp.EnumerateLayers();
            layers.Reset();
            // The loop ends when CurrentLayer is null, so the first layer with that name wins and
            // null means none has it.
            for (; layers.CurrentLayer != null; layers.Next())
                if (layers.CurrentLayer.Name == name)
                    return layers.CurrentLayer;
            return null;
        }

        /// <summary>Draws a layer with point 201 at (50, 50) and one ground unit to a pixel.</summary>
        private static Bitmap Draw(IDvoLayer layer)
        {
            // Ground x maps to x - 500560 + 50 and ground y is flipped so north is up: ground
            // (500568, 5300412) lands on pixel (58, 58).
            Bitmap bitmap = new Bitmap(100, 100);
            using (Graphics g = Graphics.FromImage(bitmap))
                ((IStandInDrawable)layer).Draw(g, (x, y, z) => new PointF((float)(x - 500560 + 50), (float)(5300420 - y + 50)));
            return bitmap;
        }

        [Fact]
        public void SymbolsAndLabelsAreDrawnInTheViewportsAndTheToggleHidesThem()
        {
            Start(s_sample);
            IDvoLayer symbols = Layer(ActiveViewPort, "Control Point Symbols");
            IDvoLayer labels = Layer(ActiveViewPort, "Control Point Labels");
            // 201 is a check point: a white square of 17 pixels (small) about it, its label below.
            Assert.Equal(Color.White.ToArgb(), Draw(symbols).GetPixel(42, 50).ToArgb());
            // The square's edge is 8 pixels from 50 (2 × 8 + 1 = 17), so 42 is painted white and
            // 45, inside it, is left empty.
            Assert.Equal(0, Draw(symbols).GetPixel(45, 50).A);
            Bitmap label = Draw(labels);
            // Pixel y grows downward, so 59 is below the point and 45 above it, where the label
            // leaves nothing.
            Assert.Equal(Color.Black.ToArgb(), label.GetPixel(50, 59).ToArgb());
            Assert.Equal(0, label.GetPixel(50, 45).A);

            CheckBox box = Find<CheckBox>(m_panel, "checkBoxToggleSymbolLayer");
            // One click turns off the symbol layer only and unchecks the box; the label layer
            // stays on, and a second click restores the symbols.
            Raise(box, "OnClick");
            Assert.False(symbols.Enabled);
            Assert.False(box.Checked);
            Assert.True(labels.Enabled);
            Raise(box, "OnClick");
            Assert.True(symbols.Enabled);
            Assert.True(box.Checked);
        }

        [Fact]
        public void TheSettingsDialogFiltersTheListAndRestylesTheSymbols()
        {
            Start(s_sample);
            Select("201");
            // A pair is loaded first so the active viewport has images for the viewport filter to
            // use.
            Menu("Load IP", "strip1_001.jpg / strip1_002.jpg");
            string[] applied = null;
            bool done = false;
            // Clicking the settings button shows the dialog modally and returns only when it
            // closes, so the dialog is driven from Application.Idle, which keeps firing inside its
            // message loop.
            EventHandler use = null;
            use = delegate
            {
                GCPSettingsDlg dlg = Application.OpenForms.OfType<GCPSettingsDlg>().FirstOrDefault();
                // Idle fires many times; the handler waits until the dialog is open, and done
                // makes it act once.
                if (dlg == null || done)
                    return;
                done = true;
                Find<RadioButton>(dlg, "radioButtonActiveVP").Checked = true;
                Find<RadioButton>(dlg, "radioButtonLeftAndRight").Checked = true;
                // Apply updates the list while the dialog stays open, so the list is read here; OK
                // then applies the size and usage changes and closes it.
                Find<Button>(dlg, "ApplyBtn").PerformClick();
                applied = Listed;
                Find<ComboBox>(dlg, "comboBoxSymbolSize").SelectedIndex = (int)GcpSymbolSize.Huge;
                Find<CheckBox>(dlg, "checkBoxUsageTie").Checked = false;
                Find<Button>(dlg, "OKBtn").PerformClick();
            };
            Application.Idle += use;
            try
            {
                Find<Button>(m_panel, "buttonSettings").PerformClick();
            }
            finally
            {
                // Removed even on failure so the handler cannot act during later tests.
                Application.Idle -= use;
            }
            // Apply: the points measured on both strip1_001 and strip1_002.
            Assert.Equal(new[] { "102", "201", "301" }, applied);
            // With tie usage turned off by OK, 301 leaves the applied list.
            Assert.Equal(new[] { "102", "201" }, Listed);
            Assert.Equal(GcpSymbolSize.Huge, m_panel.RenderingSettings.SymbolSize);
            // A huge square reaches 16 pixels from the point; 301 is no longer drawn.
            Bitmap symbols = Draw(Layer(ActiveViewPort, "Control Point Symbols"));
            Assert.Equal(Color.White.ToArgb(), symbols.GetPixel(34, 50).ToArgb());
        }

        /// <summary>A project of the sample's images, its points given as point elements.</summary>
        private string Project(string points)
        {
            Directory.CreateDirectory(m_dir);
            // File attributes are made absolute because the copy lives in another folder;
            // everything between <points> and </points> is then replaced.
            string xml = File.ReadAllText(s_sample).Replace("file=\"", "file=\"" + Path.GetDirectoryName(s_sample) + "/");
            // Both tags must be in the sample: IndexOf gives -1 otherwise and Substring fails.
            int start = xml.IndexOf("<points>"), end = xml.IndexOf("</points>");
            xml = xml.Substring(0, start) + "<points>" + points + xml.Substring(end);
            string path = Path.Combine(m_dir, "project.xml");
            File.WriteAllText(path, xml);
            return path;
        }

        private static string Point(int id, string usage, string type, string xyz, params int[] images)
        {
            // Each given image id gets one image point at (1, 1); with no ids the point has none.
            return string.Format("<point id=\"{0}\" usage=\"{1}\" type=\"{2}\" {3}>{4}</point>", id, usage, type, xyz,
                string.Concat(images.Select(i => "<imagePoint image=\"" + i + "\" x=\"1\" y=\"1\" />")));
        }

        [Fact]
        public void PointsSortByUsageThenTypeThenIdAndThoseWithoutCoordinatesAreLeftOut()
        {
            // All points share one place, so only usage, type and id decide the order.
            const string at = "x=\"500500\" y=\"5300300\" z=\"250\"";
            // Expected order: control, check, tie, and within control full, horizontal, vertical,
            // none, giving 5, 3, 7, 4, then 8 and 9.
            Start(Project(Point(9, "tie", "full", at, 1) + Point(7, "control", "vertical", at, 1) + Point(8, "check", "full", at, 1)
                + Point(3, "control", "horizontal", at, 1) + Point(5, "control", "full", at, 1) + Point(4, "control", "none", at)
                + Point(6, "check", "full", "x=\"0\" y=\"0\" z=\"0\"", 1)));
            // 4 has no image point, listed as all points are; 6 has no coordinates.
            Assert.Equal(new[] { "5", "3", "7", "4", "8", "9" }, Listed);
            // The third row is point 7; its cells start with id, type and usage and later hold the
            // three coordinates.
            Assert.Equal(new[] { "7", "Vertical", "Control", "X", "500500", "5300300", "250", "1", "" },
                List.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        }

        [Fact]
        public void FiltersByUsageTypeStatusAndTheImagesOfTheViewports()
        {
            Start(s_sample);
            GcpSettings settings = AllPoints();
            // With inactive, horizontal and check points off, 104, 201, 202 and 303 leave the
            // list.
            settings.DisplayInactivePoints = false;
            settings.DisplayTypeHorizontal = false;
            settings.DisplayCheckPoints = false;
            m_panel.Settings = settings;
            Assert.Equal(new[] { "101", "102", "103", "301", "302" }, Listed);
            settings = AllPoints();
            // Showing inactive points only leaves 303.
            settings.DisplayActivePoints = false;
            m_panel.Settings = settings;
            Assert.Equal(new[] { "303" }, Listed);
            // The None display filter empties the list even though 303 passes the other filters.
            settings.DisplayFilter = GcpDisplayFilter.None;
            m_panel.Settings = settings;
            Assert.Empty(Listed);

            // strip1_002 alone on the right of the active viewport; strip1_001 / strip1_002 in a second one.
            settings = AllPoints();
            settings.DisplayFilter = GcpDisplayFilter.ActiveViewPort;
            m_panel.Settings = settings;
            // Item 0 of the project is taken as the oriented image list and its item 1 as
            // strip1_002.
            IAssetInfo strip2 = ((IAssetInfo)m_viewPlex.CurrentProject)[0][1];
            ActiveViewPort.RenderAssetEx(strip2, ViewPortManagerDropTargets.Right);
            // Filtering by the active viewport lists the points measured on what it shows, here
            // strip1_002 alone.
            Assert.Equal(new[] { "102", "201", "202", "301", "302", "303" }, Listed);
            // Left-and-right needs a point on both sides of one viewport; a right side alone gives
            // none.
            settings.StereoFilter = GcpStereoFilter.LeftAndRight;
            m_panel.Settings = settings;
            Assert.Empty(Listed);
            IEnumerator second = m_viewPlex.CreateViewPortManagerEx(1, 1, 1, true).GetViewPortEnum();
            second.MoveNext();
            ((IViewPort)second.Current).RenderAssetEx(((IAssetInfo)m_viewPlex.CurrentProject)[1], ViewPortManagerDropTargets.Pair);
            settings.DisplayFilter = GcpDisplayFilter.AnyOpenViewPort;
            m_panel.Settings = settings;
            // Of the open viewports only the second has both sides, so the points on both
            // strip1_001 and strip1_002 remain.
            Assert.Equal(new[] { "102", "201", "301" }, Listed);
            settings.StereoFilter = GcpStereoFilter.LeftOrRight;
            m_panel.Settings = settings;
            // Left-or-right accepts a point on either side of any open viewport, adding 101, 202,
            // 302 and 303.
            Assert.Equal(new[] { "101", "102", "201", "202", "301", "302", "303" }, Listed);
        }

        [Fact]
        public void ColoursPackRedLowAndTheDialogKeepsTheLabelBackgroundsAlpha()
        {
            // Red is the low byte, then green, blue and alpha on top: (0x40, 0x80, 0xFF, 0x37)
            // packs to 0x37FF8040, and alpha left out is 0.
            Assert.Equal(0x37FF8040u, GcpRenderingSettings.MakeColor(0x40, 0x80, 0xFF, 0x37));
            Assert.Equal(0x00FF8040u, GcpRenderingSettings.MakeColor(0x40, 0x80, 0xFF));
            uint colour = 0x37FF8040;
            Assert.Equal(new[] { 0x40, 0x80, 0xFF, 0x37 }, new[] { GcpRenderingSettings.GetRed(colour),
                GcpRenderingSettings.GetGreen(colour), GcpRenderingSettings.GetBlue(colour), GcpRenderingSettings.GetAlpha(colour) });

            // The dialog is never shown; values are only written to it and read back.
            using (GCPSettingsDlg dlg = new GCPSettingsDlg())
            {
                dlg.put_RenderingSettings(new GcpRenderingSettings { LabelBackColor = colour, SymbolColor = 0x00123456, SymbolSize = GcpSymbolSize.Large });
                IGcpRenderingSettings read = new GcpRenderingSettings();
                dlg.get_RenderingSettings(ref read);
                // The label background must come back with its 0x37 alpha, not only its colour
                // bytes.
                Assert.Equal(colour, read.LabelBackColor);
                Assert.Equal(0x00123456u, read.SymbolColor);
                Assert.Equal(GcpSymbolSize.Large, read.SymbolSize);

                // Neither status shown reads back as active only.
                dlg.put_Settings(new GcpSettings());
                IGcpSettings settings = new GcpSettings();
                dlg.get_Settings(ref settings);
                Assert.True(settings.DisplayActivePoints);
                Assert.False(settings.DisplayInactivePoints);
            }
        }
    }
}
