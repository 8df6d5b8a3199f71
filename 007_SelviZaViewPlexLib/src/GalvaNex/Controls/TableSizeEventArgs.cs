using System;

namespace GalvaNex.Controls
{
	/// <summary>
	/// Change and OK handlers receive TableSizeEventArgs. Cancel handlers get plain EventArgs,
	/// which carry no size.
	/// </summary>
	public delegate void TableSizeChangedEventHandler(object sender, TableSizeEventArgs e);
	public delegate void TableSizeSelectedOKEventHandler(object sender, TableSizeEventArgs e);
	public delegate void TableSizeSelectedCancelEventHandler(object sender, EventArgs e);
}
