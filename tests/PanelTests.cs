/*
 * Drives the docked panels of a running application window, opened through the program's own start
 * on the sample project or on a changed copy of it. Each test starts its own window and finds the
 * panels' controls by name. It then clicks buttons and menu items or sets check and radio states,
 * and reads the result back from the active viewport, the project tree or a panel's private
 * fields. Updates that arrive later are awaited by pumping messages under a time limit. Dispose
 * unloads the project before closing the window, then removes the test's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using Xunit;
using static ViewPlex.Tests.TestHelpers;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The docked panels as the start joins them, on the sample project (three images in a strip,
    /// pairs 1/2 and 2/3): the Project Explorer, the View Manager, Move Cursor, Image Adjustment and
    /// Image Overview; then the rules they rest on (asset states, the auto-pan path and walk,
    /// coordinate formatting and parsing).
    /// </summary>
    public class PanelTests : IDisposable
    {
        /// <summary>
        /// Resolved against the current directory, three levels up; the names, pairs and
        /// coordinates expected below follow this sample.
        /// </summary>
        private static readonly string s_sample = Path.GetFullPath(Path.Combine("..", "..", "..", "stubs", "sample", "sample-project.xml"));
        /// <summary>
        /// A fresh folder for each test, since xUnit builds one instance per test.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "panel-tests-" + Guid.NewGuid().ToString("N"));
        private SelviZa.ViewPlexLib.ViewPlex m_viewPlex;

        public void Dispose()
        {
            if (m_viewPlex != null)
            {
                // As the host does: the project is unloaded before the window closes.
                m_viewPlex.CurrentProject = null;
                m_viewPlex.Close();
            }
            // A folder never made throws DirectoryNotFoundException, an IOException, and is
            // ignored.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A copy of the sample project of its own, so that no other test's windows follow it,
        /// with the given changes (images and DTMs stay where they are).
        /// </summary>
        private string Sample(params string[] changes)
        {
            Directory.CreateDirectory(m_dir);
            string dir = Path.GetDirectoryName(s_sample);
            // Image and terrain model paths are made absolute so the copy, written elsewhere,
            // still finds them; this runs before the changes, which can therefore match the
            // absolute paths.
            string xml = File.ReadAllText(s_sample).Replace("file=\"images/", "file=\"" + dir + "/images/").Replace("file=\"dtm", "file=\"" + dir + "/dtm");
            // Changes come as pairs of text to find and its replacement, applied in order; an odd
            // count fails on the missing last replacement.
            for (int i = 0; i < changes.Length; i += 2)
                xml = xml.Replace(changes[i], changes[i + 1]);
            string path = Path.Combine(m_dir, "project.xml");
            File.WriteAllText(path, xml);
            return path;
        }

        private void Start(string project)
        {
            // The project path is given as the program's command-line arguments.
            m_viewPlex = ViewPlexApp.Program.Start(new[] { project });
            m_viewPlex.Show();
        }

        private T Find<T>(string name = null) where T : Control
        {
            // Searches the whole main window through the shared helper.
            return TestHelpers.Find<T>(m_viewPlex, name);
        }

        /// <summary>Opens a context menu as its owner does and clicks the item on the path.</summary>
        private static void Menu(ContextMenu menu, params string[] path)
        {
            // Raising OnPopup runs the popup handlers as opening the menu would; then each text
            // picks a child by exact match and the last one is clicked.
            typeof(ContextMenu).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { EventArgs.Empty });
            Menu item = menu;
            foreach (string text in path)
                item = item.MenuItems.Cast<MenuItem>().First(m => m.Text == text);
            ((MenuItem)item).PerformClick();
        }

        private ViewPort ActiveViewPort
        {
            get { return (ViewPort)m_viewPlex.GetActiveViewPort(); }
        }

        private TreeNode ProjectNode
        {
            // The project's node is the tree's first root; categories hang below it and assets
            // below them.
            get { return m_viewPlex.AssetListViewPanel.TreeView.Nodes[0]; }
        }

        private static string[] Texts(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private TreeNode Category(string text)
        {
            return ProjectNode.Nodes.Cast<TreeNode>().First(n => n.Text == text);
        }

        private TreeNode Node(string text)
        {
            // Looks one level below each category, so category names never match; First throws
            // when no asset has that text.
            return ProjectNode.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).First(n => n.Text == text);
        }

        private IAssetInfo LoadPair(string name)
        {
            // The node's Tag holds the string key FindAsset looks the asset up by.
            IAssetInfo pair = m_viewPlex.AssetListViewPanel.FindAsset((string)Node(name).Tag);
            ActiveViewPort.RenderAsset(pair);
            return pair;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls for up to five seconds, pumping messages so timers and posted updates run; on
            // timeout it returns quietly and leaves the failure to the asserts that follow.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ProjectExplorerShowsThePairsAddsOneByItsMenuAndFollowsThePairingCriteria()
        {
            Start(Sample());
            // The start asks for the images and the pairs; the terrain models stay out.
            Assert.Equal(new[] { "Oriented Images", "Image Pairs" }, Texts(ProjectNode));
            Assert.Equal(new[] { "strip1_001", "strip1_002", "strip1_003" }, Texts(Category("Oriented Images")));
            Assert.Equal(new[] { "strip1_001 / strip1_002", "strip1_002 / strip1_003" }, Texts(Category("Image Pairs")));

            // The context menu acts on the selected node.
            m_viewPlex.AssetListViewPanel.TreeView.SelectedNode = Node("strip1_002 / strip1_003");
            Menu(m_viewPlex.AssetListViewPanel.TreeView.ContextMenu, "Add to", "View 1");
            // Add to, View 1 loads the selected pair into the active viewport.
            Assert.Equal("strip1_002 / strip1_003", ((IAssetInfo)ActiveViewPort.ImagePair).GUIString);

            // Pairing images with a tenth of overlap adds strip1_001 / strip1_003; the tree follows.
            IAdministerPreferences prefs = PreferenceStore.Instance;
            // The oriented image list is the project's first asset; loading it pairs the images again.
            IPersistFile oil = (IPersistFile)((IAssetInfo)m_viewPlex.CurrentProject)[0];
            try
            {
                // Preferences are one shared store, so the finally block puts the overlap back to
                // 0.5 and pairs the images again even when the assert fails.
                prefs.set_Number("Project", "image_pair_overlap", 0.1);
                oil.Load(null, 0);
                Assert.Contains("strip1_001 / strip1_003", Texts(Category("Image Pairs")));
            }
            finally
            {
                prefs.set_Number("Project", "image_pair_overlap", 0.5);
                oil.Load(null, 0);
            }
            // With 0.5 back the extra pair is gone again: the tree follows both ways.
            Assert.DoesNotContain("strip1_001 / strip1_003", Texts(Category("Image Pairs")));

            // Categories keep the same order whatever flags are set, and terrain models alone
            // leaves only that category.
            m_viewPlex.ShowInProjectExplorer(ProjectExplorerCategories.IMAGE_PAIRS | ProjectExplorerCategories.ORIENTED_IMAGES
                | ProjectExplorerCategories.TERRAIN_MODELS);
            Assert.Equal(new[] { "Oriented Images", "Image Pairs", "Terrain Models" }, Texts(ProjectNode));
            m_viewPlex.ShowInProjectExplorer(ProjectExplorerCategories.TERRAIN_MODELS);
            Assert.Equal(new[] { "Terrain Models" }, Texts(ProjectNode));
        }

        [Fact]
        public void ProjectExplorerIconsTellOfflineInactiveAndUnsolvedImagesAndOfflineOnesCannotBeDragged()
        {
            string dir = Path.GetDirectoryName(s_sample);
            // The changes make strip1_002 inactive, point strip1_003 at missing.jpg and mark it
            // unsolved, and add a pair 1 / 3 of images 1 and 3.
            Start(Sample("name=\"strip1_002\"", "name=\"strip1_002\" active=\"false\"",
                "name=\"strip1_003\" file=\"" + dir + "/images/strip1_003.jpg\"", "name=\"strip1_003\" file=\"missing.jpg\" solved=\"false\"",
                "</pairs>", "<pair name=\"1 / 3\" left=\"1\" right=\"3\" /></pairs>"));

            TreeNode inactive = Node("strip1_001 / strip1_002");
            TreeNode offline = Node("1 / 3");
            TreeNode both = Node("strip1_002 / strip1_003");
            // Each category's icons follow one another: plain, +1 offline, +2 inactive, +4 unsolved.
            int plain = inactive.ImageIndex - 2;
            // With plain 12, pair 1 / 3 (offline and unsolved through strip1_003) is 12 + 5 = 17,
            // and strip1_002 / strip1_003 adds inactive for 19.
            Assert.Equal(plain + 1 + 4, offline.ImageIndex);
            Assert.Equal(plain + 1 + 2 + 4, both.ImageIndex);
            Assert.True(((IAssetTreeViewNode)inactive).AllowDragDrop);
            Assert.False(((IAssetTreeViewNode)offline).AllowDragDrop);
            // Plain is 4 more than a multiple of 8, such as 4, 12 or 20.
            Assert.Equal(0, (plain - 4) % 8);
        }

        [Fact]
        public void ViewManagerListsAPairsTwoLayersShowsHidesAndRemovesThemAndSetsTheLayout()
        {
            Start(s_sample);
            LoadPair("strip1_001 / strip1_002");
            TreeView tree = Find<TreeView>("ManagerTreeView");
            // The first root is the manager and its first child the viewport; the pair shows as
            // two layer nodes, left then right.
            TreeNode viewport = tree.Nodes[0].Nodes[0];
            Assert.Equal(new[] { "strip1_001 / strip1_002 (Left Image)", "strip1_001 / strip1_002 (Right Image)" }, Texts(viewport));

            ViewPortListViewPanel panel = m_viewPlex.m_ViewPortListViewPanel;
            tree.SelectedNode = viewport.Nodes[0];
            // The panel's private menu item is clicked directly, so its handler acts on the
            // selected node.
            Field<MenuItem>(panel, "ShowHideMenuItem").PerformClick();
            Assert.False(ActiveViewPort.LeftImageVisible);
            Assert.True(ActiveViewPort.RightImageVisible);
            // A hidden layer's node takes icon 25.
            Assert.Equal(25, viewport.Nodes[0].ImageIndex);
            Field<MenuItem>(panel, "ShowHideMenuItem").PerformClick();
            Assert.True(ActiveViewPort.LeftImageVisible);

            tree.SelectedNode = viewport;
            // With the viewport node selected, the layout item acts on the viewport.
            Field<MenuItem>(panel, "menuItemLayoutSplit").PerformClick();
            Assert.Equal(ViewPort.PortLayout.Split, ActiveViewPort.ViewMode);

            // Removing either layer takes the pair out of the viewport, and both nodes go.
            tree.SelectedNode = viewport.Nodes[1];
            Field<MenuItem>(panel, "RemoveMenuItem").PerformClick();
            Assert.False(ActiveViewPort.IsLeftImageLoaded || ActiveViewPort.IsRightImageLoaded);
            Assert.Empty(Texts(viewport));
        }

        [Fact]
        public void MoveCursorMovesToTheTypedPointKeepingTheCursorsValueForAnUnreadableOneAndShowsItLive()
        {
            Start(s_sample);
            LoadPair("strip1_001 / strip1_002");
            double x0, y0, z0;
            m_viewPlex.GetActivePoint().GetPoint(out x0, out y0, out z0);
            // X is plain, Y has spaces around it, and Z cannot be read as a number.
            Find<TextBox>("XValue").Text = "500300";
            Find<TextBox>("YValue").Text = " 5300400.5 ";
            Find<TextBox>("ZValue").Text = "abc";
            Find<Button>("MoveToButton").PerformClick();

            double x, y, z;
            m_viewPlex.GetActivePoint().GetPoint(out x, out y, out z);
            // The spaces are accepted, while the unreadable Z keeps the cursor's old height.
            Assert.Equal(new[] { 500300, 5300400.5, z0 }, new[] { x, y, z });
            // The boxes are rewritten with four decimals, so Z shows the kept height and X gains
            // .0000.
            Assert.Equal(z0.ToString("F4"), Find<TextBox>("ZValue").Text);
            Assert.Equal("500300.0000", Find<TextBox>("XValue").Text);

            // Live: the boxes follow the cursor, the image boxes give its place in each image.
            Find<CheckBox>("LiveUpdateCheckbox").Checked = true;
            Find<CheckBox>("LiveUpdateImage").Checked = true;
            m_viewPlex.MoveToPoint(500470, 5300300, 249.5, true, false, true);
            // Waits until the X box has left the typed value and the left image box is filled.
            WaitFor(() => Find<TextBox>("XValue").Text.Trim() != "500300.0000" && Find<TextBox>("LImg_X").Text.Trim() != "");
            m_viewPlex.GetActivePoint().GetPoint(out x, out y, out z);
            Assert.Equal(new[] { x.ToString("F4"), y.ToString("F4") }, new[] { Find<TextBox>("XValue").Text.Trim(), Find<TextBox>("YValue").Text.Trim() });
            double row = 0, column = 0;
            // GroundToImage gives row and column; the image X box holds the column and the Y box
            // the row, compared to three decimals.
            Assert.True(ActiveViewPort.GroundToImage(ViewPort.ImageSelection.Left, x, y, z, ref row, ref column));
            Assert.Equal(column, double.Parse(Find<TextBox>("LImg_X").Text), 3);
            Assert.Equal(row, double.Parse(Find<TextBox>("LImg_Y").Text), 3);
            Assert.True(ActiveViewPort.GroundToImage(ViewPort.ImageSelection.Right, x, y, z, ref row, ref column));
            Assert.Equal(column, double.Parse(Find<TextBox>("RImg_X").Text), 3);

            // Only checks that the cursor has left x 500470.
            Find<Button>("MoveToDefButton").PerformClick();
            m_viewPlex.GetActivePoint().GetPoint(out x, out y, out z);
            Assert.NotEqual(500470, x);
        }

        [Fact]
        public void RoamWalksTheLeftImageInMonoLeftAndGivesTheLayoutBack()
        {
            Start(s_sample);
            LoadPair("strip1_001 / strip1_002");
            // At zoom 4 a view W display pixels wide covers W / 4 image pixels.
            ActiveViewPort.Zoom = 4;
            CheckBox roam = Find<CheckBox>("ActivateRoamButton");
            Assert.False(Find<Panel>("RoamSpeedPanel").Enabled);
            // Turning roam on shows the left image alone and enables the speed settings.
            roam.Checked = true;
            Assert.Equal(ViewPort.PortLayout.MonoLeft, ActiveViewPort.ViewMode);
            Assert.True(Find<Panel>("RoamSpeedPanel").Enabled);
            // The walk starts half a view in from the image's upper left corner.
            double x, y, z;
            ActiveViewPort.GetActivePoint().GetPoint(out x, out y, out z);
            // With a view 803 pixels wide: 803 / 4 = 200.75, cut to 200, so the walk starts at x =
            // 100.
            Assert.Equal((int)(ActiveViewPort.Width / 4.0) / 2.0, x, 6);
            Assert.Equal((int)(ActiveViewPort.Height / 4.0) / 2.0, y, 6);
            roam.Checked = false;
            // Turning roam off brings back the stereo layout.
            Assert.Equal(ViewPort.PortLayout.Stereo, ActiveViewPort.ViewMode);
        }

        [Fact]
        public void ImageAdjustmentStepsResetsAndStretchesTheChosenImages()
        {
            Start(s_sample);
            LoadPair("strip1_001 / strip1_002");
            ViewPort vp = ActiveViewPort;
            // Both images are chosen at first, so a brightness step moves both from 0.5 together.
            Find<Button>("BrightnessUpLabel").PerformClick();
            Assert.True(vp.LeftBrightness > 0.5 && vp.RightBrightness == vp.LeftBrightness);
            // With the right image chosen, only its contrast moves and the left stays at 0.5.
            Find<RadioButton>("RightImageRadioButton").Checked = true;
            Find<Button>("ContrastDownLabel").PerformClick();
            Assert.True(vp.RightContrast < 0.5);
            Assert.Equal(0.5, vp.LeftContrast);
            Find<Button>("ContrastResetLabel").PerformClick();
            Assert.Equal(0.5, vp.RightContrast);
            Find<RadioButton>("BothImagesRadioButton").Checked = true;
            Find<Button>("BrightnessResetLabel").PerformClick();
            Assert.Equal(new[] { 0.5, 0.5 }, new[] { vp.LeftBrightness, vp.RightBrightness });

            // Choosing local stretch turns stretching on and reports it as local.
            Find<RadioButton>("localDRARadio").Checked = true;
            bool local, backup;
            vp.GetDRAProperties(out local, out backup);
            Assert.True(vp.hasStretch() && local);
            Find<CheckBox>("lockDRA").Checked = true;
            Assert.True(vp.IsLockDRA());
            // Item 1 of the method list is the linear stretch.
            Find<ComboBox>("comboBoxDraMethod").SelectedIndex = 1;
            Assert.Equal(dvoRasterStretchType.dvo_stretch_linear, vp.RasterStretchType);
            // Choosing no stretch also clears the lock.
            Find<RadioButton>("noDRARadio").Checked = true;
            Assert.False(vp.hasStretch() || vp.IsLockDRA());

            Find<CheckBox>("InvertedStereoCheckBox").Checked = true;
            Assert.True(vp.InvertStereo);

            // The sensitivity form is found among the open forms and closed so it does not outlive
            // the test.
            Menu(Find<ImageAdjustmentPanel>().ContextMenu, "Sensitivity...");
            Form sensitivity = Application.OpenForms.Cast<Form>().First(f => f is ImageAdjustSensitivityForm);
            sensitivity.Close();
        }

        [Fact]
        public void ImageOverviewHighlightsTheSelectedPairsImagesAndZoomsByClick()
        {
            Start(s_sample);
            ImageOverviewPanel overview = Find<ImageOverviewPanel>();
            // Selecting a pair marks its images, ids 2 and 3, as left and right, with no single
            // image selected (-1).
            m_viewPlex.AssetListViewPanel.TreeView.SelectedNode = Node("strip1_002 / strip1_003");
            Assert.Equal(new long[] { -1, 2, 3 }, new[] { Field<long>(overview, "m_currentSelectedID"),
                Field<long>(overview, "m_currentLeftID"), Field<long>(overview, "m_currentRightID") });
            // The overview holds each of the three images once, counted by distinct id.
            Assert.Equal(3, Field<System.Collections.ArrayList>(overview, "m_Images").Cast<IOrientedImageRef>().Select(i => i.ID).Distinct().Count());

            // In zoom-in mode a left click at x 40, half way down, doubles the scale.
            Find<RadioButton>("radioButtonZoomIn").Checked = true;
            Control map = TestHelpers.Find<Control>(overview, "panelMap");
            MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 40, map.Height / 2, 0);
            mouse.Invoke(map, new object[] { click });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { click });
            Assert.Equal(2.0, Field<double>(overview, "m_ZoomScale"));
            // The offset brings the clicked spot to the middle: with the map 200 wide, 100 - 40 =
            // 60.
            Assert.Equal(map.Width / 2.0 - 40, Field<double>(overview, "m_PanOffsetX"));
        }

        [Fact]
        public void AutoPanZigZagsOverTheImageAndWalksItInStepsBothWays()
        {
            Start(s_sample);
            LoadPair("strip1_001 / strip1_002");
            ViewPort vp = ActiveViewPort;
            // At zoom 2 the view covers half its pixel size in image pixels, the w and h below.
            vp.Zoom = 2;
            IPolyline2D line;
            // The line is made over the left image's footprint, in image coordinates.
            new ImageSpacePanLineGenerator(vp, ViewPort.ImageSelection.Left).generatePanLine(ImageSpacePanLineGenerator.Pattern.LeftRightZigZag, out line);
            IEnvelope image = ((IOrientedRasterSpace)vp.LeftOrientedImage.OrientedRasterSpace).ImageFootprint.Envelope;
            int w = (int)(vp.Width / vp.Zoom), h = (int)(vp.Height / vp.Zoom);
            List<double> expected = new List<double>();
            bool right = true;
            // Rows start h / 2 past YMin and step by h while below YMax + h / 2, alternating
            // direction, each end w / 2 in from the sides; an image 0 to 1000 tall with h 300
            // gives rows 150, 450, 750 and 1050.
            for (double row = image.YMin + h / 2.0; row < image.YMax + h / 2.0; row += h, right = !right)
                expected.AddRange(right ? new[] { image.XMin + w / 2.0, row, image.XMax - w / 2.0, row }
                    : new[] { image.XMax - w / 2.0, row, image.XMin + w / 2.0, row });
            IPoint2DCollection points = line;
            // Each pair of doubles in expected is one point of the line.
            Assert.Equal(expected.Count / 2, points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                double px, py;
                points.QueryXY(i, out px, out py);
                Assert.Equal(expected[2 * i], px, 6);
                Assert.Equal(expected[2 * i + 1], py, 6);
            }

            // The walk: 16 display pixels a step at zoom 2 are 8 image pixels.
            AutoPanImageSpace pan = new AutoPanImageSpace(m_viewPlex);
            pan.viewport = vp;
            pan.setPointCollection(ref points);
            pan.increment = 16;
            // Enabling puts the cursor on the line's first point, checked below.
            pan.enabled = true;
            double x, y, z, x0, y0;
            vp.GetActivePoint().GetPoint(out x0, out y0, out z);
            Assert.Equal(expected[0], x0, 6);
            // pause_resume starts the walk; the wait lets at least three steps of 8 pass before
            // the pause.
            pan.pause_resume();
            WaitFor(() => { vp.GetActivePoint().GetPoint(out x, out y, out z); return x >= x0 + 24; });
            pan.pause_resume();
            vp.GetActivePoint().GetPoint(out x, out y, out z);
            // Paused, the cursor sits a whole number of steps along the first row, its y
            // unchanged.
            Assert.Equal(0, (x - x0) % 8, 6);
            Assert.Equal(y0, y);
            // backward reverses and the walk resumes until it is back at or before the start,
            // where it must stop exactly on it.
            pan.backward();
            pan.pause_resume();
            WaitFor(() => { vp.GetActivePoint().GetPoint(out x, out y, out z); return x <= x0; });
            vp.GetActivePoint().GetPoint(out x, out y, out z);
            Assert.Equal(x0, x, 6);
            // Turning the walk off gives the stereo layout back.
            pan.enabled = false;
            Assert.Equal(ViewPort.PortLayout.Stereo, vp.ViewMode);
        }
    }
}
