// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): raster reading.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface IRaster
    {
    }

    public partial interface IDataset
    {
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
