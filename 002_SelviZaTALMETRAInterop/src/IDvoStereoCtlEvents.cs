/*
 * Declares a callback interface derived only from IUnknown, plus one ComVisible(false) delegate
 * per callback with the same parameters, so managed handlers can be typed to match each one.
 * Button, click and move callbacks pass two ints, and the key and wheel callbacks pass a raw int
 * pair. GroundCoordChanged passes three doubles, ViewScaleChanged passes one double, and
 * OnMouseLeave passes nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// InterfaceIsIUnknown with no DispIds means calls arrive by vtable slot alone. All sixteen
    /// methods must keep exactly this order, including OnKeyUp before OnKeyDown, or callbacks land
    /// on the wrong method.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("DC2FFBE3-E379-4C38-83F8-271A3CEE8629")]
    public interface IDvoStereoCtlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GroundCoordChanged([In] double dblX, [In] double dblY, [In] double dblZ);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLButtonDown([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLButtonUp([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseMove([In] int lX, [In] int lY);
        /// <summary>
        /// Unlike the button methods, this pair is not a point: it is two untyped ints named after
        /// message parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseWheel([In] int lWParam, [In] int lLParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRButtonDown([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRButtonUp([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnLDblClk([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnRDblClk([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMDblClk([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMButtonDown([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMButtonUp([In] int lX, [In] int lY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnKeyUp([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnKeyDown([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ViewScaleChanged([In] double dblNewScale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseLeave();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library. Each delegate
    /// mirrors one callback's parameter list, so a changed callback signature needs the same change
    /// in its delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_GroundCoordChangedEventHandler([In] double dblX, [In] double dblY, [In] double dblZ);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnKeyDownEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnKeyUpEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnLButtonDownEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnLButtonUpEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnLDblClkEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnMButtonDownEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnMButtonUpEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnMDblClkEventHandler([In] int lX, [In] int lY);

    /// <summary>
    /// The only delegate without arguments, matching OnMouseLeave.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnMouseLeaveEventHandler();

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnMouseMoveEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnMouseWheelEventHandler([In] int lWParam, [In] int lLParam);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnRButtonDownEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnRButtonUpEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_OnRDblClkEventHandler([In] int lX, [In] int lY);

    [ComVisible(false)]
    public delegate void IDvoStereoCtlEvents_ViewScaleChangedEventHandler([In] double dblNewScale);

}
