/*
 * CT_IMAGE 1, CT_MAP 2; a zeroed value names neither.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoCoordinateType
    {
        CT_IMAGE = 1,
        CT_MAP = 2
    }
}
