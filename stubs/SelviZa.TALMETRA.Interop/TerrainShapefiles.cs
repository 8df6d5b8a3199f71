// Stand-in for the host's breakline import and export and contour export (SelviZa.TALMETRA.Interop), as
// Esri shapefiles of 3D polylines. A breakline record carries the fields FCODE (feature code), HARDNESS
// and FOM (figure of merit); a closed breakline is written with its first vertex repeated at its end, and
// a polyline read back so is closed. Polygon records import as closed breaklines, their inner rings as
// holes. A contour record carries ELEV (its height) and INDEX (1 for every fifth, index, contour).
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using NetTopologySuite.Features;
    using NetTopologySuite.Geometries;
    using NetTopologySuite.IO.Esri;

    [Guid("6F2B7D10-4E9A-4C55-B1D3-0A8E2C4B3001")]
    public partial interface ITerrainBreaklineProcessor
    {
        /// <summary>Processes one breakline of the model; an importer reads its next record instead and adds it to the model.</summary>
        void ProcessBreakline(ITerrainModel model, TerrainBreakline breakline);
    }

    [Guid("6F2B7D10-4E9A-4C55-B1D3-0A8E2C4B3002")]
    public partial interface IBreaklineImpExpProc
    {
        /// <summary>Opens the shapefile for reading (importing) or starts collecting the breaklines to write.</summary>
        void Start(string path, bool importing);
        /// <summary>The number of records to import.</summary>
        int Count { get; }
        double DensifySpacing { get; set; }
        double DeleteBufferDistance { get; set; }
        /// <summary>Writes the exported breaklines; ends an import.</summary>
        void End();
        /// <summary>Shows the errors met, if any.</summary>
        void CheckAndReportError();
    }

    [ComImport, Guid("6F2B7D10-4E9A-4C55-B1D3-0A8E2C4B3003"), CoClass(typeof(BreaklineImpExpProcClass))]
    public partial interface BreaklineImpExpProc : IBreaklineImpExpProc, ITerrainBreaklineProcessor
    {
    }

    public class BreaklineImpExpProcClass : BreaklineImpExpProc
    {
        private string path;
        private bool importing;
        private Feature[] records = new Feature[0];
        private int next;
        private readonly List<Feature> written = new List<Feature>();
        private readonly List<string> errors = new List<string>();

        public double DensifySpacing { get; set; }
        public double DeleteBufferDistance { get; set; }

        public int Count { get { return importing ? records.Length : written.Count; } }

        public void Start(string path, bool importing)
        {
            this.path = path;
            this.importing = importing;
            next = 0;
            written.Clear();
            errors.Clear();
            records = new Feature[0];
            if (!importing)
                return;
            try
            {
                records = Shapefile.ReadAllFeatures(path);
            }
            catch (Exception ex)
            {
                errors.Add(path + ": " + ex.Message);
            }
        }

        public void ProcessBreakline(ITerrainModel model, TerrainBreakline breakline)
        {
            if (importing)
                Import(model);
            else if (breakline != null)
                written.Add(ToFeature(breakline));
        }

        private void Import(ITerrainModel model)
        {
            if (next >= records.Length)
                return;
            Feature record = records[next++];
            ITerrainEdit edit = model as ITerrainEdit;
            if (edit == null)
            {
                errors.Add("The model takes no breaklines.");
                return;
            }
            short code = (short)Field(record, "FCODE", 0);
            var hardness = (tdoTerrainBreaklineHardnessType)(int)Field(record, "HARDNESS", (int)tdoTerrainBreaklineHardnessType.tdoTerrainBreaklineHardnessHard);
            var fom = (tdoFigureOfMeritType)(int)Field(record, "FOM", 0);
            Geometry g = record.Geometry;
            for (int i = 0; g != null && i < g.NumGeometries; i++)
            {
                Geometry part = g.GetGeometryN(i);
                List<KeyValuePair<Coordinate[], bool>> rings = new List<KeyValuePair<Coordinate[], bool>>();
                Polygon polygon = part as Polygon;
                if (polygon != null)
                {
                    rings.Add(new KeyValuePair<Coordinate[], bool>(polygon.Shell.Coordinates, false));
                    rings.AddRange(polygon.Holes.Select(h => new KeyValuePair<Coordinate[], bool>(h.Coordinates, true)));
                }
                else
                    rings.Add(new KeyValuePair<Coordinate[], bool>(part.Coordinates, false));
                foreach (var ring in rings)
                {
                    Coordinate[] c = ring.Key;
                    bool closed = c.Length > 3 && c[0].Equals2D(c[c.Length - 1]);
                    TerrainBreakline line = new TerrainBreaklineClass();
                    line.featureCode = code;
                    line.hardness = hardness;
                    line.FigureOfMerit = fom;
                    line.IsClosed = closed;
                    line.IsHole = ring.Value;
                    for (int k = 0; k < (closed ? c.Length - 1 : c.Length); k++)
                        line.AppendXYZ(c[k].X, c[k].Y, double.IsNaN(c[k].Z) ? 0 : c[k].Z);
                    bool added;
                    try
                    {
                        edit.AddBreakline(line, DensifySpacing, DeleteBufferDistance, true, out added);
                        if (!added)
                            errors.Add(string.Format("Record {0}: too few vertices for a breakline.", next));
                    }
                    catch (Exception ex)
                    {
                        errors.Add(string.Format("Record {0}: {1}", next, ex.Message));
                    }
                }
            }
        }

        private static double Field(Feature f, string name, double fallback)
        {
            if (f.Attributes == null || !f.Attributes.Exists(name) || f.Attributes[name] == null)
                return fallback;
            return Convert.ToDouble(f.Attributes[name]);
        }

        private static Feature ToFeature(TerrainBreakline line)
        {
            List<Coordinate> c = new List<Coordinate>();
            for (int i = 0; i < line.Count; i++)
            {
                double x, y, z;
                line.QueryXYZ(i, out x, out y, out z);
                c.Add(new CoordinateZ(x, y, z));
            }
            if (line.IsClosed && c.Count > 2)
                c.Add(c[0].Copy());
            if (c.Count == 1)
                c.Add(c[0].Copy());
            AttributesTable a = new AttributesTable();
            a.Add("FCODE", (int)line.featureCode);
            a.Add("HARDNESS", (int)line.hardness);
            a.Add("FOM", (int)line.FigureOfMerit);
            return new Feature(new GeometryFactory().CreateLineString(c.ToArray()), a);
        }

        public void End()
        {
            if (importing || path == null)
                return;
            try
            {
                if (written.Count == 0)
                    throw new InvalidOperationException("There are no breaklines to export.");
                Shapefile.WriteAllFeatures(written, path);
            }
            catch (Exception ex)
            {
                errors.Add(path + ": " + ex.Message);
            }
            path = null;
        }

        public void CheckAndReportError()
        {
            if (errors.Count == 0)
                return;
            MessageBox.Show(string.Join(Environment.NewLine, errors.Take(20).ToArray()), "Breaklines", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            errors.Clear();
        }
    }

    internal static class TerrainShapefiles
    {
        public static void WriteContours(string path, List<ContourLine> contours)
        {
            if (contours.Count == 0)
                throw new InvalidOperationException("The surface has no contours at this interval.");
            GeometryFactory f = new GeometryFactory();
            var features = new List<NetTopologySuite.Features.IFeature>();
            foreach (ContourLine c in contours)
            {
                if (c.Points.Count < 2)
                    continue;
                AttributesTable a = new AttributesTable();
                a.Add("ELEV", c.Level);
                a.Add("INDEX", c.Step % 5 == 0 ? 1 : 0);
                Coordinate[] pts = c.Points.Select(p => (Coordinate)new CoordinateZ(p.X, p.Y, c.Level)).ToArray();
                features.Add(new Feature(f.CreateLineString(pts), a));
            }
            Shapefile.WriteAllFeatures(features, path);
        }
    }
}
