/*
 * Void delegate taking int points_handled and double percent_finished, hidden from COM.
 */
namespace SelviZa.TALMETRA.Interop;

[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IProgressEvents_ReportProgressEventHandler([System.Runtime.InteropServices.In] int points_handled, [System.Runtime.InteropServices.In] double percent_finished);
