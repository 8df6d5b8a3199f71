// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the project database and its assets.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface IAssetInfo
    {
    }

    public partial interface IProject
    {
    }

    public partial interface IOrientedImage
    {
    }

    public partial interface IImagePair
    {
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
