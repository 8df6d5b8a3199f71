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

}
