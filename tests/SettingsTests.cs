/*
 * Starts the viewer program through its start method on sample projects, works its menus and
 * dialogs as a user would, and checks the cursor, units, status bar, preferences and layouts they
 * reach. Each test opens windows through Start, which records them so that Dispose closes them and
 * then resets the preferences the tests change. Modal dialogs are worked from their Shown event
 * through Driving, whose returned check rethrows any failure once the dialog has closed. Until and
 * Application.DoEvents pump messages while the program updates its panels. Item, Find, All and
 * Pair look up menu items, named controls, enumerated objects and project members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using SelviZa.ViewPlexLib.SettingsDlg;
using Xunit;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The settings dialog, the status bar, the preferences and the window layouts, the devices, help
    /// and graphics dialogs and the ground-unit conversion, each as the start program joins them.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Resolved once, against the working directory, three folders up; running from another
        /// folder makes every project path miss.
        /// </summary>
        private static readonly string Sample = Path.GetFullPath(Path.Combine("..", "..", "..", "stubs", "sample", "sample-project.xml"));
        private static readonly string Geographic = Path.GetFullPath(Path.Combine("..", "..", "..", "stubs", "sample", "geographic-project.xml"));
        /// <summary>
        /// Windows returned by Start, closed in Dispose so that no test leaves a main window open
        /// for the next.
        /// </summary>
        private readonly List<Form> m_open = new List<Form>();

        /// <summary>
        /// Puts back the preferences these tests change, so that the next start is a plain one.
        /// </summary>
        public void Dispose()
        {
            // Closing comes first: the Closing handlers save the preferences, so resetting
            // afterwards makes these resets the last values written.
            foreach (Form f in m_open)
                f.Close();
            // Each value reset below is one a test changes: the restart flag by the layout test,
            // the angular unit, load mode and resampling by the settings test, and the cursor mode
            // by the command-mode test.
            IAdministerPreferences prefs = PreferenceStore.Instance;
            prefs.set_Boolean("ViewPlex", "RestartWithPersistedState", false);
            prefs.set_Enumeration("ViewPlex", "AngularUnitPref", "DecimalDegrees");
            prefs.set_Enumeration("ViewPlex", "ImageLoadPref", "LoadDefaultAlways");
            prefs.set_Enumeration("ViewPlex", "CursorMode", "SetMovingCursorMode");
            prefs.set_Boolean("dvo", "forcenearestneighborresampling", false);
        }

        /// <summary>
        /// Starts the program and shows its window, as Main's Application.Run does: a window that was
        /// never shown closes without its Closing handlers, which save the preferences.
        /// </summary>
        private SelviZa.ViewPlexLib.ViewPlex Start(params string[] args)
        {
            // Returns the main window without a message loop of its own; the tests pump messages
            // themselves.
            SelviZa.ViewPlexLib.ViewPlex viewPlex = ViewPlexApp.Program.Start(args);
            m_open.Add(viewPlex);
            // The mouse stays off the viewports, so that it does not move their cursor.
            Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
            viewPlex.Show();
            // Lets the Shown and layout handling run before the caller acts on the window.
            Application.DoEvents();
            return viewPlex;
        }

        private static IAssetInfo Pair(IProject2 project, int skip = 0)
        {
            IMoniker pair;
            uint fetched;
            // Lists the project's members of this category; skip passes over that many, so skip 1
            // gives the second member.
            IEnumMoniker pairs = project.get_MembersByCategory(new Guid("{65190C93-02F8-41f6-BC7C-2D29E996576D}"));
            pairs.Skip((uint)skip);
            pairs.RemoteNext(1, out pair, out fetched);
            return (IAssetInfo)pair;
        }

        /// <summary>
        /// Depth-first over the menu tree, with ampersand mnemonics removed and a prefix match, so
        /// "Settings" finds "&amp;Settings..."; a submenu is searched before the next sibling, and
        /// the first match wins.
        /// </summary>
        private static MenuItem Item(Menu menu, string text)
        {
            foreach (MenuItem item in menu.MenuItems)
            {
                if (item.Text.Replace("&", "").StartsWith(text))
                    return item;
                MenuItem found = Item(item, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// The search reaches every descendant; Single throws when no control or several controls
        /// carry the name, so a renamed control fails here.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Waits at most ten seconds and never fails on its own; on timeout the following assertion
        /// reports the stale value.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// Drains a non-generic enumerator into a list, casting each item; an item of another type
        /// throws.
        /// </summary>
        private static List<T> All<T>(System.Collections.IEnumerator e)
        {
            List<T> all = new List<T>();
            while (e.MoveNext())
                all.Add((T)e.Current);
            return all;
        }

        private static VPStatusBar StatusBar(SelviZa.ViewPlexLib.ViewPlex viewPlex)
        {
            return viewPlex.Controls.OfType<VPStatusBar>().Single();
        }

        /// <summary>
        /// Runs a modal dialog's steps once it is shown; whatever fails, the dialog closes.
        /// </summary>
        private static Action Driving(Form dlg, Action<Form> steps)
        {
            // Shown runs inside the modal loop, where an exception would not reach the test; it is
            // kept here and rethrown by the returned action.
            Exception error = null;
            dlg.Shown += delegate
            {
                try { steps(dlg); }
                catch (Exception e) { error = e; }
                finally { if (dlg.Visible) dlg.Close(); }
            };
            // Call the returned action only after the call that showed the dialog returns; called
            // earlier it reports nothing.
            return () => { if (error != null) throw new Exception("In the dialog", error); };
        }

        [Fact]
        public void EditSettingsReachesTheCursorTheUnitsTheLoadModeAndTheStore()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = Start(Geographic);
            ViewPort vp = (ViewPort)viewPlex.GetActiveViewPort();
            Assert.True(vp.RenderAsset(Pair(viewPlex.CurrentProject)));
            RenderingSettingsTabPage hostPage = new RenderingSettingsTabPage();
            // The page added here appears after the program's own pages, which is why
            // RenderingSettingsTabPage shows up twice in the expected list.
            viewPlex.AddSettingsTabPage(hostPage);
            Action check = null;
            List<Type> pages = new List<Type>();
            // Switches the driver, at the second opening, to checking the stored threshold only.
            bool again = false;
            // Every showing appends to pages again and replaces check, so the order is asserted
            // right after the first opening.
            viewPlex.SettingsDialogShowing += (sender, settings) => check = Driving((Form)settings, dlg =>
            {
                for (int i = 0; i < settings.NumTabPages; i++)
                    pages.Add(settings.GetTabPage(i).GetType());
                SettingsContainerDlg container = (SettingsContainerDlg)dlg;
                Func<Type, Control> select = type =>
                {
                    container.SelectTabPage(type);
                    // IndexOf takes the first page of a type, so for RenderingSettingsTabPage the
                    // program's own page is used, not the added one.
                    return settings.GetTabPage(pages.IndexOf(type)).Control;
                };
                if (again)
                {
                    Assert.Equal("29", Find<NumericUpDown>(select(typeof(ImagePairCriteriaTabPage)), "Thresh").Text);
                    return;
                }
                Find<NumericUpDown>(select(typeof(ImagePairCriteriaTabPage)), "Thresh").Text = "29";
                Control page = select(typeof(CursorStyleTabPage));
                Find<RadioButton>(page, "XRadioButton").Checked = true;
                Find<NumericUpDown>(page, "sizeUpDn").Value = 30;
                // The colour button opens a ColorPanel; closing it with OK stands for a choice of
                // red, which the cursor reports later as 1, 0, 0 on a 0 to 1 scale.
                Find<ColorPicker>(page, "colorPicker").Controls.OfType<ColorButton>().Single().PerformClick();
                ColorPanel panel = Application.OpenForms.OfType<ColorPanel>().Single();
                panel.Color = Color.Red;
                panel.DialogResult = DialogResult.OK;
                panel.Close();
                Find<RadioButton>(select(typeof(UnitDisplayTabPage)), "DMSRadio").Checked = true;
                // Apply leaves the dialog open; the pages set after it are applied by OK, so both
                // paths are exercised.
                dlg.Controls.OfType<Button>().Single(b => b.Text == "Apply").PerformClick();
                Find<RadioButton>(select(typeof(ImageLoadTabPage)), "LoadCurrentRB").Checked = true;
                Control rendering = select(typeof(RenderingSettingsTabPage));
                Assert.True(rendering.Enabled);
                Find<RadioButton>(rendering, "radioButtonNearestNeighbor").Checked = true;
                dlg.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            Item(viewPlex.Menu, "Settings").PerformClick();
            check();

            Assert.Equal(new[] { typeof(ImagePairCriteriaTabPage), typeof(CursorStyleTabPage), typeof(UnitDisplayTabPage), typeof(ImageLoadTabPage),
                typeof(RenderingSettingsTabPage), typeof(TerrainCorrelatorPropTabPage), typeof(RenderingSettingsTabPage) }, pages);
            dvoCursorTypes type;
            double size, r, g, b;
            int thickness;
            vp.GetCursorParams(out type, out size, out thickness, out r, out g, out b);
            // The X radio button is stored as the V-cross type; thickness is read but not
            // compared.
            Assert.Equal(new object[] { dvoCursorTypes.dvoCursorVCross, 30.0, 1.0, 0.0, 0.0 }, new object[] { type, size, r, g, b });
            Assert.Equal(ImageLoadPref.LoadCurrentAlways, viewPlex.GetLoadImageMode());
            Assert.True(PreferenceStore.Instance.get_Boolean("dvo", "forcenearestneighborresampling"));
            // Worked example: 9.0063° is 9° plus 0.378', that is 0' 22.68"; 47.8564° is 47° plus
            // 51.384', that is 51' 23.04".
            viewPlex.GetActivePoint().SetPoint(9.0063, 47.8564, 250.5);
            StatusBarPanel horizontal = StatusBar(viewPlex).Panels[0];
            // The status bar follows the point asynchronously, so the text is awaited before it is
            // compared.
            Until(() => horizontal.Text.Contains("+47:51:23"));
            Assert.Equal("Geographic (WGS 84)   Lon: +009:00:22.680000   Lat: +47:51:23.040000   DMS", horizontal.Text);

            // Opened again, the pairing page shows the overlap chosen, which is kept as a fraction.
            again = true;
            Item(viewPlex.Menu, "Settings").PerformClick();
            check();
        }

        [Fact]
        public void StatusBarShowsTheCursorItsDatumsTheModeProgressAndAHostsPanels()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = Start(Sample);
            VPStatusBar bar = StatusBar(viewPlex);
            // Panel 0 shows the plan position and panel 1 shows the datum and height; the wait is
            // on the height.
            viewPlex.GetActivePoint().SetPoint(500420.5, 5300350.25, 251.2);
            Until(() => bar.Panels[1].Text.Contains("251.2"));
            // Coordinates are shown with four decimals, padded to a fixed width.
            Assert.Equal("Transverse Mercator (WGS 84)   X:  500420.5000   Y: 5300350.2500   Meter", bar.Panels[0].Text);
            Assert.Equal("WGS 84   Z: 251.2000   Meter", bar.Panels[1].Text);

            viewPlex.SetViewportMeasureMode(viewPlex.GetActiveViewPort(), PentaviewMeasureMode.PVLOCKED);
            Assert.Equal("Locked", bar.Panels[2].ToolTipText);

            StatusBarPanel own = new StatusBarPanel();
            // Inserting at index 2 moves the mode panel one place right.
            viewPlex.InsertCustomStatusBarPanel(2, own);
            Assert.Same(own, bar.Panels[2]);
            ProgressBar progress = bar.Controls.OfType<ProgressBar>().Single();
            // A range of 0 to 10 and two steps of 3 leave the bar visible at 6.
            viewPlex.ShowProgress(0, 10);
            viewPlex.IncrementProgress(3);
            viewPlex.IncrementProgress(3);
            Assert.Equal(new object[] { true, 6 }, new object[] { progress.Visible, progress.Value });
            viewPlex.HideProgress();
            Assert.False(progress.Visible);
        }

        [Fact]
        public void PreferencesAreWrittenAtCloseAndTheCommandModesReplayedAtTheNextStart()
        {
            // No project is given; only the command modes matter here.
            SelviZa.ViewPlexLib.ViewPlex first = Start();
            ILGGMCommandManager commands = (ILGGMCommandManager)first.CommandManager;
            commands.DoCommand("Viewplex", "SetMovingImageMode");
            commands.DoCommand("Viewplex", "MouseManualToggleMode");
            // The window was shown by Start, so closing it runs the Closing handlers that write
            // the preference file read below.
            first.Close();

            XmlDocument file = new XmlDocument();
            file.Load(PreferenceStore.FilePath);
            // Reads one saved value under the ViewPlex category by its key; a missing key makes
            // the cast yield null and the lookup throw.
            Func<string, string> saved = key => ((XmlElement)file.SelectSingleNode("/preferences/category[@name='ViewPlex']/pref[@key='" + key + "']")).GetAttribute("value");
            // The toggle command's name is stored under both ToggleMode and SystemMouseMode.
            Assert.Equal(new[] { "SetMovingImageMode", "MouseManualToggleMode", "MouseManualToggleMode" }, new[] { saved("CursorMode"), saved("ToggleMode"), saved("SystemMouseMode") });

            SelviZa.ViewPlexLib.ViewPlex second = Start();
            ViewPort vp = (ViewPort)second.GetActiveViewPort();
            // The stored moving-image mode comes back as the fixed-cursor collection mode.
            Assert.Equal(ViewPort.CollectionMode.FixedCursor, vp.CursorMode);
            Assert.Equal("SetMovingImageMode", vp.CusorModeString);
        }

        [Fact]
        public void TheNextOpenOfAProjectRestoresItsWindowsViewportsAndImages()
        {
            // Set before the start, since the restore happens when the project opens.
            PreferenceStore.Instance.set_Boolean("ViewPlex", "RestartWithPersistedState", true);
            SelviZa.ViewPlexLib.ViewPlex first = Start(Sample);
            ViewPort vp = (ViewPort)first.GetActiveViewPort();
            Assert.True(vp.RenderAsset(Pair(first.CurrentProject)));
            vp.ViewMode = ViewPort.PortLayout.Split;
            vp.Zoom = 2;
            vp.LeftBrightness = 0.7;
            vp.RightContrast = 0.3;
            // The new window shows the other pair, whose image points the first viewport's
            // activation at the restart must not take.
            ViewPortManager other = (ViewPortManager)first.CreateViewPortManager(1, 2);
            // The second argument of CreateViewPortManager is the column count, as the 1 and 2
            // asserted after the restart show; the second pair goes into the new window's first
            // viewport.
            Assert.True(All<ViewPort>(other.GetViewPortEnum())[0].RenderAsset(Pair(first.CurrentProject, 1)));
            first.GetActivePoint().SetPoint(500560, 5300420, 250.3);
            first.Close();
            // The layout is saved per project, in a folder under the user profile, and is deleted
            // at the end so that a later run starts plain.
            string layout = Path.Combine(Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "ViewPlex Project Preferences"), "Sample block.xml");
            Assert.True(File.Exists(layout));

            SelviZa.ViewPlexLib.ViewPlex second = Start(Sample);
            try
            {
                // The main window's manager comes first, then the one created above.
                List<ViewPortManager> managers = All<ViewPortManager>(second.GetViewPortManagersEnum());
                Assert.Equal(new[] { 1, 2 }, managers.Select(m => m.NumCols).ToArray());
                ViewPort restored = All<ViewPort>(managers[0].GetViewPortEnum())[0];
                Assert.Equal(ViewPort.PortLayout.Split, restored.ViewMode);
                Assert.Equal(2, restored.Zoom);
                Assert.Equal(new[] { "strip1_001.jpg", "strip1_002.jpg" },
                    new[] { Path.GetFileName(restored.LeftOrientedImage.Imagename), Path.GetFileName(restored.RightOrientedImage.Imagename) });
                Assert.Equal(new[] { 0.7, 0.3 }, new[] { restored.LeftBrightness, restored.RightContrast });
                double x, y, z;
                second.GetActivePoint().GetPoint(out x, out y, out z);
                // The point must come back exactly, since doubles are compared without a
                // tolerance.
                Assert.Equal(new[] { 500560, 5300420, 250.3 }, new[] { x, y, z });
            }
            finally
            {
                File.Delete(layout);
            }
        }

        [Fact]
        public void HelpGraphicsShowsTheActiveViewportsGraphicsReport()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = Start();
            string shown = null;
            EventHandler idle = null;
            // The Graphics item opens a modal dialog, so PerformClick blocks; this idle handler,
            // running inside that loop, reads the dialog and closes it. It detaches first so it
            // acts only once.
            idle = delegate
            {
                GraphicsInfoDlg dlg = Application.OpenForms.OfType<GraphicsInfoDlg>().FirstOrDefault();
                if (dlg != null)
                {
                    Application.Idle -= idle;
                    shown = dlg.Controls.OfType<TextBox>().Single().Text;
                    dlg.Close();
                }
            };
            Application.Idle += idle;
            Item(viewPlex.Menu, "Graphics").PerformClick();
            // Line endings are normalised, since the text box may store them differently from the
            // report.
            Assert.Equal(((ViewPort)viewPlex.GetActiveViewPort()).GraphicsInfo().Replace("\r\n", "\n"), shown.Replace("\r\n", "\n"));
        }

        [Fact]
        public void HelpOpensTheInstalledPageWithTheDesktopsOpener()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = Start();
            string home = Path.Combine(TestEnvironment.Folder, "home");
            string page = Path.Combine(home, "help", "viewplex", "viewplex.htm");
            string opened = Path.Combine(home, "opened.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            File.WriteAllText(page, "<html></html>");
            // An opener of the desktop's name that notes the page it is given.
            File.WriteAllText(Path.Combine(home, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + ".tmp && mv " + opened + ".tmp " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(home, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("TALMETRA_HOME", home);
            // The home folder is put first on PATH, so this script is found before any other
            // opener.
            Environment.SetEnvironmentVariable("PATH", home + Path.PathSeparator + path);
            try
            {
                Item(viewPlex.Menu, "About").PerformClick();
                // Polls for up to 100 × 50 ms, five seconds, because the opener runs in its own
                // process.
                for (int i = 0; i < 100 && !File.Exists(opened); i++)
                    System.Threading.Thread.Sleep(50);
                Assert.Equal(page, File.ReadAllText(opened).Trim());
            }
            finally
            {
                // Both variables are restored even on failure, so later tests see the original
                // environment.
                Environment.SetEnvironmentVariable("TALMETRA_HOME", null);
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void MetresBecomeDegreesAtTheAnchorOfAGeographicProject()
        {
            SelviZa.ViewPlexLib.ViewPlex viewPlex = Start(Geographic);
            // Set takes longitude then latitude, while Get returns latitude then longitude.
            viewPlex.SetConversionAnchorPoint(9.0, 47.85);
            double lat, lon;
            viewPlex.GetConversionAnchorPoint(out lat, out lon);
            Assert.Equal(new[] { 47.85, 9.0 }, new[] { lat, lon });
            // 1000 m over the mean of a degree east (74.84 km) and a degree north (111.19 km).
            Assert.Equal(0.010751, viewPlex.MetersToGroundUnits(1000), 6);
            // The inverse: 0.010751 × 93,015 m gives about 999.99 m, within one decimal of 1000.
            Assert.Equal(1000, viewPlex.GroundUnitsToMeters(0.010751), 1);
        }
    }
}
