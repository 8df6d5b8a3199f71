// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the project's measured points (control,
// check and tie points) as the object point list, its object points and their image points. A working
// replacement written from the ground control point panel (006), its only caller: the project's point asset
// (category 0F729EE2) binds to a new list of the points read from the project file (ProjectFile.cs).
// Codes as the panel reads them: usage 0 control, 1 check, 2 tie; type 0 full, 1 horizontal, 2 vertical,
// 3 none; status 0 inactive, else active. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [Guid("3CFD4C3D-6815-49C5-8734-283B9154B222")]
    public partial interface IObjectPointList
    {
        int Count { get; }
        void Item(int index, out IObjectPoint point);
        /// <summary>Takes the points from first to last (both included) out of the list.</summary>
        void RemoveList(int first, int last);
    }

    public partial interface IObjectPoint
    {
        int ID { get; }
        int Usage { get; }
        int Type { get; }
        int Status { get; }
        /// <summary>Non-zero when the point's ground coordinates are known.</summary>
        int Defined { get; }
        string Description { get; }
        int ImagePointCount { get; }
        void ImagePoint(int index, out IImagePoint point);
    }

    public partial interface IImagePoint
    {
        /// <summary>The ID of the oriented image the point was measured on.</summary>
        int ImageId { get; }
    }

    public partial class ProjectStandIn
    {
        /// <summary>The category of the project's measured points.</summary>
        public static readonly Guid ObjectPointsCategory = new Guid("0F729EE2-7C5B-4de6-A09E-918329F5705A");

        private PointListAsset m_pointAsset;

        /// <summary>The asset of the project's points: binding it gives a new list of them.</summary>
        internal IAssetInfo PointAsset
        {
            get
            {
                if (m_pointAsset == null)
                    m_pointAsset = new PointListAsset(this);
                return m_pointAsset;
            }
        }

        private class PointListAsset : AssetStandIn, IStandInAssetBinder
        {
            private readonly ProjectStandIn m_project;

            public PointListAsset(ProjectStandIn project)
            {
                m_project = project;
                DisplayString = project.DisplayString + " Points";
                GUIString = "Points";
            }

            public object BindTo(Guid riid)
            {
                if (riid != typeof(IObjectPointList).GUID)
                    return null;
                var list = new ObjectPointListStandIn();
                foreach (ObjectPointData data in m_project.ObjectPoints)
                    list.Points.Add(new ObjectPointStandIn(data));
                return list;
            }
        }
    }

    public class ObjectPointListStandIn : IObjectPointList
    {
        public readonly List<IObjectPoint> Points = new List<IObjectPoint>();

        public int Count
        {
            get { return Points.Count; }
        }

        public void Item(int index, out IObjectPoint point)
        {
            point = Points[index];
        }

        public void RemoveList(int first, int last)
        {
            Points.RemoveRange(first, last - first + 1);
        }
    }

    /// <summary>A measured point: its codes, its ground position and where it was measured on the images.</summary>
    public class ObjectPointStandIn : Point3DClass, IObjectPoint
    {
        private static readonly string[] s_usages = { "control", "check", "tie" };
        private static readonly string[] s_types = { "full", "horizontal", "vertical", "none" };
        private readonly ObjectPointData m_data;

        public ObjectPointStandIn(ObjectPointData data)
        {
            m_data = data;
            X = data.X;
            Y = data.Y;
            Z = data.Z;
        }

        public int ID
        {
            get { return m_data.ID; }
        }

        public int Usage
        {
            get { return Math.Max(0, Array.IndexOf(s_usages, m_data.Usage)); }
        }

        public int Type
        {
            get { return Math.Max(0, Array.IndexOf(s_types, m_data.Type)); }
        }

        public int Status
        {
            get { return m_data.Active ? 1 : 0; }
        }

        public int Defined
        {
            get { return 1; }
        }

        public string Description
        {
            get { return m_data.Description; }
        }

        public int ImagePointCount
        {
            get { return m_data.ImagePoints.Count; }
        }

        public void ImagePoint(int index, out IImagePoint point)
        {
            point = new ImagePointStandIn(m_data.ImagePoints[index]);
        }
    }

    public class ImagePointStandIn : IImagePoint
    {
        private readonly ImagePointData m_data;

        public ImagePointStandIn(ImagePointData data)
        {
            m_data = data;
        }

        public int ImageId
        {
            get { return m_data.ImageId; }
        }
    }
}
