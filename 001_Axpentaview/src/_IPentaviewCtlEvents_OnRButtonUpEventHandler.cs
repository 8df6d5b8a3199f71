namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnRButtonUpEventHandler(object sender, _IPentaviewCtlEvents_OnRButtonUpEvent e);
}
