// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the command manager.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface LGGMCommandManager
    {
    }

}
