using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.TECmds;
using SelviZa.Forms.Controls;
using SelviZa.TEDialogs;
using NetTopologySuite.Features;
using NetTopologySuite.IO.Esri;
using Xunit;
using static ViewPlex.Tests.TestHelpers;
using VPlex = SelviZa.ViewPlexLib.ViewPlex;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The terrain editor's operators, files, post editing, pyramid display and saving, each
    /// reached from the start on a copy of the sample project.
    /// </summary>
    public class TerrainEditJobsTests : IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "te-jobs-" + Guid.NewGuid().ToString("N"));
        private VPlex m_viewPlex;

        public void Dispose()
        {
            if (m_viewPlex != null)
                m_viewPlex.Close();
            try { Directory.Delete(m_folder, true); } catch (IOException) { }
        }

        /// <summary>Starts the program on a copy of the sample project, with the DTM named.</summary>
        private void Start(string dtm)
        {
            m_viewPlex = ViewPlexApp.Program.Start(new[] { CopyOfSample(m_folder), dtm });
        }

        private static void Raise(Control control, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private TEDisplayCtrl Display { get { return Find<TEDisplayCtrl>(m_viewPlex); } }

        private TEEditCtrl Edit { get { return Find<TEEditCtrl>(m_viewPlex); } }

        private ITerrainModel Model { get { return Display.ActiveModel; } }

        private IStandInToolEvents Mouse { get { return (IStandInToolEvents)m_viewPlex.CommandManager; } }

        /// <summary>Drags a rectangle with the area select tool, as its button and the mouse do.</summary>
        private void SelectArea(double x0, double y0, double x1, double y1)
        {
            Find<RadioButton>(Edit, "m_SelectByAreaBtn").Checked = true;
            Mouse.MouseDown(MouseButtons.Left, Keys.None, x0, y0, 250);
            for (int i = 1; i <= 5; i++)
                Mouse.MouseMove(x0 + (x1 - x0) * i / 5, y0 + (y1 - y0) * i / 5, 250);
            Mouse.MouseUp(MouseButtons.Left, Keys.None, x1, y1, 250);
        }

        /// <summary>Chooses the operator in the edit panel, types its value and applies it.</summary>
        private void Apply(string caption, string box, string value)
        {
            ComboBox ops = Find<ComboBox>(Edit, "m_EditOpComboBox");
            Control page = ops;
            while (!(page is TabPage))
                page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            ops.SelectedItem = ops.Items.Cast<ILGGMCommand>().Single(c => c.Caption == caption);
            if (box != null)
            {
                TextBox text = Find<TextBox>(Find<Panel>(Edit, "m_EditOpGroupBoxParamPanel"), box);
                text.Text = value;
                Raise(text, "OnLostFocus");
            }
            Find<Button>(Edit, "m_ApplyButton").PerformClick();
        }

        private static double Z(ITerrainModel model, double x, double y)
        {
            double px, py, z;
            bool edge;
            model.QueryNearestPointXYZ(x, y, 0, out px, out py, out z, out edge);
            return z;
        }

        /// <summary>
        /// In the edit panel's operators, a constant height turns the one point of a selected area
        /// into a spike, spike removal takes it away again within that area, and densify fills
        /// the area with points at the spacing typed.
        /// </summary>
        [Fact]
        public void TheOperatorsWorkOnTheSelectedArea()
        {
            Start("dtm.ltf");
            int before = ((ITerrainProps)Model).PointCount;
            SelectArea(500340, 5300420, 500385, 5300465);
            Assert.Equal(1, ((ITerrainSelection)Model).SelectedPointCount);

            Apply("Set Constant Z", "m_CustomTextBox", "300");
            Assert.Equal(300, Z(Model, 500362.72, 5300442.9), 6);

            Apply("Spike Removal", "m_ToleranceTextBox", "10");
            Assert.Equal(before - 1, ((ITerrainProps)Model).PointCount);
            Assert.NotEqual(300, Z(Model, 500362.72, 5300442.9), 6);

            Apply("Densify Points", "m_ValueTextBox", "10");
            Assert.Equal(before - 1 + 25, ((ITerrainProps)Model).PointCount);
        }

        /// <summary>
        /// On a TIN the import button reads breaklines and the export button writes them, as
        /// after their file dialogs; contours go to a shapefile of level lines. On a grid the
        /// import button reads a geomorphic path, which reshapes the posts near it.
        /// </summary>
        [Fact]
        public void BreaklinesContoursAndGeomorphicPathsGoThroughShapefiles()
        {
            Start("dtm.ltf");
            string lines = Path.Combine(m_folder, "lines.shp"), contours = Path.Combine(m_folder, "contours.shp");
            IImportExportCmd export = (IImportExportCmd)Find<DropDownButton>(Edit, "m_BreaklineExportBtn").Tag;
            export.Path = lines;
            m_viewPlex.CommandManager.DoCommand("Terrain Editor", ((ILGGMCommand)export).Name);
            Assert.Equal(2, Shapefile.ReadAllFeatures(lines).Length);

            IBreaklineImpExpCmd import = (IBreaklineImpExpCmd)Find<DropDownButton>(Edit, "m_BreaklineImportBtn").Tag;
            import.Path = lines;
            import.Importing = true;
            m_viewPlex.CommandManager.DoCommand("Terrain Editor", ((ILGGMCommand)import).Name);
            import.Importing = false;
            m_viewPlex.CommandManager.DoCommand("Terrain Editor", ((ILGGMCommand)export).Name);
            Assert.Equal(4, Shapefile.ReadAllFeatures(lines).Length);

            ((IImportExportCmd)Edit.ExportContour).Path = contours;
            m_viewPlex.CommandManager.DoCommand("Terrain Editor", Edit.ExportContour.Name);
            Feature[] levels = Shapefile.ReadAllFeatures(contours);
            Assert.NotEmpty(levels);
            foreach (Feature level in levels)
                Assert.Single(level.Geometry.Coordinates.Select(c => c.Z).Distinct());
            m_viewPlex.Close();
            m_viewPlex = null;

            Start("dtm.tif");
            double before = Z(Model, 500350, 5300260);
            IGeomorphicImpCmd path = (IGeomorphicImpCmd)Find<DropDownButton>(Edit, "m_BreaklineImportBtn").Tag;
            path.Path = lines;
            m_viewPlex.CommandManager.DoCommand("Terrain Editor", ((ILGGMCommand)path).Name);
            Assert.NotEqual(before, Z(Model, 500350, 5300260), 3);
        }

        /// <summary>
        /// Directional post editing on a grid: switched on, the cursor snaps to the nearest post;
        /// each of the eight buttons moves it one cell; snapping the post to the cursor gives each
        /// post left the cursor's height, snapping the cursor to the post keeps the post's own.
        /// </summary>
        [Fact]
        public void PostEditingWalksThePostsOfAGrid()
        {
            Start("dtm.tif");
            TEPostEditCtrl panel = Find<TEPostEditCtrl>(m_viewPlex);
            PointMgr cursor = m_viewPlex.GetActivePoint();
            cursor.SetPoint(500512, 5300168, 250);
            Raise(Find<CheckBox>(panel, "buttonPostEditorCmd"), "OnClick");
            // The cursor stays on the post; only its height moves.
            cursor.SetPoint(500600, 5300300, 260);
            double x, y, z;
            cursor.GetPoint(out x, out y, out z);
            Assert.Equal(new[] { 500510.0, 5300170.0, 260.0 }, new[] { x, y, z });

            string[] buttons = { "buttonRight", "buttonUp", "buttonLeft", "buttonDown", "buttonRightUp", "buttonLeftDown", "buttonLeftUp", "buttonRightDown" };
            int[] dx = { 1, 0, -1, 0, 1, -1, -1, 1 }, dy = { 0, 1, 0, -1, 1, -1, 1, -1 };
            for (int i = 0; i < buttons.Length; i++)
            {
                Find<Button>(panel, buttons[i]).PerformClick();
                double nx, ny;
                cursor.GetPoint(out nx, out ny, out z);
                Assert.Equal(x + 30 * dx[i], nx, 6);
                Assert.Equal(y + 30 * dy[i], ny, 6);
                x = nx;
                y = ny;
            }
            Assert.Equal(260, Z(Model, 500540, 5300200), 3);

            double post = Z(Model, 500510, 5300140);
            Find<RadioButton>(panel, "radioButtonCursorToPost").PerformClick();
            Find<Button>(panel, "buttonDown").PerformClick();
            Find<Button>(panel, "buttonDown").PerformClick();
            cursor.GetPoint(out x, out y, out z);
            Assert.Equal(Z(Model, 500510, 5300110), z, 3);
            Assert.Equal(post, Z(Model, 500510, 5300140), 3);

            // Turning the tool off saves the height last given to the post, as an edit of its own.
            cursor.SetPoint(x, y, z + 5);
            Raise(Find<CheckBox>(panel, "buttonPostEditorCmd"), "OnClick");
            Assert.Equal(z + 5, Z(Model, 500510, 5300110), 3);
            ((IEditUndo)Model).Undo();
            Assert.Equal(z, Z(Model, 500510, 5300110), 3);
        }

        /// <summary>
        /// The View menu's pyramid toggle gives the DTM its point budget from the preferences, and
        /// the pyramid panel of the status bar tells whether the display shows it reduced; the
        /// DTM type panel tells a grid.
        /// </summary>
        [Fact]
        public void ThePyramidToggleAndTheStatusPanelsFollowTheDtm()
        {
            IAdministerPreferences prefs = ((IPreferenceManager)new ERasterStatusClass()).get_Administrator(true, false, "");
            prefs.set_Number("TerrainEditor", "pyramid_threshold", 100);
            try
            {
                Start("dtm.tif");
                StatusBar bar = Find<StatusBar>(m_viewPlex);
                Assert.Equal("Gridded DTM", bar.Panels.OfType<DtmTypeStatus>().Single().ToolTipText);
                PyramidStatus pyramid = bar.Panels.OfType<PyramidStatus>().Single();
                MenuItem toggle = m_viewPlex.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => m.MenuItems.Cast<MenuItem>())
                    .Single(m => m.Text == "Enable Terrain Pyramid Layers");
                Assert.True(toggle.Checked);
                toggle.PerformClick();
                Assert.False(toggle.Checked);
                Assert.Equal("Full resolution", pyramid.ToolTipText);
                toggle.PerformClick();
                Assert.Equal(100, ((IBudgetedTerrainModel)Model).PointBudget);
                Assert.Equal("Reduced resolution (pyramid display)", pyramid.ToolTipText);
            }
            finally
            {
                prefs.set_Number("TerrainEditor", "pyramid_threshold", 10000);
            }
        }

        /// <summary>
        /// Runs the action, answering each dialog it opens by the button of the next text.
        /// </summary>
        private void Answer(string[] buttons, Action run)
        {
            int next = 0;
            EventHandler answer = delegate
            {
                Button button = next == buttons.Length ? null : Application.OpenForms.Cast<Form>()
                    .Where(f => f != m_viewPlex && f.Visible).Select(f => Find<Button>(f, null, buttons[next])).FirstOrDefault(b => b != null);
                if (button != null)
                {
                    next++;
                    button.PerformClick();
                }
            };
            Application.Idle += answer;
            try { run(); }
            finally { Application.Idle -= answer; }
            Assert.Equal(buttons.Length, next);
        }

        /// <summary>
        /// Past the undo limit set in the edit settings, the editor asks to save, and saves;
        /// closing a DTM with unsaved edits asks first, and discarding leaves the file as saved.
        /// </summary>
        [Fact]
        public void EditsAreSavedAtTheUndoLimitAndUnsavedOnesAreAskedForOnClose()
        {
            Start("dtm.ltf");
            string file = Path.Combine(m_folder, "dtm.ltf");
            Find<Button>(Edit, "m_EditSettingsBtn").PerformClick();
            TEEditSettingsDlg settings = Application.OpenForms.OfType<TEEditSettingsDlg>().Single();
            Find<TextBox>(Find<GroupBox>(settings, "m_GeneralGroupBox")).Text = "50";
            Find<Button>(settings, "m_ButtonOK").PerformClick();

            Find<Button>(Edit, "m_btnSelectAll").PerformClick();
            string saved = File.ReadAllText(file);
            // Save now: yes; a backup copy first: no.
            Answer(new[] { "Yes", "No" }, () => Apply("Bias Z", "m_ValueTextBox", "1"));
            Assert.NotEqual(saved, File.ReadAllText(file));
            Assert.False(((IEdit)Model).IsDirty);

            saved = File.ReadAllText(file);
            Answer(new[] { "No" }, () => Apply("Bias Z", "m_ValueTextBox", "2"));
            Assert.True(((IEdit)Model).IsDirty);
            Answer(new[] { "Discard" }, () => Find<Button>(Display, "CloseButton").PerformClick());
            Assert.Null(Display.ActiveModel);
            Assert.Equal(saved, File.ReadAllText(file));
        }

        /// <summary>
        /// A value that is no number disables Apply and marks the box; an empty one is refused
        /// when applied, and the DTM is left as it was.
        /// </summary>
        [Fact]
        public void AnOperatorValueMustBeANumber()
        {
            Start("dtm.ltf");
            Find<Button>(Edit, "m_btnSelectAll").PerformClick();
            Apply("Bias Z", null, null);
            TextBox box = Find<TextBox>(Edit, "m_ValueTextBox");
            box.Text = "1x";
            Assert.False(Find<Button>(Edit, "m_ApplyButton").Enabled);
            Assert.Equal("The value must be a number.", ((ErrorProvider)typeof(TEEditCtrl).GetField("m_ErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Edit)).GetError(box));
            Raise(box, "OnLostFocus");
            Assert.Equal("0", box.Text);
            Assert.True(Find<Button>(Edit, "m_ApplyButton").Enabled);

            box.Text = "";
            Answer(new[] { "OK" }, () => Find<Button>(Edit, "m_ApplyButton").PerformClick());
            Assert.False(((IEdit)Model).IsDirty);
        }

        /// <summary>
        /// A constant height from the selected points is taken for each selected area on its
        /// own, and the whole selection stays selected.
        /// </summary>
        [Fact]
        public void AConstantHeightIsTakenForEachSelectedArea()
        {
            Start("dtm.ltf");
            Display.SelectionSettings.SelectionType = 1;
            SelectArea(500000, 5300130, 500140, 5300220);
            SelectArea(500830, 5300440, 501040, 5300530);
            int selected = ((ITerrainSelection)Model).SelectedPointCount;
            double west = (250.90 + 252.45 + 253.42 + 250.01 + 251.10 + 252.42) / 6;
            Find<RadioButton>(Edit, "m_SelectionRadioButton").Checked = true;
            Find<RadioButton>(Edit, "m_AveRadioButton").Checked = true;
            Apply("Set Constant Z", null, null);
            Assert.Equal(west, Z(Model, 500005.77, 5300141.62), 6);
            Assert.NotEqual(west, Z(Model, 500968.10, 5300520.03), 3);
            Assert.Equal(selected, ((ITerrainSelection)Model).SelectedPointCount);
        }
    }
}
