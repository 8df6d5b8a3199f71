/*
 * Declares a dual COM interface that accepts a raster, per-band statistics and pixel blocks. It
 * exposes read-only brightness and contrast values, and one method that sets both.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("43E4C300-014E-4D08-92AB-9340EC1777A0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDvoRasterStretch
    {
        [DispId(1)]
        void SetRaster([In, MarshalAs(UnmanagedType.Interface)] IRaster pRaster);
        [DispId(2)]
        void UpdateStatistics([In] int lBandId, [In, MarshalAs(UnmanagedType.Interface)] IRasterStatistics pStats);
        /// <summary>
        /// The output comes back as a VARIANT, so callers receive a plain object and must cast it
        /// to the expected type.
        /// </summary>
        [DispId(3)]
        void TransformData([In, MarshalAs(UnmanagedType.Interface)] IPixelBlock pDataIn, [MarshalAs(UnmanagedType.Struct)] out object pDataOut);
        [DispId(4)]
        double Brightness { [DispId(4)] get; }
        [DispId(5)]
        double Contrast { [DispId(5)] get; }
        [DispId(6)]
        void AdjustBrightnessContrast([In] double dblBrightness, [In] double dblContrast);
    }
}
