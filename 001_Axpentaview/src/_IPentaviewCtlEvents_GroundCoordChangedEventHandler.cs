/*
 * Handler signature that takes the sender object and a
 * _IPentaviewCtlEvents_GroundCoordChangedEvent argument.
 */
namespace Axpentaview
{
	public delegate void _IPentaviewCtlEvents_GroundCoordChangedEventHandler(object sender, _IPentaviewCtlEvents_GroundCoordChangedEvent e);
}
