/*
 * Bit values are X 1, Y 2 and Z 4. Each combination is their bitwise OR, for example XZ = 1 | 4 =
 * 5.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoAxisDefined
    {
        X_DEFINED = 1,
        Y_DEFINED = 2,
        Z_DEFINED = 4,
        XY_DEFINED = 3,
        XZ_DEFINED = 5,
        YZ_DEFINED = 6,
        XYZ_DEFINED = 7
    }
}
