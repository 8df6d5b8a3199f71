using System.IO;
using System.Drawing;

namespace SelviZa.Utils
{
	/// <summary>
	/// Encapsulates LoadIcon  The file can exist in either LG_HOME\etc\cursors or in LG_HOME\icons 
	/// </summary>
	public class LGGMIconUtils
	{
		public static Icon LoadIcon(string icoName)
		{
			try
			{
                // Looks in etc\cursors first and icons\ second, so a file present in both places
                // is taken from etc\cursors.
                string file = RegUtils.TALMETRAHome() + @"etc\cursors\" + icoName;
                if(File.Exists(file))
                    return new Icon(file);
                else
                {
                    file = RegUtils.TALMETRAHome() + @"icons\" + icoName;
                    if(File.Exists(file))
                        return new Icon(file);
                }
			}
			catch
			{
				return null;
			}
            // Null is returned when the file is in neither folder, as well as when loading it
            // fails.
            return null;
		}
	}
}
