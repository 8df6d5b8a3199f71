namespace Axpentaview
{
	/// <summary>
	/// Subscribers receive the arguments object itself, so a change to newScale is visible to every
	/// handler that runs after this one.
	/// </summary>
	public delegate void _IPentaviewCtlEvents_ViewScaleChangedEventHandler(object sender, _IPentaviewCtlEvents_ViewScaleChangedEvent e);
}
