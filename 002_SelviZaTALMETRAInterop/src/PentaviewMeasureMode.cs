namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// NONE is last with value 8, not 0, so a default field means left.
    /// </summary>
    public enum PentaviewMeasureMode
    {
        PMM_LEFT = 0,
        PMM_RIGHT,
        PMM_GROUND,
        PMM_IMAGE_SYNC,
        PMM_LEFT_SYNC,
        PMM_RIGHT_SYNC,
        PMM_LEFT_GROUND,
        PMM_RIGHT_GROUND,
        PMM_NONE
    }
}
