namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnKeyUpEventHandler(object sender, _IPentaviewCtlEvents_OnKeyUpEvent e);
}
