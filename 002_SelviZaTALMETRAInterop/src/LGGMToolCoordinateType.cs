/*
 * Two coordinate modes. LGGMToolCoord_Terrain is another name for LGGM_CT_ABSOLUTE, value 0.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum LGGMToolCoordinateType
    {
        LGGM_CT_ABSOLUTE,
        LGGM_CT_RELATIVE,
        LGGMToolCoord_Terrain = LGGM_CT_ABSOLUTE
    }
}
