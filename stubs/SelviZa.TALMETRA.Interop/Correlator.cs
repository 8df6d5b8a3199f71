// Stand-in for the host's type library (SelviZa.TALMETRA.Interop): elevation sources and the terrain
// correlator. A plain stand-in: the correlator keeps its parameters and image pair but matches nothing,
// so GetZ finds no height. IElevationSource is also what the terrain models implement. Compiled into the
// 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    public partial interface IElevationSource
    {
        /// <summary>The height at x, y with the match quality; inImage false when there is none.</summary>
        void GetZ(double x, double y, out double z, out int quality, out bool inImage);
    }

    public partial interface ICorrelationElevationSource
    {
        /// <summary>The side of the square that is matched, in pixels.</summary>
        int CorrelationWindowSize { get; set; }
        /// <summary>How far above and below the point the match is searched, in ground units.</summary>
        double ElevationSearchRange { get; set; }
    }

    [ComImport, Guid("E8F25A4A-F42C-4B7D-8B1C-4AC8D8C9D9C7"), CoClass(typeof(CorrelationElevationSourceClass))]
    public partial interface CorrelationElevationSource : ICorrelationElevationSource, IElevationSource
    {
        /// <summary>The pair whose images are matched.</summary>
        ImagePair ImagePair { get; set; }
    }

    public class CorrelationElevationSourceClass : CorrelationElevationSource
    {
        public int CorrelationWindowSize { get; set; }
        public double ElevationSearchRange { get; set; }
        public ImagePair ImagePair { get; set; }

        public void GetZ(double x, double y, out double z, out int quality, out bool inImage)
        {
            z = 0;
            quality = 0;
            inImage = false;
        }
    }
}
