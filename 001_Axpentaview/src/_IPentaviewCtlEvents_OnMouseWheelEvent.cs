namespace Axpentaview
{
	/// <summary>
	/// Wheel input arrives as the same raw parameter pair as key input; any wheel delta or cursor
	/// position must be unpacked from these ints by the handler.
	/// </summary>
	public class _IPentaviewCtlEvents_OnMouseWheelEvent
	{
	
		public _IPentaviewCtlEvents_OnMouseWheelEvent(int wParam, int lParam)
		{
			this.wParam = wParam;
			this.lParam = lParam;
		}
		
		public int wParam;
		public int lParam;
	}
}
