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

}
