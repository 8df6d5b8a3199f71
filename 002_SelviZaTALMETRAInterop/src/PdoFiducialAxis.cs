/*
 * Four X-axis directions numbered 0 to 3: right, down, left and up.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoFiducialAxis
    {
        X_AXIS_RIGHT,
        X_AXIS_DOWN,
        X_AXIS_LEFT,
        X_AXIS_UP
    }
}
