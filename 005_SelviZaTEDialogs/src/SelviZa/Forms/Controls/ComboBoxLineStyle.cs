using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelviZa.TALMETRA.Interop;

namespace SelviZa.Forms.Controls
{
	/// <summary>
	/// A combo box listing line styles, each item drawn as a sample line in LineColor and
	/// LineWidth.
	/// </summary>
	public class ComboBoxLineStyle : ComboBox
	{
		private Color m_LineColor = SystemColors.WindowText;
		private LineStyle m_LineStyle = LineStyle.SOLID_LINE;
		private float m_LineWidth = 1F;

		public ComboBoxLineStyle()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public Color LineColor
		{
			get { return m_LineColor; }
			set
			{
				m_LineColor = value;
				Invalidate();
			}
		}

		public float LineWidth
		{
			get { return m_LineWidth; }
			set
			{
				m_LineWidth = value;
				Invalidate();
			}
		}

		/// <summary>The style of the chosen item; setting it chooses that item once the styles are loaded.</summary>
		public LineStyle LineStyle
		{
			get
			{
				if (SelectedItem is LineStyle)
					return (LineStyle)SelectedItem;
				return m_LineStyle;
			}
			set
			{
				m_LineStyle = value;
				if (Items.Contains(value))
					SelectedItem = value;
			}
		}

		/// <summary>
		/// Fills the list with the solid, dashed and dotted styles, in that order, so that an
		/// item's index is the terrain line style it stands for.
		/// </summary>
		public void LoadStyles()
		{
			Items.Clear();
			Items.Add(LineStyle.SOLID_LINE);
			Items.Add(LineStyle.DASHED_LINE);
			Items.Add(LineStyle.DOTTED_LINE);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();

			if (e.Index >= 0 && e.Index < Items.Count && Items[e.Index] is LineStyle)
			{
				Color color = (e.State & DrawItemState.Selected) != 0 ? e.ForeColor : m_LineColor;
				using (Pen pen = new Pen(color, m_LineWidth))
				{
					switch ((LineStyle)Items[e.Index])
					{
						case LineStyle.DASHED_LINE:
							pen.DashStyle = DashStyle.Dash;
							break;
						case LineStyle.DOTTED_LINE:
							pen.DashStyle = DashStyle.Dot;
							break;
						default:
							pen.DashStyle = DashStyle.Solid;
							break;
					}
					int y = e.Bounds.Top + e.Bounds.Height / 2;
					e.Graphics.DrawLine(pen, e.Bounds.Left + 4, y, e.Bounds.Right - 4, y);
				}
			}

			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
