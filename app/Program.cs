// The start program: it does the host's part, as the native host did, and no more. It creates the
// ViewPlex window with its initializer, adds the ground control point panel and the terrain editor,
// opens the project named on the command line (the terrain editor lists its DTMs and loads the one
// named after it) or a first viewport manager, feeds the window the messages it expects from its
// host, and runs it. Under Mono it keeps the window's own menu over a maximized MDI window.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORTEZA.Progress;
using SelviZa.TALMETRA.Interop;
using SelviZa.TECmds;
using SelviZa.TEDialogs;
using SelviZa.TerrainEditorSettings.Interop;
using SelviZa.ViewPlexExtensions.GroundControlPointPanel;
using SelviZa.ViewPlexLib;

namespace ViewPlexApp
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            ViewPlex viewPlex = Start(args);
            Application.Run(viewPlex);
        }

        public static ViewPlex Start(string[] args)
        {
            ViewPlex viewPlex = new ViewPlex();
            ViewPlexInitializer initializer = new ViewPlexInitializer();
            initializer.AppName = "ViewPlex";
            viewPlex.AppInitialize(initializer);
            KeepMenuOverMaximizedWindows(viewPlex);
            AddGcpPanel(viewPlex);
            TEDisplayCtrl terrainDisplay = AddTerrainEditor(viewPlex);
            Application.AddMessageFilter(new HostMessageFilter(viewPlex));
            // The project explorer lists the images beside the pairs: they can be added to a
            // viewport on their own, and the warm restart finds the saved images there.
            viewPlex.ShowInProjectExplorer(ProjectExplorerCategories.IMAGE_PAIRS | ProjectExplorerCategories.ORIENTED_IMAGES);
            if (args.Length > 0)
            {
                IProjectFactory factory = new ProjectFactoryClass();
                viewPlex.CurrentProject = (IProject2)factory.OpenByName(Path.GetFullPath(args[0]));
                // The terrain editor lists the project's DTMs; a DTM named after the project is
                // loaded with the image pair that covers it best, which the window, shown first,
                // renders while the search runs.
                viewPlex.Show();
                terrainDisplay.ProcessBlockfile(Path.GetFullPath(args[0]), args.Length > 1 ? args[1] : "");
            }
            else
            {
                viewPlex.CreateViewPortManager(1, 1);
            }
            return viewPlex;
        }

        /// <summary>
        /// Under Mono a maximized MDI child makes the main window show a copy of its menu, taken
        /// once: the program's handlers don't know the copied items, and the checks and the window
        /// list it sets later never reach them. As on Windows, each window the MDI area takes in
        /// shows the main window's own menu when maximized; it shows no icon, as the menu has no
        /// item for it (Mono would take a click on File for a click on that icon, and a double
        /// click closes the window). Without Mono's fields nothing changes.
        /// </summary>
        private static void KeepMenuOverMaximizedWindows(Form window)
        {
            Type manager = typeof(Form).Assembly.GetType("System.Windows.Forms.MdiWindowManager");
            FieldInfo maximizedMenu = manager == null ? null : manager.GetField("maximized_menu", BindingFlags.NonPublic | BindingFlags.Instance);
            PropertyInfo windowManager = typeof(Form).GetProperty("WindowManager", BindingFlags.NonPublic | BindingFlags.Instance);
            if (maximizedMenu == null || windowManager == null)
                return;
            foreach (MdiClient client in window.Controls.OfType<MdiClient>())
            {
                client.ControlAdded += delegate (object sender, ControlEventArgs e)
                {
                    object childManager = windowManager.GetValue(e.Control, null);
                    if (manager.IsInstanceOfType(childManager))
                    {
                        maximizedMenu.SetValue(childManager, window.Menu);
                        ((Form)e.Control).ShowIcon = false;
                    }
                };
            }
        }

        /// <summary>
        /// Creates the ground control point panel with its settings and its two toggle commands, and
        /// docks it. The panel gets ViewPlex first (its renderer then gives every viewport created
        /// later its layers) and its settings before a project loads; the settings show every point,
        /// in white on a black label background, as the settings dialog starts.
        /// </summary>
        private static void AddGcpPanel(ViewPlex viewPlex)
        {
            GcpSettings settings = new GcpSettings();
            settings.DisplayControlPoints = settings.DisplayCheckPoints = settings.DisplayTiePoints = true;
            settings.DisplayTypeFull = settings.DisplayTypeHorizontal = settings.DisplayTypeVertical = settings.DisplayTypeNone = true;
            settings.DisplayActivePoints = settings.DisplayInactivePoints = true;
            GcpRenderingSettings renderingSettings = new GcpRenderingSettings();
            renderingSettings.SymbolColor = renderingSettings.LabelTextColor = GcpRenderingSettings.MakeColor(255, 255, 255);
            GcpPanel panel = new GcpPanel();
            panel.VPlex = viewPlex;
            panel.Settings = settings;
            panel.RenderingSettings = renderingSettings;
            TogglePointSymbolLayerCmd symbols = new TogglePointSymbolLayerCmd();
            symbols.VPlex = viewPlex;
            symbols.RenderingSettings = renderingSettings;
            panel.TogglePointSymbols = symbols;
            TogglePointLabelLayerCmd labels = new TogglePointLabelLayerCmd();
            labels.VPlex = viewPlex;
            labels.RenderingSettings = renderingSettings;
            panel.TogglePointLabels = labels;
            viewPlex.AddDynamicPanel(panel, DockingSide.DockBottom, 0);
        }

        /// <summary>
        /// Creates the terrain editor as its host did: the settings, loaded from the preferences;
        /// each command and tool, registered under "Terrain Editor"; the display, edit and post
        /// editing panels, docked on the right; the pyramid toggle in the View menu; the DTM type,
        /// pyramid and terrain following status panels. Each command gets its window and settings
        /// before it is registered; each panel gets its command manager and its commands (whose
        /// setters hand the commands their buttons) before the settings, as terrain following
        /// redraws its button when its settings come; the rendering dialog asks the command manager
        /// for the pyramid toggle. A DTM loaded or closed in the display panel is handed on to
        /// every command and panel that works on it. Returns the display panel, which opens the
        /// projects.
        /// </summary>
        private static TEDisplayCtrl AddTerrainEditor(ViewPlex viewPlex)
        {
            const string category = "Terrain Editor";
            RenderingSettings rendering = new RenderingSettingsClass();
            SelectionSettings selection = new SelectionSettingsClass();
            EditSettings editing = new EditSettingsClass();
            LoadSettingsCmd loadSettings = new LoadSettingsCmd();
            loadSettings.RenderingSettings = rendering;
            loadSettings.SelectionSettings = selection;
            loadSettings.EditSettings = editing;
            loadSettings.OnClick("");

            // The layer toggles, for the DTM and for the reference DTM, and the image toggle.
            ToggleLayerCmdBase[] layers = { new TogglePointsLayerCmd(), new ToggleMeshLayerCmd(), new ToggleBreaklinesLayerCmd(), new ToggleContoursLayerCmd() };
            ToggleLayerCmdBase[] refLayers = { new TogglePointsLayerCmd(), new ToggleMeshLayerCmd(), new ToggleBreaklinesLayerCmd(), new ToggleContoursLayerCmd() };
            foreach (ToggleLayerCmdBase layer in layers.Concat(refLayers))
            {
                layer.RenderingSettings = rendering;
                layer.SelectionSettings = selection;
                layer.isRef = refLayers.Contains(layer);
            }
            ToggleImageLayerCmd images = new ToggleImageLayerCmd();
            SaveCmd save = new SaveCmd();
            DisplayRenderingSettingsCmd renderingSettings = new DisplayRenderingSettingsCmd();
            renderingSettings.Settings = rendering;

            // The selection and edit tools and commands.
            SelectTool select = new SelectTool();
            select.Settings = selection;
            AreaSelectTool areaSelect = new AreaSelectTool();
            areaSelect.Settings = selection;
            SelectAllCmd selectAll = new SelectAllCmd();
            selectAll.Settings = selection;
            selectAll.ViewPlex = viewPlex;
            DeselectAllCmd deselectAll = new DeselectAllCmd();
            deselectAll.Settings = selection;
            deselectAll.ViewPlex = viewPlex;
            FlipSelectionCmd flipSelection = new FlipSelectionCmd();
            flipSelection.Settings = selection;
            flipSelection.ViewPlex = viewPlex;
            SelectionSettingsCmd selectionSettings = new SelectionSettingsCmd();
            selectionSettings.Settings = selection;
            PointTool point = new PointTool();
            point.SelectionSettings = selection;
            point.EditSettings = editing;
            BreaklineTool breakline = new BreaklineTool();
            breakline.SelectionSettings = selection;
            breakline.EditSettings = editing;
            GeomorphicTool geomorphic = new GeomorphicTool();
            geomorphic.SelectionSettings = selection;
            geomorphic.EditSettings = editing;
            DeleteTool delete = new DeleteTool();
            delete.Settings = selection;
            UndoCmd undo = new UndoCmd();
            RedoCmd redo = new RedoCmd();
            EditSettingsCmd editSettings = new EditSettingsCmd();
            editSettings.Settings = editing;
            TerrainFollowCmd follow = new TerrainFollowCmd();
            GeomorphicTypeCmd[] geomorphicTypes = new GeomorphicTypeCmd[5];
            for (int type = 0; type < geomorphicTypes.Length; type++)
            {
                geomorphicTypes[type] = new GeomorphicTypeCmd();
                geomorphicTypes[type].EditType = type;
                geomorphicTypes[type].EditSettings = editing;
            }

            // Import and export, the backup, the terrain operators and post editing.
            BreaklineImpExpCmd breaklineImpExp = new BreaklineImpExpCmd();
            breaklineImpExp.EditSettings = editing;
            breaklineImpExp.Prog = new ProgressWindow();
            ExportContourCmd exportContour = new ExportContourCmd();
            exportContour.RenderingSettings = rendering;
            GeomorphicImpCmd geomorphicImp = new GeomorphicImpCmd();
            geomorphicImp.EditSettings = editing;
            DTMBackupCmd backup = new DTMBackupCmd();
            backup.ViewPlex = viewPlex;
            backup.SaveCmd = save;
            backup.BLImportCmd = breaklineImpExp;
            ApplyCmd apply = new ApplyCmd();
            TerrainOperatorCmd[] operators =
            {
                Operator(new TerrainOpSetConstantZClass(), "SetConstantZ", true),
                Operator(new TerrainOpBiasZClass(), "BiasZ", true),
                Operator(new TerrainOpSetFOMClass(), "SetFigureOfMerit", true),
                Operator(new TerrainOpSpikeRemovalClass(), "SpikeRemoval", false),
                Operator(new TerrainAreaOpSurfaceFitClass(), "SurfaceFit", true),
                Operator(new TerrainOpThinPtsClass(), "ThinPoints", false),
                Operator(new TerrainOpDeleteBufferPtsClass(), "DeleteBufferPoints", false),
                Operator(new TerrainOpDensifyPtsClass(), "DensifyPoints", false),
                Operator(new TerrainOpSmoothAndThinPtsClass(), "SmoothAndThinPoints", true),
            };
            PostEditorCmd postEditor = new PostEditorCmd();
            TogglePostEditModeCmd postEditMode = new TogglePostEditModeCmd();
            postEditMode.PostEditorCmd = postEditor;
            SelectNeighborPostCmd[] neighbours =
            {
                new SelectLeftNeighborCmd(), new SelectRightNeighborCmd(), new SelectUpNeighborCmd(), new SelectDownNeighborCmd(),
                new SelectLeftUpNeighborCmd(), new SelectRightUpNeighborCmd(), new SelectRightDownNeighborCmd(), new SelectLeftDownNeighborCmd(),
            };
            foreach (SelectNeighborPostCmd neighbour in neighbours)
                neighbour.PostEditorCmd = postEditor;
            PyramidDisplayToggleCmd pyramid = new PyramidDisplayToggleCmd();

            TECmdBase[] all = layers.Concat(refLayers).Concat(new TECmdBase[]
            {
                images, save, renderingSettings, select, areaSelect, selectAll, deselectAll, flipSelection, selectionSettings,
                point, breakline, geomorphic, delete, undo, redo, editSettings, follow, breaklineImpExp, exportContour,
                geomorphicImp, backup, apply, postEditor, postEditMode, pyramid,
            }).Concat(geomorphicTypes).Concat(operators).Concat(neighbours).ToArray();
            foreach (TECmdBase command in all)
            {
                command.VPlex = viewPlex;
                if (command != pyramid)
                    viewPlex.CommandManager.LoadCommandInstance(category, command);
            }
            // The menu item registers the toggle under the same token; the item must be there
            // before the toggle is given it.
            pyramid.MenuItem = viewPlex.AddExternalMenuItem(MainMenuItem.View, pyramid, category, -1);

            // The status panels.
            DtmTypeStatus dtmType = new DtmTypeStatus();
            dtmType.ViewPlex = viewPlex;
            PyramidStatus pyramidStatus = new PyramidStatus();
            pyramidStatus.ViewPlex = viewPlex;
            TerrainFollowStatus followStatus = new TerrainFollowStatus();
            followStatus.ViewPlex = viewPlex;
            // After the window's cursor and mode panels, before its progress bar.
            viewPlex.InsertCustomStatusBarPanel(3, dtmType);
            viewPlex.InsertCustomStatusBarPanel(4, pyramidStatus);
            viewPlex.InsertCustomStatusBarPanel(5, followStatus);

            // The panels.
            TEDisplayCtrl display = new TEDisplayCtrl();
            display.VPlex = viewPlex;
            display.CommandManager = viewPlex.CommandManager;
            display.TogglePoints = layers[0];
            display.ToggleMesh = layers[1];
            display.ToggleBreaklines = layers[2];
            display.ToggleContours = layers[3];
            display.ToggleRefPoints = refLayers[0];
            display.ToggleRefMesh = refLayers[1];
            display.ToggleRefBreaklines = refLayers[2];
            display.ToggleRefContours = refLayers[3];
            display.ToggleImages = images;
            display.SaveCmd = save;
            display.DTMBackupCmd = backup;
            display.DisplayRenderingSettings = renderingSettings;
            display.RenderingSettings = rendering;
            display.SelectionSettings = selection;
            display.EditSettings = editing;
            display.PyramidStatus = pyramidStatus;

            TEEditCtrl edit = new TEEditCtrl();
            edit.CommandManager = viewPlex.CommandManager;
            edit.SelectCmd = select;
            edit.AreaSelectTool = areaSelect;
            edit.SelectAll = selectAll;
            edit.DeselectAll = deselectAll;
            edit.FlipAll = flipSelection;
            edit.SelectionSettings = selectionSettings;
            edit.EditPoint = point;
            edit.BreaklineTool = breakline;
            edit.GeomorphicTool = geomorphic;
            edit.Delete = delete;
            edit.Undo = undo;
            edit.Redo = redo;
            edit.EditSettings = editSettings;
            edit.TerrainFollowCmd = follow;
            // The geomorphic path import first: its setter makes it what the import button runs,
            // and the breakline setter then chooses the breakline import, which the button shows.
            edit.GeomorphicImpCmd = geomorphicImp;
            edit.BreaklineIE = breaklineImpExp;
            edit.ExportContour = exportContour;
            edit.Apply = apply;
            foreach (TerrainOperatorCmd op in operators)
                edit.AddTerrainOperatorCmd(op);
            edit.TEEditSettings = editing;
            exportContour.TEEditCtrl = edit;
            editSettings.TEEditCtrl = edit;
            areaSelect.NewGeometry += new AreaSelectTool.NewGeometryHandler(edit.NewSelectionGeometry);
            // The area operators work inside the area selected last: the operator command reads
            // their area polygon when the selection is one area.
            areaSelect.NewGeometry += delegate (IPolygon3D area)
            {
                foreach (TerrainOperatorCmd op in operators)
                {
                    ITerrainAreaOperator areaOperator = op.TerrainOperator as ITerrainAreaOperator;
                    if (areaOperator != null)
                        areaOperator.AreaPolygon = area as Polygon3D;
                }
            };
            follow.EditSettings = editing;

            TEPostEditCtrl postEdit = new TEPostEditCtrl();
            postEdit.CommandManager = viewPlex.CommandManager;
            postEdit.VPlex = viewPlex;
            postEdit.PostEditorCmd = postEditor;
            postEdit.PostEditorModeCmd = postEditMode;
            postEdit.SelectLeftNeighborCmd = neighbours[0];
            postEdit.SelectRightNeighborCmd = neighbours[1];
            postEdit.SelectUpNeighborCmd = neighbours[2];
            postEdit.SelectDownNeighborCmd = neighbours[3];
            postEdit.SelectLeftUpNeighborCmd = neighbours[4];
            postEdit.SelectRightUpNeighborCmd = neighbours[5];
            postEdit.SelectRightDownNeighborCmd = neighbours[6];
            postEdit.SelectLeftDownNeighborCmd = neighbours[7];

            viewPlex.AddDynamicPanel(display, DockingSide.DockRight, 0);
            viewPlex.AddDynamicPanel(edit, DockingSide.DockRight, 1);
            viewPlex.AddDynamicPanel(postEdit, DockingSide.DockRight, 2);
            viewPlex.Personality = VPPersonality.TerrainEditor;

            // A loaded DTM goes to every command and panel that works on it, and a closed one is
            // taken from them; a reference DTM goes to the reference layers and the pyramid toggle.
            Action<ITerrainModel, ITerrainDataset> handOn = delegate (ITerrainModel model, ITerrainDataset dataset)
            {
                foreach (TECmdBase command in all)
                {
                    TerrainOperatorCmd op = command as TerrainOperatorCmd;
                    if (op != null)
                        op.TerrainModel = model;
                    else if (!refLayers.Contains(command))
                        command.Model = model;
                }
                save.Dataset = point.Dataset = breakline.Dataset = geomorphic.Dataset = delete.Dataset = dataset;
                editSettings.Dataset = postEditor.Dataset = backup.Dataset = dataset;
                undo.EditUndo = redo.EditUndo = model as IEditUndo;
                selectAll.TerrainSelection = deselectAll.TerrainSelection = flipSelection.TerrainSelection = model as ITerrainSelection;
                edit.InitTerrainOperators(model);
                edit.Dataset = dataset;
                postEdit.Dataset = dataset;
            };
            display.LoadDTM += delegate (object sender, bool reference)
            {
                if (reference)
                {
                    foreach (ToggleLayerCmdBase layer in refLayers)
                        layer.Model = display.ReferenceModel;
                    pyramid.RefModel = display.ReferenceModel;
                    pyramid.SetBudgeting();
                    return;
                }
                bool gridded = ((ITerrainFormat)display.ActiveDataset).IsGridded;
                handOn(display.ActiveModel, display.ActiveDataset);
                edit.DatasetIsGridded = gridded;
                edit.DTMLoaded();
                dtmType.IsGridded = gridded;
                pyramidStatus.SetCallbacks(display.ActiveModel);
                pyramid.SetBudgeting();
                followStatus.EnableTerrainFollowing(follow.Checked);
            };
            display.SaveDTM += delegate (object sender) { };
            display.CloseDTM += delegate (object sender)
            {
                breakline.DTMClosed();
                geomorphic.DTMClosed();
                handOn(null, null);
                edit.DTMClosed();
                dtmType.UnloadDtm();
                pyramidStatus.SetCallbacks(null);
                pyramidStatus.setPyramidOff();
                followStatus.UnloadDtm();
            };
            display.CloseReferenceDTM += delegate (object sender)
            {
                foreach (ToggleLayerCmdBase layer in refLayers)
                    layer.Model = null;
                pyramid.RefModel = null;
            };

            // The DTMs loaded at the end are kept for the next opening of a project.
            viewPlex.Closing += delegate (object sender, ref bool cancel) { display.SaveSettings(); };

            // The terrain following panel shows the command's state and its elevation bias as the
            // cursor moves; the pyramid panel follows the toggle.
            ((ILGGMCommandManagerEvents_Event)viewPlex.CommandManager).add_AfterCommandExecute(delegate (LGGMCommandManager manager, ILGGMCommand command)
            {
                if (command == follow && follow.Model != null)
                    followStatus.EnableTerrainFollowing(follow.Checked);
                else if (command == pyramid)
                    pyramidStatus.togglePyramid();
            });
            viewPlex.GetActivePoint().PointMovedEvent += delegate (double x, double y, double z, bool adjusted)
            {
                if (follow.Model != null)
                {
                    followStatus.EnableTerrainFollowing(follow.Checked);
                    followStatus.SetElevationBias(follow.ElevationBias);
                }
            };
            return display;
        }

        /// <summary>
        /// The command of a terrain operator, under its own name; an operator that adds or deletes
        /// points is not offered on a grid.
        /// </summary>
        private static TerrainOperatorCmd Operator(ITerrainOperator op, string name, bool gridded)
        {
            TerrainOperatorCmd command = new TerrainOperatorCmd();
            command.TerrainOperator = op;
            command.RoutingName = name;
            command.AllowGridded = gridded;
            return command;
        }

        /// <summary>
        /// Hands the keyboard and mouse messages to ViewPlex before they are dispatched, as the
        /// native host did: the thumbwheels track the mouse through them, and a message ViewPlex
        /// handles goes no further.
        /// </summary>
        private class HostMessageFilter : IMessageFilter
        {
            private readonly ViewPlex m_viewPlex;

            public HostMessageFilter(ViewPlex viewPlex)
            {
                m_viewPlex = viewPlex;
            }

            public bool PreFilterMessage(ref Message m)
            {
                bool input = (m.Msg >= 0x0100 && m.Msg <= 0x0109) || (m.Msg >= 0x0200 && m.Msg <= 0x020E);
                return input && !m_viewPlex.IsDisposed
                    && m_viewPlex.ProcessWindowsMessages(m.Msg, (int)m.LParam.ToInt64(), (int)m.WParam.ToInt64());
            }
        }
    }
}
