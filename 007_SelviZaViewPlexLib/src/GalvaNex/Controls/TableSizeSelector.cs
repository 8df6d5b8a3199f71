/*
 * A button that opens and closes a drop-down grid for picking a table size. On a click with
 * nothing open, it creates a TableSizeSelectorDropDown, copies the button's layout and colour
 * settings into it, subscribes to its events and shows it. A click while a drop-down is open
 * disposes that drop-down instead. While the drop-down is open, the property setters pass changes
 * on to it, and its size events update tableSize before the button raises its own matching events.
 * When the drop-down closes, its final TableSize is copied back and the reference is cleared, so
 * the next click builds a new drop-down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalvaNex.Controls
{
	/// <summary>
	///  This is a class that lets the user interactively specify a table size.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class TableSizeSelector : System.Windows.Forms.Button
	{
		/// <summary>
		/// These settings are kept on the button so they exist when no drop-down does, and OnClick
		/// copies them into each new drop-down.
		/// </summary>
		private int cellSpacing = 4;
		private int displayCellSize = 20;
		private Size displaySize = new Size(4,4);
		/// <summary>
		/// Holds the last size the drop-down reported; OnClick sets it back to 0x0 each time a
		/// drop-down opens.
		/// </summary>
		private Size tableSize = new Size(0,0);
		private Size maxTableSize = new Size(0,0);
		private Color selectedRectColor = SystemColors.Highlight;
		private Color textColor = SystemColors.WindowText;
		private Color outlineRectColor = SystemColors.WindowText;

		#region public events

		public event TableSizeChangedEventHandler TableSizeChanged;
		public event TableSizeSelectedOKEventHandler TableSizeSelectedOK;
		public event TableSizeSelectedCancelEventHandler TableSizeSelectedCancel;

		/// <summary>
		/// Raises the event for this button's own subscribers; when nobody has subscribed, the null
		/// check makes it do nothing.
		/// </summary>
		protected virtual void OnTableSizeChanged( TableSizeEventArgs e )
		{
			if (TableSizeChanged != null )
			{
				TableSizeChanged( this, e );
			}
		}

		protected virtual void OnTableSizeSelectedOK( TableSizeEventArgs e )
		{
			if (TableSizeSelectedOK != null )
			{
				TableSizeSelectedOK( this, e );
			}
		}

		protected virtual void OnTableSizeSelectedCancel( System.EventArgs e )
		{
			if (TableSizeSelectedCancel != null )
			{
				TableSizeSelectedCancel( this, e );
			}
		}

		#endregion

		#region Constructor(s) and Destructor

		public TableSizeSelector()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			// 
			// TableSizeSelector
			// 
			this.components = new System.ComponentModel.Container();
		}

		protected override void Dispose(bool disposing) 
		{
			if(disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Constructor(s) and Destructor

		#region Properties

		/// <summary>
		/// Acts as a toggle: if a drop-down is already open, this click only disposes it and clears
		/// the reference, so a second click closes what the first one opened.
		/// </summary>
		protected override void OnClick(System.EventArgs e) 
		{
			base.OnClick (e);

			if (TableSizeSelectorDropDown != null)
			{
				TableSizeSelectorDropDown.Dispose();
				TableSizeSelectorDropDown = null;
				return;
			}

			TableSizeSelectorDropDown = new TableSizeSelectorDropDown(this);
			TableSizeSelectorDropDown.Closed                 += new EventHandler(TableSizeSelectorDropDown_Closed);
			TableSizeSelectorDropDown.TableSizeChanged       += new TableSizeChangedEventHandler(TableSizeSelectorDropDown_TableSizeChanged);
			TableSizeSelectorDropDown.TableSizeSelectedOK    += new TableSizeSelectedOKEventHandler(TableSizeSelectorDropDown_TableSizeSelectedOK);
			TableSizeSelectorDropDown.TableSizeSelectedCancel += new TableSizeSelectedCancelEventHandler(TableSizeSelectorDropDown_TableSizeSelectedCancel);
			// Reset before the new drop-down reports anything, so TableSize reads 0x0 until the
			// user picks a size or the drop-down closes.
			tableSize.Height = tableSize.Width = 0;
			TableSizeSelectorDropDown.CellSpacing    = CellSpacing   ;
			TableSizeSelectorDropDown.DisplayCellSize= DisplayCellSize;
			TableSizeSelectorDropDown.DisplaySize    = displaySize   ;
			TableSizeSelectorDropDown.MaxTableSize   = MaxTableSize  ;
			TableSizeSelectorDropDown.SelectedRectColor = SelectedRectColor;
			TableSizeSelectorDropDown.TextColor      = TextColor     ;
			TableSizeSelectorDropDown.OutlineRectColor = OutlineRectColor;
			// Shown only after every setting has been copied, so the first display already uses
			// them.
			TableSizeSelectorDropDown.Show();
		}

		public int CellSpacing 
		{
			get 
			{	
				return cellSpacing;
			}
			set 
			{
				cellSpacing = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.CellSpacing = value;
				}
			}
		}

		public int DisplayCellSize
		{
			get 
			{
				return displayCellSize;
			}
			set 
			{
				displayCellSize = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.DisplayCellSize = value;
				}
			}
		}

		/// <summary>
		/// Unlike the other properties, the getter returns the open drop-down's DisplaySize rather
		/// than the stored field, so the value read can differ from the last value set here.
		/// </summary>
		public System.Drawing.Size DisplaySize
		{
			get 
			{ 
				if (TableSizeSelectorDropDown == null)
				{
					return displaySize;
				}
				else
				{
					return TableSizeSelectorDropDown.DisplaySize;
				}
			}
			set 
			{ 
				displaySize = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.DisplaySize = value;
				}
			}
		}

		/// <summary>
		/// Read-only; it changes only through the drop-down event handlers and the reset in
		/// OnClick.
		/// </summary>
		public System.Drawing.Size TableSize
		{
			get 
			{	
				return tableSize;
			}
		}

		public System.Drawing.Size MaxTableSize
		{
			get 
			{
				return maxTableSize;
			}
			set 
			{
				maxTableSize = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.MaxTableSize = value;
				}
			}
		}

		public System.Drawing.Color SelectedRectColor
		{
			get 
			{
				return selectedRectColor;
			}
			set 
			{
				selectedRectColor = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.SelectedRectColor = value;
				}
			}
		}

		public System.Drawing.Color TextColor
		{
			get 
			{
				return textColor;
			}
			set 
			{
				textColor = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.TextColor = value;
				}
			}
		}

		public System.Drawing.Color OutlineRectColor
		{
			get 
			{
				return outlineRectColor;
			}
			set 
			{
				outlineRectColor = value;
				if (TableSizeSelectorDropDown != null)
				{
					TableSizeSelectorDropDown.OutlineRectColor = value;
				}
			}
		}

		#endregion Properties

		#region Events
		/// <summary>
		/// Copies the drop-down's final size, then drops the reference so OnClick opens a new
		/// drop-down next time; the null check skips both steps if the reference was already
		/// cleared.
		/// </summary>
		private void TableSizeSelectorDropDown_Closed(object sender, System.EventArgs e)
		{
			if (TableSizeSelectorDropDown != null)
			{
				tableSize = TableSizeSelectorDropDown.TableSize;
				TableSizeSelectorDropDown = null;
			}
		}

		/// <summary>
		/// Stores the new size first, so subscribers reading TableSize during the re-published
		/// event see the same value as e.NewTableSize.
		/// </summary>
		private void TableSizeSelectorDropDown_TableSizeChanged(object sender, TableSizeEventArgs e)
		{
			tableSize = e.NewTableSize;
			
			// re-publish the event
			OnTableSizeChanged(e);
		}

		private void TableSizeSelectorDropDown_TableSizeSelectedOK(object sender, TableSizeEventArgs e)
		{
			tableSize = e.NewTableSize;
			OnTableSizeSelectedOK(e);
		}

		/// <summary>
		/// A cancel leaves tableSize untouched, so it keeps whatever the last TableSizeChanged
		/// stored.
		/// </summary>
		private void TableSizeSelectorDropDown_TableSizeSelectedCancel(object sender, System.EventArgs e)
		{
			OnTableSizeSelectedCancel(e);
		}

		#endregion Events

		#region Private Fields
		/// <summary>
		/// Non-null only while a drop-down opened by OnClick is current; OnClick, the property
		/// setters and the Closed handler all test it. The field has the same name as its type.
		/// </summary>
		private TableSizeSelectorDropDown TableSizeSelectorDropDown = null;
		#endregion Private Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	}
}
