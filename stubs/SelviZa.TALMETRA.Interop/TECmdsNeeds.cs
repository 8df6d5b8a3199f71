// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): what part 004 needs beyond the other
// areas' stand-ins. The preference store also reads the values that the installation gives every user
// (the terrain editor's settings, which LoadSettingsCmd reads): each <home>/preferences/*.xml, in the
// format of the user's file, where home is TALMETRA_HOME or else the program's folder. The user's own
// file is read after them and overrides them. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.IO;

    public partial class PreferenceStore
    {
        private void LoadDefaults()
        {
            string home = Environment.GetEnvironmentVariable("TALMETRA_HOME");
            if (string.IsNullOrEmpty(home))
                home = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(home, "preferences");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
                LoadFile(file);
        }
    }
}
