/*
 * Computes how close a point lies to a terrain breakline.
 */
using Microsoft.Win32;

namespace SelviZa.Utils
{
    /// <summary>
    /// Summary description for BreaklineUtils.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BreaklineUtils
    {
        /// <summary>
        /// Returns the smallest distance from the seed to any segment of the line, with height left
        /// out. Segment i joins vertex i to vertex (i+1) % Count, and a closed line adds one more:
        /// with 4 vertices an open line checks 0-1, 1-2 and 2-3, and a closed one adds 3-0. An open
        /// line with one vertex checks nothing and returns double.MaxValue.
        /// </summary>
        public static double FindMinimumDistance(double seedx, double seedy, double seedz, SelviZa.TALMETRA.Interop.TerrainBreakline line)
        {
            ManagedXYZPoint p1 = null;
            ManagedXYZPoint p2 = null;
            ManagedXYZPoint seed = new ManagedXYZPoint(seedx, seedy, seedz);
            double prevx ;
            double prevy;
            double prevz;

            double x;
            double y;
            double z;
            line.QueryXYZ(0, out x, out y, out z);
            double dist = double.MaxValue;
            int n = (((SelviZa.TALMETRA.Interop.ITerrainBreakline) line).IsClosed) ? 1 : 0;
            int numpts = line.Count;
            for( int i = 0; i < numpts-1+n; i++) {
                prevx = x;
                prevy = y;
                prevz = z;
                line.QueryXYZ((i+1) % numpts, out x, out y, out z);
                p1 = new ManagedXYZPoint(prevx, prevy, prevz);
                // Both segment ends take the first vertex's height and the closest point then
                // takes the seed's, so seed and closest point differ only in X and Y.
                p2 = new ManagedXYZPoint(x, y, prevz); // z values don't really matter -- causes huge problems for closed breaklines breaklines
                ManagedXYZPoint closestPt = seed.closestPointOnSegment(p1, p2);
                closestPt.Z = seed.Z; // z values don't really matter -- causes huge problems for closed breaklines breaklines
                double closestDist = seed.distance(closestPt);
                if( closestDist < dist) {
                    dist = closestDist;
                }
            }
            return dist;
        }
    }
}
