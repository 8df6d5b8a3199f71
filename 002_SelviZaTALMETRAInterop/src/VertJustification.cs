namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// Implicit values 0 to 2 cross the interop boundary, so keep the members in this order.
    /// </summary>
    public enum VertJustification
    {
        VERT_JUSTIFICATION_TOP,
        VERT_JUSTIFICATION_CENTER,
        VERT_JUSTIFICATION_BOTTOM,
        // The ground control point renderer's spelling, with the same value.
        VERT_JUST_TOP = VERT_JUSTIFICATION_TOP
    }
}
