using System;
using System.Drawing;

namespace GalvaNex.Controls
{
	/// <summary>
	/// Change and OK handlers receive TableSizeEventArgs. Cancel handlers get plain EventArgs,
	/// which carry no size.
	/// </summary>
	public delegate void TableSizeChangedEventHandler(object sender, TableSizeEventArgs e);
	public delegate void TableSizeSelectedOKEventHandler(object sender, TableSizeEventArgs e);
	public delegate void TableSizeSelectedCancelEventHandler(object sender, EventArgs e);

	/// <summary>
	/// The table size picked: Width is the number of columns and Height the number of rows.
	/// </summary>
	public class TableSizeEventArgs : EventArgs
	{
		private Size newTableSize;

		public TableSizeEventArgs(Size newTableSize)
		{
			this.newTableSize = newTableSize;
		}

		public Size NewTableSize
		{
			get
			{
				return newTableSize;
			}
		}
	}
}
