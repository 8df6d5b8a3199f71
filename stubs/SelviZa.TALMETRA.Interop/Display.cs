// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the stereo display's layers and controls.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface IDvoLayer
    {
    }

    public interface IDvoEnumLayers
    {
    }

    public interface IDvoFeedbackObject
    {
    }

    public interface IDvoGPFeedback
    {
    }

}
