// Stand-in for the host's terrain datasets (SelviZa.TALMETRA.Interop): a DTM file read into memory and
// written back on save, in the plainest working form of the formats the display panel offers:
// - ".ltf", an editable TIN: a text file of points ("P id x y z featureCode figureOfMerit") and
//   breaklines ("B id closed hole boundary hardness featureCode figureOfMerit vertexCount" followed by
//   one "x y z" line a vertex); "#" starts a comment line;
// - ".tif", an editable grid: a one-band TIFF of heights (32-bit float when written; 16- or 32-bit
//   integers and 32- or 64-bit floats are read) placed by the GeoTIFF model tie point and pixel scale;
// - ".xyz" and ".dat", read-only points for a reference DTM: one "x y z" a line, separated by blanks,
//   commas or semicolons; other lines are skipped.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using BitMiracle.LibTiff.Classic;
    using NetTopologySuite.Geometries;

    public class TerrainDatasetClass : ITerrainDataset, ITerrainFormat, IFileSystemFormatData, IDataset, ITerrainProps
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly string path;
        private readonly string extension;
        internal readonly TerrainData Data;

        internal TerrainDatasetClass(string path, TerrainData data)
        {
            this.path = path;
            extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
            Data = data;
        }

        /// <summary>Reads a DTM file; the extension decides the format.</summary>
        internal static TerrainDatasetClass Open(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("No DTM file is given.", "path");
            if (!File.Exists(path))
                throw new FileNotFoundException("The DTM file does not exist.", path);
            switch (System.IO.Path.GetExtension(path).ToLowerInvariant())
            {
                case ".ltf": return new TerrainDatasetClass(path, ReadTin(path));
                case ".tif": return new GridTerrainDatasetClass(path, ReadGrid(path));
                case ".xyz":
                case ".dat": return new TerrainDatasetClass(path, ReadPoints(path));
                default: throw new NotSupportedException("The stand-in terrain engine reads no " + System.IO.Path.GetExtension(path) + " files.");
            }
        }

        public string Path { get { return path; } }

        public bool IsGridded { get { return Data.Gridded; } }

        public string Extension { get { return extension; } }

        public string ShortName { get { return extension.TrimStart('.'); } }

        internal bool ReadOnly { get { return extension == ".xyz" || extension == ".dat"; } }

        public int PointCount { get { return Data.Points.Count; } }

        public Mbr2D Extent { get { return Mbr2DClass.From(Data.Extent()); } }

        public virtual double AveragePointSpacing
        {
            get
            {
                Envelope e = Data.Extent();
                int n = Data.Points.Count;
                return n > 1 && e.Area > 0 ? Math.Sqrt(e.Area / n) : 1.0;
            }
        }

        /// <summary>Copies the file as last saved; the copy is opened as a dataset of its own.</summary>
        public IDataset Copy(string copyName, IWorkspace copyWorkspace)
        {
            File.Copy(path, copyName, true);
            return Open(copyName);
        }

        /// <summary>Writes the content back to the file.</summary>
        internal void Save()
        {
            if (ReadOnly)
                throw new InvalidOperationException("The " + extension + " format is read-only.");
            string temp = path + ".tmp";
            if (Data.Gridded)
                WriteGrid(temp, Data);
            else
                WriteTin(temp, Data);
            File.Copy(temp, path, true);
            File.Delete(temp);
        }

        #region TIN text

        private static TerrainData ReadTin(string file)
        {
            TerrainData d = new TerrainData();
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] f = Fields(lines[i]);
                if (f.Length == 0 || f[0].StartsWith("#"))
                    continue;
                if (f[0] == "P" && f.Length >= 7)
                {
                    TerrainPointData p = new TerrainPointData
                    {
                        Id = int.Parse(f[1], Inv), X = Num(f[2]), Y = Num(f[3]), Z = Num(f[4]),
                        FeatureCode = short.Parse(f[5], Inv), Fom = (tdoFigureOfMeritType)int.Parse(f[6], Inv),
                    };
                    d.Points.Add(p);
                    d.NextPointId = Math.Max(d.NextPointId, p.Id + 1);
                }
                else if (f[0] == "B" && f.Length >= 9)
                {
                    TerrainLineData l = new TerrainLineData
                    {
                        Id = int.Parse(f[1], Inv), Closed = f[2] == "1", Hole = f[3] == "1", Boundary = f[4] == "1",
                        Hardness = (tdoTerrainBreaklineHardnessType)int.Parse(f[5], Inv), FeatureCode = short.Parse(f[6], Inv),
                        Fom = (tdoFigureOfMeritType)int.Parse(f[7], Inv),
                    };
                    int n = int.Parse(f[8], Inv);
                    for (int k = 0; k < n; k++)
                    {
                        string[] v = Fields(lines[++i]);
                        l.Vertices.Add(new CoordinateZ(Num(v[0]), Num(v[1]), Num(v[2])));
                    }
                    d.Lines.Add(l);
                    d.NextLineId = Math.Max(d.NextLineId, l.Id + 1);
                }
                else if (f[0] != "LTF")
                    throw new InvalidDataException(string.Format("{0}, line {1}: not a point or a breakline.", file, i + 1));
            }
            return d;
        }

        private static void WriteTin(string file, TerrainData d)
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("LTF 1");
            s.AppendLine("# P id x y z featureCode figureOfMerit");
            foreach (TerrainPointData p in d.Points)
                s.AppendLine(string.Format(Inv, "P {0} {1:R} {2:R} {3:R} {4} {5}", p.Id, p.X, p.Y, p.Z, p.FeatureCode, (int)p.Fom));
            s.AppendLine("# B id closed hole boundary hardness featureCode figureOfMerit vertexCount, then x y z a vertex");
            foreach (TerrainLineData l in d.Lines)
            {
                s.AppendLine(string.Format(Inv, "B {0} {1} {2} {3} {4} {5} {6} {7}", l.Id, l.Closed ? 1 : 0, l.Hole ? 1 : 0,
                    l.Boundary ? 1 : 0, (int)l.Hardness, l.FeatureCode, (int)l.Fom, l.Vertices.Count));
                foreach (CoordinateZ v in l.Vertices)
                    s.AppendLine(string.Format(Inv, "{0:R} {1:R} {2:R}", v.X, v.Y, v.Z));
            }
            File.WriteAllText(file, s.ToString());
        }

        #endregion

        #region ASCII points

        private static TerrainData ReadPoints(string file)
        {
            TerrainData d = new TerrainData();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                double x, y, z;
                if (f.Length >= 3 && double.TryParse(f[0], NumberStyles.Float, Inv, out x)
                    && double.TryParse(f[1], NumberStyles.Float, Inv, out y) && double.TryParse(f[2], NumberStyles.Float, Inv, out z))
                    d.AddPoint(x, y, z, 0, tdoFigureOfMeritType.tdoFigureOfMeritUnknown);
            }
            return d;
        }

        #endregion

        #region TIFF grid

        private const TiffTag PixelScaleTag = TiffTag.GEOTIFF_MODELPIXELSCALETAG;
        private const TiffTag TiepointTag = TiffTag.GEOTIFF_MODELTIEPOINTTAG;
        private const TiffTag GeoKeysTag = TiffTag.GEOTIFF_GEOKEYDIRECTORYTAG;
        private const int RasterTypeKey = 1025, RasterPixelIsPoint = 2;

        /// <summary>Keeps LibTiff's notes on the GeoTIFF tags it has no names for off the console.</summary>
        private sealed class QuietTiffErrors : TiffErrorHandler
        {
            public override void WarningHandler(Tiff tif, string method, string format, params object[] args)
            {
            }
        }

        static TerrainDatasetClass()
        {
            Tiff.SetErrorHandler(new QuietTiffErrors());
        }

        private static TerrainData ReadGrid(string file)
        {
            using (Tiff t = Tiff.Open(file, "r"))
            {
                if (t == null)
                    throw new InvalidDataException(file + " is not a TIFF file.");
                int width = t.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                int height = t.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                FieldValue[] bps = t.GetField(TiffTag.BITSPERSAMPLE);
                FieldValue[] fmt = t.GetField(TiffTag.SAMPLEFORMAT);
                FieldValue[] spp = t.GetField(TiffTag.SAMPLESPERPIXEL);
                int bits = bps == null ? 1 : bps[0].ToInt();
                SampleFormat format = fmt == null ? SampleFormat.UINT : (SampleFormat)fmt[0].ToInt();
                if ((spp != null && spp[0].ToInt() != 1) || t.IsTiled() || (bits != 16 && bits != 32 && bits != 64))
                    throw new InvalidDataException(file + ": only a one-band, striped TIFF of 16, 32 or 64 bit heights is read.");
                FieldValue[] scale = t.GetField(PixelScaleTag);
                FieldValue[] tie = t.GetField(TiepointTag);
                if (scale == null || tie == null)
                    throw new InvalidDataException(file + " has no GeoTIFF tie point and pixel scale.");
                double[] s = scale[1].ToDoubleArray();
                double[] tp = tie[1].ToDoubleArray();
                bool pixelIsPoint = false;
                FieldValue[] keys = t.GetField(GeoKeysTag);
                if (keys != null)
                {
                    short[] k = keys[1].ToShortArray();
                    for (int i = 4; i + 3 < k.Length; i += 4)
                        if (k[i] == RasterTypeKey && k[i + 1] == 0)
                            pixelIsPoint = k[i + 3] == RasterPixelIsPoint;
                }

                TerrainData d = new TerrainData { Gridded = true, Columns = width, Rows = height, CellX = s[0], CellY = s[1] };
                // The tie point places raster (i, j) at model (x, y); posts are the pixel centres.
                double half = pixelIsPoint ? 0 : 0.5;
                double upperLeftX = tp[3] + (half - tp[0]) * s[0];
                double upperLeftY = tp[4] - (half - tp[1]) * s[1];
                d.OriginX = upperLeftX;
                d.OriginY = upperLeftY - (height - 1) * s[1];
                double[,] z = new double[height, width];
                byte[] buf = new byte[t.ScanlineSize()];
                for (int row = 0; row < height; row++)
                {
                    t.ReadScanline(buf, row);
                    for (int col = 0; col < width; col++)
                        z[row, col] = Sample(buf, col, bits, format);
                }
                for (int r = 0; r < height; r++)
                    for (int c = 0; c < width; c++)
                        d.AddPoint(d.OriginX + c * d.CellX, d.OriginY + r * d.CellY, z[height - 1 - r, c], 0, tdoFigureOfMeritType.tdoFigureOfMeritUnknown);
                return d;
            }
        }

        private static double Sample(byte[] buf, int col, int bits, SampleFormat format)
        {
            int o = col * bits / 8;
            if (format == SampleFormat.IEEEFP)
                return bits == 64 ? BitConverter.ToDouble(buf, o) : BitConverter.ToSingle(buf, o);
            if (bits == 16)
                return format == SampleFormat.INT ? BitConverter.ToInt16(buf, o) : BitConverter.ToUInt16(buf, o);
            if (bits == 32)
                return format == SampleFormat.INT ? BitConverter.ToInt32(buf, o) : BitConverter.ToUInt32(buf, o);
            throw new InvalidDataException("Unsupported height samples.");
        }

        private static void WriteGrid(string file, TerrainData d)
        {
            using (Tiff t = Tiff.Open(file, "w"))
            {
                t.MergeFieldInfo(new[]
                {
                    new TiffFieldInfo(PixelScaleTag, -1, -1, TiffType.DOUBLE, FieldBit.Custom, false, true, "ModelPixelScaleTag"),
                    new TiffFieldInfo(TiepointTag, -1, -1, TiffType.DOUBLE, FieldBit.Custom, false, true, "ModelTiepointTag"),
                    new TiffFieldInfo(GeoKeysTag, -1, -1, TiffType.SHORT, FieldBit.Custom, false, true, "GeoKeyDirectoryTag"),
                }, 3);
                t.SetField(TiffTag.IMAGEWIDTH, d.Columns);
                t.SetField(TiffTag.IMAGELENGTH, d.Rows);
                t.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                t.SetField(TiffTag.BITSPERSAMPLE, 32);
                t.SetField(TiffTag.SAMPLEFORMAT, SampleFormat.IEEEFP);
                t.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISBLACK);
                t.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                t.SetField(TiffTag.ROWSPERSTRIP, d.Rows);
                t.SetField(PixelScaleTag, 3, new double[] { d.CellX, d.CellY, 0 });
                t.SetField(TiepointTag, 6, new double[] { 0, 0, 0, d.OriginX, d.OriginY + (d.Rows - 1) * d.CellY, 0 });
                t.SetField(GeoKeysTag, 8, new short[] { 1, 1, 0, 1, RasterTypeKey, 0, 1, RasterPixelIsPoint });
                byte[] buf = new byte[d.Columns * 4];
                for (int row = 0; row < d.Rows; row++)
                {
                    int r = d.Rows - 1 - row;
                    for (int c = 0; c < d.Columns; c++)
                        Buffer.BlockCopy(BitConverter.GetBytes((float)d.Post(c, r).Z), 0, buf, c * 4, 4);
                    t.WriteScanline(buf, row);
                }
            }
        }

        #endregion

        private static string[] Fields(string line)
        {
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static double Num(string s)
        {
            return double.Parse(s, NumberStyles.Float, Inv);
        }
    }

    /// <summary>A gridded DTM: its posts lie on a regular grid.</summary>
    public class GridTerrainDatasetClass : TerrainDatasetClass, IGridTerrainProps
    {
        internal GridTerrainDatasetClass(string path, TerrainData data) : base(path, data)
        {
        }

        public double CellSizeX { get { return Data.CellX; } }

        public double CellSizeY { get { return Data.CellY; } }

        public void QueryLimits(out double lowerLeftX, out double upperRightX, out double lowerLeftY, out double upperRightY)
        {
            lowerLeftX = Data.OriginX;
            lowerLeftY = Data.OriginY;
            upperRightX = Data.OriginX + (Data.Columns - 1) * Data.CellX;
            upperRightY = Data.OriginY + (Data.Rows - 1) * Data.CellY;
        }

        public override double AveragePointSpacing { get { return (Data.CellX + Data.CellY) / 2; } }
    }
}
