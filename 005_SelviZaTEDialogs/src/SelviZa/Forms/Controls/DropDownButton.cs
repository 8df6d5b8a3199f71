using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.Forms.Controls
{
	/// <summary>
	/// A button with a drop-down arrow at its right edge. A click on the arrow opens the list of
	/// items and a choice raises DropDownItemClicked; a click elsewhere is an ordinary Click.
	/// </summary>
	public class DropDownButton : Button
	{
		private const int ArrowWidth = 7;

		private ContextMenuStrip m_Menu = new ContextMenuStrip();
		private ImageList m_ImageList;
		private int m_ButtonMargin = 2;
		private bool m_ArrowPressed;

		public event ToolStripItemClickedEventHandler DropDownItemClicked;

		public DropDownButton()
		{
			m_Menu.ItemClicked += new ToolStripItemClickedEventHandler(Menu_ItemClicked);
			Padding = new Padding(0, 0, ArrowAreaWidth, 0);
		}

		/// <summary>Space in pixels on each side of the arrow.</summary>
		[DefaultValue(2)]
		public int ButtonMargin
		{
			get { return m_ButtonMargin; }
			set
			{
				m_ButtonMargin = value;
				Padding = new Padding(0, 0, ArrowAreaWidth, 0);
				Invalidate();
			}
		}

		/// <summary>
		/// The images of the items in the list (their ImageIndex); the button itself shows its
		/// text.
		/// </summary>
		[DefaultValue(null)]
		public new ImageList ImageList
		{
			get { return m_ImageList; }
			set
			{
				m_ImageList = value;
				m_Menu.ImageList = value;
			}
		}

		private int ArrowAreaWidth
		{
			get { return ArrowWidth + 2 * m_ButtonMargin + 2; }
		}

		public void AddItem(ToolStripItem item)
		{
			m_Menu.Items.Add(item);
		}

		/// <summary>Chooses the item as if the user had picked it from the list.</summary>
		public void SelectItem(ToolStripItem item)
		{
			if (item != null)
				OnDropDownItemClicked(new ToolStripItemClickedEventArgs(item));
		}

		protected virtual void OnDropDownItemClicked(ToolStripItemClickedEventArgs e)
		{
			if (DropDownItemClicked != null)
				DropDownItemClicked(this, e);
		}

		private void Menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// A disabled item closes the list without a choice.
			if (e.ClickedItem == null || !e.ClickedItem.Enabled)
				return;
			m_Menu.Close();
			OnDropDownItemClicked(e);
		}

		private bool InArrow(Point p)
		{
			return p.X >= Width - ArrowAreaWidth;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_ArrowPressed = e.Button == MouseButtons.Left && InArrow(e.Location);
			if (m_ArrowPressed)
			{
				m_Menu.Show(this, new Point(0, Height));
				return;
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (m_ArrowPressed)
			{
				m_ArrowPressed = false;
				return;
			}
			base.OnMouseUp(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			int left = Width - ArrowAreaWidth;
			Color color = Enabled ? ForeColor : SystemColors.GrayText;
			using (Pen pen = new Pen(SystemColors.ControlDark))
				e.Graphics.DrawLine(pen, left, 4, left, Height - 5);

			int x = left + 1 + m_ButtonMargin;
			int y = Height / 2 - 1;
			Point[] arrow = { new Point(x, y), new Point(x + ArrowWidth, y), new Point(x + ArrowWidth / 2, y + ArrowWidth / 2 + 1) };
			using (Brush brush = new SolidBrush(color))
				e.Graphics.FillPolygon(brush, arrow);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_Menu.Dispose();
			base.Dispose(disposing);
		}
	}
}
