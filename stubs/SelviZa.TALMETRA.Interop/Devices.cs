// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): motion devices.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface IMotionDevice3D
    {
    }

    public partial interface ISystemMouseDevice
    {
    }

    public partial interface ISysMouseTrapper
    {
    }

}
