using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Holds the main toolbar's button images, one list shared by every ViewPlex window; buttons
	/// added at run time append theirs. The indices the toolbar uses: 0 zoom-in mode, 1 zoom-out
	/// mode, 2 roam, 3 moving image, 4 moving cursor, 5 recenter, 6 zoom in 2x, 7 zoom out 2x,
	/// 8 fit to window, 9 reset zoom, 10 manual toggle, 11 automatic toggle, 12 select all
	/// viewports, 13 deselect all, 14 refresh, 15 stereo, 16 tri-view, 17 split, 18 left image,
	/// 19 right image, 20 north up. The button art is not part of this tree: each is a blank
	/// placeholder of the toolbar's image size.
	/// </summary>
	public static class IconContainer
	{
		private const int ToolbarButtonCount = 21;
		private static ImageList s_ToolbarButtonIcons;

		public static ImageList ViewPlexToolbarButtonIcons
		{
			get
			{
				if (s_ToolbarButtonIcons == null)
				{
					ImageList icons = new ImageList();
					icons.ColorDepth = ColorDepth.Depth32Bit;
					icons.ImageSize = new Size(16, 16);
					icons.TransparentColor = Color.Transparent;
					for (int i = 0; i < ToolbarButtonCount; i++)
					{
						icons.Images.Add(new Bitmap(16, 16));
					}
					s_ToolbarButtonIcons = icons;
				}
				return s_ToolbarButtonIcons;
			}
		}
	}
}
