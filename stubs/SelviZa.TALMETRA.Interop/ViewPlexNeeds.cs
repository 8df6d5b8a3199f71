// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): names that part 007 uses from
// areas whose stand-ins are written elsewhere, as parts of their partial interfaces. Compiled into
// the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// The terrain model: 007's auto pan asks only for its interface id, to bind a terrain asset.
    /// </summary>
    public partial interface ITerrainModel
    {
    }
}
