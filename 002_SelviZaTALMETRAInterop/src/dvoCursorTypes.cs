namespace SelviZa.TALMETRA.Interop
{

    /// <summary>
    /// Implicit 0 to 6 from declaration order.
    /// </summary>
    public enum dvoCursorTypes
    {
        CT_DOT,
        CT_CROSS,
        CT_OPENCROSS,
        CT_OPENCROSSWITHDOT,
        CT_XCROSS,
        CT_OPENXCROSS,
        CT_OPENXCROSSWITHDOT
    }
}
