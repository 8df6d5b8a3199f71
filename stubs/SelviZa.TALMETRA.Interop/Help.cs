// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the help browser. A plain stand-in:
// it opens the page <TALMETRA_HOME>/help/<book>/<topic> when it is installed with the desktop's opener
// (xdg-open on Unix, the shell on Windows), else says where it would be, or that it could not be
// opened. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial interface IHelpBrowser
    {
        void Browse(string book, string topic);
    }

    [ComImport, Guid("6D0B9312-B7A0-4173-A371-FEFF80F48A41"), CoClass(typeof(HelpBrowserClass))]
    public partial interface HelpBrowser : IHelpBrowser
    {
    }

    public class HelpBrowserClass : HelpBrowser
    {
        public void Browse(string book, string topic)
        {
            string home = Environment.GetEnvironmentVariable("TALMETRA_HOME") ?? AppDomain.CurrentDomain.BaseDirectory;
            string page = Path.Combine(Path.Combine(Path.Combine(home, "help"), book ?? ""), topic ?? "");
            if (File.Exists(page))
            {
                ProcessStartInfo opener = Environment.OSVersion.Platform == PlatformID.Unix
                    ? new ProcessStartInfo("xdg-open", "\"" + page + "\"") { UseShellExecute = false }
                    : new ProcessStartInfo(page);
                try
                {
                    Process.Start(opener);
                }
                catch (Win32Exception)
                {
                    MessageBox.Show("The help page " + page + " could not be opened.", "Help",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                MessageBox.Show("The help page is not installed. It would be " + page + ".", "Help",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
