namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnRButtonDownEventHandler(object sender, _IPentaviewCtlEvents_OnRButtonDownEvent e);
}
