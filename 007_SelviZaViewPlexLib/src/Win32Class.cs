using System;
using System.Runtime.InteropServices;
using HWND = System.IntPtr;

/// <summary>
/// Constants and native entry points for OLE structured storage and user32.
/// </summary>
public partial class Win32Class
{
    // constants for storages
    public const int STGC_DEFAULT = 0;
    /// <summary>
    /// The STGM values are bit flags combined with OR. For example, READWRITE | SHARE_EXCLUSIVE |
    /// CREATE gives 0x1012.
    /// </summary>
    public const int STGM_READ = 0;
    public const int STGM_READWRITE = 2;    
    public const int STGM_SHARE_EXCLUSIVE = 0x10;
    public const int STGM_SHARE_DENY_NONE = 0x40;
    public const int STGM_CREATE      = 0x00001000;
    public const int STGM_TRANSACTED  = 0x00010000;

    /// <summary>
    /// Field order X then Y matches the native POINT layout that GetCursorPos fills.
    /// </summary>
    public struct POINT
    {
        public int X;
        public int Y;
    }

    /// <summary>
    /// This is the IStorage interface ID. The methods must stay in vtable order, because COM calls
    /// go by slot position, not by name.
    /// </summary>
    [Guid("0000000b-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface UCOMIStorage
    {
        void CreateStream([MarshalAs(UnmanagedType.LPWStr)] string wcsName, int grfMode, 
                          int reserved1, int reserved2, out UCOMIStream stream);
        void OpenStream([MarshalAs(UnmanagedType.LPWStr)] string wcsName, IntPtr reserved1, 
                          int grfMode, int reserved2, out UCOMIStream stream);
        /// <summary>
        /// These parameterless entries only reserve vtable slots so that Commit lands in its
        /// correct position. Do not reorder or remove them.
        /// </summary>
        void CreateStorage();
        void OpenStorage();
        void CopyTo();
        void MoveElementTo();
        /// <summary>
        /// grfMode takes STGC values such as STGC_DEFAULT. It is needed to persist changes on
        /// storage opened with STGM_TRANSACTED.
        /// </summary>
        void Commit(int grfMode);
    }

    // Windows procedure index value
    public const int GWLP_WNDPROC = -4;
    /// <summary>
    /// These are negative indexes into the window data read by GetWindowLongPtr.
    /// </summary>
    public const int GWLP_HINSTANCE = -6;
    public const int GWLP_HWNDPARENT = -8;
    public const int GWLP_USERDATA = -21;
    public const int GWLP_ID = -12;


    /// <summary>
    /// Opens the specified storage object, indicating the access and sharing modes in which to open it.
    /// </summary>
    /// <param name="wcsName">The name of the docfile; must not be NULL.</param>
    /// <param name="stgPriority">Reserved for future use. Must be zero.</param>
    /// <param name="grfMode">The access mode for the storage object. </param>
    /// <param name="snbExclude">Reserved for future use. Must be zero.</param>
    /// <param name="reserved">Reserved for future use. Must be zero.</param>
    /// <param name="stgOpen">The storage object.</param>
    /// <returns>If the function succeeds, the return value is S_OK.</returns>
    /// <remarks>Reference: http://msdn.microsoft.com/library/default.asp?url=/library/en-us/stgfm/stgfm/stgopenstorage.asp</remarks>
    [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
    public static extern int StgOpenStorage([MarshalAs(UnmanagedType.LPWStr)] string wcsName,
                          IntPtr stgPriority, int grfMode, IntPtr snbExclude,
                          int reserved, out UCOMIStorage stgOpen);

    /// <summary>
    /// Creates a compound-file stoage object for the given file.
    /// </summary>
    /// <param name="wcsName">A pointer to the null-terminated file name of the docfile to use when creating the new storage object.</param>
    /// <param name="grfMode">A combination of values of the STGM enumeration that can be used to create a storage object. </param>
    /// <param name="reserved">This parameter is reserved and must be 0.</param>
    /// <param name="stgCreate">The new storage object.</param>
    /// <returns>Returns S_OK on success.</returns>
    /// <remarks>Reference: http://msdn.microsoft.com/library/default.asp?url=/library/en-us/stgfm/stgfm/stgcreatedocfile.asp</remarks>
    [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
    public static extern int StgCreateDocfile([MarshalAs(UnmanagedType.LPWStr)] string wcsName,
                          int grfMode, int reserved, out UCOMIStorage stgCreate);

    /// <summary>
    /// Plays the system beep; the sound type is not told apart.
    /// </summary>
    public static bool MessageBeep(int type)
    {
        System.Media.SystemSounds.Beep.Play();
        return true;
    }

    /// <summary>
    /// Fills the point in screen coordinates.
    /// </summary>
    public static bool GetCursorPos(ref POINT lpPoint)
    {
        System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
        lpPoint.X = p.X;
        lpPoint.Y = p.Y;
        return true;
    }

    ///<summary>
    ///Passes the specified message to the specified window procedure.
    ///</summary>
    ///<param name="winProc">Value returned from previous call. For callbacks, this is always zero.</param>
    ///<param name="hwnd">Handle of the window that messages are coming from.</param>
    ///<param name="msg">The WM_xxx message.</param>
    ///<param name="wparam">Depends on the message.</param>
    ///<param name="lparam">Depends on the message.</param>
    ///<returns>Result of invoking the default handler for this message.</returns>
    [DllImport("USER32.DLL", EntryPoint = "CallWindowProcW", CharSet = CharSet.Unicode)]
    public static extern int CallWindowProc(
        IntPtr winProc,
        IntPtr hwnd,
        int msg,
        IntPtr wparam,
        IntPtr lparam );

    /// <summary>
    /// Retrieves information about the specified window.
    /// </summary>
    /// <param name="hwnd">Handle to the window whose data is to be retrieved.</param>
    /// <param name="nIndex">Zero-based offset to the value that is to be retrieved.</param>
    public static IntPtr GetWindowLongPtr(
        IntPtr hwnd,
        int nIndex)
    {
        return IntPtr.Size == 8 ? GetWindowLongPtr64(hwnd, nIndex) : GetWindowLong32(hwnd, nIndex);
    }

    [DllImport("user32.dll", EntryPoint = "GetWindowLongW" )]
    private static extern IntPtr GetWindowLong32(IntPtr hwnd, int nIndex);

    [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW" )]
    private static extern IntPtr GetWindowLongPtr64(IntPtr hwnd, int nIndex);
}
