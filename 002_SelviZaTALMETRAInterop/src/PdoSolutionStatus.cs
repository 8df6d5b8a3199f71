/*
 * Solution states numbered 0 to 2, with SOLUTION_UNKNOWN last at 2.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoSolutionStatus
    {
        SOLUTION_INIT,
        SOLUTION_FINAL,
        SOLUTION_UNKNOWN
    }
}
