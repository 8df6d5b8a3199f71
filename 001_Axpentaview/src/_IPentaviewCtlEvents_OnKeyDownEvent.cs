namespace Axpentaview
{
	/// <summary>
	/// Carries the raw window-message parameters of a key press, passed through unchanged rather
	/// than decoded into a key code.
	/// </summary>
	public class _IPentaviewCtlEvents_OnKeyDownEvent
	{
	
		public _IPentaviewCtlEvents_OnKeyDownEvent(int wParam, int lParam)
		{
			this.wParam = wParam;
			this.lParam = lParam;
		}
		
		/// <summary>
		/// Both values are plain ints; handlers must decode them themselves, since no key or
		/// modifier information is extracted here.
		/// </summary>
		public int wParam;
		public int lParam;
	}
}
