/*
 * Declares a dual COM interface for contrast lookup tables, generated per-band statistics, sums
 * and histograms, and histogram clipping limits. Several results come back as raw pointers or
 * VARIANTs rather than typed managed objects, so callers handle their layout themselves.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D184333B-34AC-4BD0-9E9A-3201DEF68B68"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComConversionLoss]
    public interface IDvoRasterStretch2
    {
        /// <summary>
        /// The three IntPtr arguments are unmanaged addresses passed by value. The marshaler copies
        /// nothing behind them, so the caller must supply and read that memory directly.
        /// </summary>
        [DispId(1)]
        void GetContrastTables([Out] IntPtr ppRedLut, [Out] IntPtr ppGreenLut, [Out] IntPtr ppBlueLut);
        [DispId(2)]
        int Shift { [DispId(2)] get; [param: In] [DispId(2)] set; }
        [DispId(3)]
        bool GenerateStats { [DispId(3)] get; [param: In] [DispId(3)] set; }
        [DispId(4)]
        void UpdateStatisticsExt([In] int lBandId, [In, MarshalAs(UnmanagedType.Interface)] IRasterStatistics pStats, [In, MarshalAs(UnmanagedType.Struct)] ref object pHisto);
        [DispId(5)]
        void GetGeneratedStats([In] int BandId, [MarshalAs(UnmanagedType.Interface)] out IRasterStatistics pStats);
        [DispId(6)]
        void ResetGeneratedStats();
        [DispId(7)]
        void GetGeneratedSums([In] int lBandId, out double dblSum, out double pSumSq, out double dblMin, out double dblMax);
        [DispId(8)]
        double GetMaximumTableIndex([In] int lBandId);
        [DispId(9)]
        bool HistogramClipping { [DispId(9)] get; [param: In] [DispId(9)] set; }
        /// <summary>
        /// The returned pointer has no managed layout attached, so reading it needs unsafe code or
        /// Marshal calls.
        /// </summary>
        [DispId(10)]
        IntPtr GetGeneratedHistogram([In] int lBandId);
        [DispId(11)]
        double LowerHistogramClip { [DispId(11)] get; [param: In] [DispId(11)] set; }
        [DispId(12)]
        double UpperHistogramClip { [DispId(12)] get; [param: In] [DispId(12)] set; }
        [DispId(13)]
        double GetMaximumTableSize();
        [DispId(14)]
        void GetInputHistograms([MarshalAs(UnmanagedType.Interface)] out RasterHistogram RedHist, [MarshalAs(UnmanagedType.Interface)] out RasterHistogram GreenHist, [MarshalAs(UnmanagedType.Interface)] out RasterHistogram BlueHist);
    }
}
