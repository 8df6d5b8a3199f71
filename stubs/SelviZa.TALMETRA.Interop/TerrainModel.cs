// Stand-in for the host's terrain engine (SelviZa.TALMETRA.Interop): the terrain model of one DTM, on
// the content its dataset read. Picks, edits grouped into undo steps, selection, elevation lookup,
// breakline processing, contour export, the point budget and the layers that draw it. Compiled into
// the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NetTopologySuite.Geometries;

    public class TerrainModelClass : ITerrainModel, ITerrainEdit3, IEdit, IEditUndo, ITerrainSelection2, ITerrainProps,
        ITerrainProcessing, IContourExporter, IElevationSource, IBudgetedTerrainModel, IReprojectableTIN,
        ITinEvents_Event, ITerrainModelEvents_Event
    {
        /// <summary>One undo step: the changes of one edit group, undone in reverse order.</summary>
        private sealed class EditStep
        {
            public readonly List<Action> Undo = new List<Action>();
            public readonly List<Action> Redo = new List<Action>();
            public int EditedPoints;
        }

        private static readonly GeometryFactory Factory = new GeometryFactory();
        private readonly TerrainDatasetClass dataset;
        private readonly TerrainData data;
        private TerrainSurface surface;
        private int surfaceVersion = -1;

        private readonly List<EditStep> undoSteps = new List<EditStep>();
        private readonly List<EditStep> redoSteps = new List<EditStep>();
        private EditStep group;
        private int groupDepth;
        private bool dirty;
        private int editedSinceSave;
        private int editedSinceWarning;

        private TerrainPointData dragged;
        private double dragX, dragY, dragZ;
        private readonly Dictionary<TerrainPointData, double> unsavedZ = new Dictionary<TerrainPointData, double>();

        /// <summary>The area of the point selection; null when none was selected by area.</summary>
        private Geometry selectionArea;
        private double pointBudget = 100000;

        public event ITinEvents_ClearedEventHandler Cleared;
        public event ITinEvents_DataAddedEventHandler DataAdded;
        public event ITinEvents_DTMBackupEventEventHandler DTMBackupEvent;
        public event ITerrainModelEvents_OnEndEditEventHandler OnEndEdit;
        public event ITerrainModelEvents_OnPolygonSelectionChangedEventHandler OnPolygonSelectionChanged;

        internal TerrainModelClass(TerrainDatasetClass dataset)
        {
            this.dataset = dataset;
            data = dataset.Data;
            ContourFileName = "";
            ContourInterval = 1.0;
        }

        internal TerrainData Data { get { return data; } }

        internal TerrainSurface Surface
        {
            get
            {
                if (surface == null || surfaceVersion != data.Version)
                {
                    surface = new TerrainSurface(data);
                    surfaceVersion = data.Version;
                }
                return surface;
            }
        }

        internal bool FullResolution { get { return pointBudget <= 0 || data.Points.Count <= pointBudget; } }

        /// <summary>Tells the listeners that the data is there, at full resolution or not.</summary>
        internal void NotifyDataAdded()
        {
            if (DataAdded != null)
                DataAdded(FullResolution);
        }

        internal void Unload()
        {
            if (Cleared != null)
                Cleared();
        }

        #region ITerrainModel

        public void QueryNearestPointXYZ(double x, double y, double z, out double nearestX, out double nearestY, out double nearestZ, out bool isEdge)
        {
            TerrainPointData p = data.NearestPoint(x, y);
            if (p == null)
            {
                // Nothing is near an empty model.
                nearestX = nearestY = double.MaxValue;
                nearestZ = z;
                isEdge = true;
                return;
            }
            nearestX = p.X;
            nearestY = p.Y;
            nearestZ = p.Z;
            isEdge = Surface.IsEdge(p);
        }

        public void QueryNearestPoint(double x, double y, double z, TerrainPoint point, out bool isEdge)
        {
            double nx, ny, nz;
            QueryNearestPointXYZ(x, y, z, out nx, out ny, out nz, out isEdge);
            TerrainPointData p = data.NearestPoint(x, y);
            point.SetXYZ(nx, ny, nz);
            if (p != null)
                Fill(point, p);
        }

        public void QueryNearestBreakline(double x, double y, double z, TerrainBreakline breakline, Mbr2D extent)
        {
            breakline.Clear();
            Envelope within = extent == null ? null : Mbr2DClass.ToEnvelope(extent);
            TerrainLineData l = data.NearestLine(x, y, within);
            if (l != null)
                Fill(breakline, l);
        }

        public IDvoLayer CreateLayer(tdoLayerType type)
        {
            IDvoLayer layer;
            switch ((int)type)
            {
                case 0: layer = new TerrainPointsLayerClass(this); break;
                case 1: layer = new TerrainContoursLayerClass(this); break;
                case 2: layer = new TerrainTrianglesLayerClass(this); break;
                case 3: layer = new TerrainBreaklinesLayerClass(this); break;
                default: throw new ArgumentException("Unknown terrain layer type " + type, "type");
            }
            NotifyDataAdded();
            return layer;
        }

        #endregion

        #region ITerrainEdit

        public void AddPoint(TerrainPoint point)
        {
            NotGridded("add points");
            double x, y, z;
            point.QueryXYZ(out x, out y, out z);
            TerrainPointData p = new TerrainPointData { Id = data.NextPointId++, X = x, Y = y, Z = z, FeatureCode = point.featureCode, Fom = point.FigureOfMerit };
            point.ID = p.Id;
            InsertPoint(p);
        }

        public void DeletePoint(double x, double y, double z, TerrainPoint deleted)
        {
            NotGridded("delete points");
            TerrainPointData p = data.NearestPoint(x, y);
            if (p == null)
                return;
            if (deleted != null)
            {
                deleted.SetXYZ(p.X, p.Y, p.Z);
                Fill(deleted, p);
            }
            RemovePoint(p);
        }

        public void MovePoint(double fromX, double fromY, double fromZ, double toX, double toY, double toZ, bool startMove, bool endMove)
        {
            TerrainPointData p = data.NearestPoint(fromX, fromY);
            if (p == null)
                return;
            if (startMove || dragged != p)
            {
                dragged = p;
                dragX = p.X;
                dragY = p.Y;
                dragZ = p.Z;
            }
            if (data.Gridded)
            {
                // A post stays where it is; only its height follows.
                toX = p.X;
                toY = p.Y;
            }
            if (!endMove)
            {
                p.X = toX;
                p.Y = toY;
                p.Z = toZ;
                Changed();
                return;
            }
            double ox = dragX, oy = dragY, oz = dragZ;
            dragged = null;
            Do(() => SetXYZ(p, toX, toY, toZ), () => SetXYZ(p, ox, oy, oz), 1);
        }

        public void UpdatePointProps(double x, double y, double z, TerrainPoint props)
        {
            TerrainPointData p = data.NearestPoint(x, y);
            if (p == null)
                return;
            short oldCode = p.FeatureCode, newCode = props.featureCode;
            tdoFigureOfMeritType oldFom = p.Fom, newFom = props.FigureOfMerit;
            Do(() => { p.FeatureCode = newCode; p.Fom = newFom; Changed(); },
               () => { p.FeatureCode = oldCode; p.Fom = oldFom; Changed(); }, 1);
        }

        public void UpdatePointZ(double x, double y, double z, double newZ, bool save, bool notify)
        {
            TerrainPointData p = data.NearestPoint(x, y);
            if (p == null)
                return;
            if (!save)
            {
                if (!unsavedZ.ContainsKey(p))
                    unsavedZ[p] = p.Z;
                p.Z = newZ;
                Changed();
                return;
            }
            unsavedZ.Remove(p);
            double oldZ = z;
            Do(() => SetZ(p, newZ), () => SetZ(p, oldZ), 1);
        }

        public void AddBreakline(TerrainBreakline breakline, double densifySpacing, double deleteBufferDistance, bool updateTin, out bool added)
        {
            NotGridded("add breaklines");
            added = false;
            TerrainLineData l = new TerrainLineData
            {
                Closed = breakline.IsClosed,
                Hole = breakline.IsHole,
                Boundary = breakline.IsBoundary,
                Hardness = breakline.hardness,
                FeatureCode = breakline.featureCode,
                Fom = breakline.FigureOfMerit,
            };
            for (int i = 0; i < breakline.Count; i++)
            {
                double x, y, z;
                breakline.QueryXYZ(i, out x, out y, out z);
                if (l.Vertices.Count == 0 || !l.Vertices[l.Vertices.Count - 1].Equals2D(new Coordinate(x, y)))
                    l.Vertices.Add(new CoordinateZ(x, y, z));
            }
            if (l.Closed && l.Vertices.Count > 1 && l.Vertices[0].Equals2D(l.Vertices[l.Vertices.Count - 1]))
                l.Vertices.RemoveAt(l.Vertices.Count - 1);
            if (l.Vertices.Count < (l.Closed ? 3 : 2))
                return;
            if (densifySpacing > 0)
                l.Vertices = Densify(l, densifySpacing);
            l.Id = data.NextLineId++;
            breakline.ID = l.Id;

            BeginEdit("Add Breakline");
            if (deleteBufferDistance > 0)
                foreach (TerrainPointData p in data.Points.Where(p => l.Distance2D(p.X, p.Y) < deleteBufferDistance).ToList())
                    RemovePoint(p);
            Do(() => { data.Lines.Add(l); Changed(); }, () => { data.Lines.Remove(l); Changed(); }, l.Vertices.Count);
            EndEdit();
            added = true;
        }

        public void DeleteBreakline(double seedX, double seedY, double seedZ, bool deleteBreaklineVertices)
        {
            TerrainLineData l = data.NearestLine(seedX, seedY, null);
            if (l == null)
                return;
            BeginEdit("Delete Breakline");
            Do(() => { data.Lines.Remove(l); Changed(); }, () => { data.Lines.Add(l); Changed(); }, l.Vertices.Count);
            if (!deleteBreaklineVertices)
                foreach (CoordinateZ v in l.Vertices)
                    InsertPoint(new TerrainPointData { Id = data.NextPointId++, X = v.X, Y = v.Y, Z = v.Z, FeatureCode = l.FeatureCode, Fom = l.Fom });
            EndEdit();
        }

        public void EditGeomorphic(IPoint3DCollection path, tdoGeomorphicEditType type, double interpolationDistance)
        {
            List<CoordinateZ> v = new List<CoordinateZ>();
            for (int i = 0; i < path.Count; i++)
            {
                double x, y, z;
                path.QueryXYZ(i, out x, out y, out z);
                v.Add(new CoordinateZ(x, y, z));
            }
            if (v.Count == 0)
                return;
            bool closed = path is IPolygon3D && v.Count > 2;
            Polygon inside = closed ? Factory.CreatePolygon(v.Select(c => new Coordinate(c.X, c.Y)).Concat(new[] { new Coordinate(v[0].X, v[0].Y) }).ToArray()) : null;
            double reach = Math.Max(0, interpolationDistance);

            BeginEdit("Geomorphic Edit");
            foreach (TerrainPointData p in data.Points.ToList())
            {
                double d, zPath;
                PathDistance(v, closed, p.X, p.Y, out d, out zPath);
                if (inside != null && inside.Contains(Factory.CreatePoint(new Coordinate(p.X, p.Y))))
                    d = 0;
                if (d > reach)
                    continue;
                double f = reach > 0 ? d / reach : 0, z;
                switch ((int)type)
                {
                    case 0: z = zPath + (p.Z - zPath) * f; break;                   // uniform slope
                    case 1: z = zPath + (p.Z - zPath) * f * f; break;               // U shape
                    case 2: z = zPath + (p.Z - zPath) * Math.Sqrt(f); break;        // V shape
                    case 3: z = zPath; break;                                       // bulldozer
                    case 4: z = Math.Min(p.Z, zPath); break;                        // hedge trimmer
                    default: throw new ArgumentException("Unknown geomorphic edit type " + type, "type");
                }
                if (z != p.Z)
                    ChangeZ(p, z);
            }
            EndEdit();
        }

        public int EditedPointCountLimit { get; set; }

        #endregion

        #region IEdit and IEditUndo

        public void BeginEdit(string name)
        {
            if (groupDepth++ == 0)
                group = new EditStep();
        }

        public void EndEdit()
        {
            if (groupDepth == 0)
                return;
            if (--groupDepth > 0)
                return;
            EditStep step = group;
            group = null;
            if (step.Undo.Count > 0)
                Commit(step);
        }

        public bool IsDirty { get { return dirty; } }

        public void SaveEdits()
        {
            dataset.Save();
            dirty = false;
            editedSinceSave = 0;
            editedSinceWarning = 0;
        }

        public bool CanUndo() { return undoSteps.Count > 0; }

        public bool CanRedo() { return redoSteps.Count > 0; }

        public void Undo()
        {
            if (undoSteps.Count == 0)
                return;
            EditStep step = undoSteps[undoSteps.Count - 1];
            undoSteps.RemoveAt(undoSteps.Count - 1);
            for (int i = step.Undo.Count - 1; i >= 0; i--)
                step.Undo[i]();
            redoSteps.Add(step);
            dirty = true;
            EndEditNotify();
        }

        public void Redo()
        {
            if (redoSteps.Count == 0)
                return;
            EditStep step = redoSteps[redoSteps.Count - 1];
            redoSteps.RemoveAt(redoSteps.Count - 1);
            foreach (Action a in step.Redo)
                a();
            undoSteps.Add(step);
            dirty = true;
            EndEditNotify();
        }

        public void ClearUndoMgr()
        {
            undoSteps.Clear();
            redoSteps.Clear();
            EndEditNotify();
        }

        #endregion

        #region Changes and their undo records

        /// <summary>Applies a change and records it in the open edit group, or as a step of its own.</summary>
        private void Do(Action redo, Action undo, int editedPoints)
        {
            redo();
            bool single = group == null;
            if (single)
                BeginEdit("");
            group.Redo.Add(redo);
            group.Undo.Add(undo);
            group.EditedPoints += editedPoints;
            if (single)
                EndEdit();
        }

        private void Commit(EditStep step)
        {
            undoSteps.Add(step);
            redoSteps.Clear();
            dirty = true;
            editedSinceSave += step.EditedPoints;
            editedSinceWarning += step.EditedPoints;
            // Past the limit the oldest steps can no longer be undone.
            int limit = EditedPointCountLimit;
            if (limit > 0)
            {
                int kept = undoSteps.Sum(s => s.EditedPoints);
                while (undoSteps.Count > 1 && kept - undoSteps[0].EditedPoints >= limit)
                {
                    kept -= undoSteps[0].EditedPoints;
                    undoSteps.RemoveAt(0);
                }
            }
            EndEditNotify();
            if (limit > 0 && editedSinceWarning > limit)
            {
                editedSinceWarning = 0;
                if (DTMBackupEvent != null)
                    DTMBackupEvent(editedSinceSave);
            }
        }

        private void EndEditNotify()
        {
            if (OnEndEdit != null)
                OnEndEdit();
        }

        private void Changed()
        {
            data.Version++;
        }

        private void NotGridded(string what)
        {
            if (data.Gridded)
                throw new InvalidOperationException("A gridded DTM cannot " + what + ".");
        }

        private void SetXYZ(TerrainPointData p, double x, double y, double z)
        {
            p.X = x;
            p.Y = y;
            p.Z = z;
            Changed();
        }

        private void SetZ(TerrainPointData p, double z)
        {
            p.Z = z;
            Changed();
        }

        internal void InsertPoint(TerrainPointData p)
        {
            Do(() => { data.Points.Add(p); Changed(); }, () => { data.Points.Remove(p); Changed(); }, 1);
        }

        internal void RemovePoint(TerrainPointData p)
        {
            NotGridded("delete points");
            Do(() => { data.Points.Remove(p); Changed(); }, () => { data.Points.Add(p); Changed(); }, 1);
        }

        internal void ChangeZ(TerrainPointData p, double z)
        {
            double oldZ = p.Z;
            Do(() => SetZ(p, z), () => SetZ(p, oldZ), 1);
        }

        internal void ChangeFom(TerrainPointData p, tdoFigureOfMeritType fom)
        {
            tdoFigureOfMeritType old = p.Fom;
            Do(() => { p.Fom = fom; Changed(); }, () => { p.Fom = old; Changed(); }, 1);
        }

        internal TerrainPointData NewPoint(double x, double y, double z, short code, tdoFigureOfMeritType fom)
        {
            NotGridded("add points");
            TerrainPointData p = new TerrainPointData { Id = data.NextPointId++, X = x, Y = y, Z = z, FeatureCode = code, Fom = fom };
            InsertPoint(p);
            return p;
        }

        private static List<CoordinateZ> Densify(TerrainLineData l, double spacing)
        {
            List<CoordinateZ> result = new List<CoordinateZ>();
            foreach (var s in l.Segments())
            {
                CoordinateZ a = s.Key, b = s.Value;
                result.Add(a);
                int n = (int)Math.Ceiling(a.Distance(b) / spacing);
                for (int k = 1; k < n; k++)
                {
                    double f = (double)k / n;
                    result.Add(new CoordinateZ(a.X + f * (b.X - a.X), a.Y + f * (b.Y - a.Y), a.Z + f * (b.Z - a.Z)));
                }
            }
            if (!l.Closed)
                result.Add(l.Vertices[l.Vertices.Count - 1]);
            return result;
        }

        private static void PathDistance(List<CoordinateZ> v, bool closed, double x, double y, out double distance, out double z)
        {
            distance = double.MaxValue;
            z = v[0].Z;
            if (v.Count == 1)
            {
                distance = Math.Sqrt(TerrainLineData.Sq(v[0].X - x) + TerrainLineData.Sq(v[0].Y - y));
                return;
            }
            int count = closed ? v.Count : v.Count - 1;
            for (int i = 0; i < count; i++)
            {
                CoordinateZ a = v[i], b = v[(i + 1) % v.Count];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
                double t = len > 0 ? Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len)) : 0;
                double d = Math.Sqrt(TerrainLineData.Sq(a.X + t * dx - x) + TerrainLineData.Sq(a.Y + t * dy - y));
                if (d < distance)
                {
                    distance = d;
                    z = a.Z + t * (b.Z - a.Z);
                }
            }
        }

        #endregion

        #region ITerrainSelection

        private static bool ForPoints(tdoTerrainElementType type) { return (int)type == 0 || (int)type == 2; }

        private static bool ForLines(tdoTerrainElementType type) { return (int)type == 1 || (int)type == 2; }

        private static bool Apply(bool selected, bool hit, int mode)
        {
            if (!hit)
                return mode == 0 ? false : selected;
            switch (mode)
            {
                case 2: return false;           // subtract
                case 3: return !selected;       // flip
                default: return true;           // new, add
            }
        }

        public void SelectAll(tdoTerrainElementType type, bool notify)
        {
            if (ForPoints(type))
            {
                data.Points.ForEach(p => p.Selected = true);
                SetSelectionArea(Hull());
            }
            if (ForLines(type))
                data.Lines.ForEach(l => l.Selected = true);
        }

        public void ClearSelection(tdoTerrainElementType type)
        {
            if (ForPoints(type))
            {
                data.Points.ForEach(p => p.Selected = false);
                SetSelectionArea(null);
            }
            if (ForLines(type))
                data.Lines.ForEach(l => l.Selected = false);
        }

        public void FlipSelection(tdoTerrainElementType type, bool notify)
        {
            if (ForPoints(type))
            {
                data.Points.ForEach(p => p.Selected = !p.Selected);
                Geometry hull = Hull();
                SetSelectionArea(selectionArea == null || hull == null ? hull : hull.Difference(selectionArea));
            }
            if (ForLines(type))
                data.Lines.ForEach(l => l.Selected = !l.Selected);
        }

        public void SetSelected(double x, double y, double z, tdoTerrainElementType type, tdoTerrainSelectionType mode)
        {
            int m = (int)mode;
            if (ForPoints(type))
            {
                TerrainPointData near = data.NearestPoint(x, y);
                foreach (TerrainPointData p in data.Points)
                    p.Selected = Apply(p.Selected, p == near, m);
                if (m == 0)
                    SetSelectionArea(null);
            }
            if (ForLines(type))
            {
                TerrainLineData near = data.NearestLine(x, y, null);
                foreach (TerrainLineData l in data.Lines)
                    l.Selected = Apply(l.Selected, l == near, m);
            }
        }

        public void SelectByPolygon(tdoTerrainElementType type, Polygon2D polygon, bool inside, tdoTerrainSelectionType mode, tdoIntersectingSelectionType intersecting)
        {
            Polygon area = ComplexPolygon2DClass.RingPolygon(polygon);
            if (area == null)
                return;
            SelectByArea(type, area, inside, (int)mode, (int)intersecting);
        }

        public int SelectedPointCount { get { return data.Points.Count(p => p.Selected); } }

        public ComplexPolygon2D GetPointSelectionPolygon()
        {
            return ComplexPolygon2DClass.FromGeometry(selectionArea);
        }

        public void SelectByComplexPolygon(tdoTerrainElementType type, ComplexPolygon2D polygon, bool inside, tdoIntersectingSelectionType intersecting)
        {
            ComplexPolygon2DClass cp = polygon as ComplexPolygon2DClass;
            Geometry area = cp != null ? cp.ToGeometry() : null;
            if (area == null)
                return;
            SelectByArea(type, area, inside, 0, (int)intersecting);
        }

        private void SelectByArea(tdoTerrainElementType type, Geometry area, bool inside, int mode, int intersecting)
        {
            if (ForPoints(type))
            {
                foreach (TerrainPointData p in data.Points)
                    p.Selected = Apply(p.Selected, Inside(area, p.X, p.Y) == inside, mode);
                Geometry chosen = inside ? area : (Hull() ?? area).Difference(area);
                switch (mode)
                {
                    case 0: SetSelectionArea(chosen); break;
                    case 1: SetSelectionArea(selectionArea == null ? chosen : selectionArea.Union(chosen)); break;
                    case 2: SetSelectionArea(selectionArea == null ? null : selectionArea.Difference(chosen)); break;
                    default: SetSelectionArea(selectionArea == null ? chosen : selectionArea.SymmetricDifference(chosen)); break;
                }
            }
            if (ForLines(type))
            {
                foreach (TerrainLineData l in data.Lines)
                {
                    Geometry g = l.ToGeometry(Factory);
                    // Exclude takes only the lines wholly inside; include and clip take every line that reaches in.
                    bool hit = intersecting == 1 ? area.Covers(g) : area.Intersects(g);
                    if (!inside)
                        hit = intersecting == 1 ? !area.Intersects(g) : !area.Covers(g);
                    l.Selected = Apply(l.Selected, hit, mode);
                }
            }
        }

        private static bool Inside(Geometry area, double x, double y)
        {
            return area.Covers(Factory.CreatePoint(new Coordinate(x, y)));
        }

        private Geometry Hull()
        {
            if (data.Points.Count == 0)
                return null;
            Geometry hull = Factory.CreateMultiPointFromCoords(data.Points.Select(p => new Coordinate(p.X, p.Y)).ToArray()).ConvexHull();
            return hull is Polygon ? hull : hull.Buffer(1e-6);
        }

        private void SetSelectionArea(Geometry area)
        {
            selectionArea = area == null || area.IsEmpty ? null : area;
            if (OnPolygonSelectionChanged != null)
                OnPolygonSelectionChanged();
        }

        /// <summary>The selected points.</summary>
        internal List<TerrainPointData> SelectedPoints()
        {
            return data.Points.Where(p => p.Selected).ToList();
        }

        /// <summary>The points inside (or outside) the polygon; every point for no polygon.</summary>
        internal List<TerrainPointData> PointsIn(Polygon2D polygon, bool inside)
        {
            Polygon area = polygon == null ? null : ComplexPolygon2DClass.RingPolygon(polygon);
            if (area == null)
                return data.Points.ToList();
            return data.Points.Where(p => Inside(area, p.X, p.Y) == inside).ToList();
        }

        /// <summary>The area of the selection, or the hull of the selected points.</summary>
        internal Geometry SelectionAreaOrHull()
        {
            if (selectionArea != null)
                return selectionArea;
            List<TerrainPointData> sel = SelectedPoints();
            if (sel.Count == 0)
                return null;
            return Factory.CreateMultiPointFromCoords(sel.Select(p => new Coordinate(p.X, p.Y)).ToArray()).ConvexHull();
        }

        #endregion

        #region ITerrainProps, IElevationSource, IBudgetedTerrainModel, IReprojectableTIN

        public int PointCount { get { return data.Points.Count; } }

        public Mbr2D Extent { get { return Mbr2DClass.From(data.Extent()); } }

        public double AveragePointSpacing { get { return dataset.AveragePointSpacing; } }

        public void GetZ(double x, double y, out double z, out int quality, out bool valid)
        {
            valid = Surface.GetZ(x, y, out z);
            quality = valid ? 100 : 0;
        }

        public double PointBudget
        {
            get { return pointBudget; }
            set
            {
                pointBudget = value;
                NotifyDataAdded();
            }
        }

        public ITerrainModel NonProjectedTin { get { return this; } }

        /// <summary>Kept as given: the stand-in draws and edits in the coordinates of the file.</summary>
        public ICoordinateSystem OutputCoordSystem { get; set; }

        #endregion

        #region ITerrainProcessing and IContourExporter

        public void ProcessAllBreaklines(ITerrainBreaklineProcessor processor)
        {
            foreach (TerrainLineData l in data.Lines.ToList())
                processor.ProcessBreakline(this, ToBreakline(l));
        }

        public void ProcessSelectedBreaklines(ITerrainBreaklineProcessor processor)
        {
            foreach (TerrainLineData l in data.Lines.Where(l => l.Selected).ToList())
                processor.ProcessBreakline(this, ToBreakline(l));
        }

        public string ContourFileName { get; set; }
        public double ContourInterval { get; set; }
        public double ContourRootHeight { get; set; }
        public bool ContourSmoothness { get; set; }

        public void ExportContours()
        {
            if (string.IsNullOrEmpty(ContourFileName))
                throw new InvalidOperationException("No contour file name is set.");
            if (!(ContourInterval > 0))
                throw new InvalidOperationException("The contour interval must be above 0.");
            TerrainShapefiles.WriteContours(ContourFileName, Surface.Contours(ContourInterval, ContourRootHeight, ContourSmoothness));
        }

        #endregion

        private void Fill(TerrainPoint point, TerrainPointData p)
        {
            point.ID = p.Id;
            point.featureCode = p.FeatureCode;
            point.FigureOfMerit = p.Fom;
        }

        private static void Fill(TerrainBreakline line, TerrainLineData l)
        {
            line.Clear();
            foreach (CoordinateZ v in l.Vertices)
                line.AppendXYZ(v.X, v.Y, v.Z);
            line.ID = l.Id;
            line.IsClosed = l.Closed;
            line.IsHole = l.Hole;
            line.IsBoundary = l.Boundary;
            line.hardness = l.Hardness;
            line.featureCode = l.FeatureCode;
            line.FigureOfMerit = l.Fom;
        }

        internal static TerrainBreakline ToBreakline(TerrainLineData l)
        {
            TerrainBreakline line = new TerrainBreaklineClass();
            Fill(line, l);
            return line;
        }
    }
}
