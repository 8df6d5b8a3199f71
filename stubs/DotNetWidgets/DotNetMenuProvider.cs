// Stand-in for the menu provider of the DotNetWidgets library: it draws the menu items it is given
// with their images from its ImageList. Written from part 007's callers (ViewPlex, MoveToPointPanel).
namespace DotNetWidgets
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps an image index for each menu item it is given; the items it draws specially are
    /// owner-drawn with that image of ImageList before their text.
    /// </summary>
    public class DotNetMenuProvider
    {
        private const int Margin = 3;

        private readonly Hashtable _imageIndices = new Hashtable();
        private ImageList _imageList = new ImageList();

        public DotNetMenuProvider()
        {
            _imageList.ColorDepth = ColorDepth.Depth32Bit;
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        /// <summary>The form whose menus the provider serves; the items are drawn in its font.</summary>
        public Form OwnerForm { get; set; }

        public void SetImageIndex(MenuItem item, int index)
        {
            _imageIndices[item] = index;
        }

        public void SetDrawSpecial(MenuItem item, bool drawSpecial)
        {
            item.MeasureItem -= new MeasureItemEventHandler(OnMeasureItem);
            item.DrawItem -= new DrawItemEventHandler(OnDrawItem);
            item.OwnerDraw = drawSpecial;
            if (drawSpecial)
            {
                item.MeasureItem += new MeasureItemEventHandler(OnMeasureItem);
                item.DrawItem += new DrawItemEventHandler(OnDrawItem);
            }
        }

        private Font MenuFont
        {
            get { return OwnerForm != null ? OwnerForm.Font : SystemInformation.MenuFont; }
        }

        private Size ImageSize
        {
            get { return _imageList != null ? _imageList.ImageSize : new Size(16, 16); }
        }

        private Image ImageOf(MenuItem item)
        {
            object index = _imageIndices[item];
            if (_imageList == null || index == null || (int)index < 0 || (int)index >= _imageList.Images.Count)
                return null;
            return _imageList.Images[(int)index];
        }

        private void OnMeasureItem(object sender, MeasureItemEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            Size text = TextRenderer.MeasureText(item.Text, MenuFont);
            e.ItemWidth = ImageSize.Width + text.Width + 4 * Margin;
            e.ItemHeight = Math.Max(ImageSize.Height, text.Height) + 2 * Margin;
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Rectangle r = e.Bounds;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, r);
            Image image = ImageOf(item);
            if (image != null)
            {
                int iy = r.Top + (r.Height - ImageSize.Height) / 2;
                if (item.Enabled)
                    e.Graphics.DrawImage(image, r.Left + Margin, iy, ImageSize.Width, ImageSize.Height);
                else
                    ControlPaint.DrawImageDisabled(e.Graphics, image, r.Left + Margin, iy, SystemColors.Menu);
            }
            Color fore = !item.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : SystemColors.MenuText;
            Rectangle text = new Rectangle(r.Left + ImageSize.Width + 3 * Margin, r.Top, r.Width - ImageSize.Width - 3 * Margin, r.Height);
            TextRenderer.DrawText(e.Graphics, item.Text, MenuFont, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
