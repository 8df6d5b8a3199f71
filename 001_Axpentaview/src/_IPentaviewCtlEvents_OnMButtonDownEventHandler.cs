namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnMButtonDownEventHandler(object sender, _IPentaviewCtlEvents_OnMButtonDownEvent e);
}
