/*
 * Declares the base COM interface for a row of values that are indexed by integer position and
 * marshaled as VARIANTs, plus the field collection that describes them.
 */
namespace SelviZa.TALMETRA.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("93684651-1A83-11D1-8802-0000F877762D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IRowBuffer
    {
        /// <summary>
        /// IndexerName exposes the indexer as Value rather than Item. Members must keep this order
        /// because calls bind to vtable slots by declaration order.
        /// </summary>
        [IndexerName("Value")]
        [DispId(0x60010000)]
        object this[[In()] int Index] { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] [param: In(), MarshalAs(UnmanagedType.Struct)] set; }

        [DispId(0x60010002)]
        IFields Fields { [MethodImplAttribute(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
