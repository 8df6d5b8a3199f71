namespace Axpentaview
{
	/// <summary>
	/// Counterpart of the toggle-on arguments, likewise empty.
	/// </summary>
	public class _IPentaviewCtlEvents_OnAutoToggleOffEvent
	{
	
		public _IPentaviewCtlEvents_OnAutoToggleOffEvent()
		{
		}
	}
}
