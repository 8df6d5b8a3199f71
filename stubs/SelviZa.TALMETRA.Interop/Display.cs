// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the stereo display's layers, layer
// enumerators and feedback objects, and a plain enumerator over a list of layers for the display stand-in.
// Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System.Collections.Generic;
    using System.Drawing;

    public partial interface IDvoLayer
    {
        string Name { get; set; }
        bool Enabled { get; set; }
    }

    /// <summary>Walks a display's layers: CurrentLayer is null past the last one.</summary>
    public partial interface IDvoEnumLayers
    {
        void Reset();
        int Count { get; }
        IDvoLayer CurrentLayer { get; }
        void Next();
    }

    /// <summary>Walks a copy of a list of layers, from the first one.</summary>
    public class DvoLayerEnumStandIn : IDvoEnumLayers
    {
        private readonly List<IDvoLayer> m_layers;
        private int m_current;

        public DvoLayerEnumStandIn(IEnumerable<IDvoLayer> layers)
        {
            m_layers = new List<IDvoLayer>(layers);
        }

        public void Reset()
        {
            m_current = 0;
        }

        public int Count
        {
            get { return m_layers.Count; }
        }

        public IDvoLayer CurrentLayer
        {
            get { return m_current < m_layers.Count ? m_layers[m_current] : null; }
        }

        public void Next()
        {
            if (m_current < m_layers.Count)
                m_current++;
        }
    }

    public partial interface IDvoFeedbackObject
    {
    }

    public partial interface IDvoGPFeedback
    {
    }

    /// <summary>
    /// Maps a ground point to a point of the pane being drawn, in that pane's client pixels; a point
    /// that does not fall in the pane's image gives NaN coordinates.
    /// </summary>
    public delegate PointF StandInGroundToScreen(double x, double y, double z);

    /// <summary>
    /// The stand-in display's own hook, not the host's: a layer or feedback object that implements it
    /// is drawn by the display stand-in into each pane where it is shown.
    /// </summary>
    public interface IStandInDrawable
    {
        void Draw(Graphics g, StandInGroundToScreen toScreen);
    }
}
