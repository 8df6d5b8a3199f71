namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnMouseMoveEventHandler(object sender, _IPentaviewCtlEvents_OnMouseMoveEvent e);
}
