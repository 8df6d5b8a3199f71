/*
 * Three default-elevation choices: AS_IS is 0, USER is 1 and CLOSEST is 2.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoDfltElevationType
    {
        DFLT_ELEV_AS_IS = 0,
        DFLT_ELEV_USER,
        DFLT_ELEV_CLOSEST
    }
}
