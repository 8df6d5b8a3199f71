// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the stereo display's layers, layer
// enumerators and feedback objects. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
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
