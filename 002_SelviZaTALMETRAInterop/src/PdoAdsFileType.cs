/*
 * File kinds numbered from 0, where NONE, at 0, marks no file.
 */
namespace SelviZa.TALMETRA.Interop
{
    public enum PdoAdsFileType
    {
        NONE,
        ORIGINAL_FILE,
        ADJUSTED_FILE
    }
}
