namespace Axpentaview
{
	/// <summary>
	/// Carries the new view scale from the viewer to subscribers; one instance is built per scale
	/// change.
	/// </summary>
	public class _IPentaviewCtlEvents_ViewScaleChangedEvent
	{
	
		public _IPentaviewCtlEvents_ViewScaleChangedEvent(double newScale)
		{
			// Stored exactly as the control reported it; no range check is made here, so handlers
			// should not assume a positive or nonzero value.
			this.newScale = newScale;
		}
		
		/// <summary>
		/// A public field rather than a property, so handlers may overwrite it and later handlers
		/// of the same event see the changed value.
		/// </summary>
		public double newScale;
	}
}
