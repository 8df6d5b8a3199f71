namespace Axpentaview
{
	/// <summary>
	/// Same shape as the key-down arguments, so one decoding routine can serve both events.
	/// </summary>
	public class _IPentaviewCtlEvents_OnKeyUpEvent
	{
	
		public _IPentaviewCtlEvents_OnKeyUpEvent(int wParam, int lParam)
		{
			this.wParam = wParam;
			this.lParam = lParam;
		}
		
		public int wParam;
		public int lParam;
	}
}
