// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): motion devices.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface IMotionDevice3D
    {
    }

    public interface ISystemMouseDevice
    {
    }

    public interface ISysMouseTrapper
    {
    }

}
