/*
 * Managed handler signature matching OnValueChanged: one double value.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IThumbWheelCtlEvents_OnValueChangedEventHandler([In] double dblValue);
}
