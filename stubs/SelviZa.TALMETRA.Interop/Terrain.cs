// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the terrain engine.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface TerrainPoint
    {
    }

    public interface TerrainBreakline
    {
    }

    public interface IGDOEditor
    {
    }

}
