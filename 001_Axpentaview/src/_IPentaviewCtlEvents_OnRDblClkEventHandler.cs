namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnRDblClkEventHandler(object sender, _IPentaviewCtlEvents_OnRDblClkEvent e);
}
