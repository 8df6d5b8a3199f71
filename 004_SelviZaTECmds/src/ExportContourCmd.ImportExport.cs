using System;

namespace SelviZa.TECmds
{
    /// <summary>
    /// The export drop-down of the edit panel hands the contour file name and its progress window
    /// to the command through IImportExportCmd; the panel reads the name back as its
    /// ContourFileName, which OnClick exports to.
    /// </summary>
    public partial class ExportContourCmd : TEDialogs.IImportExportCmd
    {
        private string m_Path = string.Empty;
        private bool m_Importing = false;
        private NORTEZA.Progress.IProgressCallback m_Prog = null;

        public string Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        // Contours are only ever exported.
        public bool Importing
        {
            get { return m_Importing; }
            set { m_Importing = value; }
        }

        public NORTEZA.Progress.IProgressCallback Prog
        {
            set { m_Prog = value; }
        }
    }
}
