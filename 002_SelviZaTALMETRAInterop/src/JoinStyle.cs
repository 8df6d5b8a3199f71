/*
 * Three line-join styles, numbered from 1, so the value 0 names none of them.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum JoinStyle
    {
        MITRE_JOIN = 1,
        ROUND_JOIN = 2,
        BEVEL_JOIN = 3
    }
}
