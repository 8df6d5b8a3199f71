// Stand-in for the host's project database (SelviZa.TALMETRA.Interop): a project read from a plain XML
// project file, with its oriented images, image pairs, DTMs and measured points. A working replacement
// written from the callers in 004-007; compiled into the 002 assembly. stubs/sample/ holds an example.
//
// The project file:
//   <project name="...">
//     <coordinateSystem type="projected|geographic|local" name="..." projection="...">
//       <unit name="Meter" metersPerUnit="1" />              projected and local: the linear unit
//       <unit name="Degree" radiansPerUnit="0.0174532925199433" />          geographic: angular
//       <datum name="WGS 84">                               projected and geographic
//         <spheroid name="WGS 84" semiMajorAxis="6378137" inverseFlattening="298.257223563" />
//       </datum>
//       <vertical unit="Meter" metersPerUnit="1" datum="..." />   optional: the height unit (default
//                      the linear unit, or metres); with a datum the system is a compound one
//     </coordinateSystem>
//     <images>
//       <image id="1" name="..." file="images/a.png" online="true" active="true" solved="true">
//         <corner name="UL" x="..." y="..." />   the ground position of the image's upper left,
//         <corner name="UR" ... /> <corner name="LR" ... /> <corner name="LL" ... />   upper right,
//       </image>                                                      lower right and lower left corners
//     </images>
//     <pairs>
//       <pair name="..." left="1" right="2" />                       image ids; name optional
//     </pairs>
//     <dtms>
//       <dtm id="1" name="..." file="dtm.xyz" />
//     </dtms>
//     <points>
//       <point id="101" usage="control|check|tie" type="full|horizontal|vertical|none" active="true"
//              x="..." y="..." z="..." description="...">
//         <imagePoint image="1" x="..." y="..." />         column and row in the image's pixels
//       </point>
//     </points>
//   </project>
// File paths are relative to the project file. online, active and solved default to true; an image
// whose file is missing is offline. Besides the listed pairs, the project pairs the images whose ground
// footprints overlap, as the image pair criteria in the preferences (category "Project") ask.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using IPersistFile = System.Runtime.InteropServices.ComTypes.IPersistFile;

    public partial class ProjectStandIn : AssetStandIn, IProject2, IGeospatialProject, IAssetEvents_Event
    {
        private readonly List<OrientedImageStandIn> m_images = new List<OrientedImageStandIn>();
        private readonly List<ImagePairStandIn> m_listedPairs = new List<ImagePairStandIn>();
        private readonly List<ImagePairStandIn> m_pairs = new List<ImagePairStandIn>();
        private readonly List<IAssetInfo> m_dtms = new List<IAssetInfo>();
        private readonly OrientedImageListStandIn m_imageList;

        private IAssetEvents_SubAssetAddedEventHandler m_subAssetAdded;
        private IAssetEvents_SubAssetRemovedEventHandler m_subAssetRemoved;
        private IAssetEvents_CoordinateSystemChangedEventHandler m_coordinateSystemChanged;

        /// <summary>The measured points of the project file, as read.</summary>
        public readonly List<ObjectPointData> ObjectPoints = new List<ObjectPointData>();

        public DateTime FileTime { get; private set; }
        public ICoordinateSystem CoordSys { get; private set; }

        public ProjectStandIn(string path)
        {
            path = Path.GetFullPath(path);
            DisplayString = path;
            FileTime = File.GetLastWriteTimeUtc(path);
            var doc = new XmlDocument();
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            GUIString = Text(root, "name", Path.GetFileNameWithoutExtension(path));
            string dir = Path.GetDirectoryName(path);

            CoordSys = ReadCoordinateSystem((XmlElement)root.SelectSingleNode("coordinateSystem"));
            m_imageList = new OrientedImageListStandIn(this);
            foreach (XmlElement e in root.SelectNodes("images/image"))
                m_images.Add(new OrientedImageStandIn(e, dir));
            m_imageList.SetImages(m_images);
            foreach (XmlElement e in root.SelectNodes("pairs/pair"))
            {
                OrientedImageStandIn left = Image(Int(e, "left")), right = Image(Int(e, "right"));
                if (left != null && right != null)
                    m_listedPairs.Add(new ImagePairStandIn(this, left, right, Text(e, "name", null)));
            }
            foreach (XmlElement e in root.SelectNodes("dtms/dtm"))
            {
                IAssetInfo dtm = null;
                CreateDtmAsset(ref dtm);
                if (dtm != null)
                {
                    dtm.DisplayString = Path.GetFullPath(Path.Combine(dir, e.GetAttribute("file")));
                    dtm.GUIString = Text(e, "name", Path.GetFileName(dtm.DisplayString));
                    m_dtms.Add(dtm);
                }
            }
            foreach (XmlElement e in root.SelectNodes("points/point"))
                ObjectPoints.Add(new ObjectPointData(e));
            m_pairs.AddRange(BuildPairs());
            UpdateChildren();
        }

        /// <summary>
        /// Makes the DTM reference of the terrain stand-in (an IAssetInfo and IMoniker that binds to
        /// its terrain dataset and model); without one the project lists no DTMs.
        /// </summary>
        partial void CreateDtmAsset(ref IAssetInfo dtm);

        private void UpdateChildren()
        {
            m_children.Clear();
            m_children.Add(m_imageList);
            m_children.AddRange(m_pairs);
            m_children.AddRange(m_dtms);
        }

        internal OrientedImageStandIn Image(int id)
        {
            return m_images.Find(i => i.ID == id);
        }

        /// <summary>The asset whose DisplayString is path, or null.</summary>
        public IAssetInfo FindAsset(string path)
        {
            if (string.Equals(DisplayString, path, StringComparison.OrdinalIgnoreCase))
                return this;
            foreach (IAssetInfo asset in AllAssets())
                if (string.Equals(asset.DisplayString, path, StringComparison.OrdinalIgnoreCase))
                    return asset;
            return null;
        }

        private IEnumerable<IAssetInfo> AllAssets()
        {
            yield return m_imageList;
            foreach (OrientedImageStandIn image in m_images)
                yield return image;
            foreach (ImagePairStandIn pair in m_pairs)
                yield return pair;
            foreach (IAssetInfo dtm in m_dtms)
                yield return dtm;
        }

        private IEnumerable<object> Members(Guid category)
        {
            if (category == AssetCategories.OrientedImageList)
                return new object[] { m_imageList };
            if (category == AssetCategories.OrientedImages)
                return m_images.ToArray();
            if (category == AssetCategories.ImagePairs)
                return m_pairs.ToArray();
            if (category == AssetCategories.TerrainModels)
                return m_dtms.ToArray();
            if (category == ObjectPointsCategory)
                return new object[] { PointAsset };
            return new object[0];
        }

        public IEnumMoniker get_MembersByCategory(Guid category)
        {
            return new MonikerEnumStandIn(Members(category));
        }

        public IEnumGUID SupportedCategories
        {
            get
            {
                return new GuidEnumStandIn(new[] { AssetCategories.OrientedImageList, AssetCategories.OrientedImages,
                    AssetCategories.ImagePairs, AssetCategories.TerrainModels });
            }
        }

        public IEnumGUID CategoriesOfMember(IAssetInfo asset)
        {
            var categories = new List<Guid>();
            foreach (Guid category in new[] { AssetCategories.OrientedImageList, AssetCategories.OrientedImages,
                AssetCategories.ImagePairs, AssetCategories.TerrainModels })
                if (new List<object>(Members(category)).Contains(asset))
                    categories.Add(category);
            return new GuidEnumStandIn(categories);
        }

        /// <summary>
        /// The listed pairs, then the overlapping images that the preferences of category "Project"
        /// pair: build_pair_refs (default on), image_pair_overlap (the share of the smaller footprint
        /// that the other covers, default 0.5), and ignore_disabled, ignore_offline, ignore_unsolved
        /// (default on) to leave such images unpaired. A pair that exists already is kept.
        /// </summary>
        private List<ImagePairStandIn> BuildPairs()
        {
            var pairs = new List<ImagePairStandIn>(m_listedPairs);
            IAdministerPreferences prefs = PreferenceStore.Instance;
            if (!Pref(prefs, "build_pair_refs", true))
                return pairs;
            double overlap = 0.5;
            try
            {
                overlap = prefs.get_Number("Project", "image_pair_overlap");
            }
            catch (Exception)
            {
            }
            bool ignoreDisabled = Pref(prefs, "ignore_disabled", true), ignoreOffline = Pref(prefs, "ignore_offline", true),
                ignoreUnsolved = Pref(prefs, "ignore_unsolved", true);
            var candidates = m_images.FindAll(i => !(ignoreDisabled && !i.ActiveState) && !(ignoreOffline && !i.Online) && !(ignoreUnsolved && !i.Solved));
            for (int a = 0; a < candidates.Count; a++)
            {
                for (int b = a + 1; b < candidates.Count; b++)
                {
                    OrientedImageStandIn left = candidates[a], right = candidates[b];
                    if (pairs.Exists(p => p.Joins(left, right)) || Overlap(left, right) < overlap)
                        continue;
                    if (left.CenterX > right.CenterX)
                    {
                        OrientedImageStandIn swap = left;
                        left = right;
                        right = swap;
                    }
                    ImagePairStandIn existing = m_pairs.Find(p => p.Joins(left, right));
                    pairs.Add(existing ?? new ImagePairStandIn(this, left, right, null));
                }
            }
            return pairs;
        }

        private static bool Pref(IAdministerPreferences prefs, string key, bool fallback)
        {
            try
            {
                return prefs.get_Boolean("Project", key);
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        private static double Overlap(OrientedImageStandIn a, OrientedImageStandIn b)
        {
            Polygon2D common;
            ((Polygon2DClass)a.Footprint).PolyIntersection((Polygon2D)b.Footprint, out common);
            if (common == null)
                return 0;
            double smaller = Math.Min(Math.Abs(((Polygon2DClass)a.Footprint).SignedArea2()), Math.Abs(((Polygon2DClass)b.Footprint).SignedArea2()));
            return smaller == 0 ? 0 : Math.Abs(((Polygon2DClass)common).SignedArea2()) / smaller;
        }

        /// <summary>Pairs the images again under the current criteria, telling the listeners what changed.</summary>
        internal void RebuildPairs()
        {
            List<ImagePairStandIn> pairs = BuildPairs();
            List<ImagePairStandIn> removed = m_pairs.FindAll(p => !pairs.Contains(p));
            List<ImagePairStandIn> added = pairs.FindAll(p => !m_pairs.Contains(p));
            m_pairs.Clear();
            m_pairs.AddRange(pairs);
            UpdateChildren();
            foreach (ImagePairStandIn pair in removed)
                if (m_subAssetRemoved != null)
                    m_subAssetRemoved(this, pair, true);
            foreach (ImagePairStandIn pair in added)
                if (m_subAssetAdded != null)
                    m_subAssetAdded(this, pair, new GuidEnumStandIn(new[] { AssetCategories.ImagePairs }));
        }

        public void add_SubAssetAdded(IAssetEvents_SubAssetAddedEventHandler d) { m_subAssetAdded += d; }
        public void remove_SubAssetAdded(IAssetEvents_SubAssetAddedEventHandler d) { m_subAssetAdded -= d; }
        public void add_SubAssetRemoved(IAssetEvents_SubAssetRemovedEventHandler d) { m_subAssetRemoved += d; }
        public void remove_SubAssetRemoved(IAssetEvents_SubAssetRemovedEventHandler d) { m_subAssetRemoved -= d; }
        public void add_CoordinateSystemChanged(IAssetEvents_CoordinateSystemChangedEventHandler d) { m_coordinateSystemChanged += d; }
        public void remove_CoordinateSystemChanged(IAssetEvents_CoordinateSystemChangedEventHandler d) { m_coordinateSystemChanged -= d; }

        private static ICoordinateSystem ReadCoordinateSystem(XmlElement e)
        {
            if (e == null)
                return null;
            string name = Text(e, "name", "");
            XmlElement unit = (XmlElement)e.SelectSingleNode("unit");
            XmlElement vertical = (XmlElement)e.SelectSingleNode("vertical");
            ILinearUnit linear = null;
            if (unit != null && unit.HasAttribute("metersPerUnit"))
                linear = new LinearUnitStandIn(Text(unit, "name", "Meter"), Number(unit, "metersPerUnit"));
            ILinearUnit zUnit = vertical != null && vertical.HasAttribute("metersPerUnit")
                ? new LinearUnitStandIn(Text(vertical, "unit", "Meter"), Number(vertical, "metersPerUnit"))
                : linear ?? new LinearUnitStandIn("Meter", 1);
            linear = linear ?? new LinearUnitStandIn("Meter", 1);

            CoordinateSystemStandIn cs;
            string type = Text(e, "type", "projected");
            if (type == "local")
            {
                cs = new LocalCoordinateSystemStandIn(name, linear, zUnit);
            }
            else
            {
                XmlElement datum = (XmlElement)e.SelectSingleNode("datum");
                XmlElement spheroid = datum == null ? null : (XmlElement)datum.SelectSingleNode("spheroid");
                IDatum d = datum == null ? null : new DatumStandIn(Text(datum, "name", ""), spheroid == null ? null
                    : new SpheroidStandIn(Text(spheroid, "name", ""), Number(spheroid, "semiMajorAxis"), Number(spheroid, "inverseFlattening")));
                IAngularUnit degree = new AngularUnitStandIn("Degree", Math.PI / 180);
                if (type == "geographic")
                {
                    if (unit != null && unit.HasAttribute("radiansPerUnit"))
                        degree = new AngularUnitStandIn(Text(unit, "name", "Degree"), Number(unit, "radiansPerUnit"));
                    cs = new GeographicCoordinateSystemStandIn(name, degree, d, zUnit);
                }
                else
                {
                    var geographic = new GeographicCoordinateSystemStandIn(d == null ? "" : d.Name, degree, d, zUnit);
                    cs = new ProjectedCoordinateSystemStandIn(name, linear, new ProjectionStandIn(Text(e, "projection", "")), geographic, zUnit);
                }
            }
            if (vertical != null && vertical.HasAttribute("datum"))
                return new CompoundCoordinateSystemStandIn(cs, new VerticalCoordinateSystemStandIn(new DatumStandIn(vertical.GetAttribute("datum"), null), zUnit));
            return cs;
        }

        internal static string Text(XmlElement e, string name, string fallback)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : fallback;
        }

        internal static int Int(XmlElement e, string name)
        {
            return int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture);
        }

        internal static double Number(XmlElement e, string name)
        {
            return double.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture);
        }

        internal static bool Flag(XmlElement e, string name)
        {
            return !e.HasAttribute(name) || bool.Parse(e.GetAttribute(name));
        }
    }

    /// <summary>
    /// The oriented image list: the asset whose sub-assets are the oriented images. Loading it pairs
    /// the images again under the current image pair criteria.
    /// </summary>
    public class OrientedImageListStandIn : AssetStandIn, IPersistFile
    {
        private readonly ProjectStandIn m_project;

        public OrientedImageListStandIn(ProjectStandIn project)
        {
            m_project = project;
            DisplayString = project.DisplayString + " OIL";
            GUIString = "Oriented Images";
        }

        internal void SetImages(IEnumerable<OrientedImageStandIn> images)
        {
            m_children.Clear();
            m_children.AddRange(images);
        }

        /// <summary>
        /// Load ignores both the file name and the mode, unlike the IPersistFile contract, under
        /// which the object is initialized from the contents of the named file; in this stub the
        /// call only pairs the project's images again under the current criteria and tells the
        /// project's listeners which pairs were removed and added.
        /// </summary>
        public void Load(string pszFileName, int dwMode)
        {
            m_project.RebuildPairs();
        }

        /// <summary>
        /// The other IPersistFile members throw NotSupportedException in this stub, whereas the
        /// interface has them report the class id, whether the object changed since it was last
        /// saved, and the current file name, and save the object or acknowledge a completed save.
        /// </summary>
        void IPersistFile.GetClassID(out Guid pClassID) { throw new NotSupportedException(); }
        int IPersistFile.IsDirty() { throw new NotSupportedException(); }
        void IPersistFile.Save(string pszFileName, bool fRemember) { throw new NotSupportedException(); }
        void IPersistFile.SaveCompleted(string pszFileName) { throw new NotSupportedException(); }
        void IPersistFile.GetCurFile(out string ppszFileName) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// An oriented image: a picture with the ground position of its four corners. Ground and image
    /// positions map through the projective transform of those corners (no relief).
    /// </summary>
    public class OrientedImageStandIn : AssetStandIn, IOrientedImageRef2, IOrientedImage, IStandInImageGeometry,
        IOrientedRasterSpace, IAssetDisplayProperties
    {
        private readonly bool m_online;
        private readonly WKSPoint[] m_corners = new WKSPoint[4];
        private Size m_size = Size.Empty;
        private double[] m_toGround, m_toImage;

        public OrientedImageStandIn(XmlElement e, string dir)
        {
            ID = ProjectStandIn.Int(e, "id");
            Imagename = Path.GetFullPath(Path.Combine(dir, e.GetAttribute("file")));
            DisplayString = Imagename;
            GUIString = ProjectStandIn.Text(e, "name", Path.GetFileName(Imagename));
            m_online = ProjectStandIn.Flag(e, "online");
            ActiveState = ProjectStandIn.Flag(e, "active");
            Solved = ProjectStandIn.Flag(e, "solved");
            string[] order = { "UL", "UR", "LR", "LL" };
            foreach (XmlElement c in e.SelectNodes("corner"))
            {
                int i = Array.IndexOf(order, c.GetAttribute("name"));
                if (i >= 0)
                {
                    m_corners[i].X = ProjectStandIn.Number(c, "x");
                    m_corners[i].Y = ProjectStandIn.Number(c, "y");
                }
            }
            var footprint = new Polygon2DClass();
            foreach (WKSPoint p in m_corners)
                footprint.AppendXY(p.X, p.Y);
            Footprint = footprint;
        }

        public int ID { get; private set; }
        public string Imagename { get; private set; }
        public IPolygon2D Footprint { get; private set; }
        public bool ActiveState { get; private set; }
        public bool Solved { get; private set; }

        public bool Online
        {
            get { return m_online && File.Exists(Imagename); }
        }

        internal double CenterX
        {
            get { return (m_corners[0].X + m_corners[1].X + m_corners[2].X + m_corners[3].X) / 4; }
        }

        public IOrientedRasterSpace OrientedRasterSpace
        {
            get { return this; }
        }

        public IPolygon MapFootprint
        {
            get { return new FootprintPolygon((WKSPoint[])m_corners.Clone()); }
        }

        public IPolygon ImageFootprint
        {
            get
            {
                int w = Width, h = Height;
                return new FootprintPolygon(new[] { Wks(0, 0), Wks(w, 0), Wks(w, h), Wks(0, h) });
            }
        }

        public void GroundSampleDistance(ref double x, ref double y)
        {
            if (Width == 0 || Height == 0)
                return;
            x = Distance(m_corners[0], m_corners[1]) / Width;
            y = Distance(m_corners[0], m_corners[3]) / Height;
        }

        /// <summary>The size of the image file's picture; empty while the file cannot be read.</summary>
        private Size PictureSize
        {
            get
            {
                if (m_size.IsEmpty && File.Exists(Imagename))
                {
                    try
                    {
                        using (FileStream stream = File.OpenRead(Imagename))
                        using (Image image = Image.FromStream(stream, false, false))
                            m_size = image.Size;
                    }
                    catch (Exception)
                    {
                    }
                }
                return m_size;
            }
        }

        public int Width
        {
            get { return PictureSize.Width; }
        }

        public int Height
        {
            get { return PictureSize.Height; }
        }

        /// <summary>True when the ground point falls on the picture.</summary>
        public bool GroundToImage(double x, double y, double z, out double column, out double row)
        {
            column = row = double.NaN;
            if (!Transforms())
                return false;
            Apply(m_toImage, x, y, out column, out row);
            return column >= 0 && row >= 0 && column <= Width && row <= Height;
        }

        public void ImageToGround(double column, double row, double z, out double x, out double y)
        {
            x = y = double.NaN;
            if (Transforms())
                Apply(m_toGround, column, row, out x, out y);
        }

        /// <summary>The projective transforms between the picture's corners and the ground corners.</summary>
        private bool Transforms()
        {
            if (m_toGround != null)
                return true;
            int w = Width, h = Height;
            if (w == 0 || h == 0)
                return false;
            WKSPoint[] image = { Wks(0, 0), Wks(w, 0), Wks(w, h), Wks(0, h) };
            double[] toGround = Homography(image, m_corners), toImage = Homography(m_corners, image);
            if (toGround == null || toImage == null)
                return false;
            m_toGround = toGround;
            m_toImage = toImage;
            return true;
        }

        /// <summary>The 3x3 matrix (last element 1) that takes the four points from onto the four points to.</summary>
        private static double[] Homography(WKSPoint[] from, WKSPoint[] to)
        {
            var a = new double[8, 9];
            for (int i = 0; i < 4; i++)
            {
                double u = from[i].X, v = from[i].Y, x = to[i].X, y = to[i].Y;
                double[] rx = { u, v, 1, 0, 0, 0, -u * x, -v * x, x };
                double[] ry = { 0, 0, 0, u, v, 1, -u * y, -v * y, y };
                for (int k = 0; k < 9; k++)
                {
                    a[2 * i, k] = rx[k];
                    a[2 * i + 1, k] = ry[k];
                }
            }
            // Gaussian elimination with partial pivoting.
            for (int col = 0; col < 8; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 8; r++)
                    if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
                        pivot = r;
                if (Math.Abs(a[pivot, col]) < 1e-12)
                    return null;
                for (int k = 0; k < 9; k++)
                {
                    double t = a[col, k];
                    a[col, k] = a[pivot, k];
                    a[pivot, k] = t;
                }
                for (int r = 0; r < 8; r++)
                {
                    if (r == col)
                        continue;
                    double f = a[r, col] / a[col, col];
                    for (int k = col; k < 9; k++)
                        a[r, k] -= f * a[col, k];
                }
            }
            var m = new double[9];
            for (int i = 0; i < 8; i++)
                m[i] = a[i, 8] / a[i, i];
            m[8] = 1;
            return m;
        }

        private static void Apply(double[] m, double u, double v, out double x, out double y)
        {
            double w = m[6] * u + m[7] * v + m[8];
            x = (m[0] * u + m[1] * v + m[2]) / w;
            y = (m[3] * u + m[4] * v + m[5]) / w;
        }

        private static WKSPoint Wks(double x, double y)
        {
            return new WKSPoint { X = x, Y = y };
        }

        private static double Distance(WKSPoint a, WKSPoint b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>Hidden from the project explorer as the preferences of category "Project" ask.</summary>
        public bool VisibleInProject
        {
            get
            {
                IAdministerPreferences prefs = PreferenceStore.Instance;
                return !(Hide(prefs, "ignore_disabled_images") && !ActiveState) && !(Hide(prefs, "ignore_offline_images") && !Online)
                    && !(Hide(prefs, "ignore_unsolved_images") && !Solved);
            }
        }

        private static bool Hide(IAdministerPreferences prefs, string key)
        {
            try
            {
                return prefs.get_Boolean("Project", key);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool AllowHideShow
        {
            get { return true; }
        }

        public bool AllowDragDrop
        {
            get { return true; }
        }

        public AssetDisplayMode DisplayMode
        {
            get { return AssetDisplayMode.AM_MANUAL; }
        }
    }

    /// <summary>Two overlapping oriented images viewed as a stereo pair.</summary>
    public class ImagePairStandIn : AssetStandIn, IImagePairRef2, ImagePair
    {
        private readonly ProjectStandIn m_project;
        private readonly OrientedImageStandIn m_left, m_right;

        public ImagePairStandIn(ProjectStandIn project, OrientedImageStandIn left, OrientedImageStandIn right, string name)
        {
            m_project = project;
            m_left = left;
            m_right = right;
            GUIString = name ?? left.GUIString + " / " + right.GUIString;
            DisplayString = GUIString;
        }

        internal bool Joins(OrientedImageStandIn a, OrientedImageStandIn b)
        {
            return (m_left == a && m_right == b) || (m_left == b && m_right == a);
        }

        public IOrientedImageRef2 LeftOIRef
        {
            get { return m_left; }
        }

        public IOrientedImageRef2 RightOIRef
        {
            get { return m_right; }
        }

        public IOrientedImage LeftImage
        {
            get { return m_left; }
        }

        public IOrientedImage RightImage
        {
            get { return m_right; }
        }

        public ISpatialReference SpatialReference
        {
            get { return m_project.CoordSys as ISpatialReference; }
        }
    }

    /// <summary>A measured point of the project file, kept as plain data.</summary>
    public class ObjectPointData
    {
        public ObjectPointData(XmlElement e)
        {
            ID = ProjectStandIn.Int(e, "id");
            Usage = ProjectStandIn.Text(e, "usage", "tie");
            Type = ProjectStandIn.Text(e, "type", "full");
            Active = ProjectStandIn.Flag(e, "active");
            X = ProjectStandIn.Number(e, "x");
            Y = ProjectStandIn.Number(e, "y");
            Z = ProjectStandIn.Number(e, "z");
            Description = ProjectStandIn.Text(e, "description", "");
            foreach (XmlElement p in e.SelectNodes("imagePoint"))
                ImagePoints.Add(new ImagePointData(ProjectStandIn.Int(p, "image"), ProjectStandIn.Number(p, "x"), ProjectStandIn.Number(p, "y")));
        }

        public int ID { get; private set; }
        /// <summary>control, check or tie.</summary>
        public string Usage { get; private set; }
        /// <summary>full, horizontal, vertical or none.</summary>
        public string Type { get; private set; }
        public bool Active { get; private set; }
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        public string Description { get; private set; }
        public readonly List<ImagePointData> ImagePoints = new List<ImagePointData>();
    }

    /// <summary>Where a point was measured on an image: column and row in pixels.</summary>
    public class ImagePointData
    {
        public ImagePointData(int imageId, double x, double y)
        {
            ImageId = imageId;
            X = x;
            Y = y;
        }

        public int ImageId { get; private set; }
        public double X { get; private set; }
        public double Y { get; private set; }
    }
}
