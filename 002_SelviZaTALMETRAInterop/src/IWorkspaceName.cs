/*
 * Declares the COM interface for a workspace name record. Its path, factory ProgID, browse name
 * and connection properties can be read and set, while its factory, type and category are
 * read-only. WorkspaceFactory returns an IWorkspaceFactory, whose Create, GetWorkspaceName and
 * Copy produce values of this interface, so each type can reach the other.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelviZa.TALMETRA.Interop
{
    /// <summary>
    /// This is an IUnknown-only interface, so each accessor takes a vtable slot in declaration
    /// order, and a getter comes before its setter.
    /// </summary>
    [ComImport]
    [Guid("FADD975C-E36F-11D1-AA81-00C04FA33A15")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IWorkspaceName
    {
        /// <summary>
        /// Each read-write property uses two DispIds, one for get and one for set, so the ids step
        /// by two. After the get-only WorkspaceFactory they step by one. Binding still goes by
        /// declaration order, not by these ids.
        /// </summary>
        [DispId(1610678272)]
        string PathName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678274)]
        string WorkspaceFactoryProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678276)]
        string BrowseName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610678278)]
        IWorkspaceFactory WorkspaceFactory
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Unlike the string properties, which cross as BSTRs, this one marshals as a COM interface
        /// in both directions.
        /// </summary>
        [DispId(1610678279)]
        IPropertySet ConnectionProperties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(1610678281)]
        [ComAliasName("SelviZa.TALMETRA.Interop.esriWorkspaceType")]
        esriWorkspaceType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("SelviZa.TALMETRA.Interop.esriWorkspaceType")]
            get;
        }

        [DispId(1610678282)]
        string Category
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
