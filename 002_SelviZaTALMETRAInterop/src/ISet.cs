/*
 * Declares a COM collection that holds objects by their IUnknown pointers. Items are added,
 * removed and looked up one at a time, and the items are read back through Next after Reset. Count
 * reports the size and has no setter.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("33848E02-983B-11D1-8463-0000F875B9C6"), TypeLibType((short) 0x100), InterfaceType((short) 1)]
    public interface ISet
    {
        /// <summary>
        /// Add, Remove and Find marshal the argument as IUnknown, so any COM object can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Add([In, MarshalAs(UnmanagedType.IUnknown)] object unk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In, MarshalAs(UnmanagedType.IUnknown)] object unk);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Find([In, MarshalAs(UnmanagedType.IUnknown)] object unk);
        /// <summary>
        /// Next takes no arguments, so which item it yields depends on state held inside the COM
        /// object, and Reset is the only other member that acts on that state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object Next();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();
        [DispId(0x60020006)]
        int Count { [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
