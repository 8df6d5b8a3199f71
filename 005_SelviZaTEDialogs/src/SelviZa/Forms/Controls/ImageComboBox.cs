using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.Forms.Controls
{
	/// <summary>
	/// A combo box whose items show an image of an image list before their text.
	/// </summary>
	public class ImageComboBox : ComboBox
	{
		private ImageList m_ImageList;

		public ImageComboBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return m_ImageList; }
			set
			{
				m_ImageList = value;
				Invalidate();
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();

			if (e.Index >= 0 && e.Index < Items.Count)
			{
				object item = Items[e.Index];
				ImageComboBoxItem imageItem = item as ImageComboBoxItem;
				int x = e.Bounds.Left + 2;

				if (m_ImageList != null && imageItem != null)
				{
					Size size = m_ImageList.ImageSize;
					if (imageItem.ImageIndex >= 0 && imageItem.ImageIndex < m_ImageList.Images.Count)
						m_ImageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - size.Height) / 2, imageItem.ImageIndex);
					// Items without an image keep the text aligned with the others.
					x += size.Width + 4;
				}

				using (Brush brush = new SolidBrush(e.ForeColor))
				{
					StringFormat format = new StringFormat();
					format.LineAlignment = StringAlignment.Center;
					Rectangle text = new Rectangle(x, e.Bounds.Top, Math.Max(0, e.Bounds.Right - x), e.Bounds.Height);
					e.Graphics.DrawString(GetItemText(item), e.Font, brush, text, format);
				}
			}

			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}

	/// <summary>
	/// An item of an ImageComboBox: its text and the index of its image.
	/// </summary>
	public class ImageComboBoxItem
	{
		private string m_Text;
		private int m_ImageIndex;

		public ImageComboBoxItem(string text, int imageIndex)
		{
			m_Text = text;
			m_ImageIndex = imageIndex;
		}

		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}

		public int ImageIndex
		{
			get { return m_ImageIndex; }
			set { m_ImageIndex = value; }
		}

		public override string ToString()
		{
			return m_Text;
		}
	}
}
