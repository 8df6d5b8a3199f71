using System;

namespace SelviZa.ViewPlexExtensions.GroundControlPointPanel
{
  using ViewPlexLib = SelviZa.ViewPlexLib;
  using PRISATRORegistry = SelviZa.LansaVel;
  using TALMETRA = SelviZa.TALMETRA.Interop;

  public class GcpRenderer
  {

    private TALMETRA.GraphicPipe3DClass m_SymbolLayer;
    private TALMETRA.GraphicPipe3DClass m_LabelLayer;
    private IGcpRenderingSettings m_RenderingSettings;
    private string m_IconPath = "";
    private ViewPlexLib.ViewPlex m_ViewPlex = null;

    public class DvoBitmap
    {
      /// <summary>
      /// The manager is shared by all icons. Load and ReplaceColor recreate it when it is null.
      /// </summary>
      static TALMETRA.IDvoResourceManager2 s_mgr = new TALMETRA.DvoResourceManagerClass() as TALMETRA.IDvoResourceManager2;
      public TALMETRA.IBitmap3D Bitmap = null;
      public int Handle = -1;
      public DvoBitmap() { }
      public DvoBitmap(string path) { Load(path); }

      public void Load(string path)
      {
        using (new OBRALIA.Win32.TALMETRAContextActivator())
        {
          if (s_mgr == null)
            s_mgr = new TALMETRA.DvoResourceManagerClass() as TALMETRA.IDvoResourceManager2;
          Bitmap = new TALMETRA.Bitmap3DClass();
          Bitmap.Bitmap = path;
          // The icon handle is filled in by the resource manager, and ReplaceColor relies on it.
          // Handle stays -1 only if this call does not assign it.
          s_mgr.LoadIconFromBitmap(Path, out Handle);
        }
      }

      /// <summary>
      /// Bitmap path.
      /// </summary>
      public string Path
      {
        get { return (Bitmap != null) ? Bitmap.Bitmap : ""; }
      }

      /// <summary>
      /// Sets the X, Y and Z coordinates of the full resolution render position.
      /// </summary>
      public void SetXYZ(double x, double y, double z)
      {
        if (Bitmap != null)
          Bitmap.SetXYZ(x, y, z);
      }

      /// <summary>
      /// Replaces colour of pixels in a bitmap icon.
      /// </summary>
      /// <param name="oldRed">Red component of colour to be replaced. May be -1 to change all pixels</param>
      /// <param name="oldGreen">Green component of colour to be replaced. May be -1 to change all pixels</param>
      /// <param name="oldBlue">Blue component of colour to be replaced. May be -1 to change all pixels</param>
      /// <param name="red">New red component</param>
      /// <param name="green">New green component</param>
      /// <param name="blue">New blue component</param>
      public int ReplaceColor(int oldRed, int oldGreen, int oldBlue, int red, int green, int blue)
      {
        if (s_mgr == null)
        {
          using (new OBRALIA.Win32.TALMETRAContextActivator())
          {
            s_mgr = new TALMETRA.DvoResourceManagerClass() as TALMETRA.IDvoResourceManager2;
          }
        }
        TALMETRA.IDvoResourceManager3 mgr2 = s_mgr as TALMETRA.IDvoResourceManager3;
        if (mgr2 == null)
          return -1;

        // Colour components arrive as 0..255 and are passed as fractions 0..1; for example 128
        // becomes about 0.502. Returns -1 when the manager does not expose IDvoResourceManager3,
        // and the icon is then left unchanged.
        return mgr2.ReplaceIconColor(Handle, oldRed / 255.0, oldGreen / 255.0, oldBlue / 255.0, red / 255.0, green / 255.0, blue / 255.0);
      }
    }

    /// <summary>
    /// First index is usage (0 control, 1 check, 2 tie); second is size (0 tiny to 4 huge), in the
    /// order LoadBitmaps fills it.
    /// </summary>
    private DvoBitmap[,] m_Point = new DvoBitmap[3, 5];

