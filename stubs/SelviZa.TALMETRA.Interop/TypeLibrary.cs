// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): the names that only the type-library slices of 002 refer to.
// Nothing outside 002 uses them, so they are declared without members. Compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    public partial interface Camera
    {
    }

    public partial interface DescColumn
    {
    }

    public partial interface DockableWinCtl
    {
    }

    public partial interface DvoDisplayCtl
    {
    }

    public partial interface IAccelerator
    {
    }

    public partial interface IAdditionalParameterModel
    {
    }

    public partial interface IAnnotateProperties
    {
    }

    public partial interface IAreaOfInterest
    {
    }

    public partial interface IBinFunction
    {
    }

    public partial interface ICSTransformation
    {
    }

    public partial interface IClone
    {
    }

    public partial interface ICommandBars
    {
    }

    public partial interface ICommandEvent
    {
    }

    public partial interface ICommandItem
    {
    }

    public partial interface ICursor
    {
    }

    public partial interface IDisplay
    {
    }

    public partial interface IDisplayFeedback
    {
    }

    public partial interface IDvoContainer
    {
    }

    public partial interface IDvoGLX2D
    {
    }

    public partial interface IDvoGLXRender2D
    {
    }

    public partial interface IEnumDataset
    {
    }

    public partial interface IEnumRasterBand
    {
    }

    public partial interface IFeatureDataset
    {
    }

    public partial interface IFeatureLayer
    {
    }

    public partial interface IField
    {
    }

    public partial interface IFields
    {
    }

    public partial interface IFileNames
    {
    }

    public partial interface IFrameElement
    {
    }

    public partial interface IGeoDataset
    {
    }

    public partial interface IGeometry
    {
    }

    public partial interface ILayer
    {
    }

    public partial interface IPixelBlock
    {
    }

    public partial interface IPnt
    {
    }

    public partial interface IRasterBand2
    {
    }

    public partial interface IRasterMapModel
    {
    }

    public partial interface IRasterStatistics
    {
    }

    public partial interface IRect
    {
    }

    public partial interface IScreenDisplay
    {
    }

    public partial interface ISelection
    {
    }

    public partial interface ISpatialReferenceInfo
    {
    }

    public partial interface IStatusBar
    {
    }

    public partial interface ISymbol
    {
    }

    public partial interface IVector
    {
    }

    public partial interface IXForm
    {
    }

    public partial interface LRUCachePolicy
    {
    }

    public partial interface OrientedRasterSpace
    {
    }

    public partial interface RasterColormap
    {
    }

    public partial interface RasterDataset
    {
    }

    public partial interface RasterHistogram
    {
    }

    public partial interface TALMETRAController
    {
    }

    public partial interface Vector
    {
    }

    public enum esriSpatialRelEnum
    {
    }
}
