/*
 * Column kinds numbered 0 to 6, with SHAPE_COLUMNTYPE_UNKNOWN last at 6, after six known kinds.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum ShapeColumnType
    {
        SHAPE_COLUMNTYPE_CHAR = 0,
        SHAPE_COLUMNTYPE_NUMERIC,
        SHAPE_COLUMNTYPE_FLOAT,
        SHAPE_COLUMNTYPE_LOGICAL,
        SHAPE_COLUMNTYPE_DATE,
        SHAPE_COLUMNTYPE_MEMO,
        SHAPE_COLUMNTYPE_UNKNOWN
    }
}
