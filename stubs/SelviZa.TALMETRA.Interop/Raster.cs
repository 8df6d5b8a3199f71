// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): raster reading. A working
// replacement: RasterDatasetClass opens an image file (PNG, JPEG, TIFF, BMP, whatever System.Drawing
// reads) and its default raster holds the pixels for the display stand-in. Also IDataset, which the
// terrain datasets implement. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;

    public partial interface IRaster
    {
    }

    [ComImport, Guid("5C1E8A47-2F3B-4D96-B0A8-6E7D9C4F1B25"), CoClass(typeof(RasterClass))]
    public partial interface Raster : IRaster
    {
    }

    public partial interface IDataset
    {
        /// <summary>Copies the dataset to copyName; the workspace may be null.</summary>
        IDataset Copy(string copyName, IWorkspace copyWorkspace);
    }

    public partial interface IRasterDataset
    {
        void OpenFromFile(string fileName);
        /// <summary>A raster of the whole image, all bands.</summary>
        IRaster CreateDefaultRaster();
    }

    public partial interface RasterDataset : IRasterDataset
    {
    }

    public class RasterDatasetClass : RasterDataset
    {
        private Bitmap m_bitmap;

        public string FileName { get; private set; }

        public void OpenFromFile(string fileName)
        {
            // Decoded into memory so that the file is not held open.
            using (FileStream stream = File.OpenRead(fileName))
            using (Image image = Image.FromStream(stream))
                m_bitmap = new Bitmap(image);
            FileName = fileName;
        }

        public IRaster CreateDefaultRaster()
        {
            return m_bitmap == null ? null : new RasterClass(m_bitmap);
        }
    }

    public class RasterClass : Raster, IStandInRaster
    {
        public RasterClass()
        {
        }

        public RasterClass(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }

    /// <summary>
    /// The raster stand-in's own hook, not the host's: the pixels of a raster read from an image file,
    /// for the display stand-in to draw.
    /// </summary>
    public interface IStandInRaster
    {
        System.Drawing.Bitmap Bitmap { get; }
    }
}
