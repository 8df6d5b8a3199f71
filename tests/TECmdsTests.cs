using System;
using SelviZa.TALMETRA.Interop;
using SelviZa.Utils;
using Xunit;

namespace ViewPlex.Tests
{
    public class TECmdsTests
    {
        private static TerrainBreakline Line(bool closed, params double[] xyz)
        {
            TerrainBreakline line = new TerrainBreaklineClass();
            for (int i = 0; i < xyz.Length; i += 3)
                line.AppendXYZ(xyz[i], xyz[i + 1], xyz[i + 2]);
            line.IsClosed = closed;
            return line;
        }

        /// <summary>
        /// A pick's distance to a breakline is the plan distance to its nearest segment: to the
        /// foot of the perpendicular, to the nearer end beyond a segment, and across the closing
        /// segment of a closed line only.
        /// </summary>
        [Fact]
        public void PickDistanceToABreaklineIsThePlanDistanceToItsNearestSegment()
        {
            TerrainBreakline open = Line(false, 0, 0, 0, 10, 0, 0, 10, 10, 5);
            Assert.Equal(3.0, BreaklineUtils.FindMinimumDistance(5, 3, 100, open), 9);
            Assert.Equal(5.0, BreaklineUtils.FindMinimumDistance(-4, 3, 0, open), 9);
            Assert.Equal(2.0, BreaklineUtils.FindMinimumDistance(12, 6, 0, open), 9);

            double[] square = { 0, 0, 0, 10, 0, 0, 10, 10, 0, 0, 10, 0 };
            Assert.Equal(Math.Sqrt(26), BreaklineUtils.FindMinimumDistance(-1, 5, 0, Line(false, square)), 9);
            Assert.Equal(1.0, BreaklineUtils.FindMinimumDistance(-1, 5, 0, Line(true, square)), 9);
        }
    }
}
