namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_OnKeyDownEventHandler(object sender, _IPentaviewCtlEvents_OnKeyDownEvent e);
}
