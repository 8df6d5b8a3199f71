// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the project database and its assets.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface IAssetInfo
    {
    }

    public interface IProject
    {
    }

    public interface IOrientedImage
    {
    }

    public interface IImagePair
    {
    }

}
