using System.Drawing;

namespace SelviZa.TEDialogs
{
    /// <summary>
    /// Summary description for AlphaColorTranslator.
    /// </summary>
    public sealed class AlphaColorTranslator
    {
        private AlphaColorTranslator()
        {
        }

        /// <summary>
        /// Packs as 0xAABBGGRR with red in the low byte, so opaque red (A=255, R=255) becomes
        /// 0x000000FF.
        /// </summary>
        public static uint ToWin32(Color color)
        {
            // IVL's alpha is inverted from standard.
            // 0 is transparent and 255 is opaque...
            // So invert the value to convert:
            return ((uint)(255-color.A) << 24) | ((uint)(color.B) << 16) | ((uint)(color.G) << 8) | color.R;
        }

        /// <summary>
        /// Reverses ToWin32, so 0x000000FF gives alpha 255 and red 255, and a round trip keeps
        /// every channel.
        /// </summary>
        public static Color FromWin32(uint color)
        {
            // IVL's alpha is inverted from standard.
            // 0 is transparent and 255 is opaque...
            // So invert the value to convert:
            return Color.FromArgb(
                255-((int)(color >> 24) & 0xFF),              // alpha
                (int)color       & 0xFF,                      // red
                (int)(color >> 8)  & 0xFF,                    // green
                (int)(color >> 16) & 0xFF);                   // blue
        }

    }
}
