/*
 * Writes contours of the active terrain model to a file by driving the model's IContourExporter
 * interface. OnClick copies the file name from the edit control, and the interval, root height and
 * smoothing flag from the rendering settings, onto the exporter and then calls ExportContours. A
 * model without that interface makes the click do nothing. Any exception, including the one thrown
 * for a missing name, is caught and shown as a stack trace in a message box. TEEditCtrl and
 * RenderingSettings are write-only and must be set before OnClick.
 */
using System;
using System.Runtime.InteropServices;

namespace SelviZa.TECmds
{
    [System.Runtime.InteropServices.Guid("13BFFAA3-8354-4ee5-A015-1538FA437047")]
    /// <summary>
    /// Summary description for ExportContourCmd.
    /// </summary>
    public partial class ExportContourCmd : TECmdBase, SelviZa.TALMETRA.Interop.ILGGMCommand, IExportContourCmd
    {
        private TEDialogs.ITEEditCtrl m_TEEditCtrl = null;
        private TerrainEditorSettings.Interop.IRenderingSettings m_RenderingSettings = null;
        
        public override void OnClick(string token)
        {
            try
            {
                TALMETRA.Interop.IContourExporter iexporter = Model as TALMETRA.Interop.IContourExporter;

                if( iexporter != null ) 
                { 
                    TEDialogs.IContourExportCtrl ictrl = m_TEEditCtrl as  TEDialogs.IContourExportCtrl;
                    // The edit control must also implement IContourExportCtrl; if it does not, or
                    // its name is empty, the export stops here before the exporter is touched.
                    if(ictrl == null ||  ictrl.ContourFileName == string.Empty)
                        throw new System.Exception("Contour name is not defined");
                    iexporter.ContourFileName = ictrl.ContourFileName;
                    iexporter.ContourInterval = m_RenderingSettings.Contour_Interval;
                    iexporter.ContourRootHeight = m_RenderingSettings.Contour_RootHeight;
                    // Smoothing needs the IRenderingSettings2 interface; if the settings lack it
                    // the cast throws, after the first three values were already set, and the
                    // catch below reports it.
                    iexporter.ContourSmoothness = ((TerrainEditorSettings.Interop.IRenderingSettings2)m_RenderingSettings).SmoothOn;
                    
                    iexporter.ExportContours();
                }

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.StackTrace);
            }
        }

        //---------------- TECmdBase Cmd-Interface ---------------
        public override string Caption	
        {
            get{return ("ExportContour");}
        }
        public override string Name
        {
            get{return ("ExportContour");}
        }

        // ILGGMCommand Category must be "Hidden" since it is not a toolbar button...
        public override string Category	
        {
            get { return "Hidden";}
        }

        public TEDialogs.ITEEditCtrl TEEditCtrl
        {
            set { m_TEEditCtrl = value;     }
        }

        public TerrainEditorSettings.Interop.IRenderingSettings RenderingSettings
        {
            set { m_RenderingSettings = value;     }
        }
    }
}
