/*
 * Declares a dual COM interface of raster operations. Each operation takes an input raster and
 * returns a new IRaster. Most also take a second raster, pNhd. Custom takes an
 * ICustomFocalFunction instead, and Percentage adds a Target value. Callers through IDispatch find
 * each operation by its DispId, and early-bound callers find it by its slot, so both the numbers
 * and the declaration order must stay as they are.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// A ComImport interface with no InterfaceType attribute is treated as dual, which matches the
    /// FDual flag here. The declared methods therefore follow the IDispatch slots in the vtable.
    /// </summary>
    [ComImport]
    [Guid("AAD450D3-4460-4ADD-8F20-998FCCEA12DE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IZonalOps
    {
        /// <summary>
        /// DispIds run from 1 to 5, skip 6 to 10, then resume at 11 and go on to 20. Late-bound
        /// calls send these numbers, not the method names.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Max([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Min([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Sum([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Difference([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Product([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        /// <summary>
        /// Here the second argument is any object that implements ICustomFocalFunction rather than
        /// a raster, so managed code can pass in its own implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Custom([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] ICustomFocalFunction pFunc);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Combination([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Majority([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Minority([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Variety([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        /// <summary>
        /// The hex ids continue the decimal run: 0x10 is 16, following Variety at 15. The run goes
        /// up to 0x13, which is 19, before Convolve at 20.
        /// </summary>
        [DispId(0x10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Median([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        /// <summary>
        /// Target is an object marshalled as a VARIANT, so it can carry a number, a string or
        /// another automation type. The two raster arguments are the same as in Max.
        /// </summary>
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Percentage([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd, [MarshalAs(UnmanagedType.Struct), In] object Target);

        [DispId(0x12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Percentile([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [DispId(0x13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Insularity([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRaster Convolve([In][MarshalAs(UnmanagedType.Interface)] IRaster pInRas, [In][MarshalAs(UnmanagedType.Interface)] IRaster pNhd);
    }
}
