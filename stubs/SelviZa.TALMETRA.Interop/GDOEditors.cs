// Stand-in for the host's digitizing editors (SelviZa.TALMETRA.Interop): they build or reshape a 3D
// polyline, polygon or rectangle from the device commands the tools hand on, undo and redo their own
// steps, raise Finished when told, and show their geometry and rubber band as feedback through the
// display stand-in's IStandInDrawable hook. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using NetTopologySuite.Geometries;

    [Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6001")]
    public partial interface IGDOEditor
    {
        /// <summary>The command strings the editor takes in OnDeviceButtonDown and OnDeviceButtonUp.</summary>
        string AddPointString { get; }
        string FinishString { get; }
        string BackupPointString { get; }
        string GrabPointString { get; }
        string InsertPointString { get; }
        string RemovePointString { get; }
        /// <summary>How near (in ground units) a vertex must be to be grabbed or removed.</summary>
        double GrabTolerance { get; set; }
        /// <summary>The vertices the editor builds or reshapes: a collection of this stand-in's geometry classes.</summary>
        IPoint3DCollection Geometry { get; set; }
        void OnDeviceButtonDown(string tag, string command, double x, double y, double z);
        void OnDeviceButtonUp(string tag, string command, double x, double y, double z);
        void OnDeviceMove(string tag, string command, double x, double y, double z);
    }

    [Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6002")]
    public partial interface IGDOEditUndo
    {
        void Undo();
        void Redo();
    }

    [ComImport, Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6003"), CoClass(typeof(GDOPolylineCreateClass))]
    public partial interface GDOPolylineCreate : IGDOEditor, IGDOEditUndo, IGDOEditorEvents_Event
    {
    }

    [ComImport, Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6004"), CoClass(typeof(GDOPolygonCreateClass))]
    public partial interface GDOPolygonCreate : IGDOEditor, IGDOEditUndo, IGDOEditorEvents_Event
    {
    }

    [ComImport, Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6005"), CoClass(typeof(GDOPolylineEditClass))]
    public partial interface GDOPolylineEdit : IGDOEditor, IGDOEditUndo, IGDOEditorEvents_Event
    {
    }

    [ComImport, Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6006"), CoClass(typeof(GDOPolygonEditClass))]
    public partial interface GDOPolygonEdit : IGDOEditor, IGDOEditUndo, IGDOEditorEvents_Event
    {
    }

    [ComImport, Guid("E5A90B3C-6D21-4F7A-9C08-1B3E5D7F6007"), CoClass(typeof(GDORectangleCreateClass))]
    public partial interface GDORectangleCreate : IGDOEditor, IGDOEditUndo, IGDOEditorEvents_Event
    {
    }

    /// <summary>
    /// What the editors share: the command strings, the geometry they work on, the undo snapshots,
    /// the events and the feedback drawing.
    /// </summary>
    public abstract class GDOEditorBase : IGDOEditor, IGDOEditUndo, IGDOEditorEvents_Event, IDvoFeedbackObject, IStandInDrawable
    {
        private readonly List<List<CoordinateZ>> undo = new List<List<CoordinateZ>>();
        private readonly List<List<CoordinateZ>> redo = new List<List<CoordinateZ>>();
        private IGDOEditorEvents_PointAddedEventHandler pointAdded;
        private IGDOEditorEvents_PointDeletedEventHandler pointDeleted;
        private IGDOEditorEvents_PointMovedEventHandler pointMoved;
        private IGDOEditorEvents_SnapEventEventHandler snap;
        private IGDOEditorEvents_FinishedEventHandler finished;
        private IPoint3DCollection geometry;
        /// <summary>The device position, for the rubber band; null before the first move.</summary>
        protected CoordinateZ Cursor;

        public string AddPointString { get { return "Add"; } }
        public string FinishString { get { return "Finish"; } }
        public string BackupPointString { get { return "Backup"; } }
        public string GrabPointString { get { return "Grab"; } }
        public string InsertPointString { get { return "Insert"; } }
        public string RemovePointString { get { return "Remove"; } }
        public double GrabTolerance { get; set; }

        protected abstract bool Closed { get; }

        public IPoint3DCollection Geometry
        {
            get
            {
                if (geometry == null)
                    geometry = Closed ? (IPoint3DCollection)new Polygon3DClass() : new Polyline3DClass();
                return geometry;
            }
            set
            {
                if (value != null && !(value is Point3DList))
                    throw new ArgumentException("The editor works on the stand-in's own geometry classes.", "value");
                geometry = value;
                undo.Clear();
                redo.Clear();
            }
        }

        internal List<CoordinateZ> Vertices { get { return ((Point3DList)Geometry).Vertices; } }

        public abstract void OnDeviceButtonDown(string tag, string command, double x, double y, double z);

        public virtual void OnDeviceButtonUp(string tag, string command, double x, double y, double z)
        {
            if (command == FinishString)
                Finish();
        }

        public virtual void OnDeviceMove(string tag, string command, double x, double y, double z)
        {
            Cursor = new CoordinateZ(x, y, z);
        }

        #region Steps, undo and events

        /// <summary>Keeps the vertices as they are before a step, for undo.</summary>
        protected void Snapshot()
        {
            undo.Add(new List<CoordinateZ>(Vertices));
            redo.Clear();
        }

        public void Undo()
        {
            Swap(undo, redo);
        }

        public void Redo()
        {
            Swap(redo, undo);
        }

        private void Swap(List<List<CoordinateZ>> from, List<List<CoordinateZ>> to)
        {
            if (from.Count == 0)
                return;
            to.Add(new List<CoordinateZ>(Vertices));
            List<CoordinateZ> state = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            ((Point3DList)Geometry).SetAll(state);
        }

        /// <summary>The position a listener snaps (x, y, z) to, or the position itself.</summary>
        protected CoordinateZ Snap(double x, double y, double z)
        {
            if (snap != null)
            {
                bool snapped;
                double sx, sy, sz;
                snap(this, x, y, z, out snapped, out sx, out sy, out sz);
                if (snapped)
                    return new CoordinateZ(sx, sy, sz);
            }
            return new CoordinateZ(x, y, z);
        }

        protected void AddVertex(int index, CoordinateZ c)
        {
            Snapshot();
            ((Point3DList)Geometry).Insert(index, c.X, c.Y, c.Z);
            if (pointAdded != null)
                pointAdded(this, index);
        }

        protected void RemoveVertex(int index)
        {
            Snapshot();
            ((Point3DList)Geometry).RemoveAt(index);
            if (pointDeleted != null)
                pointDeleted(this, index);
        }

        protected void MoveVertex(int index, CoordinateZ c)
        {
            ((Point3DList)Geometry).Move(index, c.X, c.Y, c.Z);
            if (pointMoved != null)
                pointMoved(this, index);
        }

        protected void Finish()
        {
            Cursor = null;
            if (finished != null)
                finished(this);
        }

        /// <summary>The vertex nearest (x, y) within the grab tolerance; -1 for none.</summary>
        protected int NearestVertex(double x, double y)
        {
            int best = -1;
            double bestD = double.MaxValue;
            for (int i = 0; i < Vertices.Count; i++)
            {
                double d = Math.Sqrt((Vertices[i].X - x) * (Vertices[i].X - x) + (Vertices[i].Y - y) * (Vertices[i].Y - y));
                if (d <= GrabTolerance && d < bestD)
                {
                    bestD = d;
                    best = i;
                }
            }
            return best;
        }

        public void add_PointAdded(IGDOEditorEvents_PointAddedEventHandler d) { pointAdded += d; }
        public void remove_PointAdded(IGDOEditorEvents_PointAddedEventHandler d) { pointAdded -= d; }
        public void add_PointDeleted(IGDOEditorEvents_PointDeletedEventHandler d) { pointDeleted += d; }
        public void remove_PointDeleted(IGDOEditorEvents_PointDeletedEventHandler d) { pointDeleted -= d; }
        public void add_PointMoved(IGDOEditorEvents_PointMovedEventHandler d) { pointMoved += d; }
        public void remove_PointMoved(IGDOEditorEvents_PointMovedEventHandler d) { pointMoved -= d; }
        public void add_SnapEvent(IGDOEditorEvents_SnapEventEventHandler d) { snap += d; }
        public void remove_SnapEvent(IGDOEditorEvents_SnapEventEventHandler d) { snap -= d; }
        public void add_Finished(IGDOEditorEvents_FinishedEventHandler d) { finished += d; }
        public void remove_Finished(IGDOEditorEvents_FinishedEventHandler d) { finished -= d; }

        #endregion

        #region Feedback

        protected virtual bool ShowRubberBand { get { return false; } }

        public void Draw(Graphics g, StandInGroundToScreen toScreen)
        {
            List<PointF> pts = new List<PointF>();
            foreach (CoordinateZ v in Vertices)
                pts.Add(toScreen(v.X, v.Y, v.Z));
            if (pts.Count == 0)
                return;
            if (ShowRubberBand && Cursor != null)
                pts.Add(toScreen(Cursor.X, Cursor.Y, Cursor.Z));
            if (Closed && pts.Count > 2)
                pts.Add(pts[0]);
            using (Pen pen = new Pen(Color.Yellow, 2))
                TerrainLayerBase.DrawPolyline(g, pen, pts);
            foreach (CoordinateZ v in Vertices)
            {
                PointF p = toScreen(v.X, v.Y, v.Z);
                if (TerrainLayerBase.Valid(p))
                    TerrainLayerBase.DrawSymbol(g, p, Color.Cyan, 5, TERRAIN_VERTEX_DRAWING_STYLE.SQUARES);
            }
        }

        #endregion
    }

    /// <summary>Builds a line or ring: Add appends a vertex, Backup drops the last, Finish ends it.</summary>
    public abstract class GDOCreateBase : GDOEditorBase
    {
        public override void OnDeviceButtonDown(string tag, string command, double x, double y, double z)
        {
            if (command == AddPointString)
                AddVertex(Vertices.Count, Snap(x, y, z));
            else if (command == BackupPointString && Vertices.Count > 0)
                RemoveVertex(Vertices.Count - 1);
            else if (command == FinishString)
                Finish();
        }

        protected override bool ShowRubberBand { get { return true; } }
    }

    public class GDOPolylineCreateClass : GDOCreateBase, GDOPolylineCreate
    {
        protected override bool Closed { get { return false; } }
    }

    public class GDOPolygonCreateClass : GDOCreateBase, GDOPolygonCreate
    {
        protected override bool Closed { get { return true; } }
    }

    /// <summary>
    /// Reshapes a line or ring: Grab takes the nearest vertex and the moves drag it until the button
    /// comes up; Insert puts a vertex into the nearest segment; Remove drops the nearest vertex.
    /// </summary>
    public abstract class GDOEditBase : GDOEditorBase
    {
        private int grabbed = -1;

        public override void OnDeviceButtonDown(string tag, string command, double x, double y, double z)
        {
            if (command == GrabPointString)
            {
                grabbed = NearestVertex(x, y);
                if (grabbed >= 0)
                    Snapshot();
            }
            else if (command == InsertPointString)
                AddVertex(NearestSegmentEnd(x, y), Snap(x, y, z));
            else if (command == RemovePointString)
            {
                int i = NearestVertex(x, y);
                if (i >= 0)
                    RemoveVertex(i);
            }
            else if (command == FinishString)
            {
                grabbed = -1;
                Finish();
            }
        }

        public override void OnDeviceMove(string tag, string command, double x, double y, double z)
        {
            base.OnDeviceMove(tag, command, x, y, z);
            if (grabbed >= 0 && grabbed < Vertices.Count)
                MoveVertex(grabbed, new CoordinateZ(x, y, z));
        }

        public override void OnDeviceButtonUp(string tag, string command, double x, double y, double z)
        {
            if (command == GrabPointString && grabbed >= 0 && grabbed < Vertices.Count)
                MoveVertex(grabbed, Snap(x, y, z));
            grabbed = -1;
            base.OnDeviceButtonUp(tag, command, x, y, z);
        }

        /// <summary>The index a vertex inserted at (x, y) takes: the end of the nearest segment.</summary>
        private int NearestSegmentEnd(double x, double y)
        {
            int n = Vertices.Count;
            if (n < 2)
                return n;
            int best = n;
            double bestD = double.MaxValue;
            int segments = Closed && n > 2 ? n : n - 1;
            for (int i = 0; i < segments; i++)
            {
                double d = TerrainLineData.SegmentDistance(x, y, Vertices[i], Vertices[(i + 1) % n]);
                if (d < bestD)
                {
                    bestD = d;
                    best = i + 1;
                }
            }
            return best;
        }
    }

    public class GDOPolylineEditClass : GDOEditBase, GDOPolylineEdit
    {
        protected override bool Closed { get { return false; } }
    }

    public class GDOPolygonEditClass : GDOEditBase, GDOPolygonEdit
    {
        protected override bool Closed { get { return true; } }
    }

    /// <summary>
    /// Builds an axis-parallel rectangle as a ring of four vertices: Add sets the first corner, the
    /// moves the opposite one, Finish (button down or up) ends it.
    /// </summary>
    public class GDORectangleCreateClass : GDOEditorBase, GDORectangleCreate
    {
        private CoordinateZ anchor;

        protected override bool Closed { get { return true; } }

        public override void OnDeviceButtonDown(string tag, string command, double x, double y, double z)
        {
            if (command == AddPointString)
            {
                Snapshot();
                anchor = Snap(x, y, z);
                Corner(anchor);
            }
            else if (command == FinishString)
                End(x, y, z);
        }

        public override void OnDeviceMove(string tag, string command, double x, double y, double z)
        {
            base.OnDeviceMove(tag, command, x, y, z);
            if (anchor != null)
                Corner(new CoordinateZ(x, y, z));
        }

        public override void OnDeviceButtonUp(string tag, string command, double x, double y, double z)
        {
            if (command == FinishString)
                End(x, y, z);
        }

        private void End(double x, double y, double z)
        {
            if (anchor == null)
                return;
            Corner(Snap(x, y, z));
            anchor = null;
            Finish();
        }

        private void Corner(CoordinateZ c)
        {
            ((Point3DList)Geometry).SetAll(new[]
            {
                new CoordinateZ(anchor.X, anchor.Y, anchor.Z),
                new CoordinateZ(c.X, anchor.Y, anchor.Z),
                new CoordinateZ(c.X, c.Y, anchor.Z),
                new CoordinateZ(anchor.X, c.Y, anchor.Z),
            });
        }
    }
}
