namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnLButtonUpEventHandler(object sender, _IPentaviewCtlEvents_OnLButtonUpEvent e);
}
