namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnLDblClkEventHandler(object sender, _IPentaviewCtlEvents_OnLDblClkEvent e);
}
