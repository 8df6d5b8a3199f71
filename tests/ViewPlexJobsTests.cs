/*
 * Drives the main window through the paths a user takes (menus, context menus, toolbar state, key
 * messages and named commands) and checks the state of the views afterwards. Run deletes saved
 * layout preferences, starts the program on the sample project, shows and pumps the window, hands
 * the test the window and its active viewport, and closes the window afterwards. Get and Call
 * reach non-public fields and handlers by reflection, walking up the base types. Item follows a
 * menu path the way a user opens it. Screen turns the current ground point into screen pixels so
 * tests can compare cursor positions.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;
using SelviZa.ViewPlexLib;
using Xunit;
using VPlex = SelviZa.ViewPlexLib.ViewPlex;

namespace ViewPlex.Tests
{
    /// <summary>
    /// The main window's jobs as its user does them, on the sample project opened by the start
    /// program: its menus, toolbar, keys and commands, and the rules they rest on.
    /// </summary>
    public class ViewPlexJobsTests
    {
        /// <summary>
        /// Windows key-down message code, sent with the key code as the last argument of
        /// ProcessWindowsMessages.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private static readonly string Sample = Path.Combine("..", "..", "..", "stubs", "sample", "sample-project.xml");

        /// <summary>Starts the program on the sample project, with no window layout kept from an earlier test, and shows it.</summary>
        private static void Run(Action<VPlex, ViewPort> job)
        {
            // Saved layouts would bring back an earlier test's window arrangement, so the folder
            // is deleted before each start. The Exists check is needed because Directory.Delete
            // throws when the folder is missing.
            string layouts = Path.Combine(TestEnvironment.Folder, "ViewPlex Project Preferences");
            if (Directory.Exists(layouts))
                Directory.Delete(layouts, true);
            VPlex plex = ViewPlexApp.Program.Start(new[] { Sample });
            try
            {
                ((Form)plex).Show();
                // Handles the messages queued by Show before the job reads any window state.
                Application.DoEvents();
                job(plex, (ViewPort)plex.GetActiveViewPort());
            }
            finally
            {
                // Runs even when an assertion in the job throws, so no window outlives its test.
                plex.Close();
            }
        }

        private static T Get<T>(object o, string field)
        {
            // Walks from the runtime type up through each base type, because GetField does not
            // return private fields declared on a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            // Reached only when no type in the chain declares the field, which makes the test fail
            // by name rather than with a null.
            throw new MissingFieldException(field);
        }

        private static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Matches by name and parameter count only and takes the first hit, so same-count
                // overloads are not told apart and argument types are checked only by Invoke.
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(method);
        }

        /// <summary>The menu item at the path of texts (without their mnemonics), as the user picks it.</summary>
        private static MenuItem Item(Menu menu, params string[] path)
        {
            foreach (string text in path)
            {
                // A MainMenu has no popup. Every other level raises OnPopup first, as opening it
                // would, so any handler that fills or enables items on popup runs before the
                // search.
                if (!(menu is MainMenu))
                    Call(menu, "OnPopup", EventArgs.Empty);
                // Texts are compared with ampersands removed, so "&View" matches "View". First
                // throws when nothing matches.
                menu = menu.MenuItems.Cast<MenuItem>().First(m => m.Text.Replace("&", "") == text);
            }
            // With an empty path, the cast fails unless the menu passed in is itself a MenuItem.
            return (MenuItem)menu;
        }

        private static TreeNode Node(VPlex plex, string text)
        {
            TreeView tree = plex.AssetListViewPanel.TreeView;
            // Searches only nodes exactly two levels below a root. First throws if none has the
            // text.
            return tree.Nodes.Cast<TreeNode>().SelectMany(p => p.Nodes.Cast<TreeNode>()).SelectMany(c => c.Nodes.Cast<TreeNode>()).First(n => n.Text == text);
        }

        /// <summary>The Project Explorer's context menu of the node, as a right click opens it.</summary>
        private static ContextMenu ExplorerMenu(VPlex plex, string text)
        {
            TreeView tree = plex.AssetListViewPanel.TreeView;
            // The node is selected before the popup is raised, as a right click does, so the popup
            // handler works on that node.
            tree.SelectedNode = Node(plex, text);
            Call(tree.ContextMenu, "OnPopup", EventArgs.Empty);
            return tree.ContextMenu;
        }

        private static IAssetInfo Asset(VPlex plex, string text)
        {
            TreeNode node = Node(plex, text);
            // Reads the node's Asset property by reflection on its runtime type. A node type
            // without that property gives a null PropertyInfo and a NullReferenceException.
            return (IAssetInfo)node.GetType().GetProperty("Asset").GetValue(node, null);
        }

        private static bool Key(VPlex plex, Keys key)
        {
            // Returns the result of ProcessWindowsMessages unchanged, after pumping messages so
            // the key's effects are applied before the test reads state.
            bool done = plex.ProcessWindowsMessages(WM_KEYDOWN, 0, (int)key);
            Application.DoEvents();
            return done;
        }

        private static Point Screen(ViewPort vp)
        {
            // Maps the viewport's current ground point to screen coordinates. Tests compare the
            // result with the point taken right after loading a pair to tell whether the cursor
            // sits where it started.
            double x, y, z;
            int sx, sy;
            GroundPoint(vp, out x, out y, out z);
            vp.GroundToScreen(x, y, z, out sx, out sy);
            return new Point(sx, sy);
        }

        private static void GroundPoint(ViewPort vp, out double x, out double y, out double z)
        {
            vp.GetGroundPoint().GetPoint(out x, out y, out z);
        }

        [Fact]
        public void ImagesGoIntoTheEyeTheExplorerOrTheDropNames()
        {
            Run((plex, vp) =>
            {
                // View 1 under Left Viewport loads the single image into the left eye only, so the
                // right eye stays empty.
                Item(ExplorerMenu(plex, "strip1_001"), "Left Viewport", "View 1").PerformClick();
                Assert.EndsWith("strip1_001.jpg", vp.LeftOrientedImage.Imagename);
                Assert.False(vp.IsRightImageLoaded);

                // A drop on the right half of a stereo view puts the image into the right eye. A
                // drag brings the floating windows to the front, and the drop gives them their place back.
                ViewPortManager floating = (ViewPortManager)plex.CreateViewPortManagerEx(1, 1, 1, false);
                floating.Show();
                plex.BringNonMDIVPMgrsToFront();
                Assert.True(floating.TopMost);
                ViewPortManager mgr = (ViewPortManager)vp.ViewPortManager;
                // A point 20 pixels inside the view's right edge at half its height, which is in
                // the right half. It is converted from manager client coordinates to screen
                // coordinates, as DragEventArgs carries them.
                Point p = mgr.PointToScreen(new Point(vp.Bounds.Right - 20, vp.Bounds.Top + vp.Bounds.Height / 2));
                // The data object carries the tree node itself. The key state is 0, the allowed
                // effect is Move and the current effect is None.
                DragEventArgs e = new DragEventArgs(new DataObject(Node(plex, "strip1_002")), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
                // The handlers are called in the order a real drag raises them, all sharing one
                // event object.
                foreach (string handler in new[] { "ViewPortManager_DragEnter", "ViewPortManager_DragOver", "ViewPortManager_DragDrop" })
                    Call(mgr, handler, mgr, e);
                Assert.EndsWith("strip1_002.jpg", vp.RightOrientedImage.Imagename);
                Assert.EndsWith("strip1_001.jpg", vp.LeftOrientedImage.Imagename);
                Assert.False(floating.TopMost);

                // A pair goes into both eyes and is told to the pair's listeners; the view showing
                // it is then no longer offered.
                System.Collections.Generic.List<object> pairs = new System.Collections.Generic.List<object>();
                // Records each sender. The assertion after the pick expects exactly one, the
                // viewport that received the pair.
                plex.ImagePairLoaded += sender => pairs.Add(sender);
                Item(ExplorerMenu(plex, "strip1_002 / strip1_003"), "Add to", "View 1").PerformClick();
                Assert.Same(Asset(plex, "strip1_002 / strip1_003"), vp.ImagePair);
                Assert.Equal(new object[] { vp }, pairs);
                Assert.EndsWith("strip1_003.jpg", vp.RightOrientedImage.Imagename);
                // The context menu is reopened so its popup recomputes the item's Enabled state
                // after the pair was loaded.
                Assert.False(Item(ExplorerMenu(plex, "strip1_002 / strip1_003"), "Add to", "View 1").Enabled);
            });
        }

        [Fact]
        public void ZoomCommandsAndTheZoomComboZoomTheSelectedViews()
        {
            Run((plex, vp) =>
            {
                vp.RenderAsset(Asset(plex, "strip1_001 / strip1_002"));
                ILGGMCommandManager commands = plex.CommandManager;
                // Trace from zoom 1: ZoomIn2X twice gives 1→2→4, ZoomOut2X gives 2, ToggleZoom
                // then gives 4, and ResetZoom gives 1.
                vp.Zoom = 1;
                commands.DoCommand("Viewplex", "ZoomIn2X");
                commands.DoCommand("Viewplex", "ZoomIn2X");
                Assert.Equal(4, vp.Zoom);
                commands.DoCommand("Viewplex", "ZoomOut2X");
                Assert.Equal(2, vp.Zoom);
                commands.DoCommand("Viewplex", "ToggleZoom");
                Assert.Equal(4, vp.Zoom);
                commands.DoCommand("Viewplex", "ResetZoom");
                Assert.Equal(1, vp.Zoom);
                commands.DoCommand("Viewplex", "FitToWindow");
                double ulx = 0, uly = 0, lrx = 0, lry = 0;
                vp.GetVisibleExtent(ref ulx, ref uly, ref lrx, ref lry);
                // && binds tighter than ||, so the visible extent must enclose the tested span
                // along at least one axis. Fitting fills the view along whichever axis limits it.
                Assert.True(ulx <= 499995 && lrx >= 500843 || uly >= 5300559 && lry <= 5300142, "the pair fits the view");

                // The combo sets its value on the selected views and shows it as ratio or percent.
                ZoomControl combo = Get<ZoomControl>(plex, "_zoomControlComboBox");
                // Picking 4:1 sets zoom 0.25 on the selected view, and the label shows the ratio.
                Item(Get<ContextMenu>(combo, "DropdownMenu"), "4:1").PerformClick();
                Assert.Equal(0.25, vp.Zoom);
                Label text = Get<Label>(combo, "DisplayText");
                Assert.Equal("4:1", text.Text);
                // In percent mode the same 0.25 shows as "25 %". ZoomOut2X then halves it to
                // 0.125, shown as "12.5 %".
                Get<MenuItem>(combo, "MenuItemPercentage").PerformClick();
                Assert.Equal("25 %", text.Text);
                commands.DoCommand("Viewplex", "ZoomOut2X");
                Assert.Equal("12.5 %", text.Text);
            });
        }

        [Fact]
        public void ZoomButtonsGoOutAtTheLimitsOfTheView()
        {
            Run((plex, vp) =>
            {
                vp.RenderAsset(Asset(plex, "strip1_001 / strip1_002"));
                // Limits are set after rendering. From 1, zooming in gives 2, which is MaxZoom,
                // and a second zoom-in leaves it at 2. The zoom-in button and the zoom-in mouse
                // mode item are then disabled. Zooming out twice gives 1 and then 0.5, which is
                // MinZoom, and that disables zoom-out.
                vp.Zoom = 1;
                vp.UseZoomLimits = true;
                vp.MaxZoom = 2;
                vp.MinZoom = 0.5;
                DotNetWidgets.DotNetToolbarButtonItem zoomIn = Get<DotNetWidgets.DotNetToolbarButtonItem>(plex, "ZoomInByTwoButton");
                DotNetWidgets.DotNetToolbarButtonItem zoomOut = Get<DotNetWidgets.DotNetToolbarButtonItem>(plex, "ZoomOutByTwoButton");
                plex.CommandManager.DoCommand("Viewplex", "ZoomIn2X");
                plex.CommandManager.DoCommand("Viewplex", "ZoomIn2X");
                Assert.Equal(2, vp.Zoom);
                Assert.False(zoomIn.Enabled);
                Assert.False(Get<MenuItem>(plex, "MouseZoomInModeMenuItem").Enabled);
                Assert.True(zoomOut.Enabled);
                plex.CommandManager.DoCommand("Viewplex", "ZoomOut2X");
                plex.CommandManager.DoCommand("Viewplex", "ZoomOut2X");
                Assert.Equal(0.5, vp.Zoom);
                Assert.True(zoomIn.Enabled);
                Assert.False(zoomOut.Enabled);
            });
        }

        [Fact]
        public void KeysAndCommandsMoveTheCursorAndTheImage()
        {
            Run((plex, vp) =>
            {
                vp.RenderAsset(Asset(plex, "strip1_001 / strip1_002"));
                // The cursor's screen position as loaded, used as the reference middle for the
                // steps below.
                Point middle = Screen(vp);
                double x, y, z;

                // Moved without being followed, the cursor is off the middle; F2 brings the image under it.
                plex.MoveToPoint(500400, 5300400, 250, false, false, false);
                GroundPoint(vp, out x, out y, out z);
                Assert.Equal(new[] { 500400.0, 5300400, 250 }, new[] { x, y, z });
                Assert.NotEqual(middle, Screen(vp));
                Assert.True(Key(plex, Keys.F2));
                Assert.Equal(middle, Screen(vp));

                // Home brings the cursor back to the middle of the view instead.
                plex.MoveToPoint(500350, 5300350, 250, false, false, false);
                Key(plex, Keys.Home);
                Assert.Equal(middle, Screen(vp));
                GroundPoint(vp, out x, out y, out z);
                // Home moves the cursor, not the image, so the ground point becomes whatever lies
                // under the middle. After F2 that is the 500400 east coordinate, checked to six
                // decimal places.
                Assert.Equal(500400, x, 6);

                // A point far off the view is made visible; a recentring move centres it.
                plex.MoveToPoint(500800, 5300200, 250, false, false, false);
                Assert.False(vp.Bounds.Contains(Screen(vp)));
                plex.CommandManager.DoCommand("Viewplex", "MakePointVisible");
                // Checked against the view's own rectangle starting at the origin, not its Bounds
                // within the manager.
                Assert.True(new Rectangle(Point.Empty, vp.Size).Contains(Screen(vp)));
                // Only the fifth flag is true here, and the point lands exactly on the middle.
                plex.MoveToPoint(500300, 5300250, 250, false, true, false);
                Assert.Equal(middle, Screen(vp));

                plex.CommandManager.DoCommand("Viewplex", "MoveToDefaultLoadPt");
                GroundPoint(vp, out x, out y, out z);
                Assert.Equal(middle, Screen(vp));
                // Only a range is checked for the default load point's east coordinate, while its
                // screen position must be the middle.
                Assert.InRange(x, 500243, 500605);
            });
        }

        [Fact]
        public void ModeCommandsSetEveryViewWithTheirMenuAndToolbarState()
        {
            Run((plex, vp) =>
            {
                // A second manager's viewport at index 1 is checked, so mode commands are shown to
                // reach views other than the active one.
                ViewPortManager second = (ViewPortManager)plex.CreateViewPortManagerEx(1, 2, 2, (object)plex);
                ViewPort other = (ViewPort)second.m_ViewPorts[1];
                ILGGMCommandManager commands = plex.CommandManager;

                Item(plex.Menu, "View", "Cursor Mode", "Zoom In").PerformClick();
                Assert.Equal(ViewPort.MouseModeType.MouseZoomIn, other.MouseMode);
                Assert.True(Get<MenuItem>(plex, "MouseZoomInModeMenuItem").Checked);
                Assert.True(Get<DotNetWidgets.DotNetToolbarButtonItem>(plex, "MouseZoomInModeButton").Pushed);
                // The mode command also becomes the command manager's current tool.
                Assert.IsType<SetMouseZoomInModeCmd>(commands.CurrentTool);

                // The manual toggle sets the collection mode and hands the cursor to the hidden sync tool.
                Item(plex.Menu, "View", "Cursor Mode", "Manual Toggle").PerformClick();
                Assert.Equal(ViewPort.MouseModeType.MouseCollection, vp.MouseMode);
                Assert.False(Get<MenuItem>(plex, "MouseZoomInModeMenuItem").Checked);
                Assert.IsType<HiddenTool>(commands.CurrentTool);
                // The Fixed behaviour yields FixedCursor, and the item that ends up checked is
                // MovingImageMenuItem.
                Item(plex.Menu, "View", "Cursor Behavior", "Fixed").PerformClick();
                Assert.Equal(ViewPort.CollectionMode.FixedCursor, vp.CursorMode);
                Assert.True(Get<MenuItem>(plex, "MovingImageMenuItem").Checked);

                // The automatic toggle moves the cursor over a fixed image and locks the other behaviours.
                commands.DoCommand("Viewplex", "MouseAutomaticToggleMode");
                Assert.Equal(ViewPort.MouseModeType.MouseAutoToggle, other.MouseMode);
                Assert.Equal(ViewPort.CollectionMode.FixedImage, vp.CursorMode);
                Assert.True(Get<MenuItem>(plex, "MovingCursorMenuItem").Checked);
                Assert.False(Get<MenuItem>(plex, "MovingImageMenuItem").Enabled);
                // The automatic toggle also sets the window's own mouse mode and its restriction
                // flag, besides each view's mode.
                Assert.True(plex.RestrictGroundMoveModes);
                Assert.Equal(ViewPort.MouseModeType.MouseAutoToggle, plex.MouseMode);
            });
        }

        [Fact]
        public void LayoutComesFromTheShownViewMenuAndTheToolbarDropDown()
        {
            Run((plex, vp) =>
            {
                // The menu the main window shows over its maximized window (Mono shows its own there).
                PropertyInfo shown = typeof(Form).GetProperty("ActiveMenu", BindingFlags.Instance | BindingFlags.NonPublic);
                // Falls back to plex.Menu when Form has no non-public ActiveMenu property or when
                // it returns null.
                Menu menu = (shown == null ? null : (Menu)shown.GetValue(plex, null)) ?? plex.Menu;
                // The test relies on the first manager being maximized when it starts.
                Assert.Equal(FormWindowState.Maximized, ((Form)vp.ViewPortManager).WindowState);
                MenuItem split = Item(menu, "View", "Layout", "Split-View");
                split.PerformClick();
                Assert.Equal(ViewPort.PortLayout.Split, vp.ViewMode);
                Assert.True(Item(menu, "View", "Layout", "Split-View").Checked);
                // The layout button's tooltip follows the chosen layout, compared with ampersands
                // removed.
                Assert.Equal("Split-View", Get<DotNetWidgets.DotNetToolbarButtonItem>(plex, "VPLayoutButton").ToolTipText.Replace("&", ""));

                // This item is reached by field name, as the toolbar drop-down holds it, rather
                // than through the View menu.
                Get<MenuItem>(plex, "specialMenuItemLayoutLeftOnly").PerformClick();
                Assert.Equal(ViewPort.PortLayout.MonoLeft, vp.ViewMode);
                Item(menu, "View", "Layout", "Mono Right Image").PerformClick();
                Assert.Equal(ViewPort.PortLayout.MonoRight, vp.ViewMode);
            });
        }

        [Fact]
        public void NorthUpBrightnessContrastRefreshAndSnapToGroundActOnTheSelectedViews()
        {
            Run((plex, vp) =>
            {
                vp.RenderAsset(Asset(plex, "strip1_001 / strip1_002"));
                ILGGMCommandManager commands = plex.CommandManager;
                bool northUp = vp.NorthUp;
                // The toggle is checked relative to the starting value, and the toolbar button's
                // pushed state must follow it.
                commands.DoCommand("Viewplex", "ToggleNorthUp");
                Assert.Equal(!northUp, vp.NorthUp);
                Assert.Equal(!northUp, Get<DotNetWidgets.DotNetToolbarButtonItem>(plex, "VPNorthUpButton").Pushed);

                // Brightness for both eyes is compared with the left eye's starting value and
                // contrast with the right eye's. One increase then two decreases leaves each below
                // its start.
                double brightness = vp.LeftBrightness, contrast = vp.RightContrast;
                commands.DoCommand("Viewplex", "IncreaseBrightness");
                Assert.True(vp.LeftBrightness > brightness && vp.RightBrightness > brightness);
                commands.DoCommand("Viewplex", "DecreaseBrightness");
                commands.DoCommand("Viewplex", "DecreaseBrightness");
                Assert.True(vp.LeftBrightness < brightness);
                commands.DoCommand("Viewplex", "IncreaseContrast");
                Assert.True(vp.RightContrast > contrast);
                commands.DoCommand("Viewplex", "DecreaseContrast");
                commands.DoCommand("Viewplex", "DecreaseContrast");
                Assert.True(vp.LeftContrast < contrast);
                // F5 must be reported as handled by ProcessWindowsMessages.
                Assert.True(Key(plex, Keys.F5));

                // The correlator finds no match: the cursor stays where it was.
                double x, y, z, x2, y2, z2;
                GroundPoint(vp, out x, out y, out z);
                // SnapToGround returns false, and the command form must also leave all three
                // coordinates unchanged.
                Assert.False(plex.SnapToGround());
                commands.DoCommand("Viewplex", "SnapToGround");
                GroundPoint(vp, out x2, out y2, out z2);
                Assert.Equal(new[] { x, y, z }, new[] { x2, y2, z2 });
            });
        }

        [Fact]
        public void ViewsAreSelectedByClickCtrlClickTabAndAll()
        {
            Run((plex, vp) =>
            {
                ViewPortManager mgr = (ViewPortManager)plex.CreateViewPortManagerEx(2, 2, 4, (object)plex);
                ViewPort[] views = mgr.m_ViewPorts.Cast<ViewPort>().ToArray();
                // A live reference to the window's list, so later assertions see its changes
                // without reading it again.
                ArrayList selected = plex.m_SelectedViewPorts;

                // A plain click selects only the clicked view.
                mgr.ViewPortManager_MouseUp(views[1], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal(new object[] { views[1] }, selected.ToArray());
                // A Ctrl-click adds a view and takes it out again, but never the active one.
                mgr.SelectViewPort(views[3]);
                mgr.SelectViewPort(views[1]);
                // views[3] is added, and selecting the active views[1] again leaves it in place,
                // giving the order 1, 3.
                Assert.Equal(new object[] { views[1], views[3] }, selected.ToArray());
                plex.CommandManager.DoCommand("Viewplex", "ZoomIn2X");
                // ZoomIn2X changes only the selected views, 1 and 3.
                Assert.Equal(new[] { false, true, false, true }, views.Select(v => v.Zoom != 1).ToArray());
                mgr.SelectViewPort(views[3]);
                Assert.Equal(new object[] { views[1] }, selected.ToArray());

                // Tab steps to the next view and from the last back to the first.
                Call(mgr, "ViewPortManager_KeyDown", views[1], new KeyEventArgs(Keys.Tab));
                Call(mgr, "ViewPortManager_KeyDown", views[2], new KeyEventArgs(Keys.Tab));
                Call(mgr, "ViewPortManager_KeyDown", views[3], new KeyEventArgs(Keys.Tab));
                // Tab from views[3], the last one, wraps round to views[0].
                Assert.Same(views[0], plex.GetActiveViewPort());

                plex.CommandManager.DoCommand("Viewplex", "SelectAllVP");
                // Five views: the four new ones plus vp from the starting manager. Deselect All
                // keeps only the active views[0].
                Assert.Equal(5, selected.Count);
                plex.CommandManager.DoCommand("Viewplex", "DeselectAllVP");
                Assert.Equal(new object[] { views[0] }, selected.ToArray());
            });
        }

        [Fact]
        public void WindowsAreArrangedListedShownFullScreenAndClosed()
        {
            Run((plex, vp) =>
            {
                ViewPortManager docked = (ViewPortManager)plex.CreateViewPortManagerEx(2, 2, 4, true);
                ViewPortManager floating = (ViewPortManager)plex.CreateViewPortManagerEx(1, 2, 2, false);
                Assert.Null(floating.MdiParent);
                // Passing true gives an MDI child of the main window, and false gives a floating
                // window with no MDI parent.
                Assert.Same(plex, docked.MdiParent);

                Item(plex.Menu, "Window", "Tile Vertically").PerformClick();
                Assert.Equal(FormWindowState.Normal, docked.WindowState);
                // After vertical tiling, the docked window and the starting one sit side by side:
                // same top, different left.
                Assert.Equal(docked.Top, ((Form)vp.ViewPortManager).Top);
                Assert.NotEqual(docked.Left, ((Form)vp.ViewPortManager).Left);
                MenuItem list = Item(plex.Menu, "Window", "Window List");
                Call(list, "OnPopup", EventArgs.Empty);
                // Titles are sorted ordinally so the check does not depend on menu order. The
                // floating manager's title is not among them.
                Assert.Equal(new[] { docked.Text, "VP1" }, list.MenuItems.Cast<MenuItem>().Select(m => m.Text).OrderBy(t => t, StringComparer.Ordinal).ToArray());

                // Full screen and full desktop are for a floating window and come back from both.
                floating.SetCurrentViewPort(0);
                Rectangle before = floating.DesktopBounds;
                Assert.True(Key(plex, Keys.F11));
                Assert.Equal(System.Windows.Forms.Screen.GetBounds(floating), floating.DesktopBounds);
                Assert.Equal(FormBorderStyle.None, floating.FormBorderStyle);
                Key(plex, Keys.F11);
                // A second F11 restores the exact desktop bounds saved before going full screen.
                Assert.Equal(before, floating.DesktopBounds);
                Key(plex, Keys.F12);
                Assert.Equal(FormBorderStyle.None, floating.FormBorderStyle);
                Key(plex, Keys.F12);
                Assert.Equal(FormBorderStyle.Sizable, floating.FormBorderStyle);

                VPPreferences prefs = Get<VPPreferences>(plex, "m_preferences");
                bool border = prefs.drawActiveViewportBorder;
                Key(plex, Keys.F9);
                // F9 flips the active-border preference in place.
                Assert.Equal(!border, prefs.drawActiveViewportBorder);

                // Closing the active window selects the first one left; Close All leaves none.
                Item(plex.Menu, "Window", "Close").PerformClick();
                // Three managers before closing (the starting one, the docked one and the floating
                // one), so closing the active one leaves two.
                Assert.Equal(2, plex.GetViewPortManagerCount());
                Assert.Same(vp, plex.GetActiveViewPort());
                Item(plex.Menu, "Window", "Close All").PerformClick();
                Assert.Equal(0, plex.GetViewPortManagerCount());
                Assert.Null(plex.GetActiveViewPort());
            });
        }

        [Fact]
        public void PanelsAreHiddenAndShownFromTheViewMenu()
        {
            Run((plex, vp) =>
            {
                // The first three entries are skipped. The rest are the panel toggles whose checks
                // are tested.
                MenuItem[] panels = Item(plex.Menu, "View", "Panels").MenuItems.Cast<MenuItem>().Skip(3).ToArray();
                Assert.Contains(panels, m => m.Text == "Viewport Manager");
                Item(plex.Menu, "View", "Panels", "Hide All").PerformClick();
                Assert.True(panels.All(m => !m.Checked));
                Assert.False(plex.AssetListViewPanel.Visible);
                Item(plex.Menu, "View", "Panels", "Project Explorer").PerformClick();
                Assert.True(plex.AssetListViewPanel.Visible);
                // After Hide All, showing the Project Explorer checks just its own entry.
                Assert.Equal(1, panels.Count(m => m.Checked));
                Item(plex.Menu, "View", "Panels", "Show All").PerformClick();
                Assert.True(panels.All(m => m.Checked));
            });
        }

        [Fact]
        public void ExitAsksTheClosingListeners()
        {
            // Started without a project and without Run, so the test controls closing itself.
            VPlex plex = ViewPlexApp.Program.Start(new string[0]);
            try
            {
                ((Form)plex).Show();
                bool cancel = true;
                int asked = 0;
                // The parameter is declared by ref, as the handler's signature requires. It reads
                // cancel when called, so changing cancel changes the next answer.
                plex.Closing += (object sender, ref bool c) => { asked++; c = cancel; };
                MenuItem exit = Item(plex.Menu, "File", "Exit");
                exit.PerformClick();
                // Lets the close request and the Closing handlers run before the window is
                // checked.
                Application.DoEvents();
                Assert.Equal(1, asked);
                Assert.True(plex.Visible);
                cancel = false;
                exit.PerformClick();
                Application.DoEvents();
                Assert.Equal(2, asked);
                // Once no listener cancels, Exit goes through and the window is no longer visible.
                // The finally block still calls Close.
                Assert.False(plex.Visible);
            }
            finally
            {
                plex.Close();
            }
        }
    }
}
