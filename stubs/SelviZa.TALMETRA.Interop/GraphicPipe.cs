// Stand-in for the host's display graphics (SelviZa.TALMETRA.Interop): the graphic pipe, a display layer
// that keeps 3D graphics (icons and texts at ground positions) by id and draws them through the display
// stand-in's IStandInDrawable hook; its geometries and text attributes; and the resource manager that
// loads icons from cursor files and recolours them. A plain stand-in written from the ground control
// point renderer (006): what a graphic is added with is copied when it is added, the attributes are kept
// by reference. A cursor file is read when its picture is PNG; one that cannot be read gives a small
// white square. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Runtime.InteropServices;

    public partial interface IGeometryBase
    {
    }

    public partial interface IGraphicAttribute
    {
        byte red { get; set; }
        byte green { get; set; }
        byte blue { get; set; }
        /// <summary>Opacity of the text or line, 0 to 1.</summary>
        double alpha { get; set; }
        byte redFill { get; set; }
        byte greenFill { get; set; }
        byte blueFill { get; set; }
        /// <summary>Opacity of the fill, 0 to 1.</summary>
        double alphaFill { get; set; }
    }

    public partial interface ITextGraphicAttribute2 : IGraphicAttribute
    {
        string Name { get; set; }
        float SizeInPoints { get; set; }
        bool Bold { get; set; }
        bool Italic { get; set; }
        bool Underline { get; set; }
        bool Strikeout { get; set; }
    }

    [ComImport, Guid("5B0E7C21-9D43-4A8E-B1F6-2C7A9E4D3001"), CoClass(typeof(TextGraphicAttributeClass))]
    public partial interface TextGraphicAttribute : ITextGraphicAttribute2
    {
    }

    public class TextGraphicAttributeClass : TextGraphicAttribute
    {
        public byte red { get; set; }
        public byte green { get; set; }
        public byte blue { get; set; }
        public double alpha { get; set; } = 1;
        public byte redFill { get; set; }
        public byte greenFill { get; set; }
        public byte blueFill { get; set; }
        public double alphaFill { get; set; } = 1;
        public string Name { get; set; } = "";
        public float SizeInPoints { get; set; } = 8;
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikeout { get; set; }
    }

    /// <summary>An icon at a ground position.</summary>
    public partial interface IBitmap3D : IGeometryBase
    {
        /// <summary>The file the icon was loaded from.</summary>
        string Bitmap { get; set; }
        void SetXYZ(double x, double y, double z);
    }

    [ComImport, Guid("5B0E7C21-9D43-4A8E-B1F6-2C7A9E4D3002"), CoClass(typeof(Bitmap3DClass))]
    public partial interface Bitmap3D : IBitmap3D
    {
    }

    public class Bitmap3DClass : Bitmap3D
    {
        public string Bitmap { get; set; }
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }

        public void SetXYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>A text at a ground position, justified about it and moved by the offsets (pixels, up positive).</summary>
    public partial interface IText3D : IGeometryBase
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        string String { get; set; }
        HorzJustification HorzJustification { get; set; }
        VertJustification VertJustification { get; set; }
        short HorzJustificationOffset { get; set; }
        short VertJustificationOffset { get; set; }
        bool OpaqueBackground { get; set; }
        /// <summary>Degrees, counter-clockwise.</summary>
        double Rotation { get; set; }
    }

    [ComImport, Guid("5B0E7C21-9D43-4A8E-B1F6-2C7A9E4D3003"), CoClass(typeof(Text3DClass))]
    public partial interface Text3D : IText3D
    {
    }

    public class Text3DClass : Text3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public string String { get; set; }
        public HorzJustification HorzJustification { get; set; }
        public VertJustification VertJustification { get; set; }
        public short HorzJustificationOffset { get; set; }
        public short VertJustificationOffset { get; set; }
        public bool OpaqueBackground { get; set; }
        public double Rotation { get; set; }

        internal Text3DClass Copy()
        {
            return (Text3DClass)MemberwiseClone();
        }
    }

    /// <summary>Keeps graphics by id, each with the attribute it was registered with.</summary>
    public partial interface IGraphicPipe2
    {
        void initializeGraphics();
        /// <summary>When true the pipe numbers the graphics itself, else it keeps the caller's ids.</summary>
        bool autoID { get; set; }
        bool copyAttributes { get; set; }
        bool levelOfDetailRendering { get; set; }
        void registerGraphicAttribute(IGraphicAttribute attribute, out uint attributeId);
        /// <summary>Adds a geometry drawn as the icon of the resource manager.</summary>
        void addGraphicExt(ref long id, ref int handle, int attributeId, IGeometryBase geometry, int iconHandle, int reserved1, int reserved2);
        void addGraphic(ref long id, ref int handle, int attributeId, IGeometryBase geometry);
        void RemoveAll();
        void RemoveByID(long id, out bool removed);
    }

    [ComImport, Guid("5B0E7C21-9D43-4A8E-B1F6-2C7A9E4D3004"), CoClass(typeof(GraphicPipe3DClass))]
    public partial interface GraphicPipe3D : IGraphicPipe2
    {
    }

    public class GraphicPipe3DClass : GraphicPipe3D, IDvoLayer, IStandInDrawable
    {
        private sealed class Graphic
        {
            public long Id;
            public IGraphicAttribute Attribute;
            public double X, Y, Z;
            public int Icon;
            public Text3DClass Text;
        }

        private readonly List<IGraphicAttribute> m_attributes = new List<IGraphicAttribute>();
        private readonly List<Graphic> m_graphics = new List<Graphic>();
        private long m_nextId = 1;
        private int m_nextHandle = 1;

        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public bool autoID { get; set; } = true;
        public bool copyAttributes { get; set; }
        public bool levelOfDetailRendering { get; set; }

        public void initializeGraphics()
        {
            m_graphics.Clear();
            m_attributes.Clear();
        }

        public void registerGraphicAttribute(IGraphicAttribute attribute, out uint attributeId)
        {
            attributeId = (uint)m_attributes.Count;
            m_attributes.Add(attribute);
        }

        public void addGraphicExt(ref long id, ref int handle, int attributeId, IGeometryBase geometry, int iconHandle, int reserved1, int reserved2)
        {
            Graphic graphic = Add(ref id, ref handle, attributeId, geometry);
            if (graphic != null)
                graphic.Icon = iconHandle;
        }

        public void addGraphic(ref long id, ref int handle, int attributeId, IGeometryBase geometry)
        {
            Add(ref id, ref handle, attributeId, geometry);
        }

        private Graphic Add(ref long id, ref int handle, int attributeId, IGeometryBase geometry)
        {
            var graphic = new Graphic();
            Bitmap3DClass bitmap = geometry as Bitmap3DClass;
            Text3DClass text = geometry as Text3DClass;
            if (bitmap != null)
            {
                graphic.X = bitmap.X;
                graphic.Y = bitmap.Y;
                graphic.Z = bitmap.Z;
            }
            else if (text != null)
            {
                graphic.Text = text.Copy();
                graphic.X = text.X;
                graphic.Y = text.Y;
                graphic.Z = text.Z;
            }
            else
            {
                return null;
            }
            if (autoID)
                id = m_nextId++;
            graphic.Id = id;
            handle = m_nextHandle++;
            graphic.Attribute = attributeId >= 0 && attributeId < m_attributes.Count ? m_attributes[attributeId] : null;
            m_graphics.Add(graphic);
            return graphic;
        }

        public void RemoveAll()
        {
            m_graphics.Clear();
        }

        public void RemoveByID(long id, out bool removed)
        {
            removed = m_graphics.RemoveAll(g => g.Id == id) > 0;
        }

        public void Draw(Graphics g, StandInGroundToScreen toScreen)
        {
            foreach (Graphic graphic in m_graphics)
            {
                PointF p = toScreen(graphic.X, graphic.Y, graphic.Z);
                if (float.IsNaN(p.X) || float.IsNaN(p.Y))
                    continue;
                if (graphic.Text != null)
                    DrawText(g, p, graphic.Text, graphic.Attribute);
                else
                    DvoResourceManagerClass.DrawIcon(g, p, graphic.Icon);
            }
        }

        private static void DrawText(Graphics g, PointF p, Text3DClass text, IGraphicAttribute attribute)
        {
            ITextGraphicAttribute2 font = attribute as ITextGraphicAttribute2;
            FontStyle style = FontStyle.Regular;
            if (font != null)
                style = (font.Bold ? FontStyle.Bold : 0) | (font.Italic ? FontStyle.Italic : 0)
                    | (font.Underline ? FontStyle.Underline : 0) | (font.Strikeout ? FontStyle.Strikeout : 0);
            string name = font == null || string.IsNullOrEmpty(font.Name) ? FontFamily.GenericSansSerif.Name : font.Name;
            using (Font f = new Font(name, font == null || font.SizeInPoints <= 0 ? 8 : font.SizeInPoints, style, GraphicsUnit.Point))
            {
                SizeF size = g.MeasureString(text.String ?? "", f);
                float x = text.HorzJustification == HorzJustification.HORZ_JUSTIFICATION_LEFT ? 0
                    : text.HorzJustification == HorzJustification.HORZ_JUSTIFICATION_CENTER ? -size.Width / 2 : -size.Width;
                float y = text.VertJustification == VertJustification.VERT_JUSTIFICATION_TOP ? 0
                    : text.VertJustification == VertJustification.VERT_JUSTIFICATION_CENTER ? -size.Height / 2 : -size.Height;
                GraphicsState state = g.Save();
                g.TranslateTransform(p.X, p.Y);
                g.RotateTransform(-(float)text.Rotation);
                var box = new RectangleF(x + text.HorzJustificationOffset, y - text.VertJustificationOffset, size.Width, size.Height);
                if (text.OpaqueBackground && attribute != null)
                    using (Brush fill = new SolidBrush(Color.FromArgb(Alpha(attribute.alphaFill), attribute.redFill, attribute.greenFill, attribute.blueFill)))
                        g.FillRectangle(fill, box);
                Color colour = attribute == null ? Color.White : Color.FromArgb(Alpha(attribute.alpha), attribute.red, attribute.green, attribute.blue);
                using (Brush brush = new SolidBrush(colour))
                    g.DrawString(text.String ?? "", f, brush, box.Location);
                g.Restore(state);
            }
        }

        private static int Alpha(double opacity)
        {
            return (int)Math.Round(255 * Math.Max(0, Math.Min(1, opacity)));
        }
    }

    public partial interface IDvoResourceManager3 : IDvoResourceManager2
    {
        /// <summary>
        /// Gives the icon's pixels of the old colour (any pixel when a component is negative) the new one;
        /// components 0 to 1. 0 when done, -1 for an unknown icon.
        /// </summary>
        int ReplaceIconColor(int iconHandle, double oldRed, double oldGreen, double oldBlue, double red, double green, double blue);
    }

    [ComImport, Guid("5B0E7C21-9D43-4A8E-B1F6-2C7A9E4D3005"), CoClass(typeof(DvoResourceManagerClass))]
    public partial interface DvoResourceManager : IDvoResourceManager3
    {
    }

    /// <summary>The display's icons, shared by every resource manager, by handle.</summary>
    public class DvoResourceManagerClass : DvoResourceManager
    {
        private sealed class Icon
        {
            public Bitmap Picture;
            public Point HotSpot;
        }

        private static readonly Dictionary<int, Icon> s_icons = new Dictionary<int, Icon>();
        private static int s_nextHandle = 1;

        public void LoadIconFromBitmap(string FileName, out int pIconHandle)
        {
            Icon icon = ReadCursor(FileName);
            if (icon == null)
            {
                icon = new Icon { Picture = new Bitmap(9, 9), HotSpot = new Point(4, 4) };
                using (Graphics g = Graphics.FromImage(icon.Picture))
                    g.DrawRectangle(Pens.White, 0, 0, 8, 8);
            }
            lock (s_icons)
            {
                pIconHandle = s_nextHandle++;
                s_icons[pIconHandle] = icon;
            }
        }

        /// <summary>The first picture of a cursor (.cur) file, with its hot spot, when it is stored as PNG.</summary>
        private static Icon ReadCursor(string path)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                if (bytes.Length < 22 || BitConverter.ToUInt16(bytes, 4) < 1)
                    return null;
                int hotX = BitConverter.ToUInt16(bytes, 10), hotY = BitConverter.ToUInt16(bytes, 12);
                int length = BitConverter.ToInt32(bytes, 14), offset = BitConverter.ToInt32(bytes, 18);
                using (var stream = new MemoryStream(bytes, offset, length))
                using (Image image = Image.FromStream(stream))
                    return new Icon { Picture = new Bitmap(image), HotSpot = new Point(hotX, hotY) };
            }
            catch (Exception)
            {
                return null;
            }
        }

        public int ReplaceIconColor(int iconHandle, double oldRed, double oldGreen, double oldBlue, double red, double green, double blue)
        {
            Icon icon;
            lock (s_icons)
            {
                if (!s_icons.TryGetValue(iconHandle, out icon))
                    return -1;
            }
            int r0 = Byte(oldRed), g0 = Byte(oldGreen), b0 = Byte(oldBlue);
            bool any = oldRed < 0 || oldGreen < 0 || oldBlue < 0;
            Color to = Color.FromArgb(Byte(red), Byte(green), Byte(blue));
            Bitmap picture = icon.Picture;
            for (int y = 0; y < picture.Height; y++)
            {
                for (int x = 0; x < picture.Width; x++)
                {
                    Color c = picture.GetPixel(x, y);
                    if (c.A > 0 && (any || (c.R == r0 && c.G == g0 && c.B == b0)))
                        picture.SetPixel(x, y, Color.FromArgb(c.A, to));
                }
            }
            return 0;
        }

        private static int Byte(double fraction)
        {
            return (int)Math.Round(255 * Math.Max(0, Math.Min(1, fraction)));
        }

        /// <summary>Draws the icon with its hot spot at the point.</summary>
        internal static void DrawIcon(Graphics g, PointF p, int iconHandle)
        {
            Icon icon;
            lock (s_icons)
            {
                if (!s_icons.TryGetValue(iconHandle, out icon))
                    return;
            }
            RectangleF at = new RectangleF((float)Math.Round(p.X - icon.HotSpot.X), (float)Math.Round(p.Y - icon.HotSpot.Y),
                icon.Picture.Width, icon.Picture.Height);
            // An icon far outside the view is left out, as GDI+ refuses coordinates that large.
            if (!at.IntersectsWith(g.VisibleClipBounds))
                return;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.DrawImage(icon.Picture, at);
        }

        public void DeleteSymbol(int symbolHandle) { throw new NotSupportedException(); }
        public void LoadIconFromBitmapWithAlpha(string FileName, out int pIconHandle) { throw new NotSupportedException(); }
        public void SetIconAlphaForColor(int IconHandle, double alpha, double red, double green, double blue) { throw new NotSupportedException(); }
        public void CreateFontHandle(out int pFontHandle) { throw new NotSupportedException(); }
        public void SetFontFace(int fontHandle, ref string pFontname) { throw new NotSupportedException(); }
        public void SetFontSize(int fontHandle, ref double pPointSize, ref double pMapPixelSize) { throw new NotSupportedException(); }
        public void SetFontWeight(int fontHandle, ref short pWeight) { throw new NotSupportedException(); }
        public void SetFontItalic(int fontHandle, ref bool pIsItalic) { throw new NotSupportedException(); }
        public void SetFontUnderline(int fontHandle, ref bool pIsUnderline) { throw new NotSupportedException(); }
        public void SetFontStrikeThrough(int fontHandle, ref bool pIsStrikeThrough) { throw new NotSupportedException(); }
        public void CreateFont(int fontHandle) { throw new NotSupportedException(); }
        public void DeleteFont(int fontHandle) { throw new NotSupportedException(); }
        public void CreateText(string str, out int pTextHandle) { throw new NotSupportedException(); }
        public void SetSymbolColor(double red, double green, double blue) { throw new NotSupportedException(); }
        public void SetSymbolBackgroundColor(double red, double green, double blue) { throw new NotSupportedException(); }
        public void SetSymbolBackgroundOpaque(bool isBackgroundOpaque) { throw new NotSupportedException(); }
        public void SetFont(ref int pFontHandle) { throw new NotSupportedException(); }
        public void GetSpaceCharacterWidth(out int pSpaceCharacterWidth) { throw new NotSupportedException(); }
        public void SetIconOrigin(int IconHandle, double xOrigin, double yOrigin) { throw new NotSupportedException(); }
        public void SetFontRotation(int fontHandle, ref short pRotation) { throw new NotSupportedException(); }
        public void GetFontRotation(int fontHandle, out short pRotation) { throw new NotSupportedException(); }
        public void SetFontJustification(int fontHandle, ref HorzJustification pHorz, ref VertJustification pVert) { throw new NotSupportedException(); }
        public void GetFontJustification(int fontHandle, out HorzJustification pHorz, out VertJustification pVert) { throw new NotSupportedException(); }
        public void SetFontJustificationOffset(int fontHandle, short newHorz, short newVert) { throw new NotSupportedException(); }
        public void GetFontJustificationOffset(int fontHandle, out short pHorz, out short pVert) { throw new NotSupportedException(); }
        public void SetSymbolBackgroundAlpha(double alpha) { throw new NotSupportedException(); }
    }
}
