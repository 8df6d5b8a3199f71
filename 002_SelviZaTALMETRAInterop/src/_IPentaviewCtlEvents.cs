/*
 * Declares an IDispatch-only event interface of eighteen callbacks, bound by DispId 1 through 0x12
 * with no gaps, so renumbering or reusing an ID sends a call to the wrong member. Most callbacks
 * report a pointer position as two ints; GroundCoordChanged and ViewScaleChanged carry doubles
 * instead, and three have no arguments. Each method is InternalCall with no managed body, and
 * every parameter is inbound only, so no sink can hand a value back through these calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{

    [ComImport, Guid("1C768045-539F-4233-81FB-9F10866DF536"), TypeLibType((short)0x1000), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPentaviewCtlEvents
    {
        /// <summary>
        /// The only event with three values, all doubles, where the pointer events below pass int X
        /// and Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void GroundCoordChanged([In] double X, [In] double Y, [In] double Z);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnLButtonDown([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnLButtonUp([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnMouseMove([In] int X, [In] int Y);

        /// <summary>
        /// wParam and lParam arrive as raw ints, not X and Y; no unpacking is done here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnMouseWheel([In] int wParam, [In] int lParam);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnRButtonDown([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnRButtonUp([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void OnLDblClk([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void OnRDblClk([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void OnMDblClk([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void OnMButtonDown([In] int X, [In] int Y);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void OnMButtonUp([In] int X, [In] int Y);

        /// <summary>
        /// The key events share the wheel event's raw two-int shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void OnKeyUp([In] int wParam, [In] int lParam);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void OnKeyDown([In] int wParam, [In] int lParam);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void ViewScaleChanged([In] double newScale);

        /// <summary>
        /// 0x10 is 16, continuing the run after 15; 0x11 and 0x12 below are 17 and 18.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void OnMouseLeave();

        /// <summary>
        /// Attribute order differs from the entries above but has no effect on binding.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        void OnAutoToggleOn();

        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void OnAutoToggleOff();
    }
}
