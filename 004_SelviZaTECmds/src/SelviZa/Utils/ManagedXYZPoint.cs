using System;

namespace SelviZa.Utils
{
	/// <summary>
	/// A point or vector in ground space with the few vector operations that the breakline
	/// digitizing needs: distances, dot products and the nearest point on a segment.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ManagedXYZPoint
	{
		double x;
		double y;
		double z;

		public ManagedXYZPoint(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public double X { get { return x; } }
		public double Y { get { return y; } }
		public double Z { get { return z; } set { z = value; } }

		/// <summary>
		/// The vector from b to a.
		/// </summary>
		public static ManagedXYZPoint operator -(ManagedXYZPoint a, ManagedXYZPoint b)
		{
			return new ManagedXYZPoint(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public double dot(ManagedXYZPoint p)
		{
			return x * p.x + y * p.y + z * p.z;
		}

		public double selfDot()
		{
			return dot(this);
		}

		/// <summary>
		/// The straight distance in three dimensions.
		/// </summary>
		public double distance(ManagedXYZPoint p)
		{
			return Math.Sqrt((this - p).selfDot());
		}

		/// <summary>
		/// The point of the segment from a to b that lies nearest to this point: the foot of the
		/// perpendicular, or the nearer end when the foot falls outside the segment. A segment of
		/// zero length gives a.
		/// </summary>
		public ManagedXYZPoint closestPointOnSegment(ManagedXYZPoint a, ManagedXYZPoint b)
		{
			ManagedXYZPoint ab = b - a;
			double length2 = ab.selfDot();
			double t = 0.0;
			if (length2 > 0.0)
				t = Math.Max(0.0, Math.Min(1.0, (this - a).dot(ab) / length2));
			return new ManagedXYZPoint(a.x + t * ab.x, a.y + t * ab.y, a.z + t * ab.z);
		}
	}
}
