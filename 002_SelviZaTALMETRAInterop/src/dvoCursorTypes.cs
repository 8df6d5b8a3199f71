namespace SelviZa.TALMETRA.Interop
{

    /// <summary>
    /// Values 0 to 6, with dvoCursorCorrel (7) after them. Each value has three names: the type
    /// library's CT_* name, the dvoCursor* name that the settings page and the preferences use,
    /// and the Dvo_* name of the older cursor dialog. The runtime does not promise which alias
    /// ToString gives; on Mono, the runtime here, it gives the dvoCursor* name of each value, and the
    /// stored preferences rely on that name.
    /// </summary>
    public enum dvoCursorTypes
    {
        CT_DOT = 0,
        dvoCursorDot = 0,
        Dvo_SmallDot = 0,
        CT_CROSS = 1,
        dvoCursorCross = 1,
        Dvo_Cross = 1,
        CT_OPENCROSS = 2,
        dvoCursorCursorX = 2,
        Dvo_OpenCross = 2,
        CT_OPENCROSSWITHDOT = 3,
        dvoCursorCursorXX = 3,
        Dvo_OpenCrossWithDot = 3,
        CT_XCROSS = 4,
        dvoCursorVCross = 4,
        Dvo_X = 4,
        CT_OPENXCROSS = 5,
        dvoCursorVCursorX = 5,
        Dvo_OpenX = 5,
        CT_OPENXCROSSWITHDOT = 6,
        dvoCursorVCursorXX = 6,
        Dvo_OpenXWithDot = 6,
        dvoCursorCorrel = 7
    }
}
