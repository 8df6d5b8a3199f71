/*
 * Lists measurement modes: nine base values from PMM_LEFT at 0 to PMM_NONE at 8, many alias
 * spellings that share those values, and PVLOCKED at 9. Because aliases share values, a switch may
 * name only one spelling per value. ToString on a shared value may return any of its names.
 */
namespace SelviZa.TALMETRA.Interop
{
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
        /// <summary>
        /// PMM_NONE is 8, so PVLOCKED's explicit 9 sits directly after the last base value and
        /// clashes with none.
        /// </summary>
        PMM_NONE,
        // The other spellings that the callers use, with the same values.
        PV_DISPLAY_LeftImage = PMM_LEFT,
        PV_DISPLAY_RightImage = PMM_RIGHT,
        PV_DISPLAY_Ground = PMM_GROUND,
        PV_DISPLAY_SynchGround = PMM_IMAGE_SYNC,
        PV_DISPLAY_LeftSynchGround = PMM_LEFT_SYNC,
        PV_DISPLAY_RightSynchGround = PMM_RIGHT_SYNC,
        PV_DISPLAY_LeftGround = PMM_LEFT_GROUND,
        PV_DISPLAY_RightGround = PMM_RIGHT_GROUND,
        PV_DISPLAY_None = PMM_NONE,
        pentaviewMeasureModeLeft = PMM_LEFT,
        pentaviewMeasureModeRight = PMM_RIGHT,
        pentaviewMeasureModeGround = PMM_GROUND,
        pentaviewMeasureModeSyncLeft = PMM_LEFT_SYNC,
        pentaviewMeasureModeSyncRight = PMM_RIGHT_SYNC,
        pentaviewMeasureModeGroundLeft = PMM_LEFT_GROUND,
        pentaviewMeasureModeGroundRight = PMM_RIGHT_GROUND,
        pentaviewMeasureModeNone = PMM_NONE,
        /// <summary>
        /// Left and Right equal 0 and 1, as do PVMM_IMG_MOVE_LEFT and PVMM_IMG_MOVE_RIGHT.
        /// </summary>
        Left = PMM_LEFT,
        Right = PMM_RIGHT,
        PENTAVIEWGEOLINKED = PMM_GROUND,
        PVGROUNDLEFT = PMM_LEFT_GROUND,
        PVGROUNDRIGHT = PMM_RIGHT_GROUND,
        PVMM_IMG_MOVE_LEFT = PMM_LEFT,
        PVMM_IMG_MOVE_RIGHT = PMM_RIGHT,
        PVMM_IMG_SYNC = PMM_IMAGE_SYNC,
        PVMM_IMG_CURSORS_LEFT = PMM_LEFT_SYNC,
        PVMM_IMG_CURSORS_RIGHT = PMM_RIGHT_SYNC,
        // The cursor locked in place: the status bar's own mode, with no PMM_ name.
        PVLOCKED = 9
    }
}
