namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnMButtonUpEventHandler(object sender, _IPentaviewCtlEvents_OnMButtonUpEvent e);
}
