namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnAutoToggleOnEventHandler(object sender, _IPentaviewCtlEvents_OnAutoToggleOnEvent e);
}
