/*
 * Declares the standard COM running object table, which maps monikers to live objects. Register
 * hands back a cookie in pdwRegister, and Revoke and NoteChangeTime take that same cookie, so a
 * caller must keep it from registration until revocation.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000010-0000-0000-C000-000000000046")]
    [ComImport()]
    public interface IRunningObjectTable
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Register([In()] uint grfFlags, [In(), MarshalAs(UnmanagedType.IUnknown)] object punkObject, [In(), MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, out uint pdwRegister);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Revoke([In()] uint dwRegister);

        /// <summary>
        /// IsRunning returns nothing, so under the default signature handling only failure HRESULTs
        /// reach the caller, and they arrive as exceptions.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IsRunning([In(), MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetObject([In(), MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, [MarshalAs(UnmanagedType.IUnknown)] out object ppunkObject);

        /// <summary>
        /// The change time is passed as a _FILETIME: by reference when noting it and as an out
        /// value when reading it back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NoteChangeTime([In()] uint dwRegister, [In()] ref _FILETIME pfiletime);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetTimeOfLastChange([In(), MarshalAs(UnmanagedType.Interface)] IMoniker pmkObjectName, out _FILETIME pfiletime);

        /// <summary>
        /// The IEnumMoniker returned here walks the monikers of the registered objects.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void EnumRunning([MarshalAs(UnmanagedType.Interface)] out IEnumMoniker ppenumMoniker);
    }
}
