// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the project database and its assets.
// The interfaces, the moniker and category enumerators, the project tools that bind monikers and
// strings to asset objects, and the project factory. The project itself and its assets are read from
// a project file: see ProjectFile.cs. Written from the callers in 004-007; compiled into the 002
// assembly.
//
// Every asset object is its own moniker: the enumerators of IProject.get_MembersByCategory hand out the
// asset objects, as the type library's IMoniker (RemoteNext) and as the BCL's UCOMIMoniker (Next).
// Binding an asset to an interface gives the asset itself when it implements that interface, else asks
// the asset's IStandInAssetBinder (how a DTM reference opens its terrain dataset or model).
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;

    public partial interface IAssetInfo
    {
        /// <summary>The asset's file path, or another string that identifies it.</summary>
        string DisplayString { get; set; }
        /// <summary>The name shown to the user.</summary>
        string GUIString { get; set; }
        /// <summary>The sub-assets.</summary>
        int Count { get; }
        IAssetInfo this[int index] { get; }
    }

    public partial interface IProject
    {
        /// <summary>The assets of a category; empty for a category the project does not hold.</summary>
        IEnumMoniker get_MembersByCategory(Guid category);
    }

    public partial interface IProject2 : IProject
    {
        IEnumGUID SupportedCategories { get; }
        IEnumGUID CategoriesOfMember(IAssetInfo asset);
    }

    public partial interface IGeospatialProject
    {
        ICoordinateSystem CoordSys { get; }
    }

    public partial interface IProjectFactory
    {
        /// <summary>Opens the project file at path.</summary>
        IProject OpenByName(string path);
    }

    [ComImport, Guid("EAEDA554-1DB2-4EEE-9108-14EDE822BD99"), CoClass(typeof(ProjectFactoryClass))]
    public partial interface ProjectFactory : IProjectFactory
    {
    }

    public class ProjectFactoryClass : ProjectFactory
    {
        private static readonly Dictionary<string, ProjectStandIn> s_open = new Dictionary<string, ProjectStandIn>();

        /// <summary>A file already open, and unchanged since, gives the same project object.</summary>
        public IProject OpenByName(string path)
        {
            string full = Path.GetFullPath(path);
            lock (s_open)
            {
                ProjectStandIn project;
                if (!s_open.TryGetValue(full, out project) || project.FileTime != File.GetLastWriteTimeUtc(full))
                    s_open[full] = project = new ProjectStandIn(full);
                return project;
            }
        }

        internal static IEnumerable<ProjectStandIn> OpenProjects
        {
            get
            {
                lock (s_open)
                    return new List<ProjectStandIn>(s_open.Values);
            }
        }
    }

    public partial interface IProjectTools
    {
        /// <summary>The icon handle of a category (zero: none) and its name.</summary>
        IntPtr GetAssetClassIcon(Guid category, out string name);
        /// <summary>The asset or project file named by path, as the interface riid.</summary>
        void BindToString(string path, ref Guid riid, out object result);
        void BindToAsset(IAssetInfo asset, ref Guid riid, out object result);
        void BindMoniker(IMoniker moniker, object bindContext, ref Guid riid, out object result);
    }

    /// <summary>
    /// The project stand-in's own hook, not the host's: an asset that binds to objects other than
    /// itself (a DTM reference to its terrain dataset or model) gives them here, or null.
    /// </summary>
    public interface IStandInAssetBinder
    {
        object BindTo(Guid riid);
    }

    public class ProjectToolsClass : IProjectTools
    {
        private static readonly Dictionary<Guid, IntPtr> s_icons = new Dictionary<Guid, IntPtr>();

        /// <summary>
        /// A known category's icon is a plain grey square, as the host's art is not here; made once
        /// per category and kept, as the host keeps its icons.
        /// </summary>
        public IntPtr GetAssetClassIcon(Guid category, out string name)
        {
            name = AssetCategories.Name(category);
            if (name.Length == 0)
                return IntPtr.Zero;
            lock (s_icons)
            {
                IntPtr icon;
                if (!s_icons.TryGetValue(category, out icon))
                {
                    using (var square = new System.Drawing.Bitmap(16, 16))
                    {
                        using (var g = System.Drawing.Graphics.FromImage(square))
                            g.FillRectangle(System.Drawing.Brushes.DimGray, 2, 2, 12, 12);
                        s_icons[category] = icon = square.GetHicon();
                    }
                }
                return icon;
            }
        }

        public void BindToString(string path, ref Guid riid, out object result)
        {
            string full = Path.GetFullPath(path);
            foreach (ProjectStandIn project in ProjectFactoryClass.OpenProjects)
            {
                IAssetInfo asset = project.FindAsset(full);
                if (asset != null)
                {
                    result = Bind(asset, riid);
                    return;
                }
            }
            result = Bind(new ProjectFactoryClass().OpenByName(full), riid);
        }

        public void BindToAsset(IAssetInfo asset, ref Guid riid, out object result)
        {
            result = Bind(asset, riid);
        }

        public void BindMoniker(IMoniker moniker, object bindContext, ref Guid riid, out object result)
        {
            result = Bind(moniker, riid);
        }

        private static object Bind(object asset, Guid riid)
        {
            if (asset == null)
                return null;
            foreach (Type t in asset.GetType().GetInterfaces())
                if (t.GUID == riid)
                    return asset;
            IStandInAssetBinder binder = asset as IStandInAssetBinder;
            return binder == null ? null : binder.BindTo(riid);
        }
    }

    /// <summary>The asset categories that the callers ask for.</summary>
    public static class AssetCategories
    {
        /// <summary>The oriented image list, whose sub-assets are the oriented images.</summary>
        public static readonly Guid OrientedImageList = new Guid("CAE63C46-9C6C-4e81-B39C-F2063F5226F4");
        public static readonly Guid OrientedImages = new Guid("F94F7400-2B9B-4f52-B136-6510993860F5");
        public static readonly Guid ImagePairs = new Guid("65190C93-02F8-41f6-BC7C-2D29E996576D");
        public static readonly Guid TerrainModels = new Guid("C40FBEEF-0F82-4335-9DDA-BE312BC24A4D");

        public static string Name(Guid category)
        {
            if (category == OrientedImageList)
                return "Oriented Image List";
            if (category == OrientedImages)
                return "Oriented Images";
            if (category == ImagePairs)
                return "Image Pairs";
            if (category == TerrainModels)
                return "Terrain Models";
            return "";
        }
    }

    /// <summary>
    /// An asset of the project stand-in: its strings, its sub-assets, and its own moniker in both the
    /// type library's and the BCL's form. A DTM reference may derive from it.
    /// </summary>
    public class AssetStandIn : IAssetInfo, IMoniker, UCOMIMoniker
    {
        protected readonly List<IAssetInfo> m_children = new List<IAssetInfo>();

        public string DisplayString { get; set; }
        public string GUIString { get; set; }

        public int Count
        {
            get { return m_children.Count; }
        }

        public IAssetInfo this[int index]
        {
            get { return m_children[index]; }
        }

        void UCOMIMoniker.GetClassID(out System.Guid pClassID) { throw new NotSupportedException(); }
        int UCOMIMoniker.IsDirty() { throw new NotSupportedException(); }
        void UCOMIMoniker.Load(UCOMIStream pStm) { throw new NotSupportedException(); }
        void UCOMIMoniker.Save(UCOMIStream pStm, bool fClearDirty) { throw new NotSupportedException(); }
        void UCOMIMoniker.GetSizeMax(out long pcbSize) { throw new NotSupportedException(); }
        void UCOMIMoniker.BindToObject(UCOMIBindCtx pbc, UCOMIMoniker pmkToLeft, ref System.Guid riidResult, out object ppvResult) { throw new NotSupportedException(); }
        void UCOMIMoniker.BindToStorage(UCOMIBindCtx pbc, UCOMIMoniker pmkToLeft, ref System.Guid riid, out object ppvObj) { throw new NotSupportedException(); }
        void UCOMIMoniker.Reduce(UCOMIBindCtx pbc, int dwReduceHowFar, ref UCOMIMoniker ppmkToLeft, out UCOMIMoniker ppmkReduced) { throw new NotSupportedException(); }
        void UCOMIMoniker.ComposeWith(UCOMIMoniker pmkRight, bool fOnlyIfNotGeneric, out UCOMIMoniker ppmkComposite) { throw new NotSupportedException(); }
        void UCOMIMoniker.Enum(bool fForward, out UCOMIEnumMoniker ppenumMoniker) { throw new NotSupportedException(); }
        void UCOMIMoniker.IsEqual(UCOMIMoniker pmkOtherMoniker) { throw new NotSupportedException(); }
        void UCOMIMoniker.Hash(out int pdwHash) { throw new NotSupportedException(); }
        void UCOMIMoniker.IsRunning(UCOMIBindCtx pbc, UCOMIMoniker pmkToLeft, UCOMIMoniker pmkNewlyRunning) { throw new NotSupportedException(); }
        void UCOMIMoniker.GetTimeOfLastChange(UCOMIBindCtx pbc, UCOMIMoniker pmkToLeft, out FILETIME pFileTime) { throw new NotSupportedException(); }
        void UCOMIMoniker.Inverse(out UCOMIMoniker ppmk) { throw new NotSupportedException(); }
        void UCOMIMoniker.CommonPrefixWith(UCOMIMoniker pmkOther, out UCOMIMoniker ppmkPrefix) { throw new NotSupportedException(); }
        void UCOMIMoniker.RelativePathTo(UCOMIMoniker pmkOther, out UCOMIMoniker ppmkRelPath) { throw new NotSupportedException(); }
        void UCOMIMoniker.GetDisplayName(UCOMIBindCtx pbc, UCOMIMoniker pmkToLeft, out string ppszDisplayName) { throw new NotSupportedException(); }
        void UCOMIMoniker.ParseDisplayName(UCOMIBindCtx pbc, UCOMIMoniker pmkToLeft, string pszDisplayName, out int pchEaten, out UCOMIMoniker ppmkOut) { throw new NotSupportedException(); }
        void UCOMIMoniker.IsSystemMoniker(out int pdwMksys) { throw new NotSupportedException(); }
    }

    /// <summary>Hands out a list of monikers, in both enumerator forms.</summary>
    public class MonikerEnumStandIn : IEnumMoniker, UCOMIEnumMoniker
    {
        private readonly List<object> m_items;
        private int m_next;

        public MonikerEnumStandIn(IEnumerable<object> items)
        {
            m_items = new List<object>(items);
        }

        public void RemoteNext(uint celt, out IMoniker rgelt, out uint pceltFetched)
        {
            rgelt = null;
            pceltFetched = 0;
            if (celt > 0 && m_next < m_items.Count)
            {
                rgelt = (IMoniker)m_items[m_next++];
                pceltFetched = 1;
            }
        }

        /// <summary>0 (S_OK) when celt monikers were fetched, 1 (S_FALSE) otherwise.</summary>
        public int Next(int celt, UCOMIMoniker[] rgelt, out int pceltFetched)
        {
            pceltFetched = 0;
            while (pceltFetched < celt && m_next < m_items.Count)
                rgelt[pceltFetched++] = (UCOMIMoniker)m_items[m_next++];
            return pceltFetched == celt ? 0 : 1;
        }

        public void Skip(uint celt)
        {
            m_next = (int)Math.Min(m_items.Count, m_next + celt);
        }

        int UCOMIEnumMoniker.Skip(int celt)
        {
            Skip((uint)celt);
            return m_next < m_items.Count ? 0 : 1;
        }

        public void Reset()
        {
            m_next = 0;
        }

        int UCOMIEnumMoniker.Reset()
        {
            m_next = 0;
            return 0;
        }

        public void Clone(out IEnumMoniker ppenum)
        {
            ppenum = new MonikerEnumStandIn(m_items) { m_next = m_next };
        }

        void UCOMIEnumMoniker.Clone(out UCOMIEnumMoniker ppenum)
        {
            ppenum = new MonikerEnumStandIn(m_items) { m_next = m_next };
        }
    }

    /// <summary>Hands out a list of GUIDs one at a time.</summary>
    public class GuidEnumStandIn : IEnumGUID
    {
        private readonly List<Guid> m_items;
        private int m_next;

        public GuidEnumStandIn(IEnumerable<Guid> items)
        {
            m_items = new List<Guid>(items);
        }

        public void Next(uint celt, out Guid rgelt, out uint pceltFetched)
        {
            rgelt = Guid.Empty;
            pceltFetched = 0;
            if (celt > 0 && m_next < m_items.Count)
            {
                rgelt = m_items[m_next++];
                pceltFetched = 1;
            }
        }

        public void Skip(uint celt)
        {
            m_next = (int)Math.Min(m_items.Count, m_next + celt);
        }

        public void Reset()
        {
            m_next = 0;
        }

        public void Clone(out IEnumGUID ppEnum)
        {
            ppEnum = new GuidEnumStandIn(m_items) { m_next = m_next };
        }
    }

    public partial interface IOrientedRasterSpace
    {
        /// <summary>The image's outline in image space (column, row; the upper left corner is 0, 0).</summary>
        IPolygon ImageFootprint { get; }
        /// <summary>The image's outline on the ground.</summary>
        IPolygon MapFootprint { get; }
        /// <summary>The ground size of a pixel along the rows and the columns.</summary>
        void GroundSampleDistance(ref double x, ref double y);
    }

    public partial interface IOrientedImage
    {
        int ID { get; }
        /// <summary>The image file's full path.</summary>
        string Imagename { get; }
        IOrientedRasterSpace OrientedRasterSpace { get; }
    }

    public partial interface IOrientedImageRef
    {
        int ID { get; }
        /// <summary>The ground footprint, corners upper left, upper right, lower right, lower left.</summary>
        IPolygon2D Footprint { get; }
    }

    public partial interface IOrientedImageRef2 : IOrientedImageRef
    {
        string Imagename { get; }
        /// <summary>Whether the image file is there.</summary>
        bool Online { get; }
        bool ActiveState { get; }
        bool Solved { get; }
    }

    public partial interface IImagePair
    {
        ISpatialReference SpatialReference { get; }
        IOrientedImage LeftImage { get; }
        IOrientedImage RightImage { get; }
    }

    public partial interface ImagePair : IImagePair
    {
    }

    public partial interface IImagePairRef
    {
    }

    public partial interface IImagePairRef2 : IImagePairRef
    {
        IOrientedImageRef2 LeftOIRef { get; }
        IOrientedImageRef2 RightOIRef { get; }
    }

    /// <summary>
    /// The project stand-in's own hook, not the host's: how an oriented image maps between ground
    /// coordinates and its pixels (column, row from the upper left corner), worked out from the ground
    /// footprint of its four corners. The display stand-in draws and measures through it.
    /// </summary>
    public interface IStandInImageGeometry
    {
        int Width { get; }
        int Height { get; }
        bool GroundToImage(double x, double y, double z, out double column, out double row);
        void ImageToGround(double column, double row, double z, out double x, out double y);
    }
}
