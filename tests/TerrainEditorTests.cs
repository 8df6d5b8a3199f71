/*
 * Drives the terrain editor end to end, through the same paths the window and the viewport use.
 * Most tests start the program on a fresh copy of the sample project with a named DTM, find the
 * display and edit panels by walking the window's control tree, and press their buttons by raising
 * Click through reflection. Mouse input reaches the current tool by casting the command manager to
 * IStandInToolEvents and calling MouseDown, MouseMove and MouseUp with ground coordinates. Results
 * are read back from the active model's selection, property, nearest-point and breakline
 * interfaces and from the viewport's layers. The helpers all share m_viewPlex, so Start must run
 * before any of them, and Dispose closes the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.TECmds;
using SelviZa.TEDialogs;
using Xunit;
using static ViewPlex.Tests.TestHelpers;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The terrain editor's jobs as the start program joins it: a copy of the sample project opened
    /// with one of its DTMs, the panels found in the window, the tools driven through the command
    /// manager as the viewport's mouse drives them.
    /// </summary>
    public class TerrainEditorTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test copies the sample into its own
        /// folder under the shared test folder, and no test sees another's edits.
        /// </summary>
        private readonly string m_folder = Path.Combine(TestEnvironment.Folder, "te-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until Start runs; the last test never sets it, and Dispose skips Close for
        /// it.
        /// </summary>
        private SelviZa.ViewPlexLib.ViewPlex m_viewPlex;

        public void Dispose()
        {
            if (m_viewPlex != null)
                m_viewPlex.Close();
        }

        /// <summary>Starts the program on a copy of the sample project and the DTM named.</summary>
        private SelviZa.ViewPlexLib.ViewPlex Start(string dtm)
        {
            // The program receives the project file of the copy and the DTM's file name as its two
            // arguments.
            m_viewPlex = ViewPlexApp.Program.Start(new[] { CopyOfSample(m_folder), dtm });
            return m_viewPlex;
        }

        private T Panel<T>() where T : Control
        {
            // Single throws when the window holds no control of the type or more than one, so a
            // test fails at once if a panel is missing or doubled.
            return All<T>(m_viewPlex).Single();
        }

        private static System.Collections.Generic.IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Walks depth first: each control is yielded before its descendants, so nested panels
            // are found however deep the layout puts them.
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in All<T>(c))
                    yield return inner;
            }
        }

        /// <summary>A click as the user's: a check box or radio button changes, and Click is raised.</summary>
        private static void Click(Control control)
        {
            // OnClick is looked up on Control but the call is virtual, so a CheckBox's or
            // RadioButton's own override runs and changes Checked, which PerformClick alone would
            // not show for every control type.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The name is the panel's private field, not the control's Name, so these helpers follow
        /// field renames and not designer names.
        /// </summary>
        private void ClickIn(TEDisplayCtrl display, string name) { Click(Field<Control>(display, name)); }

        private void ClickIn(TEEditCtrl edit, string name) { Click(Field<Control>(edit, name)); }

        /// <summary>A left click in the viewport at a ground point, as it reaches the current tool.</summary>
        private void ClickAt(double x, double y, MouseButtons button = MouseButtons.Left)
        {
            // The fifth argument is the same 250 for every event in a click; the geomorphic test
            // shows a tool taking such a value as the height it works to.
            IStandInToolEvents mouse = (IStandInToolEvents)m_viewPlex.CommandManager;
            // Down then up at the same point, with no move between, is what the tools get from a
            // click without a drag.
            mouse.MouseDown(button, Keys.None, x, y, 250);
            mouse.MouseUp(button, Keys.None, x, y, 250);
        }

        private void MoveTo(double x, double y)
        {
            ((IStandInToolEvents)m_viewPlex.CommandManager).MouseMove(x, y, 250);
        }

        private ITerrainModel Model
        {
            get { return Panel<TEDisplayCtrl>().ActiveModel; }
        }

        private void Nearest(double x, double y, out double nx, out double ny, out double nz)
        {
            bool edge;
            // The third argument is 0 and the edge flag is discarded; only the nearest point's
            // coordinates are returned.
            Model.QueryNearestPointXYZ(x, y, 0, out nx, out ny, out nz, out edge);
        }

        /// <summary>
        /// Gives the height of the model's nearest point, so callers pass coordinates on or next to
        /// a known point to read the surface there.
        /// </summary>
        private double HeightAt(double x, double y)
        {
            double nx, ny, z;
            Nearest(x, y, out nx, out ny, out z);
            return z;
        }

        /// <summary>The vertices of the breaklines of the model, all or the selected ones.</summary>
        private System.Collections.Generic.List<double[]> Breaklines(bool selected)
        {
            // The model calls ProcessBreakline once per breakline, all of them or only the
            // selected ones, and Lines collects them in that order.
            Lines lines = new Lines();
            if (selected)
                ((ITerrainProcessing)Model).ProcessSelectedBreaklines(lines);
            else
                ((ITerrainProcessing)Model).ProcessAllBreaklines(lines);
            return lines.All;
        }

        private class Lines : ITerrainBreaklineProcessor
        {
            public readonly System.Collections.Generic.List<double[]> All = new System.Collections.Generic.List<double[]>();

            public void ProcessBreakline(ITerrainModel model, TerrainBreakline breakline)
            {
                // Each vertex takes three slots, x, y, z, so a line of 6 vertices gives 18 values
                // and vertex i's x sits at index 3 * i; index 12 is the fifth vertex's x.
                double[] xyz = new double[breakline.Count * 3];
                for (int i = 0; i < breakline.Count; i++)
                    breakline.QueryXYZ(i, out xyz[3 * i], out xyz[3 * i + 1], out xyz[3 * i + 2]);
                All.Add(xyz);
            }
        }

        private System.Collections.Generic.List<IDvoLayer> Layers()
        {
            System.Collections.Generic.List<IDvoLayer> layers = new System.Collections.Generic.List<IDvoLayer>();
            // The enumerator is reset first and walked until CurrentLayer is null, so the list
            // holds the active viewport's layers at the moment of the call.
            IDvoEnumLayers e = m_viewPlex.GetActiveViewPort().EnumerateLayers();
            for (e.Reset(); e.CurrentLayer != null; e.Next())
                layers.Add(e.CurrentLayer);
            return layers;
        }

        private static string[] Names(ComboBox list)
        {
            // Every item is cast to DTMPath; an item of another type makes the cast throw.
            return list.Items.Cast<DTMPath>().Select(d => d.ShortName).ToArray();
        }

        [Fact]
        public void OpeningAProjectListsItsDtmsAndLoadsTheNamedOneWithItsBestPair()
        {
            Start("dtm.ltf");
            TEDisplayCtrl display = Panel<TEDisplayCtrl>();
            // The DTM list shows both DTMs of the project, while the reference list offers the
            // point file and the grid, not the DTM being edited.
            Assert.Equal(new[] { "dtm.ltf", "dtm.tif" }, Names(Field<ComboBox>(display, "FileNameComboBox")));
            Assert.Equal(new[] { "dtm.xyz", "dtm.tif" }, Names(Field<ComboBox>(display, "refChoiceList")));
            Assert.True(m_viewPlex.GetActiveViewPort().IsImagePairLoaded);
            Assert.StartsWith("dtm.ltf - ", m_viewPlex.Text);
            Assert.False(Field<Button>(display, "LoadButton").Enabled);
            Assert.True(Field<Button>(display, "refButton").Enabled);
            TEEditCtrl edit = Panel<TEEditCtrl>();
            // The edit panel's point tool must work on the same model and dataset the display
            // loaded, or its edits would not reach what is shown.
            Assert.Same(display.ActiveModel, ((TECmdBase)edit.EditPoint).Model);
            Assert.Same(display.ActiveDataset, ((PointTool)edit.EditPoint).Dataset);
        }

        [Fact]
        public void AReferenceDtmLoadsShowsItsLayersAndCloses()
        {
            Start("dtm.ltf");
            TEDisplayCtrl display = Panel<TEDisplayCtrl>();
            // Loading a reference adds it after the DTM in the window title, separated by a colon.
            ClickIn(display, "refButton");
            Assert.NotNull(display.ReferenceModel);
            Assert.StartsWith("dtm.ltf : dtm.xyz - ", m_viewPlex.Text);
            // The preferences show the reference points and not its mesh: the points come with the
            // reference, a click hides them, and the first click on the mesh shows it.
            Assert.Contains(Layers(), l => l is ITerrainPointsLayer && ((ITerrainLayer)l).IsRef && l.Enabled);
            // Checking the layers again after each click tells the toggles apart: the points layer
            // of the reference goes off, then its mesh layer comes on.
            ClickIn(display, "refPointCheckBox");
            Assert.DoesNotContain(Layers(), l => l is ITerrainPointsLayer && ((ITerrainLayer)l).IsRef && l.Enabled);
            ClickIn(display, "refMeshCheckBox");
            Assert.Contains(Layers(), l => l is ITerrainTrianglesLayer && ((ITerrainLayer)l).IsRef && l.Enabled);
            Assert.True(Field<CheckBox>(display, "refMeshCheckBox").Checked);
            ClickIn(display, "refCloseButton");
            Assert.Null(display.ReferenceModel);
            Assert.DoesNotContain(Layers(), l => l is ITerrainLayer && ((ITerrainLayer)l).IsRef);
            Assert.StartsWith("dtm.ltf - ", m_viewPlex.Text);
        }

        [Fact]
        public void TheLayerTogglesShowAndHideAndTheRenderingSettingsReachTheLayers()
        {
            Start("dtm.ltf");
            TEDisplayCtrl display = Panel<TEDisplayCtrl>();
            // The first click turns the mesh on and the second off, so the test starts from a
            // hidden mesh.
            ClickIn(display, "MeshToggleBtn");
            Assert.Contains(Layers(), l => l is ITerrainTrianglesLayer && l.Enabled);
            ClickIn(display, "MeshToggleBtn");
            Assert.DoesNotContain(Layers(), l => l is ITerrainTrianglesLayer && l.Enabled);
            ClickIn(display, "ImageToggleBtn");
            Assert.False(((SelviZa.ViewPlexLib.ViewPort)m_viewPlex.GetActiveViewPort()).LeftImageVisible);

            // A Windows Forms timer ticks only while a message loop runs, so the dialog opened by
            // the click below is filled in and closed from its tick before that click returns.
            Timer dialog = new Timer();
            dialog.Interval = 200;
            dialog.Tick += delegate
            {
                Form open = Application.OpenForms.OfType<TERenderingSettingsDlg>().FirstOrDefault();
                if (open == null)
                    return;
                // Stopped before the dialog is touched, so a later tick cannot find the form again
                // while it closes.
                dialog.Stop();
                Field<NumericUpDown>(open, "m_PointSizeSpinBox").Value = 5;
                Field<Button>(open, "m_ButtonOK").PerformClick();
            };
            dialog.Start();
            ClickIn(display, "SettingsToggleBtn");
            dialog.Dispose();
            // Only the DTM's own points layer is taken, the one that is not a reference; the size
            // 5 set in the dialog must have reached it.
            Assert.Equal(5, Layers().OfType<ITerrainPointsLayer>().Single(l => !l.IsRef).SymbolSize);
        }

        [Fact]
        public void PointsAreSelectedByPickAreaAllNoneAndInvert()
        {
            Start("dtm.ltf");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            ITerrainSelection selection = (ITerrainSelection)Model;
            // The count before any selection lets invert, none and all be checked against exact
            // numbers.
            int all = ((ITerrainProps)Model).PointCount;
            ClickIn(edit, "m_SelectElementBtn");
            // A pick with the select tool selects the one point nearest the click.
            ClickAt(500073, 5300140);
            Assert.Equal(1, selection.SelectedPointCount);
            // Inverting a selection of one leaves every other point selected: all - 1.
            ClickIn(edit, "m_btnSelectInvert");
            Assert.Equal(all - 1, selection.SelectedPointCount);
            ClickIn(edit, "m_btnSelectNone");
            Assert.Equal(0, selection.SelectedPointCount);
            ClickIn(edit, "m_btnSelectAll");
            Assert.Equal(all, selection.SelectedPointCount);

            // A drag makes a rectangle, clicks and a right click a polygon; each a new selection.
            ClickIn(edit, "m_SelectByAreaBtn");
            // The drag sets a rectangle from the press at (500000, 5300130) to the release at
            // (500250, 5300155); the moves between are what the tool sees while dragging.
            IStandInToolEvents mouse = (IStandInToolEvents)m_viewPlex.CommandManager;
            mouse.MouseDown(MouseButtons.Left, Keys.None, 500000, 5300130, 250);
            for (int i = 1; i <= 5; i++)
                MoveTo(500000 + 50 * i, 5300130 + 5 * i);
            mouse.MouseUp(MouseButtons.Left, Keys.None, 500250, 5300155, 250);
            // The rectangle replaces the full selection left by Select All, so only the 5 points
            // inside it stay selected.
            Assert.Equal(5, selection.SelectedPointCount);
            ClickAt(500000, 5300130);
            ClickAt(500100, 5300130);
            ClickAt(500100, 5300160);
            ClickAt(500000, 5300160);
            // The right click closes the four clicked corners into a polygon; its 2 points replace
            // the 5, they are not added to them.
            ClickAt(500000, 5300160, MouseButtons.Right);
            Assert.Equal(2, selection.SelectedPointCount);
        }

        [Fact]
        public void TheSelectionSettingsDialogChoosesBreaklinesForThePick()
        {
            Start("dtm.ltf");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            ClickIn(edit, "m_SelectionSettingsBtn");
            // The dialog is still visible after the click returns, so it is shown modeless and the
            // test can set its controls directly.
            TESelectionSettingsDlg dialog = TESelectionSettingsDlg.Instance();
            Assert.True(dialog.Visible);
            Click(Field<RadioButton>(dialog, "m_BreaklinesRadioButton"));
            Field<Button>(dialog, "m_ButtonOK").PerformClick();
            ClickIn(edit, "m_SelectElementBtn");
            // With breaklines chosen, the same pick selects a breakline and no point.
            ClickAt(500225, 5300230);
            Assert.Equal(0, ((ITerrainSelection)Model).SelectedPointCount);
            // Exactly one breakline is selected, and its first x is 500100.
            Assert.Equal(500100, Breaklines(true).Single()[0], 3);
        }

        [Fact]
        public void APointIsAddedAndMovedAndTheMoveUndoneAndRedone()
        {
            Start("dtm.ltf");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            int count = ((ITerrainProps)Model).PointCount;
            ClickIn(edit, "m_EditPtBtn");
            // A click with the point tool away from the existing points adds one.
            ClickAt(500500, 5300200);
            Assert.Equal(count + 1, ((ITerrainProps)Model).PointCount);

            IStandInToolEvents mouse = (IStandInToolEvents)m_viewPlex.CommandManager;
            // The press is on an existing point; the drag ends at (500430, 5300340), and the
            // nearest-point query there then returns the moved point.
            mouse.MouseDown(MouseButtons.Left, Keys.None, 500420.48, 5300333.22, 250);
            MoveTo(500425, 5300336);
            mouse.MouseUp(MouseButtons.Left, Keys.None, 500430, 5300340, 250);
            double x, y, z;
            Nearest(500430, 5300340, out x, out y, out z);
            Assert.Equal(new[] { 500430.0, 5300340.0 }, new[] { x, y });
            // Undo puts the point back at its first coordinates, and Redo moves it again, each
            // checked through the same nearest-point query.
            ClickIn(edit, "m_UndoBtn");
            Nearest(500430, 5300340, out x, out y, out z);
            Assert.Equal(new[] { 500420.48, 5300333.22 }, new[] { x, y });
            ClickIn(edit, "m_RedoBtn");
            Nearest(500430, 5300340, out x, out y, out z);
            Assert.Equal(new[] { 500430.0, 5300340.0 }, new[] { x, y });
        }

        [Fact]
        public void ABreaklineIsDigitizedInStreamAfterTheEditSettingsAndReshaped()
        {
            Start("dtm.ltf");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            ClickIn(edit, "m_EditSettingsBtn");
            TEEditSettingsDlg dialog = TEEditSettingsDlg.Instance();
            Click(Field<CheckBox>(dialog, "m_StreamCheckBox"));
            // The undo limit typed as text reaches the model as EditedPointCountLimit, 500.
            Field<TextBox>(dialog, "m_UndoLimitTextBox").Text = "500";
            Field<NumericUpDown>(dialog, "m_PointFeatureCode").Value = 3;
            Field<Button>(dialog, "m_ButtonOK").PerformClick();
            Assert.Equal(500, ((ITerrainEdit3)Model).EditedPointCountLimit);
            // The panel shows the settings chosen.
            Assert.True(Field<CheckBox>(edit, "StreamModeCheckBox").Checked);
            Assert.Equal("3", Field<TextBox>(edit, "NewPtFeatureCodeBox").Text);

            // Stream mode adds a vertex each maximum distance (10) the cursor moves, and where it
            // turns by more than the angle (30 degrees); a move under the minimum distance (1) never does.
            ClickIn(edit, "m_EditLineBtn");
            // The click starts the line at its first vertex, x 500300.
            ClickAt(500300, 5300400);
            // Each move is 12 from the last, over the maximum of 10, so vertices are added at
            // 500312, 500324, 500336 and 500348.
            for (int i = 1; i <= 4; i++)
                MoveTo(500300 + 12 * i, 5300400);
            MoveTo(500348, 5300400.5);      // too near, though square to the line
            MoveTo(500344, 5300404);        // a turn of 135 degrees
            MoveTo(500342, 5300406);        // straight on
            ClickAt(500342, 5300406, MouseButtons.Right);
            // 18 values are six vertices: the four moves after the start, then the turn at
            // (500344, 5300404) as the sixth; the moves too near and straight on add none.
            Assert.Contains(Breaklines(false), l => l.Length == 18 && l[12] == 500348 && l[15] == 500344 && l[16] == 5300404);

            // A click on a line starts its reshape: a vertex is grabbed and moved, then it ends.
            ClickAt(500225, 5300230);
            IStandInToolEvents mouse = (IStandInToolEvents)m_viewPlex.CommandManager;
            // The press grabs a vertex of the line started at 500100 and the release drops it at
            // (500350, 5300240); the right click ends the reshape.
            mouse.MouseDown(MouseButtons.Left, Keys.None, 500350, 5300260, 250);
            MoveTo(500350, 5300250);
            mouse.MouseUp(MouseButtons.Left, Keys.None, 500350, 5300240, 250);
            ClickAt(500350, 5300240, MouseButtons.Right);
            double[] reshaped = Breaklines(false).Single(l => l[0] == 500100);
            // Values 3 and 4 are the second vertex's x and y, the one the drag moved.
            Assert.Equal(new[] { 500350.0, 5300240.0 }, new[] { reshaped[3], reshaped[4] });
        }

        [Fact]
        public void TheDeleteToolDeletesTheNearerPointOrBreakline()
        {
            Start("dtm.ltf");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            int count = ((ITerrainProps)Model).PointCount;
            ClickIn(edit, "m_DeleteBtn");
            // The click is nearer a point than a line, so a point goes.
            ClickAt(500421, 5300333);
            Assert.Equal(count - 1, ((ITerrainProps)Model).PointCount);
            // Here a breakline is nearer, so the line starting at x 500100 goes and one breakline
            // is left.
            ClickAt(500225, 5300230);
            Assert.DoesNotContain(Breaklines(false), l => l[0] == 500100);
            Assert.Single(Breaklines(false));
        }

        [Fact]
        public void TheGeomorphicToolLowersTheGridAlongItsPath()
        {
            Start("dtm.tif");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            ClickIn(edit, "m_EditGeomorphicBtn");
            // The height is read before the tool runs, to show that it was not already 240.
            double before = HeightAt(500600, 5300350);
            IStandInToolEvents mouse = (IStandInToolEvents)m_viewPlex.CommandManager;
            // Two clicks at the path's ends, with 240 passed for each, set the path the tool
            // lowers along.
            foreach (double x in new[] { 500500.0, 500700.0 })
            {
                mouse.MouseDown(MouseButtons.Left, Keys.None, x, 5300350, 240);
                mouse.MouseUp(MouseButtons.Left, Keys.None, x, 5300350, 240);
            }
            // A right press ends the path; no release follows, and the grid is already changed
            // when it is checked.
            mouse.MouseDown(MouseButtons.Right, Keys.None, 500700, 5300350, 240);
            // Checked to 3 decimals: the height at the path's middle was not 240 before and is 240
            // after.
            Assert.NotEqual(240, before, 3);
            Assert.Equal(240, HeightAt(500600, 5300350), 3);
        }

        [Fact]
        public void TerrainFollowingKeepsTheCursorOnTheSurfaceWithItsBiasInTheStatusBar()
        {
            Start("dtm.ltf");
            TEEditCtrl edit = Panel<TEEditCtrl>();
            // The status panel is found among the status bar's panels by its type; there must be
            // exactly one.
            TerrainFollowStatus status = All<StatusBar>(m_viewPlex).Single().Panels.OfType<TerrainFollowStatus>().Single();
            ClickIn(edit, "m_TerrainFollowBtn");
            PointMgr cursor = m_viewPlex.GetActivePoint();
            // Set at height 0 while following, the cursor is moved onto the surface, which
            // GetPoint then shows.
            cursor.SetPoint(500421, 5300333, 0);
            double x, y, z, surface;
            cursor.GetPoint(out x, out y, out surface);
            Assert.Equal(HeightAt(500420.48, 5300333.22), surface, 1);
            // On the surface the bias is zero and shown as "+/- 0".
            Assert.Equal("+/- 0", status.Text);
            // The cursor raised by 2.5 stays that high above the surface as it moves on.
            cursor.SetPoint(500421, 5300333, surface + 2.5);
            // The raised point sets the bias to 2.5; the move keeps it and the status shows it to
            // the centimetre.
            cursor.SetPoint(500422, 5300334, surface + 2.5);
            Assert.Equal("+2.50", status.Text);
            ClickIn(edit, "m_TerrainFollowBtn");
            // With following turned off, the height 0 is kept as given.
            cursor.SetPoint(500421, 5300333, 0);
            cursor.GetPoint(out x, out y, out z);
            Assert.Equal(0, z);
        }

        /// <summary>
        /// Following the surface, a vertical move of the cursor becomes the elevation bias; off the
        /// surface, or suspended, the cursor keeps its height, and back on it the jump is no bias.
        /// </summary>
        [Fact]
        public void TheFollowingConstraintTakesVerticalMovesAsBiasOnlyOnTheSurface()
        {
            Start("dtm.ltf");
            // The constraint is used without the cursor: it only needs a model, and adjustXYZ
            // returns the position it would give the cursor.
            SelviZa.TerrainConstraint constraint = new SelviZa.TerrainConstraint();
            constraint.Model = Model;
            double ground = HeightAt(500420.48, 5300333.22);
            double x, y, z;
            bool changed;
            constraint.adjustXYZ(500420.48, 5300333.22, 0, out x, out y, out z, out changed);
            Assert.Equal(ground, z, 6);
            // A height 3 above the ground at the same place becomes a bias of 3, and z stays
            // ground + 3.
            constraint.adjustXYZ(500420.48, 5300333.22, ground + 3, out x, out y, out z, out changed);
            Assert.Equal(new[] { 3, ground + 3 }, new[] { constraint.ElevationBias, z });
            // This point is off the model, so z is kept as given and changed is false.
            constraint.adjustXYZ(499000, 5299000, ground + 3, out x, out y, out z, out changed);
            Assert.Equal(ground + 3, z);
            Assert.False(changed);
            // Back on the surface, the jump to 100 does not become the bias: it stays 3, and z is
            // ground + 3.
            constraint.adjustXYZ(500420.48, 5300333.22, 100, out x, out y, out z, out changed);
            Assert.Equal(new[] { 3, ground + 3 }, new[] { constraint.ElevationBias, z });
            // While suspended, the given height 7 passes through unchanged.
            constraint.suspend = true;
            constraint.adjustXYZ(500420.48, 5300333.22, 7, out x, out y, out z, out changed);
            Assert.Equal(7, z);
        }

        /// <summary>The status panel shows the bias to the centimetre, signed, only while following.</summary>
        [Fact]
        public void TheFollowingStatusShowsTheSignedBiasOnlyWhileFollowing()
        {
            // Built alone, with no program started, so Dispose has nothing to close.
            TerrainFollowStatus status = new TerrainFollowStatus();
            // Before following is enabled, a bias is stored but the text stays empty.
            status.SetElevationBias(2);
            Assert.Equal("", status.Text);
            status.EnableTerrainFollowing(true);
            Assert.Equal("+2.00", status.Text);
            status.SetElevationBias(-1.5);
            Assert.Equal("-1.50", status.Text);
            // 0.004 rounds to zero at two decimals, and zero is shown as "+/- 0", not "+0.00".
            status.SetElevationBias(0.004);
            Assert.Equal("+/- 0", status.Text);
            // Unloading the DTM clears the text even though following was enabled.
            status.UnloadDtm();
            Assert.Equal("", status.Text);
        }
    }
}
