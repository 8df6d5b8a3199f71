/*
 * Declares an IDispatch-only event interface with six callbacks, bound by DispId 1 to 6 rather
 * than by name or position. Renumbering or reusing an ID would route a call to the wrong member;
 * the int and double arguments are inbound only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [ComImport, Guid("4D0560AA-9A3E-4CE7-BC2F-48C484D72822"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)0x1000)]
    public interface _IApmEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void BlockInitialized();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void PointPlaced([In] int ID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void PyramidFinished([In] int Pyramid);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void PercentageFinished([In] double pct);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void ImageFinished([In] int ID);

        /// <summary>
        /// quit is passed by reference both ways, so a sink that sets it to true hands that value
        /// back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void CheckCancel([In, Out] ref bool quit);
    }
}
