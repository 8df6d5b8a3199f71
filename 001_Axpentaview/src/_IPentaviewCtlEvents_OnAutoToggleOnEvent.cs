namespace Axpentaview
{
	/// <summary>
	/// Has no data; the event itself is the whole notification, so handlers cannot learn why
	/// toggling switched on.
	/// </summary>
	public class _IPentaviewCtlEvents_OnAutoToggleOnEvent
	{
	
		public _IPentaviewCtlEvents_OnAutoToggleOnEvent()
		{
		}
	}
}
