/*
 * Void delegate taking one bool, hidden from COM by ComVisible(false).
 */
namespace SelviZa.TALMETRA.Interop;

[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IProgressEvents_QueryCancelEventHandler([System.Runtime.InteropServices.In] bool bag_it);
