namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnMDblClkEventHandler(object sender, _IPentaviewCtlEvents_OnMDblClkEvent e);
}
