/*
 * Five object-point kinds numbered 0 to 4, with TIE first and CHECK last.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoObjectPointType
    {
        TIE,
        VERICAL,
        Horizontal,
        FULL,
        CHECK
    }
}
