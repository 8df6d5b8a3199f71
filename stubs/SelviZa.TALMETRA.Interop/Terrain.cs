// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the terrain engine.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface TerrainPoint
    {
    }

    public partial interface TerrainBreakline
    {
    }

    public partial interface IGDOEditor
    {
    }

}
