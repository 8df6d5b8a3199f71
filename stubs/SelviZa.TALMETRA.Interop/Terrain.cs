// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the terrain engine's interfaces, its
// point and breakline elements, and the DTM reference that binds a DTM file to its dataset and model.
// The engine itself is in TerrainModel.cs, its file formats in TerrainDataset.cs. Compiled into the 002
// assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using NetTopologySuite.Geometries;

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2001")]
    public partial interface ITerrainModel
    {
        /// <summary>The point nearest (x, y) in plan; isEdge tells whether it lies on the border of the model.</summary>
        void QueryNearestPointXYZ(double x, double y, double z, out double nearestX, out double nearestY, out double nearestZ, out bool isEdge);
        /// <summary>Like QueryNearestPointXYZ, filling the given point with the properties of the one found.</summary>
        void QueryNearestPoint(double x, double y, double z, TerrainPoint point, out bool isEdge);
        /// <summary>
        /// Fills the given breakline with the breakline nearest (x, y) among those that reach into the
        /// extent; leaves it empty when there is none.
        /// </summary>
        void QueryNearestBreakline(double x, double y, double z, TerrainBreakline breakline, Mbr2D extent);
        IDvoLayer CreateLayer(tdoLayerType type);
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2002")]
    public partial interface ITerrainEdit
    {
        void AddPoint(TerrainPoint point);
        /// <summary>Deletes the point at (x, y); the given point receives its properties.</summary>
        void DeletePoint(double x, double y, double z, TerrainPoint deleted);
        /// <summary>
        /// Moves the point at "from" to "to". startMove begins a drag, whose intermediate moves leave
        /// no undo record; endMove commits the whole drag as one change.
        /// </summary>
        void MovePoint(double fromX, double fromY, double fromZ, double toX, double toY, double toZ, bool startMove, bool endMove);
        /// <summary>Gives the point at (x, y) the feature code and figure of merit of the given point.</summary>
        void UpdatePointProps(double x, double y, double z, TerrainPoint props);
        /// <summary>
        /// Sets the Z of the point at (x, y). Without save the change is temporary; with save it is
        /// committed as one change from z to newZ.
        /// </summary>
        void UpdatePointZ(double x, double y, double z, double newZ, bool save, bool notify);
        /// <summary>
        /// Adds the breakline, densified so that no segment is longer than densifySpacing (when above
        /// 0), deleting the points within deleteBufferDistance of it (when above 0). The breakline
        /// receives its new ID.
        /// </summary>
        void AddBreakline(TerrainBreakline breakline, double densifySpacing, double deleteBufferDistance, bool updateTin, out bool added);
        /// <summary>Deletes the breakline nearest the seed; its vertices stay as points unless deleteBreaklineVertices.</summary>
        void DeleteBreakline(double seedX, double seedY, double seedZ, bool deleteBreaklineVertices);
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2003")]
    public partial interface ITerrainEdit2 : ITerrainEdit
    {
        /// <summary>Reshapes the surface within interpolationDistance of the path by the profile of the given type.</summary>
        void EditGeomorphic(IPoint3DCollection path, tdoGeomorphicEditType type, double interpolationDistance);
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2004")]
    public partial interface ITerrainEdit3 : ITerrainEdit2
    {
        /// <summary>Edited points since the last save past which DTMBackupEvent is raised; 0 for no limit.</summary>
        int EditedPointCountLimit { get; set; }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2005")]
    public partial interface IEdit
    {
        /// <summary>Groups the changes up to the matching EndEdit into one undo step; groups may nest.</summary>
        void BeginEdit(string name);
        void EndEdit();
        bool IsDirty { get; }
        void SaveEdits();
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2006")]
    public partial interface IEditUndo
    {
        bool CanUndo();
        bool CanRedo();
        void Undo();
        void Redo();
        void ClearUndoMgr();
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2007")]
    public partial interface ITerrainSelection
    {
        void SelectAll(tdoTerrainElementType type, bool notify);
        void ClearSelection(tdoTerrainElementType type);
        void FlipSelection(tdoTerrainElementType type, bool notify);
        /// <summary>Selects the element of the type nearest (x, y) by the selection mode.</summary>
        void SetSelected(double x, double y, double z, tdoTerrainElementType type, tdoTerrainSelectionType mode);
        /// <summary>Selects the elements inside the polygon (outside it without inside).</summary>
        void SelectByPolygon(tdoTerrainElementType type, Polygon2D polygon, bool inside, tdoTerrainSelectionType mode, tdoIntersectingSelectionType intersecting);
        int SelectedPointCount { get; }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2008")]
    public partial interface ITerrainSelection2 : ITerrainSelection
    {
        /// <summary>The area of the current point selection; empty when no area was selected.</summary>
        ComplexPolygon2D GetPointSelectionPolygon();
        /// <summary>Replaces the selection with the elements inside (or outside) the area.</summary>
        void SelectByComplexPolygon(tdoTerrainElementType type, ComplexPolygon2D polygon, bool inside, tdoIntersectingSelectionType intersecting);
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2009")]
    public partial interface ITerrainProps
    {
        int PointCount { get; }
        Mbr2D Extent { get; }
        double AveragePointSpacing { get; }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A200A")]
    public partial interface ITerrainProcessing
    {
        void ProcessAllBreaklines(ITerrainBreaklineProcessor processor);
        void ProcessSelectedBreaklines(ITerrainBreaklineProcessor processor);
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A200B")]
    public partial interface IContourExporter
    {
        string ContourFileName { get; set; }
        double ContourInterval { get; set; }
        double ContourRootHeight { get; set; }
        bool ContourSmoothness { get; set; }
        /// <summary>Writes the contours as 3D polylines to the shapefile ContourFileName.</summary>
        void ExportContours();
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A200D")]
    public partial interface IBudgetedTerrainModel
    {
        /// <summary>Points drawn at most; with more points the model reports reduced resolution.</summary>
        double PointBudget { get; set; }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A200E")]
    public partial interface IReprojectableTIN
    {
        ITerrainModel NonProjectedTin { get; }
        ICoordinateSystem OutputCoordSystem { get; set; }
    }

    [ComVisible(false)]
    public partial interface ITinEvents_Event
    {
        event ITinEvents_ClearedEventHandler Cleared;
        event ITinEvents_DataAddedEventHandler DataAdded;
        event ITinEvents_DTMBackupEventEventHandler DTMBackupEvent;
    }

    [ComVisible(false)]
    public delegate void ITerrainModelEvents_OnEndEditEventHandler();

    [ComVisible(false)]
    public delegate void ITerrainModelEvents_OnPolygonSelectionChangedEventHandler();

    /// <summary>The model's own notifications: an edit step ended (or was undone or redone), the selection area changed.</summary>
    [ComVisible(false)]
    public partial interface ITerrainModelEvents_Event
    {
        event ITerrainModelEvents_OnEndEditEventHandler OnEndEdit;
        event ITerrainModelEvents_OnPolygonSelectionChangedEventHandler OnPolygonSelectionChanged;
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2010")]
    public partial interface ITerrainDataset
    {
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2011")]
    public partial interface ITerrainFormat
    {
        bool IsGridded { get; }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2012")]
    public partial interface IFileSystemFormatData
    {
        /// <summary>The file extension with its dot, such as ".tif".</summary>
        string Extension { get; }
        string ShortName { get; }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2013")]
    public partial interface IGridTerrainProps
    {
        double CellSizeX { get; }
        double CellSizeY { get; }
        /// <summary>The positions of the lower left and upper right posts.</summary>
        void QueryLimits(out double lowerLeftX, out double upperRightX, out double lowerLeftY, out double upperRightY);
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2014")]
    public partial interface ITerrainPoint
    {
        int ID { get; set; }
        short featureCode { get; set; }
        tdoFigureOfMeritType FigureOfMerit { get; set; }
        void SetXYZ(double x, double y, double z);
        void QueryXYZ(out double x, out double y, out double z);
    }

    [ComImport, Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2015"), CoClass(typeof(TerrainPointClass))]
    public partial interface TerrainPoint : ITerrainPoint
    {
    }

    public class TerrainPointClass : TerrainPoint
    {
        private double x, y, z;

        public int ID { get; set; }
        public short featureCode { get; set; }
        public tdoFigureOfMeritType FigureOfMerit { get; set; }

        public void SetXYZ(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void QueryXYZ(out double x, out double y, out double z)
        {
            x = this.x;
            y = this.y;
            z = this.z;
        }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2016")]
    public partial interface ITerrainBreakline
    {
        int ID { get; set; }
        short featureCode { get; set; }
        tdoTerrainBreaklineHardnessType hardness { get; set; }
        tdoFigureOfMeritType FigureOfMerit { get; set; }
        /// <summary>A closed breakline runs back from its last vertex to its first, which is not repeated.</summary>
        bool IsClosed { get; set; }
        bool IsHole { get; set; }
        bool IsBoundary { get; set; }
        void AppendCollection(IPoint3DCollection vertices);
    }

    [ComImport, Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2017"), CoClass(typeof(TerrainBreaklineClass))]
    public partial interface TerrainBreakline : ITerrainBreakline, IPoint3DCollection
    {
    }

    public class TerrainBreaklineClass : Point3DList, TerrainBreakline
    {
        public TerrainBreaklineClass()
        {
            hardness = tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessHard;
        }

        public int ID { get; set; }
        public short featureCode { get; set; }
        public tdoTerrainBreaklineHardnessType hardness { get; set; }
        public tdoFigureOfMeritType FigureOfMerit { get; set; }
        public bool IsClosed { get; set; }
        public bool IsHole { get; set; }
        public bool IsBoundary { get; set; }

        public void AppendCollection(IPoint3DCollection vertices)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                double x, y, z;
                vertices.QueryXYZ(i, out x, out y, out z);
                Vertices.Add(new CoordinateZ(x, y, z));
            }
            OnChanged();
        }
    }

    [Guid("3D6A0E51-7B7B-4F0E-8C1E-2B9D5E7A2018")]
    public partial interface IDTMRef
    {
        /// <summary>Drops the dataset bound to this reference (and the model on it).</summary>
        void UnbindDataset();
        /// <summary>Drops the model bound to this reference, raising its Cleared event.</summary>
        void UnbindModel();
    }

    /// <summary>
    /// A DTM of the project, or a DTM file picked by hand: DisplayString holds the file's path,
    /// GUIString its name. It binds the file to one dataset and one model, opened on first use.
    /// </summary>
    public class DTMRefClass : AssetStandIn, IDTMRef, IStandInAssetBinder
    {
        private TerrainDatasetClass dataset;
        private TerrainModelClass model;

        public object BindTo(Guid riid)
        {
            if (riid == typeof(ITerrainDataset).GUID)
                return Dataset;
            if (riid == typeof(ITerrainModel).GUID)
            {
                if (model == null)
                    model = new TerrainModelClass(Dataset);
                return model;
            }
            return null;
        }

        private TerrainDatasetClass Dataset
        {
            get
            {
                if (dataset == null)
                    dataset = TerrainDatasetClass.Open(DisplayString);
                return dataset;
            }
        }

        public void UnbindDataset()
        {
            UnbindModel();
            dataset = null;
        }

        public void UnbindModel()
        {
            if (model != null)
                model.Unload();
            model = null;
        }
    }

    public partial class ProjectStandIn
    {
        /// <summary>The project's DTMs are DTM references of the terrain stand-in.</summary>
        partial void CreateDtmAsset(ref IAssetInfo dtm)
        {
            dtm = new DTMRefClass();
        }
    }
}
