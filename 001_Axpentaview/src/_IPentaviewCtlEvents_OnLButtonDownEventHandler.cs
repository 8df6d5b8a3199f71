namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnLButtonDownEventHandler(object sender, _IPentaviewCtlEvents_OnLButtonDownEvent e);
}
