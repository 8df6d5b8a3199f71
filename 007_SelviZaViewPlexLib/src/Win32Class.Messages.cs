/// <summary>
/// The window message and mouse key-state numbers that ViewPortManager.ProcessWindowsMessages
/// switches on. They are constants because they stand as case labels.
/// </summary>
public partial class Win32Class
{
    public static class WindowMessages
    {
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;
        public const int WM_MBUTTONDOWN = 0x0207;
        public const int WM_MBUTTONUP = 0x0208;
        public const int WM_MOUSEWHEEL = 0x020A;
    }

    /// <summary>
    /// The MK_* flags of a mouse message's wParam: which buttons are down.
    /// </summary>
    public static class WindowVKey
    {
        public const int MK_LBUTTON = 0x0001;
        public const int MK_RBUTTON = 0x0002;
        public const int MK_MBUTTON = 0x0010;
    }
}
