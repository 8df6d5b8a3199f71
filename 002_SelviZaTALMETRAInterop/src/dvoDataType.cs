/*
 * DT_BYTE 0 to DT_FLOAT 6, implicit, each signed type before its unsigned one.
 */
namespace SelviZa.TALMETRA.Interop
{

    public enum dvoDataType
    {
        DT_BYTE,
        DT_UNSIGNED_BYTE,
        DT_SHORT,
        DT_UNSIGNED_SHORT,
        DT_INT,
        DT_UNSIGNED_INT,
        DT_FLOAT
    }
}
