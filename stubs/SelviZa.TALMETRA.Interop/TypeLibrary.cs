// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the names that only the type-library slices of 002 refer to.
// Nothing outside 002 uses them, so they are declared without members. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public interface Camera
    {
    }

    public interface DescColumn
    {
    }

    public interface DockableWinCtl
    {
    }

    public interface DvoDisplayCtl
    {
    }

    public interface IAccelerator
    {
    }

    public interface IAdditionalParameterModel
    {
    }

    public interface IAnnotateProperties
    {
    }

    public interface IAreaOfInterest
    {
    }

    public interface IBinFunction
    {
    }

    public interface ICSTransformation
    {
    }

    public interface IClone
    {
    }

    public interface ICommandBars
    {
    }

    public interface ICommandEvent
    {
    }

    public interface ICommandItem
    {
    }

    public interface ICursor
    {
    }

    public interface IDisplay
    {
    }

    public interface IDisplayFeedback
    {
    }

    public interface IDvoContainer
    {
    }

    public interface IDvoGLX2D
    {
    }

    public interface IDvoGLXRender2D
    {
    }

    public interface IEnumDataset
    {
    }

    public interface IEnumRasterBand
    {
    }

    public interface IFeatureDataset
    {
    }

    public interface IFeatureLayer
    {
    }

    public interface IField
    {
    }

    public interface IFields
    {
    }

    public interface IFileNames
    {
    }

    public interface IFrameElement
    {
    }

    public interface IGeoDataset
    {
    }

    public interface IGeometry
    {
    }

    public interface ILayer
    {
    }

    public interface IPixelBlock
    {
    }

    public interface IPnt
    {
    }

    public interface IRasterBand2
    {
    }

    public interface IRasterMapModel
    {
    }

    public interface IRasterStatistics
    {
    }

    public interface IRect
    {
    }

    public interface IScreenDisplay
    {
    }

    public interface ISelection
    {
    }

    public interface ISpatialReferenceInfo
    {
    }

    public interface IStatusBar
    {
    }

    public interface ISymbol
    {
    }

    public interface IVector
    {
    }

    public interface IXForm
    {
    }

    public interface LRUCachePolicy
    {
    }

    public interface OrientedRasterSpace
    {
    }

    public interface RasterColormap
    {
    }

    public interface RasterDataset
    {
    }

    public interface RasterHistogram
    {
    }

    public interface TALMETRAController
    {
    }

    public interface Vector
    {
    }

    public enum esriSpatialRelEnum
    {
    }
}
