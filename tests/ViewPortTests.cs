/*
 * Checks the ViewPort on its own: zoom steps against their limits, ground-to-image mapping through
 * a paired project, layout, measure and cursor mode events, and adding, showing, hiding and
 * removing layers. MakePair writes two images and a project into a per-instance temp folder, and
 * the image facts render that pair. xUnit makes a new instance for each fact and disposes it, so
 * Dispose removes that fact's folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using Xunit;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The ViewPort's own rules: zoom and its limits, ground to image and back through its point
    /// managers, its layout and mode events, and showing and hiding its layers.
    /// </summary>
    public class ViewPortTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps each instance's files apart.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "viewport-tests-" + Guid.NewGuid().ToString("N"));

        private class Layer : IDvoLayer
        {
            public string Name { get; set; }
            public bool Enabled { get; set; }
        }

        public void Dispose()
        {
            // A folder that was never created raises DirectoryNotFoundException, an IOException,
            // so facts without images still dispose quietly.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// A project with two 200 x 100 pixel images of one metre pixels, the right one 50 m east of
        /// the left one (left: x 1000 to 1200, y 2000 to 2100), paired; returns the pair's asset.
        /// </summary>
        private IAssetInfo MakePair()
        {
            Directory.CreateDirectory(m_dir);
            foreach (string name in new[] { "left.png", "right.png" })
            {
                // Blank PNGs: only their 200 x 100 size matters to the mapping.
                using (Bitmap b = new Bitmap(200, 100))
                    b.Save(Path.Combine(m_dir, name), ImageFormat.Png);
            }
            // {0} is the id, {1} the file, {2} the west x and {3} the east x; y always runs from
            // 2000 (bottom) to 2100 (top).
            string image = "<image id=\"{0}\" file=\"{1}\"><corner name=\"UL\" x=\"{2}\" y=\"2100\" /><corner name=\"UR\" x=\"{3}\" y=\"2100\" />"
                + "<corner name=\"LR\" x=\"{3}\" y=\"2000\" /><corner name=\"LL\" x=\"{2}\" y=\"2000\" /></image>";
            // A local system in metres. The right image spans x 1050 to 1250, so the two images
            // overlap from 1050 to 1200.
            string xml = "<project name=\"p\"><coordinateSystem type=\"local\" name=\"l\"><unit name=\"Meter\" metersPerUnit=\"1\" /></coordinateSystem><images>"
                + string.Format(image, 1, "left.png", 1000, 1200) + string.Format(image, 2, "right.png", 1050, 1250)
                + "</images><pairs><pair name=\"pair\" left=\"1\" right=\"2\" /></pairs></project>";
            string path = Path.Combine(m_dir, "project.xml");
            File.WriteAllText(path, xml);
            IProject project = new ProjectFactoryClass().OpenByName(path);
            IMoniker pair;
            uint fetched;
            // Fetches the first member of the category that this GUID names, and returns it as the
            // asset.
            project.get_MembersByCategory(new Guid("{65190C93-02F8-41f6-BC7C-2D29E996576D}")).RemoteNext(1, out pair, out fetched);
            return (IAssetInfo)pair;
        }

        /// <summary>
        /// Reads a point manager's X and Y and drops Z.
        /// </summary>
        private static void Point(PointMgr point, out double x, out double y)
        {
            double z;
            point.GetPoint(out x, out y, out z);
        }

        [Fact]
        public void ZoomStepsStayWithinTheLimitsAndToggleGoesBack()
        {
            ViewPort vp = new ViewPort(null);
            List<double> scales = new List<double>();
            vp.ViewScaleChanged += (sender, scale) => scales.Add(scale);
            vp.UseZoomLimits = true;
            vp.MinZoom = 0.25;
            vp.MaxZoom = 4;

            // Each step doubles the zoom: 1 to 2 to 4. The third step is capped at 4 and raises no
            // event.
            vp.ZoomIn(2);
            vp.ZoomIn(2);
            vp.ZoomIn(2);
            Assert.Equal(4, vp.Zoom);
            // 4 / 64 = 0.0625 is clamped up to the 0.25 minimum.
            vp.ZoomOut(64);
            Assert.Equal(0.25, vp.Zoom);
            Assert.Equal(new double[] { 2, 4, 0.25 }, scales.ToArray());

            // Toggling returns to the zoom before the last change, 4.
            vp.ToggleZoom();
            Assert.Equal(4, vp.Zoom);
            vp.Zoom = 10;
            Assert.Equal(4, vp.Zoom);
            // Lowering the maximum pulls the current zoom down to it.
            vp.MaxZoom = 3;
            Assert.Equal(3, vp.Zoom);

            vp.UseZoomLimits = false;
            vp.Zoom = 10;
            Assert.Equal(10, vp.Zoom);
            // A factor of 0 leaves the zoom unchanged.
            vp.ZoomOut(0);
            Assert.Equal(10, vp.Zoom);
        }

        [Fact]
        public void ImagePointsFollowTheGroundPointAndLeadItBack()
        {
            ViewPort vp = new ViewPort(null);
            IAssetInfo pair = MakePair();
            List<IImagePair> loaded = new List<IImagePair>();
            vp.ImagePairLoaded += (sender, ip) => loaded.Add(ip);

            Assert.True(vp.RenderAsset(pair));
            Assert.True(vp.IsImagePairLoaded);
            Assert.Same(pair, loaded[0]);
            Assert.True(vp.IsRenderingAsset(pair));
            double x, y;
            // The ground point starts at the centre of the overlap: x (1050 + 1200) / 2 = 1125, y
            // (2000 + 2100) / 2 = 2050.
            Point(vp.GetGroundPoint(), out x, out y);
            Assert.Equal(1125, x, 6);
            Assert.Equal(2050, y, 6);

            double l = 0, s = 0;
            // In the right image, sample = 1100 - 1050 = 50, and line = 2100 - 2075 = 25, counted
            // down from the top edge.
            Assert.True(vp.GroundToImage(ViewPort.ImageSelection.Right, 1100, 2075, 0, ref l, ref s));
            Assert.Equal(25, l, 6);
            Assert.Equal(50, s, 6);
            // x 1010 lies west of the right image's 1050 edge, so there is no image point.
            Assert.False(vp.GroundToImage(ViewPort.ImageSelection.Right, 1010, 2075, 0, ref l, ref s));

            // In the left image, 1100 - 1000 = 100 and 2100 - 2050 = 50.
            vp.SetGroundPoint(1100, 2050, 0);
            Point(vp.GetLeftPointMgr(), out x, out y);
            Assert.Equal(100, x, 6);
            Assert.Equal(50, y, 6);

            // Left (120, 30) is ground (1120, 2070), and ground 1120 is right sample 1120 - 1050 =
            // 70 on the same line, 30.
            vp.GetLeftPointMgr().SetPoint(120, 30, 0);
            Point(vp.GetGroundPoint(), out x, out y);
            Assert.Equal(1120, x, 4);
            Assert.Equal(2070, y, 4);
            Point(vp.GetRightPointMgr(), out x, out y);
            Assert.Equal(70, x, 4);
            Assert.Equal(30, y, 4);

            // PMM_LEFT makes the left manager the active point.
            vp.SetMeasureMode(PentaviewMeasureMode.PMM_LEFT);
            Assert.Same(vp.GetLeftPointMgr(), vp.GetActivePoint());
            vp.GetActivePoint().SetPoint(10, 10, 0);
            Point(vp.GetGroundPoint(), out x, out y);
            Assert.Equal(1010, x, 4);
            Assert.Equal(2090, y, 4);
            Point(vp.GetRightPointMgr(), out x, out y);
            // Ground x 1010 lies outside the right image, so the right point keeps 70.
            Assert.Equal(70, x, 4);
        }

        [Fact]
        public void LayoutAndModeChangesRaiseTheirEventsOnlyWhenTheyChange()
        {
            ViewPort vp = new ViewPort(null);
            List<string> events = new List<string>();
            vp.LayoutChanged += (sender, port) => events.Add("layout " + port.ViewMode);
            vp.MeasureModeChanged += (sender, port) => events.Add("measure " + port.GetMeasureMode());
            vp.UpdateGUI += port => events.Add("gui");

            // The repeated set raises nothing. Each real layout change raises LayoutChanged and
            // then UpdateGUI.
            vp.ViewMode = ViewPort.PortLayout.TriView;
            vp.ViewMode = ViewPort.PortLayout.TriView;
            // PortLayoutRightOnly reads back, and is reported, as MonoRight.
            vp.ViewMode = ViewPort.PortLayout.PortLayoutRightOnly;
            // The repeated measure mode raises no second event, and a measure change raises no
            // UpdateGUI.
            vp.SetMeasureMode(PentaviewMeasureMode.PMM_RIGHT);
            vp.SetMeasureMode(PentaviewMeasureMode.PMM_RIGHT);
            Assert.Equal(new[] { "layout TriView", "gui", "layout MonoRight", "gui", "measure PMM_RIGHT" }, events.ToArray());
            Assert.Equal(ViewPort.PortLayout.MonoRight, vp.ViewMode);
            Assert.True(vp.RightMonoBounds.Width > 0);
            Assert.True(vp.LeftMonoBounds.IsEmpty);
            Assert.Same(vp.GetRightPointMgr(), vp.GetActivePoint());

            events.Clear();
            // FixedCursor reports its setting string as SetMovingImageMode.
            vp.CursorMode = ViewPort.CollectionMode.FixedCursor;
            Assert.Equal("SetMovingImageMode", vp.CusorModeString);
            // The recenter setting selects FixedImage and turns AutoRecenter on.
            vp.SetCursorModeFromSetting("SetRecenterCursorMode");
            Assert.Equal(ViewPort.CollectionMode.FixedImage, vp.CursorMode);
            Assert.True(vp.AutoRecenter);
            Assert.Equal("SetRecenterCursorMode", vp.CusorModeString);
            // An unknown setting leaves the cursor mode as it was.
            vp.SetCursorModeFromSetting("unknown");
            Assert.Equal("SetRecenterCursorMode", vp.CusorModeString);
            Assert.Equal(3, events.Count);
        }

        [Fact]
        public void LayersAreShownHiddenAndRemovedWithTheirAsset()
        {
            ViewPort vp = new ViewPort(null);
            IAssetInfo pair = MakePair();
            List<string> events = new List<string>();
            vp.LayerAdded += (sender, layer, ai) => events.Add("added " + layer.Name);
            vp.LayerRemoved += (sender, layer, ai) => events.Add("removed " + layer.Name);
            vp.LayerShown += (sender, layer, ai) => events.Add("shown " + layer.Name + (ai == pair ? " of pair" : ""));
            vp.LayerHidden += (sender, layer, ai) => events.Add("hidden " + layer.Name + (ai == pair ? " of pair" : ""));
            vp.RenderAsset(pair);
            Layer contours = new Layer { Name = "contours", Enabled = true };
            // Adding the same layer twice keeps one entry, so the count is 3: Left Image, Right
            // Image and contours.
            vp.AddLayer(contours, pair);
            vp.AddLayer(contours, pair);

            IDvoEnumLayers layers = vp.EnumerateLayers();
            Assert.Equal(3, layers.Count);
            // After Reset and two Next calls, the current layer is contours, the third in the
            // order the layers were added.
            layers.Reset();
            layers.Next();
            layers.Next();
            Assert.Same(contours, layers.CurrentLayer);

            // Hiding an image that is already hidden raises no second event.
            vp.RightImageVisible = false;
            vp.RightImageVisible = false;
            Assert.False(vp.RightImageVisible);
            Assert.True(vp.LeftImageVisible);
            vp.SetLayerVisible(contours, false);
            Assert.False(vp.IsLayerVisible(contours));
            vp.SetLayerVisible(contours, true);

            // Removing the asset unloads both images and removes all three layers, each with its
            // own event.
            vp.RemoveAsset(pair);
            Assert.False(vp.IsLeftImageLoaded || vp.IsRightImageLoaded);
            Assert.False(vp.IsRenderingAsset(pair));
            Assert.Equal(0, vp.EnumerateLayers().Count);
            Assert.Equal(new[] { "added Left Image", "added Right Image", "added contours", "hidden Right Image of pair",
                "hidden contours of pair", "shown contours of pair", "removed Left Image", "removed Right Image", "removed contours" }, events.ToArray());
        }
    }
}
