namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnAutoToggleOffEventHandler(object sender, _IPentaviewCtlEvents_OnAutoToggleOffEvent e);
}
