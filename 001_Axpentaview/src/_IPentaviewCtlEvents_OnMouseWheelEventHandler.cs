namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnMouseWheelEventHandler(object sender, _IPentaviewCtlEvents_OnMouseWheelEvent e);
}
