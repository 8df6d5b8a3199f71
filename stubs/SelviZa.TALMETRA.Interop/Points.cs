// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the point manager (the 3D cursor)
// with its motion constraints, and the point link that keeps points together. Written from the callers
// in 004, 005 and 007; compiled into the 002 assembly.
//
// A point set with SetPoint passes the motion constraints of its own manager and of every manager
// linked to it (a constraint or a whole manager may be suspended), then every linked manager takes the
// result and raises PointMovedEvent(x, y, z, adjusted), adjusted telling whether a constraint changed
// the point. The event is raised even when the point does not change.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public partial interface IMotionConstraint
    {
        /// <summary>A suspended constraint lets points pass unchanged.</summary>
        bool suspend { get; set; }
    }

    public partial interface IPointMotionConstraint : IMotionConstraint
    {
        void adjustXYZ(double xIn, double yIn, double zIn, out double xOut, out double yOut, out double zOut, out bool bChanged);
    }

    public partial interface IPointMgr
    {
        void GetPoint(out double x, out double y, out double z);
        void SetPoint(double x, double y, double z);
        ICoordinateSystem CoordinateSystem { get; set; }
        void addMotionConstraint(IMotionConstraint constraint);
        void RemoveMotionConstraint(IMotionConstraint constraint);
        /// <summary>While true, this manager's constraints are skipped.</summary>
        void suspendAllConstraints(bool suspend);
    }

    [ComImport, Guid("8F4617CD-5C82-4ECE-A30F-EFDE70FB4A1D"), CoClass(typeof(PointMgrClass))]
    public partial interface PointMgr : IPointMgr
    {
        event ILGGMPointMovedEvent_PointMovedEventEventHandler PointMovedEvent;
    }

    public class PointMgrClass : PointMgr
    {
        private double m_x, m_y, m_z;
        private readonly List<IMotionConstraint> m_constraints = new List<IMotionConstraint>();
        private bool m_suspendAll;
        internal readonly List<PointLinkClass> m_links = new List<PointLinkClass>();

        public event ILGGMPointMovedEvent_PointMovedEventEventHandler PointMovedEvent;

        public ICoordinateSystem CoordinateSystem { get; set; }

        public void GetPoint(out double x, out double y, out double z)
        {
            x = m_x;
            y = m_y;
            z = m_z;
        }

        public void SetPoint(double x, double y, double z)
        {
            List<PointMgrClass> group = LinkedGroup();
            bool adjusted = false;
            foreach (PointMgrClass point in group)
            {
                if (point.m_suspendAll)
                    continue;
                foreach (IMotionConstraint c in point.m_constraints.ToArray())
                {
                    IPointMotionConstraint pc = c as IPointMotionConstraint;
                    if (pc == null || pc.suspend)
                        continue;
                    bool changed;
                    pc.adjustXYZ(x, y, z, out x, out y, out z, out changed);
                    adjusted |= changed;
                }
            }
            foreach (PointMgrClass point in group)
            {
                point.m_x = x;
                point.m_y = y;
                point.m_z = z;
            }
            foreach (PointMgrClass point in group)
                point.RaiseMoved(adjusted);
        }

        public void addMotionConstraint(IMotionConstraint constraint)
        {
            if (constraint != null && !m_constraints.Contains(constraint))
                m_constraints.Add(constraint);
        }

        public void RemoveMotionConstraint(IMotionConstraint constraint)
        {
            m_constraints.Remove(constraint);
        }

        public void suspendAllConstraints(bool suspend)
        {
            m_suspendAll = suspend;
        }

        internal void MoveWithoutConstraints(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
            RaiseMoved(false);
        }

        private void RaiseMoved(bool adjusted)
        {
            ILGGMPointMovedEvent_PointMovedEventEventHandler handler = PointMovedEvent;
            if (handler != null)
                handler(m_x, m_y, m_z, adjusted);
        }

        /// <summary>This manager and every manager reachable from it through links.</summary>
        private List<PointMgrClass> LinkedGroup()
        {
            var group = new List<PointMgrClass> { this };
            for (int i = 0; i < group.Count; i++)
                foreach (PointLinkClass link in group[i].m_links)
                    foreach (PointMgrClass p in link.m_points)
                        if (!group.Contains(p))
                            group.Add(p);
            return group;
        }
    }

    public partial interface IPointLink
    {
        /// <summary>A point added to a link takes the position of the points already in it.</summary>
        void AddPoint(PointMgr point);
        void RemovePoint(PointMgr point);
        void Clear();
        /// <summary>Setting it sets the coordinate system of every point in the link.</summary>
        ICoordinateSystem CoordinateSystem { get; set; }
    }

    [ComImport, Guid("14E601EC-F5D2-4108-A533-EF86491D5FF4"), CoClass(typeof(PointLinkClass))]
    public partial interface PointLink : IPointLink
    {
    }

    public class PointLinkClass : PointLink
    {
        internal readonly List<PointMgrClass> m_points = new List<PointMgrClass>();
        private ICoordinateSystem m_coordinateSystem;

        public void AddPoint(PointMgr point)
        {
            PointMgrClass p = point as PointMgrClass;
            if (p == null || m_points.Contains(p))
                return;
            if (m_points.Count > 0)
            {
                double x, y, z;
                m_points[0].GetPoint(out x, out y, out z);
                p.MoveWithoutConstraints(x, y, z);
            }
            if (m_coordinateSystem != null)
                p.CoordinateSystem = m_coordinateSystem;
            m_points.Add(p);
            p.m_links.Add(this);
        }

        public void RemovePoint(PointMgr point)
        {
            PointMgrClass p = point as PointMgrClass;
            if (p == null)
                return;
            m_points.Remove(p);
            p.m_links.Remove(this);
        }

        public void Clear()
        {
            foreach (PointMgrClass p in m_points)
                p.m_links.Remove(this);
            m_points.Clear();
        }

        public ICoordinateSystem CoordinateSystem
        {
            get { return m_coordinateSystem; }
            set
            {
                m_coordinateSystem = value;
                foreach (PointMgrClass p in m_points)
                    p.CoordinateSystem = value;
            }
        }
    }
}
