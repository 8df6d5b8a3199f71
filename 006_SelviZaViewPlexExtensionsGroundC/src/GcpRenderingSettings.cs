using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel                  
{
   /// <summary>
   /// Enumeration of allowed symbol sizes
   /// </summary>
   public enum GcpSymbolSize
   {
      /// <summary>
      /// The numbers are the enum values; reordering these members changes the values any stored
      /// settings refer to.
      /// </summary>
      Tiny,    // 0
      Small,   // 1
      Medium,  // 2
      Large,   // 3
      Huge     // 4
   }

   /// <summary>
   /// Interface for the rendering to store the settings
   /// </summary>
   [Guid("8CEE8344-3311-4a5d-9E5C-C5B6D888D525")]
   public interface IGcpRenderingSettings
   {
      /// <summary>
      /// Symbol color as an unsigned 32bit value.
      /// </summary>
      uint SymbolColor { get; set; }
      /// <summary>
      /// Colours here are packed as described at MakeColor: red in the low byte, then green, blue
      /// and alpha.
      /// </summary>
      GcpSymbolSize SymbolSize { get; set; }

      uint LabelTextColor { get; set; }
      uint LabelBackColor { get; set; }

      string LabelFontName { get; set; }
      float LabelFontSize { get; set; }
      bool LabelHasBackground { get; set; }

      bool LabelIsBold { get; set; }
      bool LabelIsItalic { get; set; }
      bool LabelIsUnderline { get; set; }
      bool LabelIsStrikeout { get; set; }

      bool ShowSymbolLayer { get; set; }
      bool ShowLabelLayer { get; set; }
   }

   /// <summary>
   /// Rendering settings for the Ground Control Points
   /// </summary>
   [Guid("9E83B201-B105-4ba6-9D24-9EB9659AB338")]
   [ClassInterface(ClassInterfaceType.None)]
   public class GcpRenderingSettings : IGcpRenderingSettings
   {
      /// <summary>
      /// All colours start at zero, which is black with alpha 0 in the packing used by MakeColor.
      /// </summary>
      uint m_SymbolColor = default(uint);
      GcpSymbolSize m_SymbolSize = GcpSymbolSize.Small;
      uint m_LabelTextColor = default(uint);
      uint m_LabelBackColor = default(uint);
      bool m_LabelHasBackground = true;

      /// <summary>
      /// An empty font name is the starting value; it is stored as given and never checked here.
      /// </summary>
      string m_LabelFontName = "";
      float m_LabelFontSize = 8.0f;
      bool m_bIsLabelBold = false;
      bool m_bIsLabelItalic = false;
      bool m_bIsLabelUnderline = false;
      bool m_bIsLabelStrikeout = false;

      /// <summary>
      /// Both layers start visible, so the toggle commands first switch them off.
      /// </summary>
      bool m_bShowSymbolLayer = true;
      bool m_bShowLabelLayer = true;

      /// <summary>
      /// Symbol Color
      /// </summary>
      public uint SymbolColor
      {
         get { return m_SymbolColor; }
         set { m_SymbolColor = value; }
      }

      /// <summary>
      /// Symbol Size
      /// </summary>
      public GcpSymbolSize SymbolSize
      {
         get { return m_SymbolSize; }
         set { m_SymbolSize = value; }
      }

      /// <summary>
      /// Label text color
      /// </summary>
      public uint LabelTextColor
      {
         get { return m_LabelTextColor; }
         set { m_LabelTextColor = value; }
      }

      /// <summary>
      /// Label background
      /// </summary>
      public uint LabelBackColor
      {
         get { return m_LabelBackColor; }
         set { m_LabelBackColor = value; }
      }

      /// <summary>
      /// Font size used for the point Labels
      /// </summary>
      public float LabelFontSize
      {
         get { return m_LabelFontSize; }
         set { m_LabelFontSize = value; }
      }

      /// <summary>
      /// Draw background behind the Labels?
      /// </summary>
      public bool LabelHasBackground
      {
         get { return m_LabelHasBackground; }
         set { m_LabelHasBackground = value; }
      }

      /// <summary>
      /// Font name used for the point Labels
      /// </summary>
      public string LabelFontName
      {
         get { return m_LabelFontName; }
         set { m_LabelFontName = value; }
      }

      /// <summary>
      /// Font for Labels is bold?
      /// </summary>
      public bool LabelIsBold
      {
         get { return m_bIsLabelBold; }
         set { m_bIsLabelBold = value; }
      }

      /// <summary>
      /// Font for Labels is italic?
      /// </summary>
      public bool LabelIsItalic
      {
         get { return m_bIsLabelItalic; }
         set { m_bIsLabelItalic = value; }
      }

      /// <summary>
      /// Font for Labels is Underlined?
      /// </summary>
      public bool LabelIsUnderline
      {
         get { return m_bIsLabelUnderline; }
         set { m_bIsLabelUnderline = value; }
      }

      /// <summary>
      /// Font for Labels is strikeout?
      /// </summary>
      public bool LabelIsStrikeout
      {
         get { return m_bIsLabelStrikeout; }
         set { m_bIsLabelStrikeout = value; }
      }

      /// <summary>
      /// Should the symbol layer be visible
      /// </summary>
      public bool ShowSymbolLayer
      {
         get { return m_bShowSymbolLayer; }
         set { m_bShowSymbolLayer = value; }
      }

      /// <summary>
      /// Should the label layer be shown?
      /// </summary>
      public bool ShowLabelLayer
      {
         get { return m_bShowLabelLayer; }
         set { m_bShowLabelLayer = value; }
      }

      // Helper functions for working with color values
      static public int GetRed(uint color)
      {
         // Red sits in the low byte, the reverse of the ARGB order used by
         // System.Drawing.Color.ToArgb. For example, 0x00FF8040 gives red 0x40, green 0x80 and
         // blue 0xFF.
         return (int)(color & 0xFF);
      }
      static public int GetGreen(uint color)
      {
         return (int)((color >> 8) & 0xFF);
      }
      static public int GetBlue(uint color)
      {
         return (int)((color >> 16) & 0xFF);
      }
      static public int GetAlpha(uint color)
      {
         return (int)((color >> 24) & 0xFF);
      }
      static public uint MakeColor(uint red, uint green, uint blue)
      {
         // The three-argument form gives alpha 0, not 255.
         return MakeColor(red, green, blue, 0);
      }
      static public uint MakeColor(uint red, uint green, uint blue, uint alpha)
      {
         // Each argument should be 0 to 255. Higher bits are not masked, so larger values spill
         // into the neighbouring channels. Example: MakeColor(0x40, 0x80, 0xFF) returns
         // 0x00FF8040.
         return (uint)((alpha << 24) | (blue << 16) | (green << 8) | red);
      }
   }
}
