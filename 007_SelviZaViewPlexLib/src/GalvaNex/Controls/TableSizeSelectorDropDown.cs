using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNex.Controls
{
	/// <summary>
	/// The popup grid under a button in which the user points out a table size: moving over the
	/// grid selects the cells from the top left corner to the one under the pointer, a click
	/// confirms that size and Escape, or a click elsewhere, cancels. The grid grows by a row or a
	/// column when the pointer reaches its last one, up to MaxTableSize (0 in a dimension for no
	/// limit).
	/// </summary>
	public class TableSizeSelectorDropDown : System.Windows.Forms.Form
	{
		private int cellSpacing = 4;
		private int margin = 4;
		private int displayCellSize = 20;
		private Size displaySize = new Size(4,4);
		private Size tableSize = new Size(0,0);
		private Size maxTableSize = new Size(0,0);
		private Color selectedRectColor = SystemColors.Highlight;
		private Color textColor = SystemColors.WindowText;
		private Color outlineRectColor = SystemColors.WindowText;
		private Point location;
		private bool finished = false;

		public event TableSizeChangedEventHandler TableSizeChanged;
		public event TableSizeSelectedOKEventHandler TableSizeSelectedOK;
		public event TableSizeSelectedCancelEventHandler TableSizeSelectedCancel;

		/// <summary>
		/// The popup opens under the control's lower left corner.
		/// </summary>
		public TableSizeSelectorDropDown(Control anchor)
			: this(anchor.RectangleToScreen(anchor.ClientRectangle))
		{
		}

		/// <summary>
		/// The popup opens under the screen rectangle's lower left corner.
		/// </summary>
		public TableSizeSelectorDropDown(Rectangle screenRect)
		{
			location = new Point(screenRect.Left, screenRect.Bottom);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;
			TopMost = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		#region Properties

		public int CellSpacing
		{
			get { return cellSpacing; }
			set { cellSpacing = value; UpdateBounds(); }
		}

		/// <summary>
		/// The space, in pixels, around the grid and its caption.
		/// </summary>
		public new int Margin
		{
			get { return margin; }
			set { margin = value; UpdateBounds(); }
		}

		public int DisplayCellSize
		{
			get { return displayCellSize; }
			set { displayCellSize = value; UpdateBounds(); }
		}

		/// <summary>
		/// The grid shown, in columns (Width) by rows (Height).
		/// </summary>
		public Size DisplaySize
		{
			get { return displaySize; }
			set { displaySize = value; UpdateBounds(); }
		}

		/// <summary>
		/// The size selected so far, in columns (Width) by rows (Height); 0 x 0 for none.
		/// </summary>
		public Size TableSize
		{
			get { return tableSize; }
			set { SetTableSize(value); }
		}

		public Size MaxTableSize
		{
			get { return maxTableSize; }
			set { maxTableSize = value; }
		}

		public Color SelectedRectColor
		{
			get { return selectedRectColor; }
			set { selectedRectColor = value; Invalidate(); }
		}

		public Color TextColor
		{
			get { return textColor; }
			set { textColor = value; Invalidate(); }
		}

		public Color OutlineRectColor
		{
			get { return outlineRectColor; }
			set { outlineRectColor = value; Invalidate(); }
		}

		#endregion Properties

		#region Layout and painting

		private int TextHeight
		{
			get { return Font.Height + margin; }
		}

		private Rectangle CellRect(int col, int row)
		{
			int step = displayCellSize + cellSpacing;
			return new Rectangle(margin + col * step, margin + row * step, displayCellSize, displayCellSize);
		}

		private void UpdateBounds()
		{
			int step = displayCellSize + cellSpacing;
			int w = 2 * margin + displaySize.Width * step - cellSpacing;
			int h = 2 * margin + displaySize.Height * step - cellSpacing + TextHeight;
			// The caption must fit as well.
			w = Math.Max(w, 2 * margin + TextRenderer.MeasureText(Caption, Font).Width);
			Bounds = new Rectangle(location, new Size(w + 1, h + 1));
			Invalidate();
		}

		/// <summary>
		/// "rows x columns", as the new-window dialog writes it, or the default text while nothing
		/// is selected.
		/// </summary>
		private string Caption
		{
			get
			{
				if (tableSize.Width <= 0 || tableSize.Height <= 0)
				{
					return SelviZa.ViewPlexLib.ViewPlexResources.TableSizeSelectorDropDown_GetTablePropText_Default;
				}
				return String.Format("{0:d} x {1:d}", tableSize.Height, tableSize.Width);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UpdateBounds();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			using (Pen outline = new Pen(outlineRectColor))
			using (Brush selected = new SolidBrush(selectedRectColor))
			using (Brush cell = new SolidBrush(SystemColors.Window))
			{
				for (int row = 0; row < displaySize.Height; row++)
				{
					for (int col = 0; col < displaySize.Width; col++)
					{
						Rectangle r = CellRect(col, row);
						bool isSelected = col < tableSize.Width && row < tableSize.Height;
						g.FillRectangle(isSelected ? selected : cell, r);
						g.DrawRectangle(outline, r);
					}
				}
				g.DrawRectangle(outline, 0, 0, Width - 1, Height - 1);
			}
			Rectangle textRect = new Rectangle(margin, Height - TextHeight - margin / 2, Width - 2 * margin, TextHeight);
			TextRenderer.DrawText(g, Caption, Font, textRect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}

		#endregion Layout and painting

		#region Selection

		private void SetTableSize(Size size)
		{
			if (maxTableSize.Width > 0)
			{
				size.Width = Math.Min(size.Width, maxTableSize.Width);
			}
			if (maxTableSize.Height > 0)
			{
				size.Height = Math.Min(size.Height, maxTableSize.Height);
			}
			size.Width = Math.Max(size.Width, 0);
			size.Height = Math.Max(size.Height, 0);
			if (size == tableSize)
			{
				return;
			}
			tableSize = size;
			// The grid keeps one free row and column beyond the selection while the limit allows.
			Size grow = displaySize;
			if (tableSize.Width >= grow.Width)
			{
				grow.Width = maxTableSize.Width > 0 ? Math.Min(tableSize.Width + 1, maxTableSize.Width) : tableSize.Width + 1;
			}
			if (tableSize.Height >= grow.Height)
			{
				grow.Height = maxTableSize.Height > 0 ? Math.Min(tableSize.Height + 1, maxTableSize.Height) : tableSize.Height + 1;
			}
			if (grow != displaySize)
			{
				DisplaySize = grow;
			}
			Invalidate();
			if (TableSizeChanged != null)
			{
				TableSizeChanged(this, new TableSizeEventArgs(tableSize));
			}
		}

		/// <summary>
		/// The size whose last cell is under the client point: 0 x 0 left of or above the grid.
		/// </summary>
		private Size SizeAt(Point p)
		{
			int step = displayCellSize + cellSpacing;
			int cols = (p.X - margin) < 0 ? 0 : (p.X - margin) / step + 1;
			int rows = (p.Y - margin) < 0 ? 0 : (p.Y - margin) / step + 1;
			return new Size(Math.Min(cols, displaySize.Width), Math.Min(rows, displaySize.Height));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			SetTableSize(SizeAt(new Point(e.X, e.Y)));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			SetTableSize(SizeAt(new Point(e.X, e.Y)));
			if (tableSize.Width > 0 && tableSize.Height > 0)
			{
				Finish(true);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
			{
				Finish(false);
			}
			else if (e.KeyCode == Keys.Return && tableSize.Width > 0 && tableSize.Height > 0)
			{
				Finish(true);
			}
		}

		/// <summary>
		/// Losing the focus, as a click elsewhere does, cancels.
		/// </summary>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			Finish(false);
		}

		private void Finish(bool ok)
		{
			if (finished)
			{
				return;
			}
			finished = true;
			if (ok)
			{
				if (TableSizeSelectedOK != null)
				{
					TableSizeSelectedOK(this, new TableSizeEventArgs(tableSize));
				}
			}
			else if (TableSizeSelectedCancel != null)
			{
				TableSizeSelectedCancel(this, EventArgs.Empty);
			}
			Close();
		}

		#endregion Selection
	}
}
