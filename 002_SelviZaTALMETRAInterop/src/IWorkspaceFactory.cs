/*
 * Declares a COM interface that managed code uses to open, create, inspect, copy and move
 * workspaces. Open builds a workspace from a property set, and OpenFromFile builds one from a file
 * name. ReadConnectionPropertiesFromFile returns the same property-set type that Open takes.
 * Create, GetWorkspaceName and Copy return IWorkspaceName values, and each of those can lead back
 * to a factory. The runtime supplies every body, so these declarations only describe how each call
 * crosses into native code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// The interface derives only from IUnknown, so calls bind by slot in declaration order and the
    /// DispIds below play no part. Reordering, removing or inserting a member shifts every later
    /// slot.
    /// </summary>
    [ComImport]
    [Guid("F173FC16-D63A-11D1-AA81-00C04FA33A15")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWorkspaceFactory
    {
        /// <summary>
        /// hWnd crosses as a 32-bit int handle. ConnectionProperties and the returned workspace
        /// cross as COM interface pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWorkspace Open([MarshalAs(UnmanagedType.Interface), In] IPropertySet ConnectionProperties, [ComAliasName("stdole.OLE_HANDLE"), In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWorkspace OpenFromFile([MarshalAs(UnmanagedType.BStr), In] string FileName, [ComAliasName("stdole.OLE_HANDLE"), In] int hWnd);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IWorkspaceName Create([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Interface), In] IPropertySet ConnectionProperties, [ComAliasName("stdole.OLE_HANDLE"), In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ContainsWorkspace([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.Interface), In] IFileNames FileNames);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWorkspaceName GetWorkspaceName([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.Interface), In] IFileNames FileNames);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IUID GetClassID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsWorkspace([MarshalAs(UnmanagedType.BStr), In] string FileName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IPropertySet ReadConnectionPropertiesFromFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
        /// <summary>
        /// C# callers index the factory with a bool. IndexerName makes the property appear as
        /// WorkspaceDescription to other languages and to reflection.
        /// </summary>
        [IndexerName("WorkspaceDescription")]
        [DispId(0x60010008)]
        string this[[In] bool plural]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [ComAliasName("SelviZa.TALMETRA.Interop.esriWorkspaceType")]
        [DispId(0x60010009)]
        esriWorkspaceType WorkspaceType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriWorkspaceType")]
            get;
        }
        /// <summary>
        /// The bool is the native return value. The name of the copy comes back separately, through
        /// the out parameter, as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Copy([MarshalAs(UnmanagedType.Interface), In] IWorkspaceName WorkspaceName, [MarshalAs(UnmanagedType.BStr), In] string destinationFolder, [MarshalAs(UnmanagedType.Interface)] out IWorkspaceName workspaceNameCopy);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Move([MarshalAs(UnmanagedType.Interface), In] IWorkspaceName WorkspaceName, [MarshalAs(UnmanagedType.BStr), In] string destinationFolder);
    }
}
