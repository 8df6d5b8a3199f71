/*
 * Carries a color value, readable but not settable, to handlers of a color-change event through
 * the matching delegate below.
 */
using System.Drawing;

namespace SelviZa.ViewPlexLib
{
	public class ColorChangedEventArgs : System.EventArgs
	{
		private Color color;

		public ColorChangedEventArgs(Color color)
		{
			this.color = color;
		}

		public Color Color
		{
			get
			{
				return color;
			}
		}
	}

	public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);
}