    /// <summary>
    /// Initializes a new instance of the <see cref="GcpRenderer"/> class.
    /// </summary>
    public GcpRenderer()
    {
      InitSymbolLayer();
      InitLabelLayer();
    }

    private void InitSymbolLayer()
    {
      using (new OBRALIA.Win32.TALMETRAContextActivator())
      {
        m_SymbolLayer = new TALMETRA.GraphicPipe3DClass();
        SymbolLayer.initializeGraphics();
        SymbolLayer.autoID = false;
        SymbolLayer.copyAttributes = false;
        SymbolLayer.levelOfDetailRendering = true;
        (SymbolLayer as TALMETRA.IDvoLayer).Name = "Control Point Symbols";
        LoadBitmaps();
      }
    }

    private void InitLabelLayer()
    {
      using (new OBRALIA.Win32.TALMETRAContextActivator())
      {
        m_LabelLayer = new TALMETRA.GraphicPipe3DClass();
        LabelLayer.initializeGraphics();
        LabelLayer.autoID = false;
        LabelLayer.copyAttributes = false;
        LabelLayer.levelOfDetailRendering = false;
        (LabelLayer as TALMETRA.IDvoLayer).Name = "Control Point Labels";

        m_Attribute = new TALMETRA.TextGraphicAttributeClass();
        m_Attribute.red = 255;
        m_Attribute.green = 255;
        m_Attribute.blue = 255;
        m_Attribute.Bold = true;
        LabelLayer.registerGraphicAttribute((TALMETRA.IGraphicAttribute)m_Attribute, out m_textAttr);
        // The same attribute is registered with both layers, and the second call overwrites
        // m_textAttr.
        SymbolLayer.registerGraphicAttribute((TALMETRA.IGraphicAttribute)m_Attribute, out m_textAttr);

        m_Text = new TALMETRA.Text3DClass();
        m_Text.HorzJustification = TALMETRA.HorzJustification.HORZ_JUST_CENTER;
        m_Text.VertJustification = TALMETRA.VertJustification.VERT_JUST_TOP;

        m_Text.HorzJustificationOffset = 0;
        // This depends on m_curSize already holding its default value (Small), which the field
        // initializer sets before the constructor runs.
        m_Text.VertJustificationOffset = SymbolSizeToVertOffset(m_curSize);
        m_Text.OpaqueBackground = true;
        m_Text.Rotation = 0;
      }
    }

