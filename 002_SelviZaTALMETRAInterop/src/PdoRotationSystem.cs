/*
 * Three rotation systems numbered 0 to 2, with PRS_OMEGA_PHI_KAPPA at 0.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoRotationSystem
    {
        PRS_OMEGA_PHI_KAPPA,
        PRS_PHIPLUS_OMEGA_KAPPA,
        PRS_PHIMINUS_OMEGA_KAPPA
    }
}
