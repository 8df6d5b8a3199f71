/*
 * COM progress interface with a text Message and three argument-less commands: Show, Step and
 * Hide. Each call goes to the native object by vtable slot in the order declared.
 */
namespace SelviZa.TALMETRA.Interop;

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("3141F2F1-38E2-11D1-8809-080009EC732A")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
public interface IProgressor
{
    /// <summary>
    /// Message is read and written as a BSTR. The setter's In marks the string as input only, so
    /// nothing is copied back.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0x60010000)]
    string Message { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Show();
    /// <summary>
    /// Step takes no amount and returns nothing, so any change it makes is decided entirely on the
    /// native side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Step();
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Hide();
}
