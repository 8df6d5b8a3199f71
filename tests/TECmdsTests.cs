using System;
using System.IO;
using SelviZa.TALMETRA.Interop;
using SelviZa.TECmds;
using SelviZa.TerrainEditorSettings.Interop;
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

        /// <summary>
        /// Digitizing in stream mode, the moves add a vertex once they are the maximum distance
        /// away, or turn by more than the angle from the last segment; moves under the minimum
        /// distance never do.
        /// </summary>
        [Fact]
        public void StreamDigitizingAddsVerticesByDistanceAndTurn()
        {
            string dtm = Path.Combine(Path.GetTempPath(), "te004-stream.ltf");
            File.Copy(Path.Combine("..", "..", "..", "stubs", "sample", "dtm.ltf"), dtm, true);
            SelviZa.ViewPlexLib.ViewPlex viewPlex = ViewPlexApp.Program.Start(new string[0]);
            try
            {
                DTMRefClass asset = new DTMRefClass();
                asset.DisplayString = dtm;
                Guid iid = typeof(ITerrainModel).GUID;
                object model;
                new ProjectToolsClass().BindToAsset(asset, ref iid, out model);

                EditSettingsClass settings = new EditSettingsClass();
                settings.DigitizeBreaklineInStream = true;
                settings.StreamMinDistance = 1;
                settings.StreamMaxDistance = 10;
                settings.StreamAngle = 30;
                BreaklineTool tool = new BreaklineTool();
                tool.VPlex = viewPlex;
                tool.Model = (ITerrainModel)model;
                tool.SelectionSettings = new SelectionSettingsClass();
                tool.EditSettings = settings;

                double x = 500300, y = 5300450, z = 250;
                bool done;
                tool.OnMouseDown("", "Add", x, y, z, out done);
                double[][] moves =
                {
                    new[] { x + 0.5, y }, new[] { x + 6, y }, new[] { x + 10, y },      // the maximum distance
                    new[] { x + 15, y }, new[] { x + 14, y + 4 },                       // a turn of 45 degrees
                    new[] { x + 14.5, y + 4.2 }, new[] { x + 17, y + 7 },               // too near, straight on
                };
                foreach (double[] m in moves)
                    tool.OnMouseMove(m[0], m[1], z, out done);
                tool.OnMouseDown("", "Finish", x + 17, y + 7, z, out done);

                TerrainBreakline line = new TerrainBreaklineClass();
                ((ITerrainModel)model).QueryNearestBreakline(x, y, z, line, null);
                double[] expected = { x, y, x + 10, y, x + 14, y + 4 };
                Assert.Equal(expected.Length / 2, line.Count);
                for (int i = 0; i < line.Count; i++)
                {
                    double lx, ly, lz;
                    line.QueryXYZ(i, out lx, out ly, out lz);
                    Assert.Equal(expected[2 * i], lx, 6);
                    Assert.Equal(expected[2 * i + 1], ly, 6);
                }
            }
            finally
            {
                viewPlex.Close();
                File.Delete(dtm);
            }
        }
    }
}
