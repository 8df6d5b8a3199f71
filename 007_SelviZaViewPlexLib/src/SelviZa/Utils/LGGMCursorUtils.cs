using System.Windows.Forms;
namespace SelviZa.Utils
{
    /// <summary>
    /// Encapsulates LoadCursor  The file is loaded from LG_HOME\etc\cursors 
    /// </summary>
    public class LGGMCursorUtils
    {
        public static Cursor LoadCursor(string curName)
        {
            try
            {
                // The path is joined with no separator, so TALMETRAHome must end with a backslash; any
                // load failure, including a missing file, returns null.
                Cursor cursor = new Cursor(RegUtils.TALMETRAHome() + "etc\\cursors\\" + curName);
                return cursor;
            }
            catch
            {
                return null;
            }
        }
    }
}
