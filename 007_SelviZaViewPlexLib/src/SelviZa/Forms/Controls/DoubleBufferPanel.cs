using System;
using System.Windows.Forms;

namespace SelviZa.Forms.Controls
{
	/// <summary>
	/// A panel that paints through a back buffer, so that a map redrawn on every mouse move does
	/// not flicker.
	/// </summary>
	public class DoubleBufferPanel : System.Windows.Forms.Panel
	{
		public DoubleBufferPanel()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}
	}
}