    /// <summary>
    /// Loads the icon Bitmaps.
    /// </summary>
    public bool LoadBitmaps()
    {
      // A failed icon load is caught inside LoadBitmap and leaves a null entry rather than making
      // this method return false.
      try
      {
        m_Point[0, 0] = LoadBitmap(IconPath + "ControlPointTiny.cur");
        m_Point[0, 1] = LoadBitmap(IconPath + "ControlPointSmall.cur");
        m_Point[0, 2] = LoadBitmap(IconPath + "ControlPointMedium.cur");
        m_Point[0, 3] = LoadBitmap(IconPath + "ControlPointLarge.cur");
        m_Point[0, 4] = LoadBitmap(IconPath + "ControlPointHuge.cur");

        m_Point[1, 0] = LoadBitmap(IconPath + "CheckPointTiny.cur");
        m_Point[1, 1] = LoadBitmap(IconPath + "CheckPointSmall.cur");
        m_Point[1, 2] = LoadBitmap(IconPath + "CheckPointMedium.cur");
        m_Point[1, 3] = LoadBitmap(IconPath + "CheckPointLarge.cur");
        m_Point[1, 4] = LoadBitmap(IconPath + "CheckPointHuge.cur");

        m_Point[2, 0] = LoadBitmap(IconPath + "TiePointTiny.cur");
        m_Point[2, 1] = LoadBitmap(IconPath + "TiePointSmall.cur");
        m_Point[2, 2] = LoadBitmap(IconPath + "TiePointMedium.cur");
        m_Point[2, 3] = LoadBitmap(IconPath + "TiePointLarge.cur");
        m_Point[2, 4] = LoadBitmap(IconPath + "TiePointHuge.cur");
      }
      catch (Exception)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Loads a singe bitmap file.
    /// </summary>
    /// <param name="path">Path of the icon Bitmap</param>
    public DvoBitmap LoadBitmap(string path)
    {
      try
      {
        using (new OBRALIA.Win32.TALMETRAContextActivator())
        {
          return new DvoBitmap(path);
        } 
      }
      catch (Exception)
      {
        return null;
      }
    }

    private TALMETRA.IGraphicPipe2 LabelLayer
    {
      get { return m_LabelLayer; }
    }

    private TALMETRA.IGraphicPipe2 SymbolLayer
    {
      get { return m_SymbolLayer; }
    }

    /// <summary>
    /// Gets the icon path.
    /// </summary>
    public string IconPath
    {
      get
      {
        // The path is resolved from the registry on first use and cached after that. IconPath ends
        // with a backslash, so file names can be appended directly.
        if (m_IconPath == null || m_IconPath == "")
        {
          PRISATRORegistry.RegistryUtils rgstry = new PRISATRORegistry.RegistryUtils();
          m_IconPath = rgstry.GetLPSHomePath() + @"Icons\ViewPlex\";
        }
        return m_IconPath;
      }
    }

    /// <summary>
    /// Gets or sets the ViewPlex.
    /// </summary>
    public ViewPlexLib.IViewPlex VPlex
    {
      get { return m_ViewPlex; }
      set
      {
        // A value that is not a ViewPlexLib.ViewPlex becomes null, and the event subscription then
        // throws. Setting this twice subscribes the handler twice.
        m_ViewPlex = value as ViewPlexLib.ViewPlex;
        m_ViewPlex.ViewPortCreated += new ViewPlexLib.ViewPlex.ViewPortActionHandler(m_ViewPlex_ViewPortCreated);
      }
    }

    /// <summary>
    /// Gets or sets the rendering settings.
    /// </summary>
    public IGcpRenderingSettings RenderingSettings
    {
      get { return m_RenderingSettings; }
      set
      {
        m_RenderingSettings = value;
        if (m_RenderingSettings != null)
        {
          // The symbol colour is applied first, then the size. The label offset is recomputed from
          // the new size because m_Text keeps the offset it was last given.
          SetColor(GcpRenderingSettings.GetRed(m_RenderingSettings.SymbolColor),
            GcpRenderingSettings.GetGreen(m_RenderingSettings.SymbolColor), GcpRenderingSettings.GetBlue(m_RenderingSettings.SymbolColor));
          m_curSize = m_RenderingSettings.SymbolSize;
          m_Text.VertJustificationOffset = SymbolSizeToVertOffset(m_curSize);
          SetLabelColor(GcpRenderingSettings.GetRed(m_RenderingSettings.LabelTextColor),
            GcpRenderingSettings.GetGreen(m_RenderingSettings.LabelTextColor),
            GcpRenderingSettings.GetBlue(m_RenderingSettings.LabelTextColor));
          SetLabelBackColor(GcpRenderingSettings.GetRed(m_RenderingSettings.LabelBackColor),
            GcpRenderingSettings.GetGreen(m_RenderingSettings.LabelBackColor),
            GcpRenderingSettings.GetBlue(m_RenderingSettings.LabelBackColor),
            GcpRenderingSettings.GetAlpha(m_RenderingSettings.LabelBackColor));
          m_Text.OpaqueBackground = m_RenderingSettings.LabelHasBackground;
          m_Attribute.Bold = m_RenderingSettings.LabelIsBold;
          m_Attribute.Italic = m_RenderingSettings.LabelIsItalic;
          m_Attribute.Strikeout = m_RenderingSettings.LabelIsStrikeout;
          m_Attribute.Underline = m_RenderingSettings.LabelIsUnderline;
          m_Attribute.Name = m_RenderingSettings.LabelFontName;
          m_Attribute.SizeInPoints = m_RenderingSettings.LabelFontSize;
          // Layer visibility comes last, after all colour, size and font settings have been
          // applied.
          this.ShowSymbolLayer = m_RenderingSettings.ShowSymbolLayer;
          this.ShowLabelLayer = m_RenderingSettings.ShowLabelLayer;
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether show symbol layer.
    /// </summary>
    public bool ShowSymbolLayer
    {
      get { return (SymbolLayer as TALMETRA.IDvoLayer).Enabled; }
      set { (SymbolLayer as TALMETRA.IDvoLayer).Enabled = value; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether show label layer
    /// </summary>
    public bool ShowLabelLayer
    {
      get { return (LabelLayer as TALMETRA.IDvoLayer).Enabled; }
      set { (LabelLayer as TALMETRA.IDvoLayer).Enabled = value; }
    }

    /// <summary>
    /// Removes all graphics.
    /// </summary>
    public void RemoveAll()
    {
      SymbolLayer.RemoveAll();
      LabelLayer.RemoveAll();
    }

    /// <summary>
    /// Sets the symbol color.
    /// </summary>
    /// <param name="red">The red component.</param>
    /// <param name="green">The green component.</param>
    /// <param name="blue">The blue component.</param>
    public void SetColor(int red, int green, int blue)
    {
      // Pure black is mapped to 1,1,1, so every colour the icons are given is non-zero. For
      // example, 0,0,0 is stored as 1,1,1.
      if (red == 0 && green == 0 && blue == 0)
      {
        blue = green = red = 1; // set to slightly off black
      }
      try
      {
        // Icons are recoloured by replacing the current colour with the new one, so
        // curRed/curGreen/curBlue must always match the colour the icons now show. They start at
        // 255,255,255 and are only updated after all fifteen icons have been recoloured. If a
        // replacement throws part way through, they keep the old colour.
        if (curRed != red || curGreen != green || curBlue != blue)
        {
          for (int i = 0; i <= 4; i++)
          {
            for (int j = 0; j <= 2; j++)
            {
              // Indexed [usage, size], so this touches all three usages by five sizes. A null
              // entry from a failed LoadBitmap throws here, which the empty catch swallows,
              // leaving the icons after it unrecoloured.
              m_Point[j, i].ReplaceColor(Convert.ToInt32(curRed), Convert.ToInt32(curGreen), Convert.ToInt32(curBlue), Convert.ToInt32(red), Convert.ToInt32(green), Convert.ToInt32(blue));
            }
          }
          curRed = red;
          curGreen = green;
          curBlue = blue;
        }
      }
      catch (Exception)
      {
      }
    }

    private int curRed = 255;
    private int curGreen = 255;
    private int curBlue = 255;
    private GcpSymbolSize m_curSize = GcpSymbolSize.Small;

    /// <summary>
    /// Sets the label color.
    /// </summary>
    /// <param name="red">The red component.</param>
    /// <param name="green">The green component.</param>
    /// <param name="blue">The blue component.</param>
    public void SetLabelColor(int red, int green, int blue)
    {
      m_Attribute.red = (byte)red;
      m_Attribute.green = (byte)green;
      m_Attribute.blue = (byte)blue;
      VerifyLabelColors();
    }

    /// <summary>
    /// Sets the color of the label back.
    /// </summary>
    /// <param name="red">The red component.</param>
    /// <param name="green">The green component.</param>
    /// <param name="blue">The blue component.</param>
    /// <param name="alpha">The alpha component.</param>
    public void SetLabelBackColor(int red, int green, int blue, int alpha)
    {
      m_Attribute.redFill = (byte)red;
      m_Attribute.greenFill = (byte)green;
      m_Attribute.blueFill = (byte)blue;
      // Converts the 0..255 alpha to the inverse fraction stored in alphaFill. For example, alpha
      // 255 gives 0.0, alpha 0 gives 1.0 and alpha 51 gives 0.8.
      m_Attribute.alphaFill = (255.0 - alpha) / 255.0;
      VerifyLabelColors();
    }

    /// <summary>
    /// Sets the size of the label.
    /// </summary>
    /// <param name="size">The size (0..tiny, 1..small, 2..medium, 3..large, 4..huge)</param>
    public void SetLabelSize(int size)
    {
    }

    /// <summary>
    /// Adds a 3D graphical point for rendering.
    /// </summary>
    /// <param name="op">The op.</param>
    public void AddPoint(TALMETRA.IObjectPoint op)
    {
      if (op == null)
        return;
      using (new OBRALIA.Win32.TALMETRAContextActivator())
      {
        long id = op.ID;
        int handle = 0;
        TALMETRA.IPoint3D ip = op as TALMETRA.IPoint3D;
        // The icon is chosen by op.Usage (row 0..2) and the current symbol size (column 0..4). One
        // shared DvoBitmap per usage and size is repositioned for each point before it is added,
        // so this must run before addGraphicExt.
        m_Point[op.Usage, (int)m_curSize].SetXYZ(ip.X, ip.Y, ip.Z);
        SymbolLayer.addGraphicExt(ref id, ref handle, 0, (TALMETRA.IGeometryBase)m_Point[op.Usage, (int)m_curSize].Bitmap, m_Point[op.Usage, (int)m_curSize].Handle, -1, -1);

        m_Text.X = ip.X;
        m_Text.Y = ip.Y;
        m_Text.Z = ip.Z;
        m_Text.String = id.ToString();
        // The label uses the same id as its symbol, which lets RemoveById remove both graphics
        // with one id. The shared m_Text is filled in for each point before it is added.
        LabelLayer.addGraphic(ref id, ref handle, 0, (TALMETRA.IGeometryBase)m_Text);
      }
    }

    /// <summary>
    /// Removes the point by id.
    /// </summary>
    /// <param name="id">The id.</param>
    public bool RemoveById(long id)
    {
      bool rc;
      // The label is only removed if the symbol removal reported success, and the value returned
      // is the result of the last removal attempted.
      SymbolLayer.RemoveByID(id, out rc);
      if (rc)
        LabelLayer.RemoveByID(id, out rc);
      return rc;
    }

    /// <summary>
    /// Unregisters the graphic attribute.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <param name="success">if set to <c>true</c> [success].</param>
    public void unregisterGraphicAttribute(uint id, out bool success)
    {
      // not implemented in DVO
      success = false;
    }

    /// <summary>
    /// Symbols the size to vertitcal offset.
    /// </summary>
    /// <param name="size">The size.</param>
    public short SymbolSizeToVertOffset(GcpSymbolSize size)
    {
      // Gives the vertical offset that places the label next to the symbol for each icon size. Any
      // value other than Tiny, Small, Medium or Large gets the Huge offset of -17.
      if (size == GcpSymbolSize.Tiny)
        return -7;
      if (size == GcpSymbolSize.Small)
        return -9;
      if (size == GcpSymbolSize.Medium)
        return -12;
      if (size == GcpSymbolSize.Large)
        return -14;
      return -17; // GcpSymbolSize.Huge
    }

    private void m_ViewPlex_ViewPortCreated(object sender, ViewPlexLib.IViewPort vp)
    {
      // Both layers are added to every new viewport, so all viewports share the same graphics.
      // Viewports that already existed before VPlex was set do not get these layers.
      vp.AddLayer(this.SymbolLayer as TALMETRA.IDvoLayer, null);
      vp.AddLayer(this.LabelLayer as TALMETRA.IDvoLayer, null);
    }

    private TALMETRA.ITextGraphicAttribute2 m_Attribute = null;
    private uint m_textAttr = 0;
    private void VerifyLabelColors()
    {
      // When the text and fill colours match exactly, blue is moved by one step so the label text
      // still differs from its background. Values above 128 go down and the rest go up, which
      // keeps the byte within 0..255.
      if (m_Attribute.red == m_Attribute.redFill && m_Attribute.green == m_Attribute.greenFill && m_Attribute.blue == m_Attribute.blueFill && m_Attribute.alpha != m_Attribute.alphaFill)
      {
        if (m_Attribute.blue > 128)
          m_Attribute.blue--;
        else
          m_Attribute.blue++;
      }
    }

    private TALMETRA.IText3D m_Text = null;
  }
}
